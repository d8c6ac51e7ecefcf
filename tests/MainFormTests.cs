/*
 * Drives the editor window through reflection: it reads private fields of MainForm by name and
 * invokes its private event handlers directly with a sender instead of clicking. AddChild picks a
 * menu item by the action type's name, and Edit finds a parameter by its label's position in the
 * name panel and uses the value box at the same position. Wait pumps the message loop while a test
 * polls for a condition, so the window keeps handling its messages while a run goes on.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AldeVia.Web.GWC;
using NUnit.Framework;
using VisualCrawler;

namespace VisualCrawler.Tests {
    /* the editor as the window joins it; run from the output folder, where MainForm loads the engine */
    [TestFixture]
    public class MainFormTests {
        private MainForm form;

        private object Get(string name) {
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        private void Call(string name, object sender) {
            // The sender is passed as the event would pass it; the arguments are always
            // EventArgs.Empty.
            typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.form, new object[] { sender, EventArgs.Empty });
        }

        private void AddChild(string type) {
            foreach (ToolStripItem item in ((ContextMenuStrip)Get("actionMenuStrip")).Items)
                if (item.Text == type) Call("actionMenuItem_Click", item);
        }

        /* types text into the value box of the parameter shown as name */
        private void Edit(string name, string text) {
            Control.ControlCollection names = ((FlowLayoutPanel)Get("paramNameLayout")).Controls;
            for (int i = 0; i < names.Count; i++)
                if (names[i].Text == name) {
                    // Name and value controls are matched by index, so the two panels must hold
                    // them in the same order.
                    Control box = ((FlowLayoutPanel)Get("paramValueLayout")).Controls[i];
                    box.Text = text;
                    // Setting Text raises no Leave event, so the handler is invoked directly after
                    // it.
                    Call("valueText_Leave", box);
                }
        }

        private delegate bool Condition();

        /* lets the window work until done */
        private void Wait(Condition done) {
            while (!done()) {
                // DoEvents lets the window handle its queued messages while this thread polls.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private bool Paused() {
            // ThreadState is a flag set, so Suspended is tested with a mask rather than equality.
            return (((Thread)Get("runThread")).ThreadState & ThreadState.Suspended) != 0;
        }

        [Test]
        public void WindowListsTheActionTypesWithIconsAndEditsTheTree() {
            this.form = new MainForm();
            this.form.Show();
            ContextMenuStrip menu = (ContextMenuStrip)Get("actionMenuStrip");
            // Twelve matches the number of non-abstract action classes in the engine.
            Assert.AreEqual(12, menu.Items.Count);
            foreach (ToolStripItem item in menu.Items) Assert.IsNotNull(item.Image, item.Text);
            Assert.AreEqual(12, ((ImageList)Get("imageList")).Images.Count);

            TreeView tree = (TreeView)Get("actionTree");
            AddChild("LoopAction");
            // The next AddChild puts ExtractOnce under this selected loop, as the asserts below
            // confirm.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // Times is typed as text and ends up an int, checked as 3 below.
            Edit("Times", "3");
            Edit("Label", "pages");
            AddChild("ExtractOnceAction");
            tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
            // A TextBoundary parameter is edited as two rows, Boundary.Start and Boundary.End.
            Edit("Boundary.Start", "<b>");

            // The root node's Tag holds the root IntermediaAction.
            LoopAction loop = (LoopAction)((IntermediaAction)tree.Nodes[0].Tag).ChildActions[0];
            Assert.AreEqual(3, loop.Times);
            Assert.AreEqual("pages", tree.Nodes[0].Nodes[0].Text);
            Assert.AreEqual("<b>", ((ExtractOnceAction)loop.ChildActions[0]).Boundary.Start);
            this.form.Close();
        }

        [Test]
        public void RunPausesWithTheTreeLockedStopsAndEndsOnAFailingAction() {
            this.form = new MainForm();
            this.form.Show();
            TreeView tree = (TreeView)Get("actionTree");
            Button remove = (Button)Get("removeButton");
            AddChild("ClearFieldsAction");
            /* an empty Url with no page loaded fails */
            AddChild("NavigationAction");
            // Selecting ClearFields and toggling its breakpoint makes the run pause before it.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Call("breakpointButton_Click", null);

            // Wait polls until the run's thread is suspended at the breakpoint.
            Call("runButton_Click", null);
            Wait(new Condition(this.Paused));
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            // While paused, removal is not allowed, even for a node other than the paused one.
            Assert.IsFalse(remove.Enabled);
            Call("stopButton_Click", null);
            Assert.IsTrue(remove.Enabled);
            Assert.AreEqual("Run", ((Button)Get("runButton")).Text);

            Call("runButton_Click", null);
            Wait(new Condition(this.Paused));
            // Clicking Run while paused lets the run go on to NavigationAction, which fails.
            Call("runButton_Click", null);
            Thread run = (Thread)Get("runThread");
            /* the run's thread ends once its message box is closed */
            Wait(delegate() {
                foreach (Form box in Application.OpenForms)
                    if (box != this.form) {
                        // Any open form besides the editor is taken to be the failure message; it
                        // is closed on its own thread through Invoke.
                        box.Invoke(new MethodInvoker(box.Close));
                        break;
                    }
                return !run.IsAlive;
            });
            // Editing is unlocked again once the run has ended through the failure.
            Assert.IsTrue(remove.Enabled);
            this.form.Close();
        }
    }
}
