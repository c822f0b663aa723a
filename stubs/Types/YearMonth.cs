// Stand-in for the enova365 host (Soneta.Types): a calendar month of a year.
using System;

namespace Soneta.Types
{
    public readonly struct YearMonth : IEquatable<YearMonth>
    {
        public YearMonth(int year, int month)
        {
            Year = year;
            Month = month;
        }

        public int Year { get; }
        public int Month { get; }

        // The month as the period from its first to its last day.
        public static implicit operator FromTo(YearMonth ym)
        {
            var first = new Date(ym.Year, ym.Month, 1);
            return new FromTo(first, first.LastDayMonth());
        }

        public bool Equals(YearMonth other) => Year == other.Year && Month == other.Month;
        public override bool Equals(object obj) => obj is YearMonth ym && Equals(ym);
        public override int GetHashCode() => Year * 12 + Month;
        public override string ToString() => $"{Year:0000}-{Month:00}";
    }
}
