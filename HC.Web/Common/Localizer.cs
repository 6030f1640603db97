namespace HC.Web.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Web.Hosting;
    using System.Web.Mvc;

    /// <summary>
    /// The panel's English strings, looked up by section and key in App_Data/Strings.tsv
    /// (one "section, key, text" line each, tab-separated). Keys are case-sensitive.
    /// </summary>
    public static class Localizer
    {
        private static readonly Lazy<Dictionary<string, string>> Strings = new Lazy<Dictionary<string, string>>(Load);

        public static string T(HtmlHelper html, string section, string key)
        {
            string text;
            return Strings.Value.TryGetValue(section + "\t" + key, out text) ? text : key;
        }

        private static Dictionary<string, string> Load()
        {
            var strings = new Dictionary<string, string>(StringComparer.Ordinal);
            foreach (string line in File.ReadAllLines(HostingEnvironment.MapPath("~/App_Data/Strings.tsv")))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 3)
                {
                    strings[parts[0] + "\t" + parts[1]] = parts[2];
                }
            }
            return strings;
        }
    }
}
