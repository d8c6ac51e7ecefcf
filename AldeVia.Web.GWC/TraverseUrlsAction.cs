using System.Collections.Generic;
using AldeVia.IO;

namespace AldeVia.Web.GWC {
    /* loads each link left in the page and runs the children on it, then goes back to the page */
    public class TraverseUrlsAction : IntermediaAction {
        private TextBoundary boundary;

        public TraverseUrlsAction(string label, TextBoundary boundary) : base(label) {
            this.boundary = boundary;
        }

        public TextBoundary Boundary {
            get { return this.boundary; }
            set { this.boundary = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            List<string> links = new List<string>();
            string value;
            while ((value = workSpace.HtmlReader.Read(this.boundary.Start, this.boundary.End)) != null)
                links.Add(value);

            string url = workSpace.Url;
            HtmlReader reader = workSpace.HtmlReader;
            foreach (string link in links) {
                /* each link is relative to the page it came from */
                workSpace.Url = url;
                workSpace.Navigate(link);
                base.Run(workSpace);
            }
            workSpace.Url = url;
            workSpace.HtmlReader = reader;
        }
    }
}
