namespace bribeLia.RdlDesign.ReportAction.Common.SchemaFilter
{
    /// <summary>
    /// Тип элемента дерева фильтра
    /// </summary>
    public enum FilterTreeItemType
    {
        /// <summary>Атрибут</summary>
        Attribute,
        /// <summary>Табличная часть: its rows are the second level</summary>
        Table,
        /// <summary>Ссылка на справочник: its attributes are the dictionary's</summary>
        Dictionary
    }
}
