/*
 * Shared HTTP helper for all tests. One static HttpClient sends every request to the site's base
 * URL, and each call returns the status, body text and media type as a tuple. Get adds the AJAX
 * header only when asked, Post always adds it and sends form fields, and Send serves tests that
 * build their own request. InputValue scrapes a form input's value out of returned HTML.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace HC.Web.Tests
{
    /// <summary>
    /// The running site: GET and POST against HC_URL, as a browser or as the pages' script (AJAX) would.
    /// </summary>
    public static class Site
    {
        /// <summary>
        /// Trailing slashes are trimmed because every path begins with '/'; it falls back to local
        /// port 8080 when HC_URL is unset.
        /// </summary>
        public static readonly string Url = (Environment.GetEnvironmentVariable("HC_URL") ?? "http://127.0.0.1:8080").TrimEnd('/');

        /// <summary>
        /// Redirects are not followed, so a 3xx answer reaches the test as is instead of the page
        /// it points to.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

        public static async Task<(HttpStatusCode Status, string Body, string ContentType)> Get(string path, bool ajax = false)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, Url + path);
            // X-Requested-With: XMLHttpRequest marks an AJAX call; the layout tests show the site
            // then answers the view without the page layout.
            if (ajax) request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            return await Send(request);
        }

        public static async Task<(HttpStatusCode Status, string Body, string ContentType)> Post(string path, params (string Name, string Value)[] fields)
        {
            // Fields keep their order and duplicates, so a name given twice is sent twice.
            var request = new HttpRequestMessage(HttpMethod.Post, Url + path)
            {
                Content = new FormUrlEncodedContent(fields.Select(f => new KeyValuePair<string, string>(f.Name, f.Value)))
            };
            request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            return await Send(request);
        }

        public static async Task<(HttpStatusCode Status, string Body, string ContentType)> Send(HttpRequestMessage request)
        {
            // The response is disposed once the body is read; a missing content type yields a null
            // MediaType.
            using var response = await Client.SendAsync(request);
            return (response.StatusCode, await response.Content.ReadAsStringAsync(), response.Content.Headers.ContentType?.MediaType);
        }

        /// <summary>The value attribute of the input whose id is given, or null.</summary>
        public static string InputValue(string html, string id)
        {
            // Attributes may stand before or after id; Regex.Escape keeps the id literal, and \b
            // needs id to start a word, so an attribute such as xid does not match.
            var tag = Regex.Match(html, "<input[^>]*\\bid=\"" + Regex.Escape(id) + "\"[^>]*>");
            var value = Regex.Match(tag.Value, "\\bvalue=\"([^\"]*)\"");
            // Returns null only when no such input exists; an input without a value attribute
            // gives an empty string, and entities such as &amp; are decoded.
            return tag.Success ? WebUtility.HtmlDecode(value.Groups[1].Value) : null;
        }
    }
}
