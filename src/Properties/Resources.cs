using System.Resources;

namespace VisualCrawler.Properties {
    /* the menu's action images, one named after each action type */
    internal class Resources {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("VisualCrawler.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }
    }
}
