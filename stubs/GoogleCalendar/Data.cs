// Stand-in for the data classes of Google.Apis.Calendar.v3 (Google.Apis.Calendar.v3.Data): events
// with their times and reminders, the calendar list and the free/busy query.
using System;
using System.Collections.Generic;

namespace Google.Apis.Calendar.v3.Data
{
    public class Event
    {
        public string Id { get; set; }
        public string Summary { get; set; }
        public string Status { get; set; }
        public EventDateTime Start { get; set; }
        public EventDateTime End { get; set; }
        public RemindersData Reminders { get; set; }

        internal Event Copia() => (Event) MemberwiseClone();

        public class RemindersData
        {
            public bool? UseDefault { get; set; }
            public IList<EventReminder> Overrides { get; set; }
        }
    }

    /// <summary>
    /// Only the DateTime form is kept here. The real EventDateTime also has Date, for all-day
    /// events, and TimeZone, which this stub cannot carry.
    /// </summary>
    public class EventDateTime
    {
        public DateTime? DateTime { get; set; }
    }

    public class EventReminder
    {
        public string Method { get; set; }
        public int? Minutes { get; set; }
    }

    public class CalendarList
    {
        public IList<CalendarListEntry> Items { get; set; }
    }

    public class CalendarListEntry
    {
        public string Id { get; set; }
        public string Summary { get; set; }
        public string AccessRole { get; set; }
    }

    public class FreeBusyRequest
    {
        public DateTime? TimeMin { get; set; }
        public DateTime? TimeMax { get; set; }
        public IList<FreeBusyRequestItem> Items { get; set; }
    }

    public class FreeBusyRequestItem
    {
        public string Id { get; set; }
    }

    public class FreeBusyResponse
    {
        public IDictionary<string, FreeBusyCalendar> Calendars { get; set; }
    }

    public class FreeBusyCalendar
    {
        public IList<TimePeriod> Busy { get; set; }
    }

    public class TimePeriod
    {
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}
