// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a tooltip
// shown on demand over a control, on the WinForms tooltip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ToolTip : IDisposable
    {
        private readonly Control control;
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();

        public ToolTip(Control control)
        {
            this.control = control;
        }

        public string ToolTipText { get; set; }

        public ToolTipDisplayStyle DisplayStyle { get; set; }

        /// <summary>Shows the text at a point on the screen, under the point.</summary>
        public void Show(Point location)
        {
            tip.IsBalloon = DisplayStyle == ToolTipDisplayStyle.BalloonTip;
            Point point = control.PointToClient(location);
            tip.Show(ToolTipText, control, point.X, point.Y + 20);
        }

        public void Dispose()
        {
            tip.Hide(control);
            tip.Dispose();
        }
    }
}
