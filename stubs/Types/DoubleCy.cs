// Stand-in for the enova365 host (Soneta.Types): a payroll money amount.
using System;

namespace Soneta.Types
{
    public readonly struct DoubleCy : IEquatable<DoubleCy>
    {
        private DoubleCy(decimal value) => Value = value;

        public decimal Value { get; }

        public static explicit operator DoubleCy(decimal value) => new DoubleCy(value);
        public static DoubleCy operator +(DoubleCy a, DoubleCy b) => new DoubleCy(a.Value + b.Value);

        public bool Equals(DoubleCy other) => Value == other.Value;
        public override bool Equals(object obj) => obj is DoubleCy d && Equals(d);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString("0.00");
    }
}
