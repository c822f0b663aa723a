// Stand-in for the enova365 host (Soneta.Types): a calendar date without time.
using System;

namespace Soneta.Types
{
    // default(Date) is Date.Empty == Date.MinValue (0001-01-01): "no date".
    public readonly struct Date : IComparable<Date>, IComparable, IEquatable<Date>
    {
        private readonly DateTime value;

        public Date(int year, int month, int day) => value = new DateTime(year, month, day);
        private Date(DateTime dt) => value = dt.Date;

        public static Date Empty => default;
        public static Date MinValue => default;
        public static Date MaxValue => new Date(DateTime.MaxValue);
        public static Date Today => new Date(DateTime.Today);
        public static Date SysToday => new Date(DateTime.Today);
        public static Date Now => Today;

        public int Year => value.Year;
        public int Month => value.Month;
        public DayOfWeek DayOfWeek => value.DayOfWeek;

        public Date AddDays(int days) => new Date(value.AddDays(days));
        public Date AddMonths(int months) => new Date(value.AddMonths(months));
        public Date FirstDayMonth() => new Date(Year, Month, 1);
        public Date LastDayMonth() => new Date(Year, Month, DateTime.DaysInMonth(Year, Month));
        public Date FirstDayYear() => new Date(Year, 1, 1);
        public Date LastDayYear() => new Date(Year, 12, 31);
        public YearMonth ToYearMonth() => new YearMonth(Year, Month);

        public static Date operator +(Date d, int days) => d.AddDays(days);
        public static Date operator -(Date d, int days) => d.AddDays(-days);
        public static bool operator ==(Date a, Date b) => a.value == b.value;
        public static bool operator !=(Date a, Date b) => a.value != b.value;
        public static bool operator <(Date a, Date b) => a.value < b.value;
        public static bool operator >(Date a, Date b) => a.value > b.value;
        public static bool operator <=(Date a, Date b) => a.value <= b.value;
        public static bool operator >=(Date a, Date b) => a.value >= b.value;

        public int CompareTo(Date other) => value.CompareTo(other.value);
        public int CompareTo(object obj) => obj is Date d ? CompareTo(d) : 1;
        public bool Equals(Date other) => value == other.value;
        public override bool Equals(object obj) => obj is Date d && Equals(d);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => this == Empty ? "" : value.ToString("yyyy-MM-dd");
    }
}
