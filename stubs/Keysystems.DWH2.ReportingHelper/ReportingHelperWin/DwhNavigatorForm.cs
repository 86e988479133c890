// Stand-in for the DWH helper library (outside code, not to be had here): the navigator over the
// DWH server's objects. Instead of the server it lists the objects of one kind from a catalogue
// the program hands over (Catalogue: elements named after the kind, with Id and Name).
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Keysystems.DWH2.ReportingHelper;

namespace Keysystems.DWH2.ReportingHelperWin
{
    public class DwhNavigatorForm : Form
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly DwhActionObject objectType;

        /// <summary>The DWH server's objects, as the stand-in's source.</summary>
        public static XmlDocument Catalogue { get; set; }

        public DwhNavigatorForm(string title, DwhActionObject objectType)
        {
            this.objectType = objectType;
            Text = title;
            ClientSize = new Size(360, 300);
            StartPosition = FormStartPosition.CenterParent;
            SelectedObjects = new List<TreePoint>();
            Button ok = new Button { Text = "OK", Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ok.Click += delegate { Pick(); };
            list.DoubleClick += delegate { if (list.SelectedItem != null) Pick(); };
        }

        /// <summary>What the user picked the last time the navigator was closed with OK.</summary>
        public List<TreePoint> SelectedObjects { get; private set; }

        protected override void OnShown(System.EventArgs e)
        {
            list.Items.Clear();
            if (Catalogue != null)
            {
                foreach (XmlElement item in Catalogue.DocumentElement.ChildNodes.OfType<XmlElement>().Where(x => x.Name == objectType.ToString()))
                    list.Items.Add(new Item(new TreePoint(item.GetAttribute("Name"), int.Parse(item.GetAttribute("Id")), item)));
            }
            base.OnShown(e);
        }

        private void Pick()
        {
            SelectedObjects.Clear();
            SelectedObjects.AddRange(list.SelectedItems.Cast<Item>().Select(i => i.Point));
            DialogResult = DialogResult.OK;
        }

        private class Item
        {
            public Item(TreePoint point)
            {
                Point = point;
            }

            public TreePoint Point { get; private set; }

            public override string ToString()
            {
                return Point.Name + " (" + Point.Id + ")";
            }
        }
    }
}
