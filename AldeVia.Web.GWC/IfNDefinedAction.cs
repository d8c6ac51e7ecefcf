/*
 * The negation of IfDefinedAction: its children run only when the field key is absent, as after an
 * ExtractOnce miss or ClearFields.
 */
namespace AldeVia.Web.GWC {
    /* runs the children when Field is not defined */
    public class IfNDefinedAction : IntermediaAction {
        private string field;

        public IfNDefinedAction(string label, string field) : base(label) {
            this.field = field;
        }

        public string Field {
            get { return this.field; }
            set { this.field = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            if (!workSpace.Fields.ContainsKey(this.field)) base.Run(workSpace);
        }
    }
}
