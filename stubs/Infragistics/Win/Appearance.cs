// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the appearance
// object the controls are styled with. Each control applies what it can show (colours, image);
// only the properties the designer code sets are here.
using System;
using System.Drawing;

namespace Infragistics.Win
{
    public class Appearance
    {
        private Color backColor;
        private Color backColor2;
        private Color foreColor;
        private GradientStyle backGradientStyle;
        private object image;

        /// <summary>Raised when a property changes, so the owning control can apply it.</summary>
        internal event EventHandler Changed;

        public Appearance()
        {
            FontData = new FontData();
        }

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public GradientStyle BackGradientStyle { get { return backGradientStyle; } set { backGradientStyle = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public object Image { get { return image; } set { image = value; OnChanged(); } }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public Color BorderColor { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public string TextHAlignAsString { get; set; }
        public FontData FontData { get; private set; }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    public class FontData
    {
        public float SizeInPoints { get; set; }
    }
}
