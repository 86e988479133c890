// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a group box
// that collapses to its header. Clicking the header toggles it; expanded, it takes ExpandedSize's
// height and shows its panel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxHeaderClickAction { Default, ToggleExpansionIndicator }

    public class UltraExpandableGroupBoxPanel : Panel
    {
    }

    public class UltraExpandableGroupBox : Control, ISupportInitialize
    {
        private readonly Label header;
        private bool expanded = true;
        private Image indicatorCollapsed;
        private Image indicatorExpanded;

        public UltraExpandableGroupBox()
        {
            header = new Label { Dock = DockStyle.Top, Height = 21, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleRight };
            header.Click += delegate
            {
                if (HeaderClickAction == GroupBoxHeaderClickAction.ToggleExpansionIndicator)
                    Expanded = !Expanded;
            };
            Controls.Add(header);
        }

        public Size ExpandedSize { get; set; }
        public GroupBoxHeaderClickAction HeaderClickAction { get; set; }
        public Image ExpansionIndicatorCollapsed { get { return indicatorCollapsed; } set { indicatorCollapsed = value; ShowState(); } }
        public Image ExpansionIndicatorExpanded { get { return indicatorExpanded; } set { indicatorExpanded = value; ShowState(); } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                if (ExpandedSize.Height > 0)
                    Height = expanded ? ExpandedSize.Height : header.Height;
                ShowState();
            }
        }

        public override string Text
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ShowState();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The header is docked first so the panel fills what is left below it.
            header.SendToBack();
            ShowState();
        }

        private void ShowState()
        {
            header.Image = expanded ? indicatorExpanded : indicatorCollapsed;
            foreach (UltraExpandableGroupBoxPanel panel in Controls.OfType<UltraExpandableGroupBoxPanel>())
            {
                panel.Dock = DockStyle.Fill;
                panel.Visible = expanded;
            }
        }
    }
}
