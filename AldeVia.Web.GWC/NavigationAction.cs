/*
 * Replaces the workspace's page by downloading Url, resolved for fields and against the current
 * page, which starts reading again at offset zero.
 */
namespace AldeVia.Web.GWC {
    /* loads the page at Url */
    public class NavigationAction : Action {
        private string url;

        public NavigationAction(string label, string url) : base(label) {
            this.url = url;
        }

        public string Url {
            get { return this.url; }
            set { this.url = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            workSpace.Navigate(this.url);
        }
    }
}
