using System.Collections.Generic;

namespace bribeLia.RdlDesign.ReportAction.Common.SchemaFilter
{
    /// <summary>
    /// Дерево фильтра
    /// </summary>
    public class SchemaFilterTree
    {
        /// <summary>
        /// Узлы дерева
        /// </summary>
        public List<SchemaFilterTreeItem> Nodes { get; set; }
        /// <summary>
        /// Уровень загрузки метамоделей
        /// </summary>
        public int SchemaLevel { get; set; }
        /// <summary>
        /// Уровень загрузки справочников
        /// </summary>
        public int DictLevel { get; set; }

        /// <summary>
        /// Defaults: metamodels load to level 1 and reference books to level 2, and the tree starts
        /// with no nodes.
        /// </summary>
        public SchemaFilterTree()
        {
            SchemaLevel = 1;
            DictLevel = 2;
            Nodes = new List<SchemaFilterTreeItem>();
        }
    }
}
