// Stand-in for the enova365 host (Soneta.Types): a duration of work time in whole minutes.
using System;

namespace Soneta.Types
{
    public readonly struct Time : IComparable<Time>, IEquatable<Time>
    {
        private readonly int minutes;

        public Time(int hours, int minutes) => this.minutes = hours * 60 + minutes;
        private Time(int minutes) => this.minutes = minutes;

        public static Time Zero => default;
        public double TotalHours => minutes / 60.0;

        public static Time operator +(Time a, Time b) => new Time(a.minutes + b.minutes);
        public static Time operator -(Time a, Time b) => new Time(a.minutes - b.minutes);
        public static bool operator >(Time a, Time b) => a.minutes > b.minutes;
        public static bool operator <(Time a, Time b) => a.minutes < b.minutes;

        public int CompareTo(Time other) => minutes.CompareTo(other.minutes);
        public bool Equals(Time other) => minutes == other.minutes;
        public override bool Equals(object obj) => obj is Time t && Equals(t);
        public override int GetHashCode() => minutes;
        public override string ToString() => $"{(minutes < 0 ? "-" : "")}{Math.Abs(minutes) / 60}:{Math.Abs(minutes) % 60:00}";
    }
}
