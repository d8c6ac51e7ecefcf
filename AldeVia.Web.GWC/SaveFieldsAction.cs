using System.IO;

namespace AldeVia.Web.GWC {
    /* writes the fields' values as a tab-separated line to FileName, after a line of their keys
       when the file is new or Append is false */
    public class SaveFieldsAction : Action {
        private string fileName;
        private bool append;

        public SaveFieldsAction(string label, string fileName, bool append) : base(label) {
            this.fileName = fileName;
            this.append = append;
        }

        public string FileName {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        public bool Append {
            get { return this.append; }
            set { this.append = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            string fileName = workSpace.Resolve(this.fileName);
            // Checked before the writer opens, because opening creates the file. When not
            // appending the file is truncated, so the keys are written every time.
            bool writeKeys = !this.append || !File.Exists(fileName);
            using (StreamWriter writer = new StreamWriter(fileName, this.append)) {
                // Keys and values come from the same dictionary, so their columns line up. With no
                // fields, an empty line is written.
                if (writeKeys) writer.WriteLine(string.Join("\t", workSpace.Fields.Keys));
                writer.WriteLine(string.Join("\t", workSpace.Fields.Values));
            }
        }
    }
}
