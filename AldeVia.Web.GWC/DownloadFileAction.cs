/*
 * Fetches one file with a WebClient: Url is resolved against the current page's address, and the
 * target name has its {field} references filled in, before the bytes are written to disk.
 */
using System.Net;

namespace AldeVia.Web.GWC {
    /* saves the file at Url, relative to the current page, as FileName */
    public class DownloadFileAction : Action {
        private string url;
        private string fileName;

        public DownloadFileAction(string label, string url, string fileName) : base(label) {
            this.url = url;
            this.fileName = fileName;
        }

        public string Url {
            get { return this.url; }
            set { this.url = value; }
        }

        public string FileName {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            // A new client is made and disposed on every run, so repeated downloads share no
            // client state.
            using (WebClient client = new WebClient())
                client.DownloadFile(workSpace.GetUri(this.url), workSpace.Resolve(this.fileName));
        }
    }
}
