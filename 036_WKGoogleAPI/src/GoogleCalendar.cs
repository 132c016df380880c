/*
 * Connects a program to Google Calendar through the Google API client library: it authorizes a
 * user with OAuth, keeps that user's token as a file in a given folder, lists the calendars the
 * user can write to, checks free/busy time, and adds, updates or deletes events. Every calendar
 * operation first calls LoginAgenda, which loads or refreshes the stored token for the user
 * identifier and folder, and then builds a new CalendarService from that credential.
 * EstaLogadoAgenda and LogoutAgenda only look at the token file in that folder. Event methods
 * return an event ID or a message, and reminders follow one rule that AdicionaLembretesEvento
 * writes and EventoEhIgual checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using System.Reflection;
using Google;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;
using System.Threading.Tasks;

namespace WKGoogleAPI
{
    #region class Ref (internal)
    /// <summary>
    /// Holds a value that a login method fills in for its caller. Async methods cannot take ref or
    /// out parameters, so LoginAgendaAsync and LoginAgenda both use this holder to keep the same
    /// shape.
    /// </summary>
    class Ref<T>
    {
        public T Value;
    }
    #endregion

    
    /// <summary>
    /// All members are static, so nothing is shared between calls except the constants and the
    /// assembly resolver registered once per process.
    /// </summary>
    public class GoogleCalendar
    {
        #region constructor
        /// <summary>
        /// Runs once before the class is first used, so the resolver is in place before any Google
        /// API type needs System.Net.Http.
        /// </summary>
        static GoogleCalendar()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolver;
        }
        #endregion
        #region ResolverConflitos
        /// <summary>
        /// Resolves only assemblies whose name starts with System.Net.Http, from the folder that
        /// holds this assembly. It returns null for every other name so the runtime keeps its
        /// normal behaviour.
        /// </summary>
        private static System.Reflection.Assembly CurrentDomain_AssemblyResolver(object sender, ResolveEventArgs e)
        {
            try
            {
                if (e.Name.ToLower().StartsWith("system.net.http"))
                {
                    string[] partes = e.Name.Split(',');
                    // The display name is cut at the first comma, so "System.Net.Http,
                    // Version=..., Culture=neutral" loads "<folder>\System.Net.Http.dll" whatever
                    // version was asked for.
                    return System.Reflection.Assembly.LoadFrom(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\" + partes[0] + ".dll");
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                // Any load failure, such as a satellite resource assembly that is not there,
                // returns null so normal resolution failure goes on.
                return null;
            }
        }
        #endregion

        #region variaveisData
        /// <summary>
        /// The full Calendar scope grants read and write access, which the insert, update and
        /// delete calls below need.
        /// </summary>
        static readonly string[] Scopes = { CalendarService.Scope.Calendar };
        static readonly string ApplicationName = "WK Sistemas";
        private const string CLIENT_ID = "YOUR_CLIENT_ID.apps.googleusercontent.com";
        private const string CLIENT_SECRET = "YOUR_CLIENT_SECRET";
        #endregion
        
        #region ClientSecrets
        /// <summary>
        /// Builds a new ClientSecrets on each call from the two constants. Every authorization in
        /// this class uses this client identity.
        /// </summary>
        private static ClientSecrets GetClientSecrets()
        {
            return new ClientSecrets() { ClientId = CLIENT_ID, ClientSecret = CLIENT_SECRET };
        }
        #endregion

        #region HabilitarAgendaAsync
        /// <summary>
        /// Forces a new authorization: any stored token for the user is deleted first, so the
        /// broker cannot reuse it and has to ask the user again. It returns "" on success or when
        /// either argument is empty, and an error message otherwise. The credential itself is not
        /// returned; only the token file persists.
        /// </summary>
        public static async Task<string> HabilitaAgenda(string sIdentificadorUsuario, string sPathUserCredential)
        {
            Ref<UserCredential> refUserCredential = new Ref<UserCredential>();

            if (EstaLogadoAgenda(sIdentificadorUsuario, sPathUserCredential))
            {
                LogoutAgenda(sIdentificadorUsuario, sPathUserCredential);
            }

            return await LoginAgendaAsync(sIdentificadorUsuario, sPathUserCredential, refUserCredential);
        }
        #endregion

        #region LoginAgendaAsync
        private static async Task<string> LoginAgendaAsync(string sIdentificadorUsuario, string sPathUserCredential, Ref<UserCredential> userCredential)
        {
            // An empty path or user stops here with "", the same value as success, so callers
            // cannot tell the two apart from the result.
            if ((String.IsNullOrEmpty(sPathUserCredential)) || (String.IsNullOrEmpty(sIdentificadorUsuario))) return "";

            try
            {
                // FileDataStore with true uses the folder exactly as given. The library saves the
                // token there in a file whose name ends in "TokenResponse-" plus the user key,
                // which is the pattern the logout and status checks search for.
                userCredential.Value = await GoogleWebAuthorizationBroker.AuthorizeAsync(
                    GetClientSecrets(),
                    Scopes,
                    sIdentificadorUsuario,
                    CancellationToken.None,
                    new FileDataStore(sPathUserCredential, true));
            }
            catch (Exception)
            {
                // Every failure, including the user refusing access, is turned into this one fixed
                // message.
                return "Erro ao receber permissões para o Google Calendar.";
            }
            return "";
        }
        #endregion

        #region LoginAgenda
        /// <summary>
        /// Synchronous version used by the calendar operations. On empty input it returns and
        /// leaves the holder's Value null.
        /// </summary>
        private static void LoginAgenda(string sIdentificadorUsuario, string sPathUserCredential, Ref<UserCredential> userCredential)
        {
            if ((String.IsNullOrEmpty(sPathUserCredential)) || (String.IsNullOrEmpty(sIdentificadorUsuario))) return;

            // .Result blocks until authorization finishes. A failure shows up as an
            // AggregateException thrown to the calling method.
            userCredential.Value = GoogleWebAuthorizationBroker.AuthorizeAsync(
                GetClientSecrets(),
                Scopes,
                sIdentificadorUsuario,
                CancellationToken.None,
                new FileDataStore(sPathUserCredential, true)).Result;
        }
        #endregion

        #region LogoutAgenda
        /// <summary>
        /// Logs out only by removing the locally stored token file. Nothing is sent to Google.
        /// </summary>
        public static void LogoutAgenda(string sIdentificadorUsuario, string sPathUserCredential)
        {
            if ((String.IsNullOrEmpty(sIdentificadorUsuario)) || (String.IsNullOrEmpty(sPathUserCredential))) return;


            if (Directory.Exists(sPathUserCredential))
            {
                // Matches file names that end with ".TokenResponse-" followed by the user
                // identifier, which is the name FileDataStore gives a token.
                string[] sCacheFiles = Directory.GetFiles(sPathUserCredential, "*.TokenResponse-" + sIdentificadorUsuario);

                // Deletes only when exactly one file matches. With zero or several matches,
                // nothing is removed.
                if (sCacheFiles.Length != 1) return;

                File.Delete(sCacheFiles[0]);
            }
        }
        #endregion

        #region EstaLogadoAgenda
        /// <summary>
        /// Reports true only when the folder holds exactly one token file for the user. The token
        /// is not checked for validity or expiry.
        /// </summary>
        public static bool EstaLogadoAgenda(string sIdentificadorUsuario, string sPathUserCredential)
        {
            if ((String.IsNullOrEmpty(sIdentificadorUsuario)) || (String.IsNullOrEmpty(sPathUserCredential))) return false;

            if (Directory.Exists(sPathUserCredential))
            {
                string[] sCacheFiles = Directory.GetFiles(sPathUserCredential, "*.TokenResponse-" + sIdentificadorUsuario);

                if (sCacheFiles.Length == 1) return true;
            }

            return false;
        }
        #endregion

        #region GetAgendasDisponiveis
        /// <summary>
        /// Appends the summary and ID of each calendar to the caller's list and never clears it
        /// first. Item1 is the display name and Item2 is the ID that the event methods take as
        /// sIDAgenda.
        /// </summary>
        public static void GetAgendasDisponiveis(string sIdentificadorUsuario, string sPathUserCredential, ref List<Tuple<string, string>> listaAgendasDisponiveis)
        {
            Ref<UserCredential> userCredential = new Ref<UserCredential>();

            LoginAgenda(sIdentificadorUsuario, sPathUserCredential, userCredential);

            var service = new CalendarService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = userCredential.Value,
                ApplicationName = ApplicationName,
            });

            CalendarListResource.ListRequest request = service.CalendarList.List();
            // Writer as the minimum role keeps only calendars the user can write to or owns, so
            // every calendar listed can accept inserts and deletes.
            request.MinAccessRole = Google.Apis.Calendar.v3.CalendarListResource.ListRequest.MinAccessRoleEnum.Writer;

            CalendarList list = request.Execute();

            // Reads the Items of the single response that Execute returned.
            for (int i = 0; i < list.Items.Count; i++)
            {
                CalendarListEntry itemAgenda = list.Items[i];
                listaAgendasDisponiveis.Add(new Tuple<string, string>(itemAgenda.Summary, itemAgenda.Id));
            }
            
        }
        #endregion

        #region ChecaDisponibilidade
        /// <summary>
        /// Asks the free/busy service about one calendar between dataInicial and dataFinal. It
        /// returns true when the calendar has no busy period in that window.
        /// </summary>
        public static bool ChecaDisponibilidade(string sIdentificadorUsuario, string sPathUserCredential, string sIDAgenda, DateTime dataInicial, DateTime dataFinal)
        {
            Ref<UserCredential> userCredential = new Ref<UserCredential>();

            LoginAgenda(sIdentificadorUsuario, sPathUserCredential, userCredential);

            var agendaService = new CalendarService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = userCredential.Value,
                ApplicationName = ApplicationName,
            });

            FreeBusyRequest request = new FreeBusyRequest()
            {
                TimeMax = dataFinal,
                TimeMin = dataInicial,
                Items = new List<FreeBusyRequestItem> { new FreeBusyRequestItem { Id = sIDAgenda } }
            };

            FreeBusyCalendar cal;
            FreeBusyResponse response = agendaService.Freebusy.Query(request).Execute();
            // A calendar missing from the response is treated as free.
            if (response.Calendars.TryGetValue(sIDAgenda, out cal) == false) return true;

            // For example, an event from 10:00 to 11:00 makes the window 10:30 to 12:00 busy, so
            // the method returns false. A window from 11:00 to 12:00 gets no busy entries, so it
            // returns true.
            return cal.Busy == null || cal.Busy.Count == 0;
        }
        #endregion

        #region AdicionaEvento
        /// <summary>
        /// Inserts an event and returns true with the new event ID in sRetorno, or false with a
        /// message. Login and service creation run before the try block, so their exceptions reach
        /// the caller.
        /// </summary>
        public static bool AdicionaEvento(string sIdentificadorUsuario, string sPathUserCredential, string sIDAgenda, string sAssunto, DateTime dataInicial, DateTime dataFinal, DateTime dataLembrete, ref string sRetorno)
        {
            Ref<UserCredential> userCredential = new Ref<UserCredential>();

            LoginAgenda(sIdentificadorUsuario, sPathUserCredential, userCredential);

            var agendaService = new CalendarService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = userCredential.Value,
                ApplicationName = ApplicationName,
            });

            Event newEvent = new Event()
            {
                Summary = sAssunto,
                Start = new EventDateTime() { DateTime = dataInicial, },
                End = new EventDateTime() { DateTime = dataFinal, },
            };

            // The reminders must be set before Insert, because they are sent as part of the same
            // request.
            AdicionaLembretesEvento(ref newEvent, dataInicial, dataLembrete);

            try
            {
                Event eventResult = agendaService.Events.Insert(newEvent, sIDAgenda).Execute();
                sRetorno = eventResult.Id;
            }
            catch (System.Net.Http.HttpRequestException)
            {
                sRetorno = "O agendamento não será realizado porque o sistema não conseguiu acessar a Google Agenda. Verifique sua conexão com a internet.";
                return false;
            }
            catch (Exception ex)
            {
                sRetorno = "Algum erro impediu o agendamento. Mensagem:" + ex.Message;
                return false;
            }

                return true;
        }

        /// <summary>
        /// DateTime.MinValue means "no reminder date" and selects the calendar's default reminders.
        /// Any other date adds one email and one popup reminder, both at the same lead time before
        /// the start.
        /// </summary>
        private static void AdicionaLembretesEvento(ref Event reminderEvent, DateTime dataInicial, DateTime dataLembrete)
        {

            if (dataLembrete != DateTime.MinValue)
            {
                EventReminder emailReminders = new EventReminder();
                emailReminders.Method = "email";
                // The lead time is the start time minus the reminder time, truncated to whole
                // minutes. For example, a start of 10:00 with a reminder at 09:29:30 gives 30.5
                // minutes, which becomes 30.
                emailReminders.Minutes = (int)dataInicial.Subtract(dataLembrete).TotalMinutes;

                EventReminder popUpReminders = new EventReminder();
                popUpReminders.Method = "popup";
                popUpReminders.Minutes = (int)dataInicial.Subtract(dataLembrete).TotalMinutes;

                List<EventReminder> listReminders = new List<EventReminder>();
                listReminders.Add(emailReminders);
                listReminders.Add(popUpReminders);

                reminderEvent.Reminders = new Event.RemindersData()
                {
                    UseDefault = false,
                    Overrides = listReminders
                };
            }
            else
            {
                reminderEvent.Reminders = new Event.RemindersData()
                {
                    UseDefault = true
                };
            }
        }

        #endregion

        #region AtualizaEvento
        /// <summary>
        /// Updates an existing event and returns its ID in sRetorno. If the event is cancelled or
        /// not found, it creates a new one in sIDAgenda instead, so the ID returned can differ from
        /// sIDEvento and callers should store it.
        /// </summary>
        public static bool AtualizaEvento(string sIdentificadorUsuario, string sPathUserCredential, string sIDEvento, string sIDAgenda, string sAssunto, DateTime dataInicial, DateTime dataFinal, DateTime dataLembrete, ref string sRetorno)
        {

            Ref<UserCredential> userCredential = new Ref<UserCredential>();

            LoginAgenda(sIdentificadorUsuario, sPathUserCredential, userCredential);

            var agendaService = new CalendarService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = userCredential.Value,
                ApplicationName = ApplicationName,
            });

            EventsResource.GetRequest req = agendaService.Events.Get(sIDAgenda, sIDEvento);

            try
            {
                Event eventSrc = req.Execute();

                // A cancelled event is sent to the GoogleApiException handler below, which
                // recreates the event.
                if (eventSrc.Status.Equals("cancelled")) throw new GoogleApiException("GetRequest", "cancelled");

                // Summary, times and reminders are compared. Only a call that changes none of
                // them returns here without updating.
                if (EventoEhIgual(eventSrc, sAssunto, dataInicial, dataFinal, dataLembrete))
                {
                    sRetorno = eventSrc.Id;
                    return true;
                }

                // Only summary, start, end and reminders are replaced. The other fields read from
                // the server are sent back unchanged by Update.
                eventSrc.Summary = sAssunto;
                eventSrc.Start = new EventDateTime() { DateTime = dataInicial, };
                eventSrc.End = new EventDateTime() { DateTime = dataFinal, };

                AdicionaLembretesEvento(ref eventSrc, dataInicial, dataLembrete);

                // Update replaces the stored event with eventSrc, so the event has to be fetched
                // first, as above.
                EventsResource.UpdateRequest update = agendaService.Events.Update(eventSrc, sIDAgenda, sIDEvento);

                var updatedEvent = update.Execute();
                sRetorno = updatedEvent.Id;
                return true;
            }
            catch (GoogleApiException ex)
            {
                // Covers the cancelled event found above or a 404 from the service. Any other
                // GoogleApiException returns false and leaves sRetorno as the caller passed it.
                if (ex.Message.Equals("cancelled") || (ex.Error.Code == 404))
                {//caso o GetRequest retorne exceção de cancelado, o evento é apenas recadastrado

                    // Removes any remaining copy of the old ID from the user's writable calendars
                    // before a new event is created.
                    DeletaEvento(sIdentificadorUsuario, sPathUserCredential, sIDEvento);
                    Event eventSrc = new Event()
                    {
                        Summary = sAssunto,
                        Start = new EventDateTime() { DateTime = dataInicial, },
                        End = new EventDateTime() { DateTime = dataFinal, },
                    };

                    AdicionaLembretesEvento(ref eventSrc, dataInicial, dataLembrete);

                    // Insert creates a new event with a new ID. The old sIDEvento is not reused.
                    Event srcEvent = agendaService.Events.Insert(eventSrc, sIDAgenda).Execute();
                    sRetorno = srcEvent.Id;
                    return true;
                }

                return false;
            }
            catch (System.Net.Http.HttpRequestException)
            {
                sRetorno = "O agendamento não será realizado porque o sistema não conseguiu acessar a Google Agenda. Verifique sua conexão com a internet.";
                return false;
            }
            catch (Exception ex)
            {
                sRetorno = "Algum erro impediu o agendamento. Mensagem:" + ex.Message;
                return false;
            }
        }
        #endregion

        #region DeletaEvento
        /// <summary>
        /// Deletes an event from one known calendar. The parameter order here is user, event,
        /// calendar, path, which differs from the three-argument overload. It returns "" when the
        /// event is deleted or is not found, and a message on error.
        /// </summary>
        public static string DeletaEvento(string sIdentificadorUsuario, string sIDEvento, string sIDAgenda, string sPathUserCredential)
        {
            Ref<UserCredential> userCredential = new Ref<UserCredential>();

            LoginAgenda(sIdentificadorUsuario, sPathUserCredential, userCredential);

            var serviceCalendar = new CalendarService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = userCredential.Value,
                ApplicationName = ApplicationName,
            });

            try
            {
                // The existence check avoids calling Delete on an event that is absent or already
                // cancelled.
                if (EventoEstaNaAgenda(serviceCalendar, sIDEvento, sIDAgenda)) serviceCalendar.Events.Delete(sIDAgenda, sIDEvento).Execute();
                return "";
            }
            catch (GoogleApiException )
            {
                return "Erro ao deletar evento da agenda.";
            }
            catch (System.Net.Http.HttpRequestException )
            {
                return "O agendamento não será realizado porque o sistema não conseguiu acessar a Google Agenda. Verifique sua conexão com a internet."; 
            }
            catch (Exception ex)
            {
                return "Algum erro impediu o agendamento. Mensagem:" + ex.Message;
            }
        }
        #endregion

        #region DeletaEvento
        /// <summary>
        /// Deletes an event when its calendar is not known. It searches the user's writable
        /// calendars in list order and deletes the event from the first one that holds it.
        /// </summary>
        public static string DeletaEvento(string sIdentificadorUsuario, string sPathUserCredential, string sIDEvento)
        {
            Ref<UserCredential> userCredential = new Ref<UserCredential>();

            LoginAgenda(sIdentificadorUsuario, sPathUserCredential, userCredential);

            var serviceCalendar = new CalendarService(new BaseClientService.Initializer()
            {
                HttpClientInitializer = userCredential.Value,
                ApplicationName = ApplicationName,
            });

            //aqui temos uma lista de agendas
            List<Tuple<string, string>> listAgendas = new List<Tuple<string, string>>();

            // GetAgendasDisponiveis logs in and builds its own service, separate from
            // serviceCalendar above.
            GetAgendasDisponiveis(sIdentificadorUsuario, sPathUserCredential, ref listAgendas);

            // Item2 is the calendar ID, as set by GetAgendasDisponiveis.
            foreach (Tuple<string, string> agenda in listAgendas)
            {
                if (EventoEstaNaAgenda(serviceCalendar, sIDEvento, agenda.Item2))
                {
                    return DeletaEvento(sIdentificadorUsuario, sIDEvento, agenda.Item2, sPathUserCredential);
                }
            }

            // Reached when no writable calendar holds the event, which counts as success.
            return "";
        }
        #endregion

        #region EventoEstaNaAgenda
        /// <summary>
        /// A cancelled event, or any GoogleApiException such as a 404, counts as not present. Other
        /// exceptions propagate to the caller.
        /// </summary>
        private static bool EventoEstaNaAgenda(CalendarService serviceCalendar, string sIDEvento, string sIDAgenda)
        {
            try
            {
                Event eventObj = serviceCalendar.Events.Get(sIDAgenda, sIDEvento).Execute();
                // Cancelled events can still be returned by Get, so their status has to be checked
                // here.
                if (eventObj.Status.Equals("cancelled")) return false;
                return !String.IsNullOrEmpty(eventObj.Id);
            }
            catch (GoogleApiException)
            {
                return false;
            }
        }
        #endregion

        #region EventoEhIgual
        /// <summary>
        /// Times are compared exactly, so a difference of one second counts as a change. The
        /// reminders must be the ones AdicionaLembretesEvento sets for dataLembrete.
        /// </summary>
        private static bool EventoEhIgual(Event eventSrc, string sIDAssunto, DateTime dataInicial, DateTime dataFinal, DateTime dataLembrete)
        {
            if ( !eventSrc.Summary.Equals(sIDAssunto) ) return false;
            if ( eventSrc.Start.DateTime != dataInicial ) return false;
            if ( eventSrc.End.DateTime != dataFinal ) return false;
            // With no reminder date, the stored event matches only if it uses the default
            // reminders, which is what AdicionaLembretesEvento sets for DateTime.MinValue.
            if ( dataLembrete == DateTime.MinValue ) return eventSrc.Reminders?.UseDefault == true;
            // Uses the same truncated-minutes rule as AdicionaLembretesEvento, so a start of 10:00
            // with a reminder at 09:45 expects 15 minutes.
            int iMinutos = (int)dataInicial.Subtract(dataLembrete).TotalMinutes;
            IList<EventReminder> lembretes = eventSrc.Reminders?.Overrides;
            // Exactly two overrides are required, one email and one popup. For example, a third
            // override added in Google Calendar makes the event count as changed and be updated
            // again.
            if ( lembretes == null || lembretes.Count != 2 ) return false;
            if ( !lembretes.Any(r => r.Method == "email" && r.Minutes == iMinutos) ) return false;
            if ( !lembretes.Any(r => r.Method == "popup" && r.Minutes == iMinutos) ) return false;

            return true; 
        }
        #endregion
    }
}
