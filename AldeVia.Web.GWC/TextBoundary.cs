namespace AldeVia.Web.GWC {
    /* the text just before and just after a value in a page */
    public class TextBoundary {
        private string start = "";
        private string end = "";

        public string Start {
            get { return this.start; }
            set { this.start = value; }
        }

        public string End {
            get { return this.end; }
            set { this.end = value; }
        }
    }
}
