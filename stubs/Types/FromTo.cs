// Stand-in for the enova365 host (Soneta.Types): a period of dates From..To (both inclusive), enumerable day by day.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Soneta.Types
{
    public readonly struct FromTo : IEnumerable<Date>, IEquatable<FromTo>
    {
        public FromTo(Date from, Date to)
        {
            From = from;
            To = to;
        }

        public Date From { get; }
        public Date To { get; }

        // Empty: no period (default value); All: every date.
        public static FromTo Empty => default;
        public static FromTo All => new FromTo(Date.MinValue, Date.MaxValue);

        private bool HasNoDays => this == Empty || From > To;

        public bool Contains(Date date) => !HasNoDays && From <= date && date <= To;

        public bool IsIntersected(FromTo other) =>
            !HasNoDays && !other.HasNoDays && From <= other.To && other.From <= To;

        public FromTo Intersection(FromTo other) =>
            IsIntersected(other)
                ? new FromTo(From > other.From ? From : other.From, To < other.To ? To : other.To)
                : Empty;

        public Periods ToPeriods() => new Periods(HasNoDays ? new List<FromTo>() : new List<FromTo> { this });

        public IEnumerator<Date> GetEnumerator()
        {
            if (HasNoDays)
                yield break;
            for (var d = From; ; d = d + 1)
            {
                yield return d;
                if (d == To)
                    yield break;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public static bool operator ==(FromTo a, FromTo b) => a.From == b.From && a.To == b.To;
        public static bool operator !=(FromTo a, FromTo b) => !(a == b);
        public bool Equals(FromTo other) => this == other;
        public override bool Equals(object obj) => obj is FromTo ft && this == ft;
        public override int GetHashCode() => HashCode.Combine(From, To);
        public override string ToString() => this == Empty ? "" : $"{From}..{To}";
    }

    // A list of periods that can be split at month or year boundaries.
    public sealed class Periods : IEnumerable<FromTo>
    {
        private readonly List<FromTo> items;

        internal Periods(List<FromTo> items) => this.items = items;

        public Periods BreakByMonth() => Break(d => d.LastDayMonth());
        public Periods BreakByYear() => Break(d => d.LastDayYear());

        private Periods Break(Func<Date, Date> lastDayOfPart)
        {
            var result = new List<FromTo>();
            foreach (var p in items)
            {
                var from = p.From;
                while (true)
                {
                    var end = lastDayOfPart(from);
                    if (end >= p.To)
                    {
                        result.Add(new FromTo(from, p.To));
                        break;
                    }
                    result.Add(new FromTo(from, end));
                    from = end + 1;
                }
            }
            return new Periods(result);
        }

        public IEnumerator<FromTo> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
