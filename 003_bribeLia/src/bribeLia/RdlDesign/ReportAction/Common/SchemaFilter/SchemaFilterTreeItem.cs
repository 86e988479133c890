using System;
using System.Collections.Generic;

namespace bribeLia.RdlDesign.ReportAction.Common.SchemaFilter
{
    /// <summary>
    /// Элемент дерева фильтра
    /// </summary>
    public class SchemaFilterTreeItem
    {
        /// <summary>
        /// Родитель
        /// </summary>
        public SchemaFilterTreeItem Parent { get; set; }
        /// <summary>
        /// Дочерние элементы
        /// </summary>
        public List<SchemaFilterTreeItem> Childs { get; set; }
        /// <summary>
        /// уникальный ключ узла
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Id объекта дерева
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// наименования объекта дерева
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// тип данных, с которым будет проводиться работа
        /// </summary>
        public TypeCode DataType { get; set; }
        /// <summary>
        /// выражение, которое будет написано в отчет для данного объекта
        /// </summary>
        public string Expression { get; set; }
        /// <summary>
        /// Подсвечивающийся элемент в дереве (мигает)
        /// </summary>
        public bool IsMask { get; set; }
        /// <summary>
        /// true - можно добавлять в отчет
        /// </summary>
        public bool Enable { get; set; }
        /// <summary>
        /// Тип элемента дерева
        /// </summary>
        public FilterTreeItemType ItemType { get; set; }

        /// <summary>
        /// Childs starts empty so children can be added at once; Parent stays null, as for a root
        /// node.
        /// </summary>
        public SchemaFilterTreeItem()
        {
            Childs = new List<SchemaFilterTreeItem>();
        }
    }
}
