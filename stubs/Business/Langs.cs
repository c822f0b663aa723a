// Stand-in for the enova365 host (Soneta.Langs): marks code whose texts are not translated.
using System;

namespace Soneta.Langs
{
    public sealed class TranslateIgnoreAttribute : Attribute
    {
    }
}
