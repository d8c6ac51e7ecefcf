/*
 * Base container whose children run in list order through Execute, so each child's breakpoint
 * fires; Reset is passed down the whole tree.
 */
using System.Collections.Generic;

namespace AldeVia.Web.GWC {
    /* runs its children in order; the containers derive from it */
    public class IntermediaAction : Action {
        private List<Action> childActions = new List<Action>();

        public IntermediaAction(string label) : base(label) {
        }

        public List<Action> ChildActions {
            get { return this.childActions; }
        }

        protected override void Run(WorkSpace workSpace) {
            for (int i = 0; i < this.childActions.Count; i++)
                this.childActions[i].Execute(workSpace);
        }

        public override void Reset() {
            // Reset has nothing of its own to clear; it only forwards to every child, so any
            // override deeper in the tree is reached.
            foreach (Action action in this.childActions)
                action.Reset();
        }
    }
}
