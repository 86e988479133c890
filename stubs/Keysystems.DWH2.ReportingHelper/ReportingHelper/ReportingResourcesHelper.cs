// Stand-in for the DWH helper library (outside code, not to be had here): the images of the DWH
// core resources. The art is not here: every key gives a blank 16x16 placeholder, one per key.
using System.Collections.Generic;
using System.Drawing;

namespace Keysystems.DWH2.ReportingHelper
{
    public static class ReportingResourcesHelper
    {
        private static readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        public static Image GetImageFromCoreResources(string key)
        {
            Image image;
            if (!images.TryGetValue(key, out image))
            {
                image = new Bitmap(16, 16);
                images.Add(key, image);
            }
            return image;
        }
    }
}
