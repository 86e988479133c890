// Stand-in for the report engine (not part of this code base): its access to the DWH image
// resources. The art is not here: every name gives a blank 16x16 placeholder, one per name.
using System.Collections.Generic;
using System.Drawing;

namespace bribeLia.RDL
{
    public class DwhWrapper
    {
        private static readonly DwhWrapper instance = new DwhWrapper();
        private readonly Dictionary<string, Image> images = new Dictionary<string, Image>();

        public static DwhWrapper Instance
        {
            get { return instance; }
        }

        public Image GetImageFromResources(string name)
        {
            Image image;
            if (!images.TryGetValue(name, out image))
            {
                image = new Bitmap(16, 16);
                images.Add(name, image);
            }
            return image;
        }
    }
}
