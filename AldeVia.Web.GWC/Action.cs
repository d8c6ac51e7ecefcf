using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace AldeVia.Web.GWC {
    public delegate void ExecutionEventHandler(object sender, ExecutionEventArgs e);

    public class ExecutionEventArgs : EventArgs {
    }

    /* A step of a crawl script. Its parameters are its public properties, one for each parameter
       of its single public constructor and named like it. */
    public abstract class Action {
        private string label;

        /* called with the action as sender before it does its own work: a breakpoint */
        public ExecutionEventHandler Executing;

        protected Action(string label) {
            this.label = label;
        }

        public string Label {
            get { return this.label; }
            set { this.label = value; }
        }

        public void Execute(WorkSpace workSpace) {
            if (this.Executing != null) this.Executing(this, new ExecutionEventArgs());
            this.Run(workSpace);
        }

        /* the action's own work */
        protected abstract void Run(WorkSpace workSpace);

        /* put back what a run left on the action */
        public virtual void Reset() {
        }

        /* the action and its children, one element each, named after the type, with a property an attribute */
        public XmlDocument ToXml() {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(this.ToXml(doc));
            return doc;
        }

        private XmlElement ToXml(XmlDocument doc) {
            XmlElement element = doc.CreateElement(this.GetType().Name);
            foreach (PropertyInfo pi in this.GetType().GetProperties()) {
                object value = pi.GetValue(this, null);
                if (value is TextBoundary) {
                    element.SetAttribute(pi.Name + ".Start", ((TextBoundary)value).Start);
                    element.SetAttribute(pi.Name + ".End", ((TextBoundary)value).End);
                }
                else if (value is List<Action>) {
                    foreach (Action child in (List<Action>)value)
                        element.AppendChild(child.ToXml(doc));
                }
                else element.SetAttribute(pi.Name, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            return element;
        }

        /* build the action tree back from an element that ToXml wrote */
        public static Action Parse(XmlElement element) {
            Type type = typeof(Action).Assembly.GetType(typeof(Action).Namespace + "." + element.Name, true);
            ConstructorInfo ci = type.GetConstructors()[0];
            List<object> values = new List<object>();
            foreach (ParameterInfo pi in ci.GetParameters()) {
                string name = type.GetProperty(pi.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).Name;
                if (pi.ParameterType == typeof(TextBoundary)) {
                    TextBoundary boundary = new TextBoundary();
                    boundary.Start = element.GetAttribute(name + ".Start");
                    boundary.End = element.GetAttribute(name + ".End");
                    values.Add(boundary);
                }
                else values.Add(Convert.ChangeType(element.GetAttribute(name), pi.ParameterType, CultureInfo.InvariantCulture));
            }
            Action action = (Action)ci.Invoke(values.ToArray());
            foreach (XmlNode node in element.ChildNodes)
                if (node is XmlElement) ((IntermediaAction)action).ChildActions.Add(Parse((XmlElement)node));
            return action;
        }
    }
}
