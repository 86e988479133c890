/*
 * Gives typed access to six named images in the assembly's embedded resources through one shared
 * ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace bribeLia.RdlDesign.Properties
{
    /// <summary>
    /// The library's shared images (Resources.resx). The art is not here: each image is a blank
    /// placeholder of its size.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Made on the first request for any image, then kept for all later ones.
                if (resourceManager == null)
                    resourceManager = new ResourceManager("bribeLia.RdlDesign.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        internal static Bitmap arrow_up
        {
            // GetObject returns null for a name the resources lack, and the cast then gives null
            // rather than throwing; every access asks the manager again.
            get { return (Bitmap)ResourceManager.GetObject("arrow_up"); }
        }

        internal static Bitmap arrow_down
        {
            get { return (Bitmap)ResourceManager.GetObject("arrow_down"); }
        }

        internal static Bitmap treeexpand
        {
            get { return (Bitmap)ResourceManager.GetObject("treeexpand"); }
        }

        internal static Bitmap treecollapse
        {
            get { return (Bitmap)ResourceManager.GetObject("treecollapse"); }
        }

        internal static Bitmap search
        {
            get { return (Bitmap)ResourceManager.GetObject("search"); }
        }

        internal static Bitmap search_next
        {
            get { return (Bitmap)ResourceManager.GetObject("search_next"); }
        }
    }
}
