/*
 * Reads values one after another from the current page's reader, setting the field and running the
 * children once per value until no match is left.
 */
namespace AldeVia.Web.GWC {
    /* for each next value in the page, sets Fields[Field] and runs the children */
    public class ExtractMultiAction : IntermediaAction {
        private string field;
        private TextBoundary boundary;

        public ExtractMultiAction(string label, string field, TextBoundary boundary) : base(label) {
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
            string value;
            // HtmlReader is fetched from the workspace on every pass, so a child that navigates
            // changes which page the next value comes from; each successful Read moves Offset
            // forward.
            while ((value = workSpace.HtmlReader.Read(this.boundary.Start, this.boundary.End)) != null) {
                workSpace.Fields[this.field] = value;
                base.Run(workSpace);
            }
        }
    }
}
