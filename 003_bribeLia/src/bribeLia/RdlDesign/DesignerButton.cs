/*
 * Defines a designer Button whose background starts as the system ButtonFace color.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using bribeLia.RDL;


namespace bribeLia.RdlDesign
{
    internal class DesignerButton : Button 
    {
        internal DesignerButton ()
        {
            // Set in the constructor, so a later BackColor assignment by the caller replaces it.
            BackColor = System.Drawing.Color.FromKnownColor (System.Drawing.KnownColor.ButtonFace) ; 
        }
    }
}
