// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the items of a
// combo editor. The collection writes through to the combo box's own item list, so the editor's
// Items and its ValueList.ValueListItems are one list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win
{
    public class ValueListItem
    {
        private readonly string displayText;

        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            this.displayText = displayText;
        }

        public object DataValue { get; private set; }

        /// <summary>The given text, or the data value's text when none was given.</summary>
        public string DisplayText
        {
            get { return displayText ?? (DataValue == null ? "" : DataValue.ToString()); }
        }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly IList items;

        internal ValueListItemsCollection(IList items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public ValueListItem Add(object dataValue)
        {
            return Add(dataValue, null);
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            items.Add(item);
            return item;
        }

        /// <summary>Removes the item itself, or the first item with that data value or text.</summary>
        public void Remove(object value)
        {
            ValueListItem item = value as ValueListItem
                ?? this.FirstOrDefault(i => Equals(i.DataValue, value) || i.DisplayText.Equals(value));
            if (item != null)
                items.Remove(item);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator<ValueListItem> GetEnumerator()
        {
            return items.Cast<ValueListItem>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ValueList
    {
        internal ValueList(ValueListItemsCollection items)
        {
            ValueListItems = items;
        }

        public ValueListItemsCollection ValueListItems { get; private set; }
    }
}
