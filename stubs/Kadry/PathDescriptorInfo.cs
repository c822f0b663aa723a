// Stand-in for the enova365 host (Soneta.Core): fills a text template (e.g. of a mail) from an object: each {Path}
// becomes the value of that property path on the object ("{Pracownik.Nazwisko}"); an unknown path stays as written.
using System;
using System.Text.RegularExpressions;
using Soneta.Business;

namespace Soneta.Core
{
    public static class PathDescriptorInfo
    {
        public static string Format(string template, object obj) =>
            template == null ? null : Regex.Replace(template, @"\{([\w.]+)\}", m =>
            {
                try
                {
                    return Convert.ToString(FieldCondition.Read(obj, m.Groups[1].Value)) ?? "";
                }
                catch (ArgumentException)
                {
                    return m.Value;
                }
            });
    }
}
