// Stand-in for Google.Apis.Calendar.v3.CalendarService and its resources (CalendarList, Events,
// Freebusy). No network: each credential folder and user has one primary calendar (id = the user,
// owned by the user) with its events, kept in memory. Errors come as Google's do: 401 without a
// credential, 404 for an unknown calendar or event; a deleted event stays, "cancelled".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Requests;
using Google.Apis.Services;

namespace Google.Apis.Calendar.v3
{
    public class CalendarService : BaseClientService
    {
        public CalendarService(Initializer initializer) : base(initializer)
        {
            CalendarList = new CalendarListResource(this);
            Events = new EventsResource(this);
            Freebusy = new FreebusyResource(this);
        }

        public CalendarListResource CalendarList { get; }
        public EventsResource Events { get; }
        public FreebusyResource Freebusy { get; }

        public static class Scope
        {
            public const string Calendar = "https://www.googleapis.com/auth/calendar";
        }

        private static readonly Dictionary<string, Dictionary<string, Agenda>> contas = new Dictionary<string, Dictionary<string, Agenda>>();

        internal class Agenda
        {
            public CalendarListEntry Entrada;
            public Dictionary<string, Event> Eventos = new Dictionary<string, Event>();
        }

        /// <summary>The calendars of the signed-in user; 401 without a credential.</summary>
        internal Dictionary<string, Agenda> Agendas()
        {
            if (HttpClientInitializer == null)
                throw new GoogleApiException("calendar", 401, "Login Required");
            string chave = Path.GetFullPath(HttpClientInitializer.Pasta) + "|" + HttpClientInitializer.UserId;
            lock (contas)
            {
                if (!contas.TryGetValue(chave, out var agendas))
                {
                    string id = HttpClientInitializer.UserId;
                    agendas = new Dictionary<string, Agenda>
                    {
                        [id] = new Agenda { Entrada = new CalendarListEntry { Id = id, Summary = id, AccessRole = "owner" } }
                    };
                    contas[chave] = agendas;
                }
                return agendas;
            }
        }

        internal Agenda AgendaDe(string calendarId)
        {
            if (calendarId == null || !Agendas().TryGetValue(calendarId, out var agenda))
                throw new GoogleApiException("calendar", 404, "Not Found");
            return agenda;
        }

        internal Event Evento(string calendarId, string eventId)
        {
            if (eventId == null || !AgendaDe(calendarId).Eventos.TryGetValue(eventId, out var evento))
                throw new GoogleApiException("calendar", 404, "Not Found");
            return evento;
        }
    }

    public class CalendarListResource
    {
        private readonly CalendarService service;

        internal CalendarListResource(CalendarService service) { this.service = service; }

        public ListRequest List() => new ListRequest(service);

        public class ListRequest : ClientServiceRequest<CalendarList>
        {
            private static readonly string[] papeis = { "freeBusyReader", "reader", "writer", "owner" };

            internal ListRequest(CalendarService service) : base(null)
            {
                Executa = () => new CalendarList
                {
                    Items = service.Agendas().Values.Select(a => a.Entrada)
                        .Where(e => MinAccessRole == null || Array.IndexOf(papeis, e.AccessRole) >= (int) MinAccessRole.Value).ToList()
                };
            }

            public MinAccessRoleEnum? MinAccessRole { get; set; }

            public enum MinAccessRoleEnum { FreeBusyReader, Reader, Writer, Owner }
        }
    }

    public class EventsResource
    {
        private readonly CalendarService service;

        internal EventsResource(CalendarService service) { this.service = service; }

        public InsertRequest Insert(Event body, string calendarId) => new InsertRequest(() =>
        {
            var agenda = service.AgendaDe(calendarId);
            // Copia is a member-wise copy, so the stored event and the returned one share their
            // Start, End and Reminders objects with the caller's body. Later changes to those
            // objects therefore show through in this stub. The real client builds each response as
            // a new object deserialized from the server's reply.
            var novo = body.Copia();
            novo.Id = Guid.NewGuid().ToString("N");
            novo.Status = "confirmed";
            agenda.Eventos[novo.Id] = novo;
            return novo.Copia();
        });

        public GetRequest Get(string calendarId, string eventId) => new GetRequest(() => service.Evento(calendarId, eventId).Copia());

        public UpdateRequest Update(Event body, string calendarId, string eventId) => new UpdateRequest(() =>
        {
            service.Evento(calendarId, eventId);
            var alterado = body.Copia();
            alterado.Id = eventId;
            alterado.Status = body.Status ?? "confirmed";
            service.AgendaDe(calendarId).Eventos[eventId] = alterado;
            return alterado.Copia();
        });

        public DeleteRequest Delete(string calendarId, string eventId) => new DeleteRequest(() =>
        {
            // Deleting an event that is already cancelled just sets the status again in this stub,
            // where the Calendar API answers 410 Gone.
            service.Evento(calendarId, eventId).Status = "cancelled";
            return "";
        });

        public class InsertRequest : ClientServiceRequest<Event> { internal InsertRequest(Func<Event> executa) : base(executa) { } }
        public class GetRequest : ClientServiceRequest<Event> { internal GetRequest(Func<Event> executa) : base(executa) { } }
        public class UpdateRequest : ClientServiceRequest<Event> { internal UpdateRequest(Func<Event> executa) : base(executa) { } }
        public class DeleteRequest : ClientServiceRequest<string> { internal DeleteRequest(Func<string> executa) : base(executa) { } }
    }

    public class FreebusyResource
    {
        private readonly CalendarService service;

        internal FreebusyResource(CalendarService service) { this.service = service; }

        /// <summary>One entry per calendar the request names, with its events in the period.</summary>
        public QueryRequest Query(FreeBusyRequest body) => new QueryRequest(() =>
        {
            var agendas = service.Agendas();
            var calendarios = new Dictionary<string, FreeBusyCalendar>();
            foreach (var item in body.Items ?? new List<FreeBusyRequestItem>())
            {
                // An id with no calendar of this user gets an empty Busy list here and no error.
                // The real response marks such a calendar with a notFound error.
                var eventos = agendas.TryGetValue(item.Id, out var agenda) ? agenda.Eventos.Values : Enumerable.Empty<Event>();
                calendarios[item.Id] = new FreeBusyCalendar
                {
                    Busy = eventos.Where(e => e.Status != "cancelled" && e.Start.DateTime < body.TimeMax && e.End.DateTime > body.TimeMin)
                        .Select(e => new TimePeriod { Start = e.Start.DateTime, End = e.End.DateTime }).ToList()
                };
            }
            return new FreeBusyResponse { Calendars = calendarios };
        });

        public class QueryRequest : ClientServiceRequest<FreeBusyResponse> { internal QueryRequest(Func<FreeBusyResponse> executa) : base(executa) { } }
    }
}
