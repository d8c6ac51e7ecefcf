/*
 * Takes a single value from the page's reader at its current offset into one named field; a miss
 * clears the field so IfDefined and IfNDefined can test for it.
 */
namespace AldeVia.Web.GWC {
    /* reads the next value in the page into Fields[Field], or removes Field when there is none */
    public class ExtractOnceAction : Action {
        private string field;
        private TextBoundary boundary;

        public ExtractOnceAction(string label, string field, TextBoundary boundary) : base(label) {
            this.field = field;
            this.boundary = boundary;
        }

        public string Field {
            get { return this.field; }
            set { this.field = value; }
        }

        public TextBoundary Boundary {
            get { return this.boundary; }
            set { this.boundary = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            string value = workSpace.HtmlReader.Read(this.boundary.Start, this.boundary.End);
            // A failed read leaves the reader's Offset where it was, so a later action can still
            // search from the same place.
            if (value == null) workSpace.Fields.Remove(this.field);
            else workSpace.Fields[this.field] = value;
        }
    }
}
