// Stand-in for the report designer program (not part of this code base): its design surface. The
// report items are listed (name and type) rather than drawn; selecting them in the list, or by
// SetSelection, sets the designer's selection and raises SelectionChanged.
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace bribeLia.RdlDesign
{
    public class DesignCtl : UserControl
    {
        private readonly ListBox surface = new ListBox { Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false };
        private bool showing;

        public DesignCtl(DesignXmlDraw draw)
        {
            Draw = draw;
            foreach (string name in draw.ReportNames.ReportItemNames)
                surface.Items.Add(new SurfaceItem(draw.ReportNames.GetRINodeFromName(name)));
            surface.SelectedIndexChanged += delegate
            {
                if (showing)
                    return;
                Draw.SelectedList.Clear();
                Draw.SelectedList.AddRange(surface.SelectedItems.Cast<SurfaceItem>().Select(i => i.Node));
                OnSelectionChanged();
            };
            Controls.Add(surface);
        }

        public event EventHandler SelectionChanged;

        public DesignXmlDraw Draw { get; private set; }

        /// <summary>Selects the report item alone; null selects the report itself.</summary>
        public void SetSelection(XmlNode node)
        {
            Draw.SelectedList.Clear();
            if (node != null)
                Draw.SelectedList.Add(node);
            showing = true;
            surface.ClearSelected();
            foreach (SurfaceItem item in surface.Items.Cast<SurfaceItem>().Where(i => i.Node == node).ToList())
                surface.SelectedItems.Add(item);
            showing = false;
            OnSelectionChanged();
        }

        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        private class SurfaceItem
        {
            public readonly XmlNode Node;

            public SurfaceItem(XmlNode node)
            {
                Node = node;
            }

            public override string ToString()
            {
                return Node.Attributes["Name"].Value + " (" + Node.Name + ")";
            }
        }
    }
}
