namespace HC.Web.Common.Html
{
    using System.Web.Mvc;

    public static class HtmlExtensions
    {
        /// <summary>
        /// The English text for a section and key; see <see cref="Localizer"/>.
        /// </summary>
        public static string T(this HtmlHelper html, string section, string key)
        {
            return Localizer.T(html, section, key);
        }
    }
}
