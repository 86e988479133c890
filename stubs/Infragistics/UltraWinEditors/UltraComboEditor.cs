// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): a combo editor
// on the WinForms combo box. Its items are ValueListItems; a change of selection raises both
// SelectionChanged and ValueChanged.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly ValueListItemsCollection items;
        private DropDownStyle dropDownStyle;

        public UltraComboEditor()
        {
            items = new ValueListItemsCollection(base.Items);
            ValueList = new ValueList(items);
            DropDownStyle = DropDownStyle.DropDown;
        }

        public event EventHandler SelectionChanged;
        public event EventHandler ValueChanged;

        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public UIElementBorderStyle BorderStyle { get; set; }

        public new ValueListItemsCollection Items
        {
            get { return items; }
        }

        public ValueList ValueList { get; private set; }

        public new ValueListItem SelectedItem
        {
            get { return base.SelectedItem as ValueListItem; }
            set { base.SelectedItem = value; }
        }

        /// <summary>An index with no item behind it selects nothing.</summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (value < items.Count)
                    base.SelectedIndex = value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectionChanged != null)
                SelectionChanged(this, e);
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
