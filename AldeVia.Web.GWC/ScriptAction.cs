using System.Xml;

namespace AldeVia.Web.GWC {
    /* runs, on the same workspace, the script saved in FileName */
    public class ScriptAction : Action {
        private string fileName;

        public ScriptAction(string label, string fileName) : base(label) {
            this.fileName = fileName;
        }

        public string FileName {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            XmlDocument doc = new XmlDocument();
            doc.Load(workSpace.Resolve(this.fileName));
            /* read as the Load button reads it: the last top-level node is the root */
            Action.Parse((XmlElement)doc.ChildNodes[doc.ChildNodes.Count - 1]).Execute(workSpace);
        }
    }
}
