/*
 * Exercises the crawl engine end to end: a fixture-wide HttpListener serves a fixed map of pages
 * on a free loopback port from a background thread, and each test builds an action tree, runs it
 * and checks the workspace, the reader or a file in a fresh temporary directory. The Run helpers
 * reset and then execute the tree inside a root container. Saved reads the shared output file with
 * line breaks turned into bars, so expected results fit in one string. Tests share only the
 * listener and the page map; the directory is made and removed around each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using AldeVia.IO;
using AldeVia.Web.GWC;
using NUnit.Framework;
using Action = AldeVia.Web.GWC.Action;

namespace VisualCrawler.Tests {
    /* scripts run as the Run button runs them, against pages served on 127.0.0.1 */
    [TestFixture]
    public class EngineTests {
        /// <summary>
        /// Request path to response body; keys are absolute paths as Request.Url.AbsolutePath gives
        /// them, leading slash included.
        /// </summary>
        private Dictionary<string, string> pages = new Dictionary<string, string>();
        private HttpListener listener = new HttpListener();
        private string site;
        private string dir;

        [TestFixtureSetUp]
        public void Serve() {
            // Two relative links for TraverseUrls; the text after the second link lets a test
            // check where the reader stopped.
            this.pages["/list.html"] = "<a href=\"items/1.html\">1</a> <a href=\"items/2.html\">2</a> end";
            // A non-ASCII title checks that pages are encoded and decoded as UTF-8 on both sides;
            // the two <i> values feed ExtractMulti.
            this.pages["/items/1.html"] = "<title>Äpfel</title><i>red</i><i>fruit</i>";
            this.pages["/items/2.html"] = "<title>Bread</title>";
            this.pages["/data.txt"] = "file body";
            // Binding port 0 lets the system pick a free port, which is read back and released so
            // HttpListener can take it as a prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            this.site = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // HttpListener prefixes must end with a slash, which site already does.
            this.listener.Prefixes.Add(this.site);
            this.listener.Start();
            // Answering on a background thread keeps the fixture from blocking, and IsBackground
            // keeps this thread from holding the process open.
            Thread thread = new Thread(new ThreadStart(this.Answer));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Answer() {
            try {
                while (true) {
                    // The loop has no exit of its own; it ends only when a call throws
                    // HttpListenerException, which is caught below.
                    HttpListenerContext context = this.listener.GetContext();
                    // Encoded as UTF-8 to match WorkSpace.Navigate, which decodes downloads as
                    // UTF-8.
                    byte[] bytes = Encoding.UTF8.GetBytes(this.pages[context.Request.Url.AbsolutePath]);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) {
            }
        }

        [TestFixtureTearDown]
        public void Stop() {
            // Releases the port taken in Serve.
            this.listener.Close();
        }

        [SetUp]
        public void MakeDir() {
            // A GUID-named directory keeps files written by one test out of the next.
            this.dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(this.dir);
        }

        [TearDown]
        public void RemoveDir() {
            // The recursive delete removes out.txt and any script or downloaded file the test
            // wrote.
            Directory.Delete(this.dir, true);
        }

        private static TextBoundary Boundary(string start, string end) {
            TextBoundary boundary = new TextBoundary();
            boundary.Start = start;
            boundary.End = end;
            return boundary;
        }

        /// <summary>
        /// Returns the same parent so a tree can be built in one nested expression.
        /// </summary>
        private static IntermediaAction With(IntermediaAction parent, params Action[] children) {
            parent.ChildActions.AddRange(children);
            return parent;
        }

        /// <summary>
        /// Reset comes before Execute so actions start from their initial state; the workspace is
        /// returned so callers can inspect or reuse it.
        /// </summary>
        private WorkSpace Run(WorkSpace workSpace, params Action[] actions) {
            Action root = With(new IntermediaAction("IntermediaAction"), actions);
            root.Reset();
            root.Execute(workSpace);
            return workSpace;
        }

        private WorkSpace Run(params Action[] actions) {
            // A fresh workspace has an empty Url, so the first page opened must be absolute.
            return Run(new WorkSpace(), actions);
        }

        private NavigationAction Open(string page) {
            // site ends with a slash, so page is joined without one.
            return new NavigationAction("NavigationAction", this.site + page);
        }

        private SaveFieldsAction Save() {
            // Append is on, so several saves in one test add lines and write the key line once,
            // when the file is first created.
            return new SaveFieldsAction("SaveFieldsAction", Path.Combine(this.dir, "out.txt"), true);
        }

        private string Saved() {
            // Each NewLine becomes a bar, so every written line ends with one: lines a and 1 read
            // as "a|1|".
            return File.ReadAllText(Path.Combine(this.dir, "out.txt")).Replace(Environment.NewLine, "|");
        }

        [Test]
        public void SavedScriptLoadsBackAsTheSameTree() {
            // The boundary start holds quotes, a newline, a tab and an ampersand, which must
            // survive as attribute text through save and load.
            Action root = With(new IntermediaAction("root"),
                With(new LoopAction("pages", 2), new ExtractOnceAction("title", "t", Boundary("<a href=\"x\"\n\t&>", ""))),
                new SaveFieldsAction("save", "{t}.txt", true), new ClearFieldsAction("clear"));
            string file = Path.Combine(this.dir, "script.xml");
            root.ToXml().Save(file);

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // The last top-level node is taken as the root, the same rule ScriptAction applies.
            Action loaded = Action.Parse((XmlElement)doc.ChildNodes[doc.ChildNodes.Count - 1]);
            // Comparing the two serializations checks every attribute and child at once; the casts
            // below check that types and values come back too.
            Assert.AreEqual(root.ToXml().OuterXml, loaded.ToXml().OuterXml);
            ExtractOnceAction extract = (ExtractOnceAction)((LoopAction)((IntermediaAction)loaded).ChildActions[0]).ChildActions[0];
            Assert.AreEqual("<a href=\"x\"\n\t&>", extract.Boundary.Start);
            // Append comes back true after being parsed from its string form by
            // Convert.ChangeType.
            Assert.IsTrue(((SaveFieldsAction)((IntermediaAction)loaded).ChildActions[1]).Append);
        }

        [Test]
        public void BreakpointPausesBeforeTheActionAndResumes() {
            ClearFieldsAction clear = new ClearFieldsAction("ClearFieldsAction");
            WorkSpace workSpace = new WorkSpace();
            workSpace.Fields["a"] = "1";
            int paused = 0;
            // The handler runs on the run thread before ClearFields does its work, and suspending
            // that thread is the pause.
            clear.Executing += delegate(object sender, ExecutionEventArgs e) {
                Assert.AreSame(clear, sender);
                paused = workSpace.Fields.Count;
                Thread.CurrentThread.Suspend();
            };
            // The script runs on its own thread so this one can wait for the pause and check the
            // fields meanwhile.
            Thread thread = new Thread(delegate() { Run(workSpace, new IntermediaAction("IntermediaAction"), clear); });
            thread.Start();
            while (thread.ThreadState != ThreadState.Suspended) Thread.Sleep(10);
            // The field was still there inside the handler and still is now, so ClearFields had
            // not run yet.
            Assert.AreEqual(1, paused);
            Assert.AreEqual(1, workSpace.Fields.Count);
            // Resume lets Execute go on into Run, which clears the field.
            thread.Resume();
            thread.Join();
            Assert.AreEqual(0, workSpace.Fields.Count);
        }

        [Test]
        public void NavigationFillsFieldsAndFollowsRelativeUrls() {
            WorkSpace workSpace = new WorkSpace();
            workSpace.Fields["page"] = "items/1.html";
            // {page} resolves to items/1.html on the absolute site URL; "2.html" then resolves
            // against .../items/1.html to .../items/2.html.
            Run(workSpace, Open("{page}"), new NavigationAction("NavigationAction", "2.html"));
            Assert.AreEqual(this.site + "items/2.html", workSpace.Url);
            Assert.AreEqual(this.pages["/items/2.html"], workSpace.HtmlReader.BaseString);
            // A new reader is made on each navigation, so Offset starts at 0.
            Assert.AreEqual(0, workSpace.HtmlReader.Offset);
            // An unknown key stays as written, braces included.
            Assert.AreEqual("a {unknown} b", workSpace.Resolve("a {unknown} b"));
        }

        [Test]
        public void ExtractOnceReadsTheNextValueOrRemovesTheField() {
            ExtractOnceAction title = new ExtractOnceAction("ExtractOnceAction", "title", Boundary("<title>", "</title>"));
            WorkSpace workSpace = Run(Open("items/1.html"), title);
            // The UTF-8 title arrives intact.
            Assert.AreEqual("Äpfel", workSpace.Fields["title"]);
            // The second run uses the same reader, already past the only title, so Read returns
            // null and the field is removed.
            Run(workSpace, title);
            Assert.IsFalse(workSpace.Fields.ContainsKey("title"));
        }

        [Test]
        public void ExtractMultiRunsTheChildrenForEachValue() {
            // Each <i> value sets tag and runs Save; the key line comes only before the first
            // value, giving tag, red, fruit.
            Run(Open("items/1.html"), With(new ExtractMultiAction("ExtractMultiAction", "tag", Boundary("<i>", "</i>")), Save()));
            Assert.AreEqual("tag|red|fruit|", Saved());
        }

        [Test]
        public void IfDefinedIfNDefinedAndClearFieldsTestTheFields() {
            WorkSpace workSpace = new WorkSpace();
            workSpace.Fields["a"] = "1";
            // Only IfDefined a and IfNDefined b hold, each appending "1"; after ClearFields the
            // last IfNDefined a runs with no fields and appends an empty line, hence the double
            // bar.
            Run(workSpace, With(new IfNDefinedAction("IfNDefinedAction", "a"), Save()),
                With(new IfDefinedAction("IfDefinedAction", "b"), Save()),
                With(new IfDefinedAction("IfDefinedAction", "a"), Save()),
                With(new IfNDefinedAction("IfNDefinedAction", "b"), Save()),
                new ClearFieldsAction("ClearFieldsAction"),
                With(new IfNDefinedAction("IfNDefinedAction", "a"), Save()));
            Assert.AreEqual("a|1|1||", Saved());
        }

        [Test]
        public void LoopRunsTheChildrenTimesOrUntilStopped() {
            WorkSpace workSpace = new WorkSpace();
            workSpace.Fields["a"] = "1";
            // Three passes with append on: one key line, then three value lines.
            Run(workSpace, With(new LoopAction("LoopAction", 3), Save()));
            Assert.AreEqual("a|1|1|1|", Saved());

            /* a negative count goes on until something stops the run */
            ClearFieldsAction clear = new ClearFieldsAction("ClearFieldsAction");
            int count = 0;
            // An exception thrown from the breakpoint handler escapes Execute and every enclosing
            // Run, leaving the negative loop.
            clear.Executing += delegate(object sender, ExecutionEventArgs e) {
                if (++count == 50) throw new OperationCanceledException();
            };
            Assert.Throws<OperationCanceledException>(delegate() { Run(With(new LoopAction("LoopAction", -1), clear)); });
            // Exactly 50 handler calls: the throw comes before the 50th ClearFields runs, so
            // nothing after it executes.
            Assert.AreEqual(50, count);
        }

        [Test]
        public void TraverseUrlsVisitsEachLinkAndComesBack() {
            ExtractOnceAction title = new ExtractOnceAction("ExtractOnceAction", "title", Boundary("<title>", "</title>"));
            // The href boundary first collects items/1.html and items/2.html; each is then loaded
            // relative to list.html, and its title is read and saved once per link.
            WorkSpace workSpace = Run(Open("list.html"), With(new TraverseUrlsAction("TraverseUrlsAction", Boundary("href=\"", "\"")), title, Save()));
            Assert.AreEqual("title|Äpfel|Bread|", Saved());
            Assert.AreEqual(this.site + "list.html", workSpace.Url);
            // The reader is the one the collection pass used: it stopped just past the closing
            // quote of the second link, since the third Read found no href and kept Offset.
            Assert.AreEqual(">2</a> end", workSpace.HtmlReader.BaseString.Substring(workSpace.HtmlReader.Offset));
        }

        [Test]
        public void SaveFieldsWritesKeysUnlessAppendingToAFile() {
            WorkSpace workSpace = new WorkSpace();
            workSpace.Fields["a"] = "1";
            workSpace.Fields["b"] = "2";
            workSpace.Fields["name"] = "out";
            // {name} resolves to out, so this one targets the same out.txt with append off.
            SaveFieldsAction overwrite = new SaveFieldsAction("SaveFieldsAction", Path.Combine(this.dir, "{name}.txt"), false);
            // First Save creates the file with keys and values, the second adds values, overwrite
            // truncates and writes keys and values again, and the last Save adds values.
            Run(workSpace, Save(), Save(), overwrite, Save());
            Assert.AreEqual("a\tb\tname|1\t2\tout|1\t2\tout|", Saved());
        }

        [Test]
        public void DownloadFileSavesTheRelativeUrl() {
            WorkSpace workSpace = new WorkSpace();
            workSpace.Fields["dir"] = this.dir;
            // ../data.txt from items/1.html resolves to data.txt at the site root; {dir} in the
            // target name becomes the temporary folder.
            Run(workSpace, Open("items/1.html"), new DownloadFileAction("DownloadFileAction", "../data.txt", "{dir}/data.txt"));
            Assert.AreEqual("file body", File.ReadAllText(Path.Combine(this.dir, "data.txt")));
        }

        [Test]
        public void ScriptRunsASavedScriptOnTheSameWorkSpace() {
            string file = Path.Combine(this.dir, "sub.xml");
            // The saved script holds only the extract, and it reads the page opened by the outer
            // run, which shows that the workspace is shared.
            With(new IntermediaAction("sub"), new ExtractOnceAction("ExtractOnceAction", "title", Boundary("<title>", "</title>"))).ToXml().Save(file);
            WorkSpace workSpace = Run(Open("items/2.html"), new ScriptAction("ScriptAction", file));
            Assert.AreEqual("Bread", workSpace.Fields["title"]);
        }

        [Test]
        public void ReaderKeepsItsOffsetWithoutAMatchAndEndsOnEmptyMarkers() {
            // In "a<b>x</b>c", < sits at 1 and 5, x at 4, c at 9, and the length is 10.
            HtmlReader reader = new HtmlReader("a<b>x</b>c");
            Assert.IsNull(reader.Read("<i>", "</i>"));
            // <b> is found but no </i> follows it, so the result is null and Offset stays 0 even
            // though the start matched.
            Assert.IsNull(reader.Read("<b>", "</i>"));
            Assert.AreEqual(0, reader.Offset);
            // An empty start matches at Offset 0; the end <b> is at 1, so "a" is returned and
            // Offset moves past <b> to 4.
            Assert.AreEqual("a", reader.Read("", "<b>"));
            // An empty end runs to the end of the text, from 4 to 10, and Offset becomes 10 since
            // an empty end adds no length.
            Assert.AreEqual("x</b>c", reader.Read("", ""));
            Assert.AreEqual(10, reader.Offset);
            // Offset equals the length, so nothing is left to read.
            Assert.IsNull(reader.Read("", ""));
            // An empty text returns null at once, before any search.
            Assert.IsNull(new HtmlReader("").Read("", ""));
        }
    }
}
