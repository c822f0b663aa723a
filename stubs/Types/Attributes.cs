// Stand-in for the enova365 host (Soneta.Types): attributes describing properties of rows and parameters.
using System;

namespace Soneta.Types
{
    public sealed class CaptionAttribute : Attribute
    {
        public CaptionAttribute(string text) { }
    }

    public sealed class MaxLengthAttribute : Attribute
    {
        public MaxLengthAttribute(int length) { }
    }

    // The property is not shown in the user interface.
    public sealed class HiddenAttribute : Attribute
    {
    }
}
