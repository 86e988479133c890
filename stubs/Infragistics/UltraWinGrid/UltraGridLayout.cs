// Stand-in for the Infragistics WinForms controls (commercial, not to be had here): the grid's
// layout as the designer code sets it: bands with their columns, the defaults (Override), the
// group-by box. The grid applies order, width, read-only state, cell buttons, fitting and the
// add/delete/update permissions; the looks are kept, not drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public enum SortIndicator { Default, Disabled }

    public enum CellClickAction { Default, CellSelect, Edit, EditAndSelectText }

    public enum ColumnStyle { Default, EditButton }

    public enum AllowAddNew { Default, No }

    public enum AllowColMoving { Default, NotAllowed }

    public enum AllowColSwapping { Default, NotAllowed }

    public enum AutoFitStyle { None, ResizeAllColumns }

    public enum ButtonDisplayStyle { Default, Always }

    public enum MergedCellStyle { Default, Never }

    public enum FilterOperatorDefaultValue { Default, Contains }

    public enum FilterUIType { Default, FilterRow }

    public enum HeaderClickAction { Default, SortMulti }

    public enum RowSelectorHeaderStyle { Default, SeparateElement }

    public enum ScrollBounds { Default, ScrollToFill }

    public enum ScrollStyle { Default, Immediate }

    public enum PerformAutoSizeType { None, VisibleRows }

    public enum AutoResizeColumnWidthOptions { All }

    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid)
        {
            BandsSerializer = new BandsCollection(grid);
            GroupByBox = new GroupByBox();
            Override = new UltraGridOverride();
        }

        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public GroupByBox GroupByBox { get; private set; }
        public UltraGridOverride Override { get; private set; }

        /// <summary>The bands the designer code adds; the same list as Bands.</summary>
        public BandsCollection BandsSerializer { get; private set; }

        public BandsCollection Bands
        {
            get { return BandsSerializer; }
        }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        private readonly UltraGrid grid;

        internal BandsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public UltraGridBand this[int index]
        {
            get { return bands[index]; }
        }

        public void Add(UltraGridBand band)
        {
            band.Grid = grid;
            bands.Add(band);
        }

        public IEnumerator<UltraGridBand> GetEnumerator()
        {
            return bands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraGridBand
    {
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            Columns = new ColumnsCollection();
        }

        public string Key { get; private set; }

        public ColumnsCollection Columns { get; private set; }

        internal UltraGrid Grid { get; set; }

        /// <summary>Fits the columns to their contents.</summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type, AutoResizeColumnWidthOptions options)
        {
            if (Grid != null)
                Grid.AutoResizeColumns();
        }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        public void AddRange(object[] columns)
        {
            this.columns.AddRange(columns.Cast<UltraGridColumn>());
        }

        public IEnumerator<UltraGridColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GridColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    public class UltraGridColumn
    {
        public UltraGridColumn(string key)
        {
            Key = key;
            Header = new GridColumnHeader();
        }

        public string Key { get; private set; }
        public GridColumnHeader Header { get; private set; }
        public CellClickAction CellClickAction { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public int Width { get; set; }
        public ColumnStyle Style { get; set; }
        public MergedCellStyle MergedCellStyle { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public Appearance CellButtonAppearance { get; set; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public FilterOperatorDefaultValue FilterOperatorDefaultValue { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAppearance { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }
}
