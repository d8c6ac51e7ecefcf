/*
 * Lets the user build a tree of crawler actions, edit their properties, save or load the tree as
 * XML, and run it with breakpoints. Each tree node's Tag holds its Action, and each
 * IntermediaAction's ChildActions list is kept in the same order as its node's children.
 * actionDictionary maps actions back to nodes so run-time callbacks can colour them. A run
 * executes the root action against the shared workSpace on runThread. A breakpoint handler
 * suspends that thread until Resume or Stop, and ShowStatus copies the workspace's URL, fields and
 * HTML into the right-hand panel.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using System.Threading;
using AldeVia.IO;
using AldeVia.Web.GWC;
using Action = AldeVia.Web.GWC.Action;
namespace VisualCrawler {
    public partial class MainForm : Form {
        /// <summary>
        /// Pairs a reflected property with the object it is read from and written to, so a value
        /// box can write back either into an action or into a TextBoundary held by one;
        /// ShowParameter stores it in the box's Tag.
        /// </summary>
        public struct Property {
            public PropertyInfo Info;
            public object Owner;

            public Property(PropertyInfo info, object owner) {
                this.Info = info;
                this.Owner = owner;
            }
        }

        /// <summary>
        /// Joined with a menu item's text and typeNameSuffix in actionMenuItem_Click to form the
        /// full type name passed to Type.GetType; for example, an item "LoopAction" becomes
        /// gwcNamespace + ".LoopAction" + typeNameSuffix.
        /// </summary>
        private const string gwcNamespace = "AldeVia.Web.GWC";
        private const string typeNameSuffix = ", AldeVia.Web.GWC, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
        /// <summary>
        /// A single workspace is kept for the form's lifetime: DoRun executes against it,
        /// ShowStatus reads it, and the field buttons edit its Fields directly, so fields entered
        /// by hand are present when a run starts.
        /// </summary>
        private WorkSpace workSpace = new WorkSpace();
        /// <summary>
        /// Entries are added in MainForm_Load, actionMenuItem_Click and ParseAction, and removed in
        /// removeButton_Click; Action_Executing and the resume branch look nodes up here by action.
        /// </summary>
        private Dictionary<Action, TreeNode> actionDictionary = new Dictionary<Action, TreeNode>();
        /// <summary>
        /// Replaced on each Run; Action_Executing, the resume branch and stopButton_Click all act
        /// on the thread stored here.
        /// </summary>
        private Thread runThread;
        /// <summary>
        /// Set by Action_Executing so the resume branch knows which node to turn back from red to
        /// black.
        /// </summary>
        private Action breakpointAction = null;

        public MainForm() {
            InitializeComponent();
            // DoRun and Action_Executing set control properties from runThread, and this setting
            // keeps WinForms from throwing on those cross-thread calls.
            MainForm.CheckForIllegalCrossThreadCalls = false;
        }

        private void MainForm_Load(object sender, EventArgs e) {
            List<Type> types = new List<Type>();
            // Only concrete subclasses of Action become menu entries; abstract bases are skipped.
            foreach (Type t in Assembly.LoadFrom("AldeVia.Web.GWC.dll").GetTypes())
                if (t.IsSubclassOf(typeof(Action)) && !t.IsAbstract)
                    types.Add(t);

            /* sort actions by alphabetical order */
            for (int i = 0; i < types.Count - 1; i++)
                for (int j = i + 1; j < types.Count; j++)
                    if (types[j].Name.CompareTo(types[i].Name) < 0) {
                        Type t = types[i];
                        types[i] = types[j];
                        types[j] = t;
                    }

            /* create context menu */
            foreach (Type t in types) {
                // The item text is the bare type name; actionMenuItem_Click reuses it both as the
                // node's image key and to rebuild the full type name, so the two must stay
                // identical.
                ToolStripMenuItem item = new ToolStripMenuItem(t.Name);
                item.Click += new EventHandler(this.actionMenuItem_Click);
                this.actionMenuStrip.Items.Add(item);
                item.Image = (Bitmap)VisualCrawler.Properties.Resources.ResourceManager.GetObject(t.Name);
            }

            /* add intermedia action to the action tree */
            actionTree.Nodes[0].Tag = new IntermediaAction("IntermediaAction");
            actionTree.Nodes[0].ImageKey = "IntermediaAction";
            actionTree.Nodes[0].SelectedImageKey = "IntermediaAction";
            this.actionDictionary[(Action)actionTree.Nodes[0].Tag] = actionTree.Nodes[0];
            actionTree.SelectedNode = actionTree.Nodes[0];
        }

        /// <summary>
        /// Adds a node under the selected node, which is an IntermediaAction because Add Child is
        /// only enabled for one, then builds the action through its first public constructor.
        /// </summary>
        private void actionMenuItem_Click(object sender, EventArgs e) {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            TreeNode node = new TreeNode(item.Text);
            node.ImageKey = item.Text;
            node.SelectedImageKey = item.Text;

            /* add to action tree */
            actionTree.SelectedNode.Nodes.Add(node);
            actionTree.SelectedNode.Expand();

            /* decide what to do according to action type */
            ConstructorInfo ci = Type.GetType(gwcNamespace + "." + item.Text + typeNameSuffix).GetConstructors()[0];
            ParameterInfo[] pis = ci.GetParameters();
            List<object> pvalues = new List<object>();
            foreach (ParameterInfo pi in pis) {
                if (pi.Name == "label")
                    pvalues.Add(item.Text);
                else
                    switch (pi.ParameterType.ToString()) {
                        case "System.String":
                            pvalues.Add("");
                            break;
                        case "System.Boolean":
                            pvalues.Add(false);
                            break;
                        case "System.Int32":
                            pvalues.Add(-1);
                            break;
                        case "AldeVia.Web.GWC.TextBoundary":
                            pvalues.Add(new TextBoundary());
                            break;
                        default:
                            throw new Exception("Unknown parameter type.");
                    }
            }
            Action action = (Action)ci.Invoke(pvalues.ToArray());
            node.Tag = action;


            /* add to action dictionary */
            if (node.Parent != null) {
                /* add the new action to its parent's ChildActions collection */
                IntermediaAction parent = (IntermediaAction)node.Parent.Tag;
                parent.ChildActions.Insert(node.Index, action);
            }
            this.actionDictionary.Add(action, node);
        }


        /// <summary>
        /// Recomputes the edit buttons for the selected node and rebuilds the parameter rows. Move
        /// Up is off at Index 0, which also covers the root. Move Down is off for the root or the
        /// last child; with three children, Index 2 equals Count - 1. All edit buttons stay off
        /// while Stop is enabled.
        /// </summary>
        private void actionTree_AfterSelect(object sender, TreeViewEventArgs e) {
            Action action = (Action)e.Node.Tag;            

            /* while a run goes on, Stop is on and the tree stays as runButton_Click left it */
            if (stopButton.Enabled || actionTree.SelectedNode.Index == 0) moveUpButton.Enabled = false;
            else moveUpButton.Enabled = true;

            if (stopButton.Enabled || actionTree.SelectedNode.Parent == null || actionTree.SelectedNode.Index == actionTree.SelectedNode.Parent.Nodes.Count - 1) moveDownButton.Enabled = false;
            else moveDownButton.Enabled = true;

            if (stopButton.Enabled || actionTree.SelectedNode == actionTree.Nodes[0]) removeButton.Enabled = false;
            else removeButton.Enabled = true;

            if (action is IntermediaAction && !stopButton.Enabled) addChildButton.Enabled = true;
            else addChildButton.Enabled = false;

            // A non-null Executing event is read as "has a breakpoint", since
            // breakpointButton_Click is the only place that subscribes.
            if (action.Executing == null) breakpointButton.Text = "Set Breakpoint";
            else breakpointButton.Text = "Remove Breakpoint";

            /* the old boxes are disposed, else their window handles pile up */
            for (int i = paramNameLayout.Controls.Count - 1; i >= 0; i--) paramNameLayout.Controls[i].Dispose();
            for (int i = paramValueLayout.Controls.Count - 1; i >= 0; i--) paramValueLayout.Controls[i].Dispose();
            paramNameLayout.Controls.Clear();
            paramValueLayout.Controls.Clear();
            // Each public property except ChildActions becomes one row. A TextBoundary property is
            // flattened into rows named "Outer.Inner" whose Property owner is the TextBoundary
            // instance itself, so edits change that object in place.
            foreach (PropertyInfo pi in action.GetType().GetProperties()) {
                /* ignore ChildActions property */
                if (pi.Name == "ChildActions") continue;

                /* handle TextBoundary property separately */
                if (pi.PropertyType == typeof(TextBoundary)) {
                    TextBoundary tb = (TextBoundary)pi.GetValue(action, null);
                    foreach (PropertyInfo pi0 in tb.GetType().GetProperties())
                        ShowParameter(pi.Name + "." + pi0.Name, new Property(pi0, tb));
                }
                else ShowParameter(pi.Name, new Property(pi, action));
            }
        }

        /// <summary>
        /// Name and value boxes go into two separate flow panels, so rows line up only by the order
        /// in which they are added. Values are shown with ToString; a bool shows as "True" or
        /// "False", which bool.Parse accepts when the value is written back.
        /// </summary>
        private void ShowParameter(string name, Property property) {
            /* param name */
            TextBox pnText = new TextBox();
            pnText.Text = name;
            pnText.ReadOnly = true;
            pnText.BackColor = this.BackColor;
            pnText.BorderStyle = BorderStyle.FixedSingle;
            pnText.Width = paramNameLayout.Width - 5;
            paramNameLayout.Controls.Add(pnText);

            /* param value */
            TextBox pvText = new TextBox();
            pvText.Text = property.Info.GetValue(property.Owner, null).ToString();
            pvText.BorderStyle = BorderStyle.FixedSingle;
            pvText.Width = paramValueLayout.Width - 5;
            pvText.Tag = property;
            pvText.Leave += new EventHandler(this.valueText_Leave);
            paramValueLayout.Controls.Add(pvText);
        }

        /* write changes on params back to the actions */
        private void valueText_Leave(object sender, EventArgs e) {
            TextBox tb = (TextBox)sender;
            Property pro = (Property)tb.Tag;

            switch (pro.Info.PropertyType.ToString()) {
                case "System.String":
                    pro.Info.SetValue(pro.Owner, tb.Text, null);
                    break;
                case "System.Boolean":
                    pro.Info.SetValue(pro.Owner, bool.Parse(tb.Text), null);
                    break;
                case "System.Int32":
                    pro.Info.SetValue(pro.Owner, int.Parse(tb.Text), null);
                    break;
                default:
                    throw new Exception("Unknown property type \"" + pro.Info.PropertyType.ToString() + "\".");
            }

            /* refresh label */
            if (pro.Info.Name == "Label") actionTree.SelectedNode.Text = tb.Text;
        }

        private void addChildButton_Click(object sender, EventArgs e) {
            // Opens the action menu at the button's centre; choosing an item runs
            // actionMenuItem_Click.
            actionMenuStrip.Show(addChildButton, new Point(addChildButton.Width / 2, addChildButton.Height / 2));
        }

        /// <summary>
        /// Remove is disabled for the root, so the selected node always has a parent
        /// IntermediaAction here; the action is taken out of its ChildActions, the tree and
        /// actionDictionary.
        /// </summary>
        private void removeButton_Click(object sender, EventArgs e) {
            Action action = (Action)actionTree.SelectedNode.Tag;
            ((IntermediaAction)actionTree.SelectedNode.Parent.Tag).ChildActions.Remove(action);
            actionTree.SelectedNode.Remove();
            actionDictionary.Remove(action);
        }

        /// <summary>
        /// Enabled only when Index &gt; 0. The node is reinserted one place earlier and then
        /// reselected, which reruns AfterSelect for the buttons. For example, Index 2 moves to 1 in
        /// both the tree and ChildActions.
        /// </summary>
        private void moveUpButton_Click(object sender, EventArgs e) {
            TreeNode node = actionTree.SelectedNode;
            TreeNode parent = actionTree.SelectedNode.Parent;
            int index = node.Index;
            node.Remove();
            parent.Nodes.Insert(index - 1, node);
            actionTree.SelectedNode = node;

            Action action = (Action)actionTree.SelectedNode.Tag;
            IntermediaAction intermediaAction = (IntermediaAction)actionTree.SelectedNode.Parent.Tag;
            intermediaAction.ChildActions.Remove(action);
            intermediaAction.ChildActions.Insert(index - 1, action);
        }

        /// <summary>
        /// Enabled only when the node is not the last child. After Remove, inserting at index + 1
        /// places the action after its former next sibling: moving A in [A,B,C] gives [B,C] and
        /// then [B,A,C].
        /// </summary>
        private void moveDownButton_Click(object sender, EventArgs e) {
            TreeNode node = actionTree.SelectedNode;
            TreeNode parent = actionTree.SelectedNode.Parent;
            int index = node.Index;
            node.Remove();
            parent.Nodes.Insert(index + 1, node);
            actionTree.SelectedNode = node;

            Action action = (Action)actionTree.SelectedNode.Tag;
            IntermediaAction intermediaAction = (IntermediaAction)actionTree.SelectedNode.Parent.Tag;
            intermediaAction.ChildActions.Remove(action);
            intermediaAction.ChildActions.Insert(index + 1, action);
        }

        private void saveButton_Click(object sender, EventArgs e) {
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            Action action = (Action)actionTree.Nodes[0].Tag;
            // The root is reset before serializing, the same call DoRun makes before executing.
            action.Reset();
            action.ToXml().Save(saveFileDialog.FileName);
        }

        private void loadButton_Click(object sender, EventArgs e) {
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;

            XmlDocument doc = new XmlDocument();
            doc.Load(openFileDialog.FileName);
            // The last top-level node is taken as the root element, which skips an XML declaration
            // or other nodes placed before it.
            Action action = Action.Parse((XmlElement)doc.ChildNodes[doc.ChildNodes.Count - 1]);

            actionTree.Nodes.Clear();
            TreeNode treeNode = new TreeNode();
            ParseAction(action, treeNode);
            actionTree.Nodes.Add(treeNode);
            actionTree.SelectedNode = treeNode;
            actionTree.ExpandAll();
        }

        /// <summary>
        /// Builds nodes depth-first in ChildActions order, so the tree matches the lists that the
        /// move buttons later edit in step. Image keys are type names, matching the imageList keys.
        /// </summary>
        private void ParseAction(Action action, TreeNode node) {
            node.Text = action.Label;
            node.Tag = action;
            node.ImageKey = action.GetType().Name;
            node.SelectedImageKey = action.GetType().Name;

            if (action is IntermediaAction) {
                foreach (Action a in ((IntermediaAction)action).ChildActions) {
                    TreeNode n = new TreeNode();
                    ParseAction(a, n);
                    node.Nodes.Add(n);
                }
            }

            this.actionDictionary.Add(action, node);
        }



        /* set or remove breakpoint */
        private void breakpointButton_Click(object sender, EventArgs e) {
            if (breakpointButton.Text == "Set Breakpoint") {
                ((Action)actionTree.SelectedNode.Tag).Executing += new ExecutionEventHandler(Action_Executing);
                breakpointButton.Text = "Remove Breakpoint";
                actionTree.SelectedNode.BackColor = Color.LightPink;
            }
            else {
                ((Action)actionTree.SelectedNode.Tag).Executing -= new ExecutionEventHandler(Action_Executing);
                breakpointButton.Text = "Set Breakpoint";
                actionTree.SelectedNode.BackColor = Color.Transparent;
            }
        }

        // on breakpoint encountered
        private void Action_Executing(object sender, ExecutionEventArgs e) {
            ShowStatus();
            runButton.Text = "Resume";
            runButton.Enabled = true;
            this.actionDictionary[(Action)sender].ForeColor = Color.Red;
            this.breakpointAction = (Action)sender;
            runThread.Suspend();
        }


        /* run or resume */
        private void runButton_Click(object sender, EventArgs e) {
            if (runButton.Text == "Run") {
                runButton.Enabled = false;
                addChildButton.Enabled = false;
                removeButton.Enabled = false;
                moveDownButton.Enabled = false;
                moveUpButton.Enabled = false;
                saveButton.Enabled = false;
                loadButton.Enabled = false;
                stopButton.Enabled = true;

                runThread = new Thread(new ThreadStart(this.DoRun));
                runThread.IsBackground = true;
                runThread.Start();
            }
            else {
                /* set back breakpoint text color */
                this.actionDictionary[this.breakpointAction].ForeColor = Color.Black;

                runButton.Enabled = false;
                runButton.Text = "Run";
                /* Action_Executing turns the button on just before it suspends the thread */
                while ((runThread.ThreadState & ThreadState.Suspended) == 0) Thread.Sleep(1);
                runThread.Resume();
            }
        }

        /// <summary>
        /// Resets and executes the root action against workSpace. After the run finishes or fails,
        /// it shows the final workspace, re-enables the buttons with the same rules as AfterSelect
        /// (Stop is already off at that point), and reports the message in a box.
        /// </summary>
        private void DoRun() {
            Action action = (Action)actionTree.Nodes[0].Tag;
            string message = "Execution Finished!";
            action.Reset();
            try {
                action.Execute(this.workSpace);
            }
            catch (Exception ex) {
                /* a failing action ends the run; Stop's ThreadAbortException goes on past this block */
                message = "Execution Failed: " + ex.Message;
            }
            ShowStatus();
            stopButton.Enabled = false;
            runButton.Enabled = true;
            saveButton.Enabled = true;
            loadButton.Enabled = true;

            if (actionTree.SelectedNode.Index == 0) moveUpButton.Enabled = false;
            else moveUpButton.Enabled = true;

            if (actionTree.SelectedNode.Parent == null || actionTree.SelectedNode.Index == actionTree.SelectedNode.Parent.Nodes.Count - 1) moveDownButton.Enabled = false;
            else moveDownButton.Enabled = true;

            if (actionTree.SelectedNode == actionTree.Nodes[0]) removeButton.Enabled = false;
            else removeButton.Enabled = true;


            if (actionTree.SelectedNode.Tag is IntermediaAction) addChildButton.Enabled = true;
            else addChildButton.Enabled = false;

            MessageBox.Show(message);
        }

        /// <summary>
        /// Aborts the run. If the thread is suspended at a breakpoint, the abort throws
        /// ThreadStateException, and the thread is resumed so the pending abort can end it. Because
        /// the abort ends DoRun before its own button reset, the same reset is repeated here.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e) {
            try {
                runThread.Abort();
            }
            catch (ThreadStateException) {
                /* a thread suspended at a breakpoint takes the abort once it is resumed */
                runThread.Resume();
            }
            stopButton.Enabled = false;
            runButton.Enabled = true;
            /* a stop at a breakpoint leaves no thread to resume */
            runButton.Text = "Run";
            saveButton.Enabled = true;
            loadButton.Enabled = true;

            if (actionTree.SelectedNode.Index == 0) moveUpButton.Enabled = false;
            else moveUpButton.Enabled = true;

            if (actionTree.SelectedNode.Parent == null || actionTree.SelectedNode.Index == actionTree.SelectedNode.Parent.Nodes.Count - 1) moveDownButton.Enabled = false;
            else moveDownButton.Enabled = true;

            if (actionTree.SelectedNode == actionTree.Nodes[0]) removeButton.Enabled = false;
            else removeButton.Enabled = true;


            if (actionTree.SelectedNode.Tag is IntermediaAction) addChildButton.Enabled = true;
            else addChildButton.Enabled = false;
        }

        /// <summary>
        /// Copies workspace state into the right-hand panel and rebuilds the field list from Fields
        /// each time.
        /// </summary>
        private void ShowStatus() {
            /* show url */
            currentUrlText.Text = this.workSpace.Url;

            /* show fields */
            fieldList.Items.Clear();
            foreach (string key in this.workSpace.Fields.Keys) {
                fieldList.Items.Add(new ListViewItem(new string[] { key, this.workSpace.Fields[key] }));
            }

            /* show html text */
            string text = this.workSpace.HtmlReader.BaseString;
            htmlText.Text = "";
            htmlText.SelectionColor = Color.Gray;
            htmlText.SelectedText = text.Substring(0, this.workSpace.HtmlReader.Offset);
            if (this.workSpace.HtmlReader.Offset < text.Length) {
                htmlText.SelectionColor = Color.Black;
                htmlText.SelectedText = text.Substring(this.workSpace.HtmlReader.Offset, text.Length - this.workSpace.HtmlReader.Offset);
                /* Mono's RichTextBox gives inserted text the colour of the text before it, so the
                   unread part is selected and coloured again */
                htmlText.Select(this.workSpace.HtmlReader.Offset, text.Length - this.workSpace.HtmlReader.Offset);
                htmlText.SelectionColor = Color.Black;
            }

        }

        /// <summary>
        /// InputBox returns "" when cancelled, so cancelling the value step stores an empty value.
        /// The row loop runs backwards so RemoveAt does not skip rows.
        /// </summary>
        private void addFieldButton_Click(object sender, EventArgs e) {
            string key = Microsoft.VisualBasic.Interaction.InputBox("Please enter the key:", "Add Field", "");
            // An empty key cancels the add; because the key is set by index, an existing key is
            // overwritten in Fields, and its list row is replaced.
            if (key == "") return;
            string value = Microsoft.VisualBasic.Interaction.InputBox("Please enter the value:", "Add Field", "");
            for (int i = fieldList.Items.Count - 1; i >= 0; i--)
                if (fieldList.Items[i].Text == key) fieldList.Items.RemoveAt(i);
            fieldList.Items.Add(new ListViewItem(new string[] { key, value }));
            workSpace.Fields[key] = value;
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected. A cancelled InputBox returns "",
        /// which clears the value both in the list and in Fields under the row's key.
        /// </summary>
        private void modifyFieldButton_Click(object sender, EventArgs e) {
            if (fieldList.SelectedItems.Count == 0) return;
            ListViewItem item = fieldList.SelectedItems[0];
            item.SubItems[1].Text = Microsoft.VisualBasic.Interaction.InputBox("Please enter the value:", "Modify Field", "");
            workSpace.Fields[item.SubItems[0].Text] = item.SubItems[1].Text;
        }

        /// <summary>
        /// Each selected row's key is removed from workSpace.Fields and its row from the list,
        /// keeping the two in step.
        /// </summary>
        private void removeFieldButton_Click(object sender, EventArgs e) {
            foreach (ListViewItem item in fieldList.SelectedItems) {
                workSpace.Fields.Remove(item.SubItems[0].Text);
                item.Remove();
            }
        }
    }
}
