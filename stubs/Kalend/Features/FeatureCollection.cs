// Stand-in for the enova365 host (Soneta.Kalend.Features): the named feature values of a calendar element (e.g. of a work zone).
using System.Collections.Generic;
using Soneta.Types;

namespace Soneta.Kalend.Features
{
    public sealed class FeatureCollection
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object this[string name]
        {
            get => values.TryGetValue(name, out var value) ? value : null;
            set => values[name] = value;
        }

        public Time GetTime(string name) => this[name] is Time t ? t : Time.Zero;
        public int GetInt(string name) => this[name] is int i ? i : 0;
    }
}
