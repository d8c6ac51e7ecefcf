using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using AldeVia.IO;

namespace AldeVia.Web.GWC {
    /* what a run works on: the current page and the fields */
    public class WorkSpace {
        private string url = "";
        private Dictionary<string, string> fields = new Dictionary<string, string>();
        private HtmlReader htmlReader = new HtmlReader("");

        public string Url {
            get { return this.url; }
            set { this.url = value; }
        }

        public Dictionary<string, string> Fields {
            get { return this.fields; }
        }

        public HtmlReader HtmlReader {
            get { return this.htmlReader; }
            set { this.htmlReader = value; }
        }

        /* text with each "{key}" of a defined field replaced by its value */
        public string Resolve(string text) {
            return Regex.Replace(text, @"\{([^{}]*)\}", new MatchEvaluator(this.FieldValue));
        }

        private string FieldValue(Match match) {
            string value;
            return this.fields.TryGetValue(match.Groups[1].Value, out value) ? value : match.Value;
        }

        /* url with its field references filled in, taken relative to the current page */
        public Uri GetUri(string url) {
            url = this.Resolve(url);
            return this.url == "" ? new Uri(url) : new Uri(new Uri(this.url), url);
        }

        /* load the page at url */
        public void Navigate(string url) {
            Uri uri = this.GetUri(url);
            using (WebClient client = new WebClient()) {
                client.Encoding = Encoding.UTF8;
                this.htmlReader = new HtmlReader(client.DownloadString(uri));
            }
            this.url = uri.AbsoluteUri;
        }
    }
}
