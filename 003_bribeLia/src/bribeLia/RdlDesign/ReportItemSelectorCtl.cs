/*
 * Keeps a drop-down of report item names in step with the selection of a report drawing, in both
 * directions. ResetSelection receives the drawing and its design control. It rebuilds or tidies
 * the list through SetPropertyNames, then picks the entry that matches the current selection, or
 * adds a placeholder for a selection of several items or an unnamed one. When the user picks an
 * entry, the change handler resolves it to a report item node and passes it to the design
 * control's SetSelection. Reset drops both references and the list; the handler reads both
 * references, so ResetSelection must supply them before a user pick is handled.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Keysystems.DWH2.ReportingHelper.WebFocusForReportManager;
using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin;

namespace bribeLia.RdlDesign
{
	public class ReportItemSelectorCtl : System.Windows.Forms.UserControl, IDisposable
	{

		private System.ComponentModel.Container components = null;

		private DesignXmlDraw _Draw = null;			// reference to the selection list
        private DesignCtl _DesignCtl = null;    // need to set the selection
        /// <summary>
        /// The name collection the list was last built from. SetPropertyNames compares it by
        /// reference to decide whether the list must be rebuilt.
        /// </summary>
        private ICollection _NameCollection = null;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbReportItems;

        /// <summary>
        /// Placeholder display texts. ResetSelection and the change handler compare them against
        /// DisplayText, so an item name equal to one of them is treated as that placeholder.
        /// </summary>
        private string REPORT = "*Report*";
        private string GROUP = "*Group Selection*";
        private string NONAME = "*Unnamed*";

        public ReportItemSelectorCtl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            CommonUtilsWin.SetApplicationFont(this, true);
        }

        // Clean up any resources being used.
        new public void Dispose()
        {
            if (_DesignCtl != null)
            {
                _DesignCtl = null;
            }

            if (_Draw != null)
            {
                _Draw = null;
            }

            if (this.cbReportItems != null)
            {
                // Unhook the handler first, so that clearing and disposing the combo does not call
                // back into cbReportItems_SelectedIndexChanged.
                this.cbReportItems.SelectionChanged -= new System.EventHandler(this.cbReportItems_SelectedIndexChanged);

                this.cbReportItems.Items.Clear();
                this.cbReportItems.Dispose();
                this.cbReportItems = null;
            }

            if (_NameCollection != null)
            {
                _NameCollection = null;
            }

            NONAME = null;
            GROUP = null;
            REPORT = null;

            base.Dispose();
        }
        /// <summary>
        /// Need to reset link to the draw.  This is required because the report tree is owned
        /// by the parent; if the parent is reset tree must be reset too.
        /// </summary>
        public void Reset()
        {
            _Draw = null;
            _DesignCtl = null;

            this.cbReportItems.Items.Clear();
            _NameCollection = null;
        }

        /// <summary>
        /// The checks run in a fixed order. With no drawing the list is cleared, and an empty
        /// selection picks the report entry. A mixed-type or multi-item selection adds and picks
        /// the group placeholder, and a single node without a Name attribute gets the unnamed
        /// placeholder. Otherwise the entry whose text equals the Name is picked, and the combo is
        /// left as it is if none matches. Example: two Textbox nodes pass SingleReportItemType but
        /// still reach the group placeholder at the count check.
        /// </summary>
        public void ResetSelection(DesignXmlDraw d, DesignCtl dc)
        {
            _Draw = d;
            _DesignCtl = dc;

            if (_Draw == null)
            {
                this.cbReportItems.Items.Clear();
                return;
            }
            // Build or tidy the list before searching it. This also strips the placeholders that
            // the previous call added.
            SetPropertyNames();

            if (_Draw.SelectedCount == 0)
            {   // reset to top level report
                Infragistics.Win.ValueListItem report = null;
                foreach (Infragistics.Win.ValueListItem li in this.cbReportItems.Items)
                {
                    if (li.DisplayText == REPORT)
                    {
                        report = li;
                        break;
                    }
                }
                if (report != null)
                {
                    this.cbReportItems.SelectedItem = report;
                }
                return;
            }

            if (! this.SingleReportItemType())
            {
                Infragistics.Win.ValueListItem li = this.cbReportItems.Items.Add(GROUP);
                this.cbReportItems.SelectedItem = li;
                return;
            }

            // get the selected item; is it a report item
            XmlNode xn = _Draw.SelectedList[0];
            if (_Draw.SelectedCount > 1)
            {
                Infragistics.Win.ValueListItem li = this.cbReportItems.Items.Add(GROUP);
                this.cbReportItems.SelectedItem = li;
                return;
            }

            XmlAttribute xa = xn.Attributes["Name"];
            if (xa == null)
            {
                Infragistics.Win.ValueListItem li = this.cbReportItems.Items.Add(this.NONAME);
                this.cbReportItems.SelectedItem = li;
                return;
            }

            Infragistics.Win.ValueListItem tli = null;
            foreach (Infragistics.Win.ValueListItem li in this.cbReportItems.Items)
            {
                if (li.DisplayText == xa.Value)
                {
                    tli = li;
                    break;
                }
            }
            if (tli != null)
                this.cbReportItems.SelectedItem = tli;
        }

        /// <summary>
        /// The list is rebuilt only when the drawing hands out a different collection object or the
        /// list is empty. The report entry comes first, and the names follow in order of the key
        /// from DwhCustomRdlLib.NaturalSorting, while the item actually added is the original name
        /// object. Otherwise only the group and unnamed placeholders are removed, and any exception
        /// from Remove is swallowed.
        /// </summary>
        private void SetPropertyNames()
        {
            if (_NameCollection != _Draw.ReportNames.ReportItemNames)
            {
                this.cbReportItems.Items.Clear();
                _NameCollection = _Draw.ReportNames.ReportItemNames;
            }

            if (cbReportItems.Items.Count == 0)
            {
                cbReportItems.Items.Add("*Report*");
                var l = new List<Tuple<string, object>>();
                foreach (var itemName in _NameCollection)
                {
                    l.Add(new Tuple<string, object>(DwhCustomRdlLib.NaturalSorting(itemName.ToString()), itemName));
                }
                // OrderBy is a stable sort, so names with equal keys keep the order of the
                // collection.
                l = l.OrderBy(t => t.Item1).ToList();
                foreach (var tuple in l)
                {
                    cbReportItems.Items.Add(tuple.Item2);
                }
            }
            else
            {
                try
                {
                    cbReportItems.Items.Remove("*Group Selection*");
                }
                catch { }
                try
                {
                    cbReportItems.Items.Remove("*Unnamed*");
                }
                catch { }
            }
        }
        /// <summary>
        /// Returns true if all of the report items in selection are of the same type
        /// </summary>
        private bool SingleReportItemType()
        {
            // Only reached with at least one selected node, so SelectedList[0] exists.
            if (_Draw.SelectedCount == 1)
                return true;

            // Compares element names, which are the XML node type and not the Name attribute.
            // Example: Textbox, Textbox gives true, and Textbox, Rectangle gives false. Any
            // selection of two or more whose first node is a CustomReportItem gives false without
            // looking further.
            string type = _Draw.SelectedList[0].Name;
            // CustomReportItems break down into groups
            if (type == "CustomReportItem")
            {
                return false;
            }
            for (int i = 1; i < _Draw.SelectedList.Count; i++)
            {
                if (type != _Draw.SelectedList[i].Name)
                    return false;
            }
            return true;
        }

		#region Windows Form Designer generated code

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cbReportItems = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.cbReportItems)).BeginInit();
            this.SuspendLayout();
            // 
            // cbReportItems
            // 
            this.cbReportItems.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbReportItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbReportItems.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbReportItems.Location = new System.Drawing.Point(0, 0);
            this.cbReportItems.Margin = new System.Windows.Forms.Padding(0);
            this.cbReportItems.MaxDropDownItems = 15;
            this.cbReportItems.Name = "cbReportItems";
            this.cbReportItems.Size = new System.Drawing.Size(240, 17);
            this.cbReportItems.TabIndex = 0;
            this.cbReportItems.SelectionChanged += new System.EventHandler(this.cbReportItems_SelectedIndexChanged);
            // 
            // ReportItemSelectorCtl
            // 
            this.Controls.Add(this.cbReportItems);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ReportItemSelectorCtl";
            this.Size = new System.Drawing.Size(240, 17);
            ((System.ComponentModel.ISupportInitialize)(this.cbReportItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void cbReportItems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Placeholders map to no node and are ignored. For the report entry, the design
            // control is told to select nothing, but only when something is currently selected. An
            // entry picked to mirror the current selection therefore produces no SetSelection
            // call.
            if (this.cbReportItems.SelectedItem == null)
                return;

            string sel = this.cbReportItems.SelectedItem.DisplayText;

            // nothing to do for Groups
            if (sel == GROUP || sel == NONAME)
                return;

            if (sel == REPORT)
            {   // top level report selected
                if (_Draw.SelectedCount == 0)   // if nothing was previously selected; nothing to do
                    return;
                _DesignCtl.SetSelection(null);  // no node means top level report
                return;
            }

	        // Names are resolved through the drawing's ReportNames. A name that no longer resolves
	        // yields null and is ignored.
	        XmlNode xn = this._Draw.ReportNames.GetRINodeFromName(sel);
	        if (xn == null)
		        return;

             // do nothing if this node is already selected
             if (_Draw.SelectedCount == 1 && _Draw.SelectedList[0] == xn)
                 return;

            _DesignCtl.SetSelection(xn);
        }
    }
}
