// Stand-in for the enova365 host (Soneta.Types): a percentage; the value is a fraction (1 = 100%).
using System;

namespace Soneta.Types
{
    public readonly struct Percent : IComparable<Percent>, IEquatable<Percent>
    {
        private readonly decimal value;

        public Percent(decimal value) => this.value = value;

        public static Percent Zero => default;
        public static Percent Hundred => new Percent(1m);

        public static Percent operator -(Percent a, Percent b) => new Percent(a.value - b.value);
        public static bool operator >(Percent a, Percent b) => a.value > b.value;
        public static bool operator <(Percent a, Percent b) => a.value < b.value;

        public int CompareTo(Percent other) => value.CompareTo(other.value);
        public bool Equals(Percent other) => value == other.value;
        public override bool Equals(object obj) => obj is Percent p && Equals(p);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => $"{value * 100m:0.##}%";
    }
}
