/*
 * Run removes every key from the workspace's Fields, which later conditions and saves read.
 */
namespace AldeVia.Web.GWC {
    /* empties the fields */
    public class ClearFieldsAction : Action {
        public ClearFieldsAction(string label) : base(label) {
        }

        protected override void Run(WorkSpace workSpace) {
            workSpace.Fields.Clear();
        }
    }
}
