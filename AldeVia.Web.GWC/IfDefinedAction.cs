/*
 * A container whose children run only when the field's key exists in the workspace, whatever value
 * is stored under it.
 */
namespace AldeVia.Web.GWC {
    /* runs the children when Field is defined */
    public class IfDefinedAction : IntermediaAction {
        private string field;

        public IfDefinedAction(string label, string field) : base(label) {
            this.field = field;
        }

        public string Field {
            get { return this.field; }
            set { this.field = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            if (workSpace.Fields.ContainsKey(this.field)) base.Run(workSpace);
        }
    }
}
