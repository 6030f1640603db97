namespace HC.Web.Common
{
    public static class Extensions
    {
        /// <summary>
        /// Doubles each backslash so that a Windows path survives inside a JavaScript string.
        /// </summary>
        public static string EscapeBackslashesForJS(this string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\");
        }
    }
}
