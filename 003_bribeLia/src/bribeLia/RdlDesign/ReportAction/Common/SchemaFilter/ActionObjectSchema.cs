namespace bribeLia.RdlDesign.ReportAction.Common.SchemaFilter
{
    /// <summary>
    /// Чья схема атрибутов загружается в дерево фильтра (DesignXmlDraw.getSchemaTree)
    /// </summary>
    public enum ActionObjectSchema
    {
        /// <summary>Документ</summary>
        Document,
        /// <summary>Справочник</summary>
        Dictionary
    }
}
