/*
 * Runs the expression editor dialog, which combines a text editor for one report expression, three
 * trees of insertable items, a description pane and a syntax check. On first Shown it fills the
 * category tree from report parameters, dataset fields, reflected .NET, Financial, VBFunctions and
 * DwhCustomRdlLib methods and static lists, copies most leaves into the alphabetical tree, and
 * rebuilds the history tree from the shared favorites collection. The same pass collects the
 * IntelliSense words it hands to the editor. Function groups, descriptions, reflected method lists
 * and icons are built once from an embedded rdlfuncs.xml table and reflection, then kept in static
 * caches shared by every dialog instance. Double-clicking an item or pressing the insert button
 * puts the selected item's text at the editor selection and records it in history. Closing the
 * dialog checks for a leading '=' and for unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Infragistics.Win.UltraWinTree;

using Keysystems.DWH2.ReportingHelper;
using Keysystems.DWH2.ReportingHelperWin.RichTextEditor;
using Keysystems.DWH2.ReportingHelperWin;
using Keysystems.DWH2.ReportingHelperWin.Tree;
using bribeLia.RdlDesign.Dialogs;
using bribeLia.RdlViewer;
using DwhWrapper = bribeLia.RDL.DwhWrapper;

namespace bribeLia.RdlDesign
{
    public partial class ExprEditorDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the "don't ask again" answer to the missing '=' question. Because the field is
        /// static, that answer silences the question for every later dialog in the process, not
        /// just this one.
        /// </summary>
        static bool noMoreQuestion;
        /// <summary>
        /// Taken from the constructor's bColor argument. When true, InitOtherFunctions adds the
        /// colors group, with a swatch icon for each color, to the category tree.
        /// </summary>
        readonly bool _Color;
                                     
        /// <summary>
        /// IntelliSense list for this dialog only. BuildTree's init steps append parameter, field
        /// and class-name entries to it, then ExprEditorDlg_Shown appends the shared static words
        /// and hands the finished list to the editor.
        /// </summary>
        private readonly List<IntelliSenseItem> reservedWords = new List<IntelliSenseItem>();
        /// <summary>
        /// Designer drawing that supplies report parameters, dataset names, field lists and the
        /// report XML. InitReportParameters, InitDatasetsFields, btnCheckSyntax_Click and the
        /// IntelliSense step at the end of the constructor each check it for null first.
        /// </summary>
        private readonly DesignXmlDraw _Draw;
        /// <summary>
        /// Set by the Cancel button's click handler. FormClosing uses it to tell a deliberate
        /// cancel apart from other closes, and skips the save prompt when it is set.
        /// </summary>
        private bool cancelButtonClicked;
        private bool addEqualSymbol = true;
      
        
        /// <summary>
        /// When true (the default), the first insertion into an empty editor gets a leading '=',
        /// and closing offers to add a missing '='. When false, neither happens.
        /// </summary>
        public bool AddEqualSymbol
        {
            get { return addEqualSymbol; }
            set { addEqualSymbol = value; }
        }

        /// <summary>
        /// Converts between the stored form and the editor text. The getter turns every '|' into
        /// '\x7F' and the setter turns '\x7F' back into '|', so a value that is set and then read
        /// comes back unchanged.
        /// </summary>
        public string Expression
        {
            get { return eteExpr.EditorText.Replace('|', '\x7F'); }
            set
            {
                // The handler is detached while the text is replaced, so a programmatic set
                // neither marks the dialog modified nor adds the asterisk to the title. It is
                // reattached once the new text is in place.
                eteExpr.EditorTextChanged -= new EventHandler(eteExpr_EditorTextChanged);
                eteExpr.EditorText = "";
                string text = string.IsNullOrEmpty(value) ? "" : value.Replace('\x7F', '|');
                eteExpr.EditorText = text;
                // Selecting everything means the first item inserted from a tree replaces the
                // whole loaded expression, because bCopy_Click inserts through ReplaceSelected.
                eteExpr.SelectAll();
                eteExpr.EditorTextChanged += new EventHandler(eteExpr_EditorTextChanged);
            }
        }

        /// <summary>
        /// Passes straight through to the expression editor. The constructor overwrites this
        /// setting from the drawing when one is given, so callers must set it after construction
        /// for their value to stick.
        /// </summary>
        public bool EnableIntelliSense
        {
            get { return eteExpr.EnableIntelliSense; }
            set { eteExpr.EnableIntelliSense = value; }
        }

        /// <summary>
        /// Fast mode hides the alphabetical and history groups (indices 1 and 2 in the explorer
        /// bar). It also makes BuildTree skip the history tree, and makes AddreservedWords and
        /// AddToSortedTree skip the alphabetical tree. BuildTree runs only once, on first Shown, so
        /// the value must be set before the dialog is shown to affect what gets built.
        /// </summary>
        public bool FastMode
        {
            get { return fastMode; }
            set
            {
                fastMode = value;
                ultraExplorerBar2.Groups[1].Visible = !fastMode;
                ultraExplorerBar2.Groups[2].Visible = !fastMode;
            }
        }

        /// <summary>
        /// Description table loaded lazily from the embedded rdlfuncs.xml. GetFuncsDescription and
        /// GetFuncGroup read its "funcs" table; if the resource was empty, they find nothing.
        /// </summary>
        private static DataSet FuncsDescription
        {
            get
            {
                if (funcsDescription == null)
                {
                    InitFuncsInfo();
                }
                return funcsDescription;
            }
        }

        /// <summary>
        /// Static icon cache, filled once by InitItemsImages and keyed by the names that GetImage
        /// asks for.
        /// </summary>
        private static Dictionary<string, Image> ItemsImages
        {
            get
            {
                if (itemsImages == null)
                {
                    InitItemsImages();
                }
                return itemsImages;
            }
        }

        private static List<IntelliSenseItem> StatReservedWords
        {
            get
            {
                if (statReservedWords == null)
                {
                    // The field is assigned before BuildStatReservedWords runs because the builder
                    // appends straight to the field. The list is built once per process and shared
                    // by all dialogs and by the static ReservedWords method.
                    statReservedWords = new List<IntelliSenseItem>();
                    BuildStatReservedWords();
                }
                return statReservedWords;
            }
        }

        private static List<string> MathList
        {
            get
            {
                if (mathList == null)
                {
                    // Collects every public static System.Math method whose parameters are all in
                    // BASE_TYPES, as "Math.Name(params)" strings, sorted. The String, DateTime,
                    // Convert and Financial lists below follow the same pattern with their own
                    // prefix.
                    Type ft = SystemAssembly.GetType("System.Math");
                    mathList = new List<string>();
                    BuildMethods(mathList, ft, "Math.");
                    mathList.Sort();
                }
                return mathList;
            }
        }

        private static Assembly SystemAssembly
        {
            get
            {
                if (systemAssembly == null)
                {
                    // The assembly that defines System.String. Math, String, DateTime and Convert
                    // are looked up in it by full name.
                    systemAssembly = Assembly.GetAssembly(string.Empty.GetType());
                }
                return systemAssembly;
            }
        }

        private static List<string> StringList
        {
            get
            {
                if (stringList == null)
                {
                    Type ft = SystemAssembly.GetType("System.String");
                    stringList = new List<string>();
                    BuildMethods(stringList, ft, "String.");
                    stringList.Sort();
                }
                return stringList;
            }
        }

        private static List<string> DateList
        {
            get
            {
                if (dateList == null)
                {
                    Type ft = SystemAssembly.GetType("System.DateTime");
                    dateList = new List<string>();
                    BuildMethods(dateList, ft, "DateTime.");
                    dateList.Sort();
                }
                return dateList;
            }
        }

        private static Assembly RdlAssembly
        {
            get
            {
                if (rdlAssembly == null)
                {
                    // Located through the type of FontStyleEnum, so this is the assembly that
                    // defines the bribeLia.RDL types, from which Financial and VBFunctions are
                    // reflected.
                    bribeLia.RDL.FontStyleEnum fse = new bribeLia.RDL.FontStyleEnum();
                    rdlAssembly = Assembly.GetAssembly(fse.GetType());
                }
                return rdlAssembly;
            }
        }

        private static List<string> FinansList
        {
            get
            {
                if (finansList == null)
                {
                    // If GetType returns null, BuildMethods returns at once and the list stays
                    // empty, so the financial root ends up with no children.
                    Type ft = RdlAssembly.GetType("bribeLia.RDL.Financial");
                    finansList = new List<string>();
                    BuildMethods(finansList, ft, "Financial.");
                    finansList.Sort();
                }
                return finansList;
            }
        }

        private static List<string> ConvertList
        {
            get
            {
                if (convertList == null)
                {
                    Type ft = SystemAssembly.GetType("System.Convert");
                    convertList = new List<string>();
                    BuildMethods(convertList, ft, "Convert.");
                    convertList.Sort();
                }
                return convertList;
            }
        }

        private static List<string> FuncList
        {
            get
            {
                if (funcList == null)
                {
                    // Copies StaticLists.FunctionList before sorting, so the sort leaves the
                    // static list in its own order.
                    funcList = new List<string>();
                    funcList.AddRange(StaticLists.FunctionList);
                    funcList.Sort();
                }
                return funcList;
            }
        }

        private static List<string> VbList
        {
            get
            {
                if (vbList == null)
                {
                    Type ft = RdlAssembly.GetType("bribeLia.RDL.VBFunctions");
                    vbList = new List<string>();
                    // An empty prefix means these entries read "Name(params)" with no class
                    // qualifier in front.
                    BuildMethods(vbList, ft, "");
                    vbList.Sort();
                }
                return vbList;
            }
        }

        private static Assembly DwhAssembly
        {
            get
            {
                if (dwhAssembly == null)
                {
                    // Loaded from a file in the application's startup folder rather than by
                    // reference. Assembly.LoadFile throws if the file is missing, and the first
                    // access happens while BuildTree or BuildStatReservedWords runs.
                    dwhAssembly = Assembly.LoadFile(Application.StartupPath + "\\Keysystems.DWH2.ReportingHelper.dll");
                }
                return dwhAssembly;
            }
        }

        private static List<string> DwhList
        {
            get
            {
                if (dwhList == null)
                {
                    // The "Code.Dwh." prefix is how these methods are written in expressions.
                    // Unlike the other lists this one is not sorted here; BuildTree sorts each
                    // category's children later.
                    Type ft = DwhAssembly.GetType("Keysystems.DWH2.ReportingHelper.DwhCustomRdlLib");
                    dwhList = new List<string>();
                    BuildMethods(dwhList, ft, "Code.Dwh.");
                }
                return dwhList;
            }
        }

        private UltraTree GetSelectedTree
        {
            get
            {
                // Maps the explorer bar's selected group to its tree: 0 is the category tree, 1
                // the alphabetical tree, 2 the history tree. Any other index falls back to the
                // category tree.
                switch (ultraExplorerBar2.SelectedGroup.Index)
                {
                    case 0: return tvOp.Tree;
                    case 1: return tvOpSorted.Tree;
                    case 2: return tvOpFavorite.Tree;
                    default: return tvOp.Tree;
                }
            }
        }

        private DwhUltraTree GetSelectedDwhTree
        {
            get
            {
                // Same mapping as GetSelectedTree, but returns the wrapper control, whose
                // DescriptionControl tvOp_AfterSelect writes to.
                switch (ultraExplorerBar2.SelectedGroup.Index)
                {
                    case 0: return tvOp;
                    case 1: return tvOpSorted;
                    case 2: return tvOpFavorite;
                    default: return tvOp;
                }
            }
        }

        private int GetSelectedTreeIndex
        {
            get
            {
                // Handlers branch on this raw index because category nodes keep the text to insert
                // in Tag, while alphabetical and history nodes keep it in Text.
                return ultraExplorerBar2.SelectedGroup.Index;
            }
        }

        /// <summary>
        /// Maps each dataset name to its field expressions, for the all-datasets root.
        /// InitDatasetsFields fills it and keeps only the first list when a name repeats.
        /// </summary>
        private Dictionary<string, string[]> allDataSets = new Dictionary<string, string[]>();
        /// <summary>
        /// Field expressions of the dataset that applies to the edited node, or null when no
        /// dataset name was passed in or found among the node's ancestors.
        /// </summary>
        private string[] fields;
        /// <summary>
        /// Fields of the outer table's dataset, rewritten by the constructor into ParentFields
        /// form. Null unless the node sits inside a Table that is itself nested in another Table.
        /// </summary>
        private string[] parentFields;
        /// <summary>
        /// Guards the one-time tree and IntelliSense build in ExprEditorDlg_Shown, so showing the
        /// same dialog again does not add every node and word a second time.
        /// </summary>
        private bool inited;

        /// <summary>
        /// expr is the initial text, node is the report element being edited, and ds_name is an
        /// optional dataset name that is otherwise found from node's ancestors. The trees
        /// themselves are filled later, on first Shown.
        /// </summary>
        public ExprEditorDlg(DesignXmlDraw dxDraw, string expr, XmlNode node, bool bColor = false, string ds_name = null)
        {
            _Draw = dxDraw;
            _Color = bColor; // is this a color expression??
            m_node = node;

            InitializeComponent();

            // tvOp keeps nodes in insertion order. BuildTree sorts each root's children itself,
            // except the dataset fields root.
            tvOp.DisableSorting = true;
            // All three trees share one select handler (the description pane) and one double-click
            // handler (insert). Both handlers read the active group to know which tree fired.
            tvOp.Tree.AfterSelect += new AfterNodeSelectEventHandler(tvOp_AfterSelect);
            tvOp.Tree.DoubleClick += new EventHandler(bCopy_Click);
            tvOpSorted.Tree.AfterSelect += new AfterNodeSelectEventHandler(tvOp_AfterSelect);
            tvOpSorted.Tree.DoubleClick += new EventHandler(bCopy_Click);
            tvOpFavorite.Tree.AfterSelect += new AfterNodeSelectEventHandler(tvOp_AfterSelect);
            tvOpFavorite.Tree.DoubleClick += new EventHandler(bCopy_Click);

            // Runs the setter so the alphabetical and history groups start out visible. Callers
            // can switch to fast mode afterwards, as long as they do so before showing the dialog.
            FastMode = false;

            CommonUtilsWin.SetApplicationFont(this, true);

            // Get the datasets we're using here
            if (string.IsNullOrEmpty(ds_name))
            {
                // Walks from the edited node up to the root and takes the dataset of the nearest
                // List, Table, Matrix, Chart or DataSet element. For example, a textbox inside a
                // Table inside a List uses the Table's dataset.
                for (XmlNode n = m_node; n != null; n = n.ParentNode)
                {
                    if (n.Name == "List" ||
                        n.Name == "Table" ||
                        n.Name == "Matrix" ||
                        n.Name == "Chart" ||
                        n.Name == "DataSet")
                    {
                        ds_name = _Draw.GetDataSetNameValue(n);
                        break;
                    }
                }
            }
            fields = !string.IsNullOrEmpty(ds_name) ? _Draw.GetFields(ds_name, true) : null;
            // Get fields for parent data sets
            string parentDs = null;
            // Finds the nearest Table at or above the node, then looks for the next Table above
            // that one. The loop stops after the first Table either way, so only one level of
            // nesting is considered.
            for (XmlNode n = m_node; n != null; n = n.ParentNode)
            {
                if (n.Name != "Table")
                    continue;
                for (XmlNode tnode = n.ParentNode; tnode != null; tnode = tnode.ParentNode)
                {
                    if (tnode.Name == "Table")
                    {
                        parentDs = _Draw.GetDataSetNameValue(tnode);
                        break;
                    }
                }
                break;
            }
            // Inserts "Parent" after the '=' of each outer-table field. "=Fields!Amount.Value"
            // becomes "=ParentFields!Amount.Value", and "Fields!Amount" without '=' becomes
            // "=ParentFields!Amount".
            parentFields = !string.IsNullOrEmpty(parentDs)
                ? _Draw.GetFields(parentDs, true).Select(f => f.StartsWith("=") ? "=Parent" + f.Substring(1) : "=Parent" + f).ToArray()
                : null;

            // The description pane uses expression highlighting and is read-only, with no line
            // numbers and no current-line highlight.
            eteDescription.HighlightingType = EditorHighlightingStrategy.ExpressionEditor;
            eteDescription.IsReadOnly = true;
            eteDescription.ShowLineNumbers = false;
            eteDescription.HighlightCurrentLine = false;

            // Applies the same '\x7F' to '|' conversion as the Expression setter, here to the
            // constructor argument.
            expr = string.IsNullOrEmpty(expr) ? "" : expr.Replace ('\x7F', '|');

            eteExpr.HighlightingType = EditorHighlightingStrategy.ExpressionEditor;
            eteExpr.EditorText = expr;
       
            
            // Selected so the first item inserted from a tree replaces the initial text.
            eteExpr.SelectAll();

            // Attached only after the initial text is loaded, so loading it does not mark the
            // dialog as modified.
            eteExpr.EditorTextChanged += new EventHandler(eteExpr_EditorTextChanged);

            // Without a drawing, the editor keeps the IntelliSense setting from
            // InitializeComponent, which turns it on.
            if(dxDraw != null) eteExpr.EnableIntelliSense = dxDraw.EnableIntelliSense;      
        }

        /// <summary>
        /// Builds an IntelliSense list for an editor outside this dialog: the shared static words
        /// plus entries for the report parameters and for the fields of ds_name. For
        /// "=Parameters!Year.Value" it adds "Parameters!Year", "Year.Value" and "Year.Label". For
        /// "=Fields!Amount.Value" it adds "Fields!Amount" and "Amount.Value". The "Parameters"
        /// container word is added only when parameters exist, while "Fields" is always added.
        /// </summary>
        public static List<IntelliSenseItem> ReservedWords(DesignXmlDraw dxDraw, string ds_name)
        {
            List<IntelliSenseItem> ret_list = new List<IntelliSenseItem>();

            // InitFuncsInfo returns at once after the first load, so this call costs nothing on
            // later runs.
            InitFuncsInfo();

            ret_list.AddRange(StatReservedWords);

            string[] parameters = dxDraw.GetReportParameters(true);
            if (parameters != null && parameters.Length > 0)
            {
                ret_list.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Parameters", ""));
                foreach (string paramN in parameters)
                {
                    string my_param = paramN.StartsWith("=") ? paramN.Substring(1) : paramN;
                    my_param = my_param.Replace(".Value", "");
                    ret_list.Add(new IntelliSenseItem(IntelliSenseItemType.EdParameter, my_param, ""));
                    my_param = my_param.Replace("Parameters!", "");
                    ret_list.Add(new IntelliSenseItem(IntelliSenseItemType.EdParameter, my_param + ".Value", ""));
                    ret_list.Add(new IntelliSenseItem(IntelliSenseItemType.EdParameter, my_param + ".Label", ""));
                }
            }

            // Fields
            ret_list.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Fields", ""));
            string[] fileds_array = dxDraw.GetFields(ds_name, true);

            if (fileds_array != null && fileds_array.Length > 0)
            {
                foreach (string fieldN in fileds_array)
                {
                    string my_field = fieldN.StartsWith("=") ? fieldN.Substring(1) : fieldN;
                    my_field = my_field.Replace(".Value", "");
                    ret_list.Add(new IntelliSenseItem(IntelliSenseItemType.EdField, my_field, ""));
                    my_field = my_field.Replace("Fields!", "");
                    ret_list.Add(new IntelliSenseItem(IntelliSenseItemType.EdField, my_field + ".Value", ""));
                }
            }

            return ret_list;
        }

  

        /// <summary>
        /// Performs the one-time setup on first show: group icons and tree colors, the description
        /// table, all three trees, and finally the shared static words, appended after the words
        /// BuildTree collected for this dialog. The list is assigned to the editor only once it is
        /// complete. Focus goes back to the editor on every show, not just the first.
        /// </summary>
        private void ExprEditorDlg_Shown(object sender, EventArgs e)
        {
            if (!inited)
            {
                InitItemImage();               
                InitFuncsInfo();

                BuildTree();

                reservedWords.AddRange(StatReservedWords);

                eteExpr.ReservedWords = reservedWords;
                inited = true;
            }
            eteExpr.Focus();
        }

        /// <summary>
        /// Runs two checks in order. The '=' check applies only when AddEqualSymbol is on, the
        /// expression is non-empty, its trimmed text does not start with '=', and no earlier "don't
        /// ask again" was given. The unsaved-changes check runs afterwards as well, even when the
        /// first check has already cancelled the close.
        /// </summary>
        private void ExprEditorDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (addEqualSymbol && !string.IsNullOrEmpty(Expression) && !Expression.Trim().StartsWith("=") && !noMoreQuestion)
            {
                QuestionCancelDlg dlg = new QuestionCancelDlg { Caption = "Вопрос", Question = "Выражение должно начинаться с символа '='. Исправить?" };
                DialogResult result = dlg.ShowDialog();
                // NoMore is stored whichever button was pressed, and it goes into a static field,
                // so it applies to later dialogs too.
                noMoreQuestion = dlg.NoMore;
                dlg.Dispose();
                // Yes inserts '=' and lets the close continue, No closes with the text unchanged,
                // and Cancel keeps the dialog open.
                if (result != DialogResult.Cancel)
                {
                    if (result == DialogResult.Yes)
                    {
                        eteExpr.Focus();
                        // Collapses the selection to the start so ReplaceSelected inserts instead
                        // of overwriting. If the text has leading spaces, the '=' lands before
                        // them.
                        eteExpr.Select(0, 0);
                        eteExpr.ReplaceSelected("=");
                    }
                }
                else
                    e.Cancel = true;
            }

            // Asks to save only when the close leaves DialogResult at Cancel, the Cancel button
            // was not clicked, and the text changed. Yes switches the result to OK so the caller
            // keeps the text, No keeps Cancel, and Cancel keeps the dialog open.
            if (DialogResult == DialogResult.Cancel && !cancelButtonClicked && isModified)
            {
                switch (DwhWrapperWin.Instance.QuestionCancel("Выражение было изменено! Сохранить перед выходом?"))
                {
                    case DialogResult.Yes:
                        DialogResult = DialogResult.OK;
                        break;
                    case DialogResult.No:
                        DialogResult = DialogResult.Cancel;
                        break;
                    case DialogResult.Cancel: e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Fills the three trees between BeginUpdate and EndUpdate. The order matters:
        /// InitDotNetFunctions creates the date, string, math and convert roots, and
        /// InitOtherFunctions creates the statements root, all of which InitDwhFunctions looks up
        /// by caption. InitVBFunctions then looks up the variable and array roots that
        /// InitDwhFunctions created. Any function whose root is missing at lookup time gets no
        /// category node.
        /// </summary>
        private void BuildTree()
        {
            tvOp.Tree.BeginUpdate();
            tvOpSorted.Tree.BeginUpdate();
            tvOpFavorite.Tree.BeginUpdate();

            InitGlobalList();
            InitReportParameters();
            InitDatasetsFields();
            InitOtherFunctions();
            InitDotNetFunctions();
            InitDwhFunctions();
            InitVBFunctions();
            InitAggregateFunctions();

            // Sorts each root's children ascending, except under the "DsFields" root, so dataset
            // fields stay in the dataset's own order.
            foreach (var child in tvOp.Tree.Nodes)
            {
                if (child.Key != "DsFields") child.Nodes.Override.Sort = SortType.Ascending;
            }

            if (!FastMode)
            {
                BuildFavoriteTree();
            }

            tvOp.Tree.EndUpdate();
            tvOpSorted.Tree.EndUpdate();
            tvOpFavorite.Tree.EndUpdate();

            // Sorting is switched on only for the alphabetical tree and applied once, after every
            // node has been added. The category and history trees keep their built order.
            tvOp.DisableSorting = true;
            tvOpSorted.DisableSorting = false;
            tvOpSorted.Sort();
            tvOpFavorite.DisableSorting = true;
        }

        /// <summary>
        /// Adds a parameters root with a "Значение" (value) group and a "Метка" (label) group. For
        /// parameter "Year" it adds the IntelliSense words "Parameters!Year", "Year.Value" and
        /// "Year.Label", a "Year" node tagged "Parameters!Year.Value" under the value group, and
        /// another tagged "Parameters!Year.Label" under the label group. Nothing is added when
        /// there is no drawing or there are no parameters.
        /// </summary>
        private void InitReportParameters()
        {
            if (_Draw == null)
                return;
            // Passes false here, whereas ReservedWords passes true. The names are used exactly as
            // returned.
            string[] parameters = _Draw.GetReportParameters(false);
            if (parameters == null || parameters.Length == 0)
                return;

            UltraTreeNode root = new UltraTreeNode(null, "Параметры отчета");
            root.LeftImages.Add(GetImage(IntelliSenseItemType.EdParameter));
            tvOp.Tree.Nodes.Add(root);

            UltraTreeNode p_Value = new UltraTreeNode(null, "Значение");
            p_Value.LeftImages.Add(GetImage(IntelliSenseItemType.EdParameter));
            root.Nodes.Add(p_Value);

            UltraTreeNode p_Name = new UltraTreeNode(null, "Метка");
            p_Name.LeftImages.Add(GetImage(IntelliSenseItemType.EdParameter));
            root.Nodes.Add(p_Name);

            foreach (string pN in parameters)
            {
                reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdParameter, "Parameters!" + pN, ""));
                reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdParameter, pN + ".Value", ""));
                reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdParameter, pN + ".Label", ""));

                UltraTreeNode item = new UltraTreeNode(null, pN);
                item.Tag = string.Format("Parameters!{0}.Value", pN);
                p_Value.Nodes.Add(item);
                // The icon comes from the parent group's caption; GetItemType maps both groups to
                // the parameter kind.
                item.LeftImages.Add(GetImage(GetItemType(item.Parent.Text)));
                // Adds the node text ("Year") as one more IntelliSense word and, outside fast
                // mode, an alphabetical entry that shows the Tag.
                AddreservedWords(item);

                item = new UltraTreeNode(null, pN);
                item.Tag = string.Format("Parameters!{0}.Label", pN);
                p_Name.Nodes.Add(item);
                item.LeftImages.Add(GetImage(GetItemType(item.Parent.Text)));
                AddreservedWords(item);
            }

        }

        /// <summary>
        /// Builds up to three roots: fields of the current dataset, fields of the parent table's
        /// dataset, and the fields of every dataset in the report.
        /// </summary>
        private void InitDatasetsFields()
        {
            if (fields != null && fields.Length > 0)
            {
                // Keyed "DsFields" so that BuildTree leaves this root's children unsorted.
                UltraTreeNode root = new UltraTreeNode("DsFields", "Поля набора данных");
                root.LeftImages.Add(GetImage(IntelliSenseItemType.EdDataSetFields));
                tvOp.Tree.Nodes.Add(root);

                foreach (string fieldN in fields)
                {
                    // For "=Fields!Amount.Value", IntelliSense gets "Fields!Amount" and
                    // "Amount.Value". The node shows "Amount", and its Tag, which is the inserted
                    // text, is "Fields!Amount.Value".
                    string my_field = fieldN.StartsWith("=") ? fieldN.Substring(1) : fieldN;
                    my_field = my_field.Replace(".Value", "");
                    reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdField, my_field, ""));
                    my_field = my_field.Replace("Fields!", "");
                    reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdField, my_field + ".Value", ""));

                    string show_field = fieldN.StartsWith("=") ? fieldN.Substring(1) : fieldN;
                    show_field = show_field.Replace(".Value", "").Replace("Fields!", "");
                    UltraTreeNode item = new UltraTreeNode(null, show_field);
                    item.Tag = fieldN.StartsWith("=") ? fieldN.Substring(1) : fieldN;
                    root.Nodes.Add(item);
                    item.LeftImages.Add(GetImage(GetItemType(item.Parent.Text)));
                    AddreservedWords(item);
                }

            }
            if (parentFields != null && parentFields.Length > 0)
            {
                UltraTreeNode root = new UltraTreeNode(null, "Поля родительского набора данных");
                root.LeftImages.Add(GetImage(IntelliSenseItemType.EdDataSetFields));
                tvOp.Tree.Nodes.Add(root);

                foreach (string fieldN in parentFields)
                {
                    // For "=ParentFields!Amount.Value", IntelliSense gets "ParentFields!Amount"
                    // and "Amount.Value", while the node both shows and inserts the whole
                    // "ParentFields!Amount.Value".
                    string my_field = fieldN.StartsWith("=") ? fieldN.Substring(1) : fieldN;
                    my_field = my_field.Replace(".Value", "");
                    reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdField, my_field, ""));
                    my_field = my_field.Replace("ParentFields!", "");
                    reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdField, my_field + ".Value", ""));

                    UltraTreeNode item = new UltraTreeNode(null, fieldN.StartsWith("=") ? fieldN.Substring(1) : fieldN);
                    item.Tag = fieldN.StartsWith("=") ? fieldN.Substring(1) : fieldN;
                    root.Nodes.Add(item);
                    item.LeftImages.Add(GetImage(GetItemType(item.Parent.Text)));
                    AddreservedWords(item);
                }

            }

            // Collects every non-empty dataset name that has at least one field; when a name
            // repeats, the first field list is kept. These fields go only into the category tree,
            // not into IntelliSense or the alphabetical tree.
            if (_Draw != null)
            {
                foreach (string dsName in _Draw.DataSetNames)
                {
                    if (string.IsNullOrEmpty(dsName)) continue;

                    string[] result = _Draw.GetFields(dsName, true);
                    if (result != null && result.Length > 0 && !allDataSets.ContainsKey(dsName))
                            allDataSets.Add(dsName, result);
                }
            }

            if (allDataSets.Count > 0)
            {
                UltraTreeNode root = new UltraTreeNode(null, "Все наборы данных");
                root.LeftImages.Add(GetImage(IntelliSenseItemType.EdReportFunction));
                tvOp.Tree.Nodes.Add(root);

                // Adds one child per dataset, whose field nodes show the bare field name and
                // insert the field expression without '='. Dataset names are not captions
                // GetItemType knows, so these field nodes can never enter the history tree.
                foreach (var dataset in allDataSets)
                {
                    UltraTreeNode datasetNode = new UltraTreeNode(null, dataset.Key);
                    datasetNode.LeftImages.Add(GetImage(IntelliSenseItemType.EdReportFunction));
                    root.Nodes.Add(datasetNode);

                    foreach(var field in dataset.Value)
                    {
                        string show_field = field.StartsWith("=") ? field.Substring(1) : field;
                        show_field = show_field.Replace(".Value", "").Replace("Fields!", "");

                        UltraTreeNode item = new UltraTreeNode(null, show_field);
                        item.Tag = field.StartsWith("=") ? field.Substring(1) : field;
                        datasetNode.Nodes.Add(item);
                        item.LeftImages.Add(GetImage(IntelliSenseItemType.EdField));
                    }
                }
            }
        }

        private void InitDotNetFunctions()
        {
            // Each class name is added as a container-kind IntelliSense word, and its methods fill
            // a root of their own through AddNodes.
            reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Math", ""));
            UltraTreeNode root = new UltraTreeNode(null, "Математические функции");
            root.LeftImages.Add(GetImage(IntelliSenseItemType.MathFunction));
            tvOp.Tree.Nodes.Add(root);
            AddNodes(root, MathList);

            reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "String", ""));
            root = new UltraTreeNode(null, "Строковые функции");
            root.LeftImages.Add(GetImage(IntelliSenseItemType.StringFunction));
            tvOp.Tree.Nodes.Add(root);
            AddNodes(root, StringList);

            reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "DateTime", ""));
            root = new UltraTreeNode(null, "Функции Дата/Время");
            root.LeftImages.Add(GetImage(IntelliSenseItemType.DateFunction));
            tvOp.Tree.Nodes.Add(root);
            AddNodes(root, DateList);

            reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Financial", ""));
            root = new UltraTreeNode(null, "Финансовые функции");
            root.LeftImages.Add(GetImage(IntelliSenseItemType.FinFunction));
            tvOp.Tree.Nodes.Add(root);
            AddNodes(root, FinansList);

            reservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Convert", ""));
            root = new UltraTreeNode(null, "Функции преобразования");
            root.LeftImages.Add(GetImage(IntelliSenseItemType.ConvertFunction));
            tvOp.Tree.Nodes.Add(root);
            AddNodes(root, ConvertList);
        }

        /// <summary>
        /// Distributes the Code.Dwh methods across category roots according to the group recorded
        /// for each in the description table. The variable, array and file roots are created here,
        /// while the date, string, math, convert and statements roots are found by caption and so
        /// must already exist. Methods whose group is unknown or empty go to an external-functions
        /// root that is created the first time one is needed.
        /// </summary>
        private void InitDwhFunctions()
        {
            UltraTreeNode otherNode = null;
            UltraTreeNode varNode = new UltraTreeNode(null, "Функции переменных");
            varNode.LeftImages.Add(GetImage(IntelliSenseItemType.EdDeclare));
            tvOp.Tree.Nodes.Add(varNode);
            UltraTreeNode arrayNode = new UltraTreeNode(null, "Функции массивов");
            arrayNode.LeftImages.Add(GetImage(IntelliSenseItemType.EdArray));
            tvOp.Tree.Nodes.Add(arrayNode);
            UltraTreeNode fileNode = new UltraTreeNode(null, "Файловые функции");
            fileNode.LeftImages.Add(GetImage(IntelliSenseItemType.EdFileFunction));
            tvOp.Tree.Nodes.Add(fileNode);

            // Looked up by exact caption among the top-level roots only; FirstOrDefault gives null
            // when a root is absent.
            UltraTreeNode dateNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Функции Дата/Время");
            UltraTreeNode stringNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Строковые функции");
            UltraTreeNode mathNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Математические функции");
            UltraTreeNode convertNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Функции преобразования");
            UltraTreeNode statementNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Инструкции");

            foreach (string item in DwhList)
            {
                // GetFuncGroup matches the whole built string, for example "Code.Dwh.Name(a, b)",
                // against the table's Name column, so the table must list that exact signature.
                string type = GetFuncGroup(item);

                UltraTreeNode node = null;

                switch (type)
                {
                    case "Функции переменных":
                        node = varNode;
                        break;
                    case "Функции массивов":
                        node = arrayNode;
                        break;                  
                    case "Функции Дата/Время":
                        node = dateNode;
                        break;
                    case "Строковые функции":
                        node = stringNode;
                        break;
                    case "Математические функции":
                        node = mathNode;
                        break;
                    case "Функции преобразования":
                        node = convertNode;
                        break;
                    case "Инструкции":
                        node = statementNode;
                        break;
                    case "Файловые функции":
                        node = fileNode;
                        break;
                    default:
                        if (otherNode == null)
                        {
                            otherNode = new UltraTreeNode(null, "Внешние функции");
                            otherNode.LeftImages.Add(GetImage(GetItemType(otherNode.Text)));
                            tvOp.Tree.Nodes.Add(otherNode);
                        }
                        node = otherNode;
                        break;
                }
                // node stays null only when a looked-up root was not found, and such methods get
                // no category node.
                if (node != null)
                {
                    AddNode(node, item);
                }
            }
        }

        /// <summary>
        /// Places the VBFunctions methods the same way, reusing roots made by the earlier steps.
        /// There is no case for the file group, so VB methods in that group, like any other
        /// unmatched group, go to a built-in-functions root created on first need.
        /// </summary>
        private void InitVBFunctions()
        {
            UltraTreeNode varNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Функции переменных");
            UltraTreeNode arrayNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Функции массивов");

            UltraTreeNode dateNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Функции Дата/Время");
            UltraTreeNode stringNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Строковые функции");
            UltraTreeNode mathNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Математические функции");
            UltraTreeNode convertNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Функции преобразования");
            UltraTreeNode statementNode = tvOp.Tree.Nodes.Cast<UltraTreeNode>().FirstOrDefault(n => n.Text == "Инструкции");
            UltraTreeNode otherNode = null;

            foreach (string item in VbList)
            {
                string type = GetFuncGroup(item);

                UltraTreeNode node = null;

                switch (type)
                {
                    case "Функции переменных":
                        node = varNode;
                        break;
                    case "Функции массивов":
                        node = arrayNode;
                        break;
                    case "Функции Дата/Время":
                        node = dateNode;
                        break;
                    case "Строковые функции":
                        node = stringNode;
                        break;
                    case "Математические функции":
                        node = mathNode;
                        break;
                    case "Функции преобразования":
                        node = convertNode;
                        break;
                    case "Инструкции":
                        node = statementNode;
                        break;
                    default:
                        if (otherNode == null)
                        {
                            otherNode = new UltraTreeNode(null, "Встроенные функции");
                            otherNode.LeftImages.Add(GetImage(GetItemType(otherNode.Text)));
                            tvOp.Tree.Nodes.Add(otherNode);
                        }
                        // The default case adds the node itself and leaves node null, so the check
                        // below does not add it a second time.
                        AddNode(otherNode, item);
                        break;
                }
                if (node != null)
                {
                    AddNode(node, item);
                }
            }
        }

        /// <summary>
        /// Aggregate names from StaticLists are added with Tag equal to the name and are copied
        /// into the alphabetical tree. They are not added to reservedWords, because the static list
        /// already holds them.
        /// </summary>
        private void InitAggregateFunctions()
        {
            UltraTreeNode root = new UltraTreeNode(null, "Агрегатные функции");
            root.LeftImages.Add(GetImage(GetItemType(root.Text)));
            tvOp.Tree.Nodes.Add(root);
            foreach (string item in StaticLists.AggrFunctionList)
            {
                UltraTreeNode node = new UltraTreeNode(null, item);
                node.Tag = item;
                root.Nodes.Add(node);
                node.LeftImages.Add(GetImage(GetItemType(node.Parent.Text)));
                AddToSortedTree(node);
            }
        }

        /// <summary>
        /// Adds statements, operators, colors (only for color expressions) and special symbols.
        /// Operator and special-symbol nodes get no icon and no alphabetical entry; statement and
        /// color nodes get both.
        /// </summary>
        private void InitOtherFunctions()
        {
            UltraTreeNode root = new UltraTreeNode(null, "Инструкции");
            root.LeftImages.Add(GetImage(GetItemType(root.Text)));
            tvOp.Tree.Nodes.Add(root);
            AddNodes(root, FuncList);

            root = new UltraTreeNode(null, "Операторы");
            root.LeftImages.Add(GetImage(IntelliSenseItemType.EdOperators));
            tvOp.Tree.Nodes.Add(root);
            foreach (string item in StaticLists.OperatorList)
            {
                UltraTreeNode node = new UltraTreeNode(null, item);
                node.Tag = item;
                root.Nodes.Add(node);
            }
            if (_Color)
            {
                // Insert color names
                root = new UltraTreeNode(null, "Цвета");
                root.LeftImages.Add(GetImage(GetItemType(root.Text)));
                tvOp.Tree.Nodes.Add(root);
                foreach (string item in StaticLists.ColorList)
                {
                    UltraTreeNode node = new UltraTreeNode(null, item);
                    node.Tag = item;
                    root.Nodes.Add(node);
                    node.LeftImages.Add(GetColorImage(item));
                    AddToSortedTree(node);
                }
            }

            root = new UltraTreeNode(null, "Специальные символы");
            root.LeftImages.Add(GetImage(IntelliSenseItemType.EdSpecialSymbol));
            tvOp.Tree.Nodes.Add(root);
            foreach (string item in StaticLists.SpecialSymbolList)
            {
                UltraTreeNode node = new UltraTreeNode(null, item);
                node.Tag = item;
                root.Nodes.Add(node);
            }
        }

        private void InitGlobalList()
        {
            UltraTreeNode root = new UltraTreeNode(null, "Глобальные переменные");
            root.LeftImages.Add(GetImage(GetItemType(root.Text)));
            tvOp.Tree.Nodes.Add(root);
            foreach (string item in StaticLists.GlobalList)
            {
                // The display text drops the first nine characters of each StaticLists.GlobalList
                // entry, so every entry must be at least that long. The Tag keeps the whole entry,
                // minus a leading '='.
                string my_item = item.Substring(9);
                UltraTreeNode node = new UltraTreeNode(null, my_item);
                node.Tag = item.StartsWith("=") ? item.Substring(1) : item;
                root.Nodes.Add(node);
                node.LeftImages.Add(GetImage(GetItemType(node.Parent.Text)));
                AddToSortedTree(node);
            }
        }

        /// <summary>
        /// Rebuilds the history tree from DesignerUtility.FavoriteFuncs, each entry pairing a group
        /// caption (Key) with the inserted text (Value). Entries whose group GetItemType does not
        /// know are skipped, as are values already present as node keys. Each node goes in at index
        /// 0, so the last entry enumerated ends up on top, and its Tag keeps the group for
        /// tvOp_AfterSelect.
        /// </summary>
        private void BuildFavoriteTree()
        {
            tvOpFavorite.Tree.Nodes.Clear();

            foreach (var favoriteItem in DesignerUtility.FavoriteFuncs)
            {
                IntelliSenseItemType itemType = GetItemType(favoriteItem.Key);
                if (itemType != IntelliSenseItemType.Error
                    && !tvOpFavorite.Tree.Nodes.Exists(favoriteItem.Value))
                {
                    UltraTreeNode node = tvOpFavorite.Tree.Nodes.Insert(0, favoriteItem.Value);
                    node.Tag = favoriteItem.Key;
                    if (itemType == IntelliSenseItemType.EdColor)
                    {
                        node.LeftImages.Add(GetColorImage(node.Text));
                    }
                    else
                    {
                        node.LeftImages.Add(GetImage(itemType));
                    }
                }
            }
        }

        /// <summary>
        /// Fills the process-wide IntelliSense list. It holds container words (Fields,
        /// ParentFields, Parameters, Globals, Code, Code.Dwh, Math, String, DateTime, Financial,
        /// Convert) plus every global, Dwh method, statement, color, VB function, aggregate and
        /// reflected .NET method, each with its short description. Colors are included even for
        /// dialogs without the colors group. For Dwh, VB and aggregate items the kind comes from
        /// the table group, and an unknown group gives Error.
        /// </summary>
        private static void BuildStatReservedWords()
        {
            //fields, parameters
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Fields", ""));
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "ParentFields", ""));
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Parameters", ""));
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Globals", ""));

            // global variables
            foreach (string item in StaticLists.GlobalList)
            {
                statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdGlobals,
                    item, GetFuncsDescription("Глобальные переменные", item, true)));
            }

            //dwh functions
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Code", ""));
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Code.Dwh", ""));

            foreach (string item in DwhList)
            {
                string type = GetFuncGroup(item);
                statReservedWords.Add(new IntelliSenseItem(GetItemType(type), item, GetFuncsDescription(type, item, true)));
            }

            //statements
            foreach (string item in StaticLists.FunctionList)
            {
                statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdStatement,
                    item, GetFuncsDescription("Инструкции", item, true)));
            }

            // colors
            foreach (string item in StaticLists.ColorList)
            {
                statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdColor,
                    item, GetFuncsDescription("Цвета", item, true)));
            }

            // vb functions
            foreach (string item in VbList)
            {
                string type = GetFuncGroup(item);
                statReservedWords.Add(new IntelliSenseItem(GetItemType(type), item, GetFuncsDescription(type, item, true)));
            }

            // aggregate functions
            foreach (string item in StaticLists.AggrFunctionList)
            {
                string type = GetFuncGroup(item);
                statReservedWords.Add(new IntelliSenseItem(GetItemType(type), item,
                    GetFuncsDescription(type, item, true)));
            }

            // .Net functions
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Math", ""));
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "String", ""));
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "DateTime", ""));
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Financial", ""));
            statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.EdDataSet, "Convert", ""));

            foreach (string item in MathList)
            {
                string type = "Математические функции";
                statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.MathFunction, item,
                    GetFuncsDescription(type, item, true)));
            }
            foreach (string item in StringList)
            {
                string type = "Строковые функции";
                statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.StringFunction, item,
                    GetFuncsDescription(type, item, true)));
            }
            foreach (string item in DateList)
            {
                string type = "Функции Дата/Время";
                statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.DateFunction, item,
                    GetFuncsDescription(type, item, true)));
            }
            foreach (string item in FinansList)
            {
                string type = "Финансовые функции";
                statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.FinFunction, item,
                    GetFuncsDescription(type, item, true)));
            }
            foreach (string item in ConvertList)
            {
                string type = "Функции преобразования";
                statReservedWords.Add(new IntelliSenseItem(IntelliSenseItemType.ConvertFunction, item,
                    GetFuncsDescription(type, item, true)));
            }
        }

        /// <summary>
        /// Sets the three group header icons from imageList1 by key, and gives all three trees the
        /// same two-color gradient background.
        /// </summary>
        private void InitItemImage()
        {
            ultraExplorerBar2.Groups[0].Settings.AppearancesSmall.HeaderAppearance.Image = imageList1.Images["docs_unmark"];
            ultraExplorerBar2.Groups[1].Settings.AppearancesSmall.HeaderAppearance.Image = imageList1.Images["sort"];
            ultraExplorerBar2.Groups[2].Settings.AppearancesSmall.HeaderAppearance.Image = imageList1.Images["journal"];

            tvOpSorted.Tree.Appearance.BackColor = ReportingWinParameters.styleColorSuperLight;
            tvOpSorted.Tree.Appearance.BackColor2 = ReportingWinParameters.styleColorDark;
            tvOpSorted.Tree.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.DarkerToLighter;
            tvOp.Tree.Appearance.BackColor = ReportingWinParameters.styleColorSuperLight;
            tvOp.Tree.Appearance.BackColor2 = ReportingWinParameters.styleColorDark;
            tvOp.Tree.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.DarkerToLighter;
            tvOpFavorite.Tree.Appearance.BackColor = ReportingWinParameters.styleColorSuperLight;
            tvOpFavorite.Tree.Appearance.BackColor2 = ReportingWinParameters.styleColorDark;
            tvOpFavorite.Tree.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.DarkerToLighter;
        }

        /// <summary>
        /// Loads icons once into the static cache under the names GetImage asks for; the "arrays"
        /// key holds the "unmerge_cells" resource image. Keys are case-sensitive, so "function" and
        /// "Function" are two separate icons.
        /// </summary>
        private static void InitItemsImages()
        {
            if (itemsImages != null) return;

            itemsImages = new Dictionary<string, Image>();

            itemsImages.Add("add", DwhWrapper.Instance.GetImageFromResources("add"));
            itemsImages.Add("argument", DwhWrapper.Instance.GetImageFromResources("argument"));
            itemsImages.Add("calc", DwhWrapper.Instance.GetImageFromResources("calc"));
            itemsImages.Add("calendar", DwhWrapper.Instance.GetImageFromResources("calendar"));
            itemsImages.Add("control", DwhWrapper.Instance.GetImageFromResources("control"));
            itemsImages.Add("convert", DwhWrapper.Instance.GetImageFromResources("convert"));
            itemsImages.Add("currency", DwhWrapper.Instance.GetImageFromResources("currency"));
            itemsImages.Add("dict", DwhWrapper.Instance.GetImageFromResources("dict"));
            itemsImages.Add("edit", DwhWrapper.Instance.GetImageFromResources("edit"));
            itemsImages.Add("field", DwhWrapper.Instance.GetImageFromResources("field"));
            itemsImages.Add("function", DwhWrapper.Instance.GetImageFromResources("function"));
            itemsImages.Add("Function", DwhWrapper.Instance.GetImageFromResources("Function"));
            itemsImages.Add("grid", DwhWrapper.Instance.GetImageFromResources("grid"));
            itemsImages.Add("heracly", DwhWrapper.Instance.GetImageFromResources("heracly"));
            itemsImages.Add("load_data", DwhWrapper.Instance.GetImageFromResources("load_data"));
            itemsImages.Add("Omega", DwhWrapper.Instance.GetImageFromResources("Omega"));
            itemsImages.Add("sigma", DwhWrapper.Instance.GetImageFromResources("sigma"));
            itemsImages.Add("type_n", DwhWrapper.Instance.GetImageFromResources("type_n"));
            itemsImages.Add("view", DwhWrapper.Instance.GetImageFromResources("view"));
            itemsImages.Add("warning", DwhWrapper.Instance.GetImageFromResources("warning"));
            itemsImages.Add("arrays", DwhWrapper.Instance.GetImageFromResources("unmerge_cells"));
            itemsImages.Add("folder_open", DwhWrapper.Instance.GetImageFromResources("folder_open"));
        }

        /// <summary>
        /// Reads the embedded rdlfuncs.xml into a DataSet once; later calls return at once. An
        /// empty resource leaves the DataSet with no tables, so lookups that check for the "funcs"
        /// table find nothing.
        /// </summary>
        private static void InitFuncsInfo()
        {
            if (funcsDescription != null) return;

            funcsDescription = new DataSet("funcs");
            string s = CommonUtils.GetStringFromResources("rdlfuncs.xml");

            if (!string.IsNullOrEmpty(s))
            {
                // ReadXml infers the tables from the XML itself. The lookups below expect a
                // "funcs" table with Group, Name, Description, Parameters and ResultValue columns.
                TextReader tr = new StringReader(s);
                funcsDescription.ReadXml(tr);
            }
        }

        /// <summary>
        /// Maps an item kind to a cached icon. Error and any unlisted kind get the warning icon.
        /// Excel and NetFunction share the "function" icon, while EdFunction uses the separate
        /// "Function" icon.
        /// </summary>
        private static Image GetImage(IntelliSenseItemType itemType)
        {
            Image img;

            switch (itemType)
            {
                case IntelliSenseItemType.EdArray:
                    img = ItemsImages["arrays"];
                    break;
                case IntelliSenseItemType.Excel:
                    img = ItemsImages["function"];
                    break;
                case IntelliSenseItemType.FinFunction:
                    img = ItemsImages["currency"];
                    break;
                case IntelliSenseItemType.MathFunction:
                    img = ItemsImages["calc"];
                    break;
                case IntelliSenseItemType.DateFunction:
                    img = ItemsImages["calendar"];
                    break;
                case IntelliSenseItemType.NetFunction:
                    img = ItemsImages["function"];
                    break;
                case IntelliSenseItemType.ConvertFunction:
                    img = ItemsImages["convert"];
                    break;
                case IntelliSenseItemType.StringFunction:
                    img = ItemsImages["edit"];
                    break;
                case IntelliSenseItemType.EdStatement:
                    img = ItemsImages["heracly"];
                    break;
                case IntelliSenseItemType.EdGlobals:
                    img = ItemsImages["dict"];
                    break;
                case IntelliSenseItemType.EdParameter:
                    img = ItemsImages["argument"];
                    break;
                case IntelliSenseItemType.EdField:
                    img = ItemsImages["field"];
                    break;
                case IntelliSenseItemType.EdColor:
                    img = ItemsImages["view"];
                    break;
                case IntelliSenseItemType.EdFunction:
                    img = ItemsImages["Function"];
                    break;
                case IntelliSenseItemType.EdAggregate:
                    img = ItemsImages["sigma"];
                    break;
                case IntelliSenseItemType.Error:
                    img = ItemsImages["warning"];
                    break;
                case IntelliSenseItemType.EdDataSet:
                    img = ItemsImages["type_n"];
                    break;
                case IntelliSenseItemType.EdDeclare:
                    img = ItemsImages["control"];
                    break;
                case IntelliSenseItemType.EdDataSetFields:
                    img = ItemsImages["load_data"];
                    break;
                case IntelliSenseItemType.EdReportFunction:
                    img = ItemsImages["grid"];
                    break;
                case IntelliSenseItemType.EdOperators:
                    img = ItemsImages["add"];
                    break;
                case IntelliSenseItemType.EdSpecialSymbol:
                    img = ItemsImages["Omega"];
                    break;
                case IntelliSenseItemType.EdFileFunction:
                    img = ItemsImages["folder_open"];
                    break;
                default:
                    img = ItemsImages["warning"];
                    break;
            }
            return img;
        }

        /// <summary>
        /// Marks the dialog as modified for FormClosing's save prompt and adds an asterisk to the
        /// title. Programmatic loads detach this handler first, so they do not trigger it.
        /// </summary>
        void eteExpr_EditorTextChanged(object sender, EventArgs e)
        {
            Text = "Редактор выражений *";
            isModified = true;
        }

        /// <summary>
        /// Returns either the short text (for IntelliSense) or the long text (for the description
        /// pane), matching group and name without regard to case. Results are cached per lowercase
        /// group and name in a two-slot array, with the short text at index 0 and the long text at
        /// index 1. An empty cached slot counts as a miss, so items without a description are
        /// looked up again every time.
        /// </summary>
        private static string GetFuncsDescription(string group_name, string funcs_name, bool short_descr = false)
        {
            string l_group_name = group_name.ToLower();
            string l_funcs_name = funcs_name.ToLower();

            if (FunctionsDescription.ContainsKey(l_group_name))
            {
                if (FunctionsDescription[l_group_name].ContainsKey(l_funcs_name))
                {
                    if (!string.IsNullOrEmpty(FunctionsDescription[l_group_name][l_funcs_name][short_descr ? 0 : 1]))
                    {
                        return FunctionsDescription[l_group_name][l_funcs_name][short_descr ? 0 : 1];
                    }
                }
            }

            string descr = "";

            if (FuncsDescription.Tables.Contains("funcs"))
            {
                // Takes the first row whose Group and Name equal the arguments, ignoring case;
                // with no matching row the result stays "".
                DataRow row = FuncsDescription.Tables["funcs"]
                    .Rows.Cast<DataRow>()
                    .FirstOrDefault(r => r["Group"].ToString().ToLower() == l_group_name
                        && r["Name"].ToString().ToLower() == l_funcs_name);
                if (row != null)
                {
                    if (!short_descr)
                    {
                        // The long form starts with the group and function headings and calls the
                        // last part the return value. The short form starts directly with the
                        // description and calls the last part the result.
                        descr = string.Format("Группа:\r\n{0}\r\nФункция:\r\n{1}", row["Group"], row["Name"]);

                        if (!string.IsNullOrEmpty(row["Description"].ToString()))
                            descr += string.Format("\r\nОписание:\r\n{0}", row["Description"]);

                        if (!string.IsNullOrEmpty(row["Parameters"].ToString()))
                            descr += string.Format("\r\nПараметры:\r\n{0}", row["Parameters"]);

                        if (!string.IsNullOrEmpty(row["ResultValue"].ToString()))
                            descr += string.Format("\r\nВозвращаемое значение:\r\n{0}", row["ResultValue"]);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(row["Description"].ToString()))
                            descr += string.Format("{0}", row["Description"]);

                        if (!string.IsNullOrEmpty(row["Parameters"].ToString()))
                            descr += string.Format("\r\nПараметры:\r\n{0}", row["Parameters"]);

                        if (!string.IsNullOrEmpty(row["ResultValue"].ToString()))
                            descr += string.Format("\r\nРезультат:\r\n{0}", row["ResultValue"]);
                    }

                }
            }

            if (!FunctionsDescription.ContainsKey(l_group_name))
            {
                FunctionsDescription.Add(l_group_name, new Dictionary<string, string[]>());
            }
            if (!FunctionsDescription[l_group_name].ContainsKey(l_funcs_name))
            {
                // In a newly created array, the slot not requested here stays null until it is
                // asked for.
                FunctionsDescription[l_group_name].Add(l_funcs_name, new string[2]);
            }

            FunctionsDescription[l_group_name][l_funcs_name][short_descr ? 0 : 1] = descr;

            return descr;
        }

        /// <summary>
        /// Returns the Group of the first description row whose Name equals funcs_name exactly,
        /// case included, or "" when there is no such row. Every answer, including "", is cached in
        /// FunctionsGroups, so each name scans the table only once.
        /// </summary>
        private static string GetFuncGroup(string funcs_name)
        {
            if (FunctionsGroups.ContainsKey(funcs_name))
            {
                return FunctionsGroups[funcs_name];
            }

            string group = "";

            if (FuncsDescription.Tables.Contains("funcs"))
            {
                DataRow row = FuncsDescription.Tables["funcs"]
                    .Rows.Cast<DataRow>()
                    .FirstOrDefault(r => r["Name"].ToString() == funcs_name);

                if (row != null)
                    group = row["Group"].ToString();
            }

            FunctionsGroups.Add(funcs_name, group);

            return group;
        }

        /// <summary>
        /// Adds node's text as an IntelliSense word, with the kind and short description taken from
        /// its parent group; for example, "Amount" under the dataset fields root becomes a field
        /// word. Outside fast mode it also adds an alphabetical entry that shows the Tag (the
        /// inserted text) and stores the group caption as its Tag.
        /// </summary>
        private void AddreservedWords(UltraTreeNode node)
        {
            IntelliSenseItemType ttype = GetItemType(node.Parent.Text);
            reservedWords.Add(new IntelliSenseItem(ttype, node.Text, GetFuncsDescription(node.Parent.Text, node.Text, true)));

            if (FastMode) return;

            string show_item = node.Text;

            if (node.Tag != null)
            {
                show_item = node.Tag.ToString();
            }

            // Storing the group in the alphabetical node lets inserting, recording history and
            // describing from that tree use the same text and group as the category tree.
            UltraTreeNode node2 = tvOpSorted.Tree.Nodes.Add(show_item);
            node2.Tag = node.Parent.Text;
            if (ttype == IntelliSenseItemType.EdColor)
            {
                node2.LeftImages.Add(GetColorImage(node.Text));
            }
            else
            {
                node2.LeftImages.Add(GetImage(ttype));
            }
        }

        /// <summary>
        /// Makes the same alphabetical copy as AddreservedWords, without the IntelliSense word.
        /// node must already be attached to its group, because the group is read from node.Parent.
        /// </summary>
        private void AddToSortedTree(UltraTreeNode node)
        {
            if (FastMode) return;

            IntelliSenseItemType ttype = GetItemType(node.Parent.Text);
            string show_item = node.Text;

            if (node.Tag != null)
            {
                show_item = node.Tag.ToString();
            }

            UltraTreeNode node2 = tvOpSorted.Tree.Nodes.Add(show_item);
            node2.Tag = node.Parent.Text;
            if (ttype == IntelliSenseItemType.EdColor)
            {
                node2.LeftImages.Add(GetColorImage(node.Text));
            }
            else
            {
                node2.LeftImages.Add(GetImage(ttype));
            }
        }

        /// <summary>
        /// Maps a group caption to an item kind. Both parameter groups map to the parameter kind,
        /// and both field roots map to the field kind. Any other caption, including operators, the
        /// all-datasets root and dataset names, gives Error; GetImage turns Error into the warning
        /// icon, and BuildFavoriteTree drops history entries with it.
        /// </summary>
        private static IntelliSenseItemType GetItemType(string str_type)
        {
            IntelliSenseItemType type;

            switch (str_type)
            {
                case "Функции массивов":
                    type = IntelliSenseItemType.EdArray;
                    break;
                case "Агрегатные функции":
                    type = IntelliSenseItemType.EdAggregate;
                    break;
                case "Цвета":
                    type = IntelliSenseItemType.EdColor;
                    break;
                case "Внешние функции":
                    type = IntelliSenseItemType.EdFunction;
                    break;
                case "Поля набора данных":
                    type = IntelliSenseItemType.EdField;
                    break;
                case "Поля родительского набора данных":
                    type = IntelliSenseItemType.EdField;
                    break;
                case "Функции Дата/Время":
                    type = IntelliSenseItemType.DateFunction;
                    break;
                case "Строковые функции":
                    type = IntelliSenseItemType.StringFunction;
                    break;
                case "Функции преобразования":
                    type = IntelliSenseItemType.ConvertFunction;
                    break;
                case "Встроенные функции":
                    type = IntelliSenseItemType.NetFunction;
                    break;
                case "Инструкции":
                    type = IntelliSenseItemType.EdStatement;
                    break;
                case "Финансовые функции":
                    type = IntelliSenseItemType.FinFunction;
                    break;
                case "Математические функции":
                    type = IntelliSenseItemType.MathFunction;
                    break;
                case "Глобальные переменные":
                    type = IntelliSenseItemType.EdGlobals;
                    break;
                case "Метка":
                    type = IntelliSenseItemType.EdParameter;
                    break;
                case "Значение":
                    type = IntelliSenseItemType.EdParameter;
                    break;
                case "Функции переменных":
                    type = IntelliSenseItemType.EdDeclare;
                    break;
                case "Специальные символы":
                    type = IntelliSenseItemType.EdSpecialSymbol;
                    break;
                case "Файловые функции":
                    type = IntelliSenseItemType.EdFileFunction;
                    break;
                default:
                    type = IntelliSenseItemType.Error;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Returns a 16x16 swatch for a color name or HTML code such as "Red" or "#00FF00", cached
        /// per name in a static dictionary for the life of the process. A name that
        /// ColorTranslator.FromHtml cannot parse gives a white swatch.
        /// </summary>
        private static Image GetColorImage(string colorName)
        {
            if (ColorsImages.ContainsKey(colorName))
            {
                return ColorsImages[colorName];
            }

            Bitmap bmp = new Bitmap(16, 16);
            Graphics gr = Graphics.FromImage(bmp);
            Color color;

            try
            {
                color = ColorTranslator.FromHtml(colorName);
            }
            catch
            {
                color = Color.White;
            }

            SolidBrush br = new SolidBrush(color);
            gr.FillRectangle(br, 0, 0, 16, 16);
            // The brush and Graphics are disposed once drawing is done; the bitmap itself lives on
            // in the cache.
            br.Dispose();
            gr.Dispose();
            ColorsImages.Add(colorName, bmp);

            return bmp;
        }

        /// <summary>
        /// Sorts the list in place, then adds one node per distinct entry, with Tag equal to its
        /// text. Equal entries sit next to each other after sorting, so comparing with the previous
        /// entry drops repeats. Each node is attached before its icon and alphabetical copy are
        /// made, because both read node.Parent.
        /// </summary>
        private void AddNodes(UltraTreeNode ndRoot, List<string> ar)
        {
            ar.Sort();
            // Starting from "" also means an empty entry is never added.
            string prev = "";
            foreach (string item in ar)
            {
                if (item != prev)
                {
                    UltraTreeNode node = new UltraTreeNode(null, item);
                    node.Tag = item;
                    ndRoot.Nodes.Add(node);

                    node.LeftImages.Add(GetImage(GetItemType(node.Parent.Text)));

                    AddToSortedTree(node);
                }
                prev = item;
            }
        }

        /// <summary>
        /// Shows only the part after the last '.', so "Code.Dwh.Name(a, b)" shows "Name(a, b)",
        /// while the Tag keeps the full call that gets inserted. When there is no dot, or the only
        /// dot is at index 0, the whole text is shown.
        /// </summary>
        private void AddNode(UltraTreeNode ndRoot, string item)
        {
            string node_text = item;

            int indx = item.LastIndexOf('.');

            if (indx > 0)
            {
                node_text = node_text.Substring(indx + 1);
            }

            UltraTreeNode node = new UltraTreeNode(null, node_text);
            node.Tag = item;
            ndRoot.Nodes.Add(node);

            node.LeftImages.Add(GetImage(GetItemType(node.Parent.Text)));

            AddToSortedTree(node);
        }

        /// <summary>
        /// The sixteen parameter types a reflected method may use and still be listed: string,
        /// double, float, decimal, DateTime, char, bool, object, object[], int, short, long, byte,
        /// ushort, uint and ulong.
        /// </summary>
        static readonly Type[] BASE_TYPES =
        {
            "".GetType(),
            ((double)0).GetType(),
            ((float)0).GetType(),
            ((decimal)0).GetType(),
            (DateTime.MinValue).GetType(),
            ((char)0).GetType(),
            (false).GetType(),
            new object().GetType(),
            new object[1].GetType(),
            int.MaxValue.GetType(),
            Int16.MaxValue.GetType(),
            Int64.MaxValue.GetType(),
            ((byte)0).GetType(),
            UInt16.MinValue.GetType(),
            UInt32.MinValue.GetType(),
            UInt64.MinValue.GetType()
        };

        /// <summary>
        /// Appends prefix plus the built signature of each public static method of ft, skipping
        /// methods BuildMethodName rejects and names already in the list. Overloads of Abs taking
        /// (double value) and (int value) both become "Math.Abs(value)", which is added once. A
        /// null type leaves the list unchanged.
        /// </summary>
        private static void BuildMethods(List<string> ar, Type ft, string prefix)
        {
            if (ft == null) return;

            foreach (MethodInfo mi in ft.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                string name = BuildMethodName(mi);
                if (name == null)
                    continue;
                name = prefix + name;
                if (!ar.Contains(name))
                    ar.Add(name);
            }
        }

        /// <summary>
        /// Creates a (parameterized-properly) name for a method.
        /// </summary>
        /// <returns>name of method or null if the method not useable in expressions</returns>
        private static string BuildMethodName(MethodInfo mi)
        {
            // Name(string s, int n) becomes "Name(s, n)", and a method with no parameters becomes
            // "Name()". A single parameter outside BASE_TYPES, including any by-ref type, makes
            // the whole result null.
            StringBuilder sb = new StringBuilder(mi.Name);
            sb.Append("(");

            ParameterInfo[] pis = mi.GetParameters();
            bool first = true;
            foreach (ParameterInfo pi in pis)
            {
                if (!IsBaseType(pi.ParameterType))
                    return null;
                if (first)
                    first = false;
                else
                    sb.Append(", ");
                sb.Append(pi.Name);
            }
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// Uses an exact type match in a linear search, so derived types and nullable forms do not
        /// count.
        /// </summary>
        private static bool IsBaseType(Type t)
        {
            foreach (Type bt in BASE_TYPES)
            {
                if (bt == t) return true;
            }
            return false;
        }

        /// <summary>
        /// Besides the designer container, disposes both editor controls explicitly, detaching the
        /// text-changed handler first. Nulling the fields makes a second call skip them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (eteDescription != null)
                {
                    eteDescription.Dispose();
                    eteDescription = null;
                }
                if (eteExpr != null)
                {
                    eteExpr.EditorTextChanged -= new EventHandler(eteExpr_EditorTextChanged);
                    eteExpr.Dispose();
                    eteExpr = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Serves the insert button and double-click on all three trees. In the category tree, only
        /// a non-root node with a Tag inserts anything, while the other trees insert the node text.
        /// Leaves of the category tree and entries of the alphabetical tree are then recorded in
        /// history. For example, "Year" under the value group inserts "Parameters!Year.Value" and
        /// records it with the group "Значение".
        /// </summary>
        private void bCopy_Click(object sender, EventArgs e)
        {
            UltraTree tree = GetSelectedTree;

            if (GetSelectedTreeIndex == 0)
            {

                if (tree.SelectedNodes.Count == 0 || tree.SelectedNodes[0].Parent == null)
                {
                    return;
                }
            }

            if (GetSelectedTreeIndex == 1 || GetSelectedTreeIndex == 2)
            {
                if (tree.SelectedNodes.Count == 0)
                {
                    return;
                }
            }

            UltraTreeNode selectedTreeNode = tree.SelectedNodes[0];

            string item; if (GetSelectedTreeIndex == 0)
            {
                if (selectedTreeNode.Tag == null)
                    return;
                item = selectedTreeNode.Tag.ToString();
            }
            else
            {
                item = selectedTreeNode.Text;
            }

            string text = item;
            // The '=' is added only when the editor is empty: "Fields!Amount.Value" goes into ""
            // as "=Fields!Amount.Value", but into "1+" it goes in as plain text at the selection.
            if (eteExpr.EditorText.Length == 0 && addEqualSymbol)
            {
                text = "=" + text;
            }
            eteExpr.ReplaceSelected(text);

            // Category nodes that have children are inserted but not recorded; selections in the
            // history tree record nothing.
            if (GetSelectedTreeIndex == 0 && !tree.SelectedNodes[0].HasNodes && tree.SelectedNodes[0].Parent != null)
            {
                DesignerUtility.AddFavoriteFunc(tree.SelectedNodes[0].Parent.Text, item);
                BuildFavoriteTree();
            }
            if (GetSelectedTreeIndex == 1)
            {
                // An alphabetical node's Tag is its group caption, set by AddreservedWords or
                // AddToSortedTree.
                DesignerUtility.AddFavoriteFunc(tree.SelectedNodes[0].Tag.ToString(), item);
                BuildFavoriteTree();
            }
        }

        /// <summary>
        /// Copies the report XML and the current expression into fields, then runs StartCheck
        /// through the background handler with a wait message, followed by EndCheck. StartCheck
        /// reads only those fields, never the editor. Does nothing when there is no drawing.
        /// </summary>
        private void btnCheckSyntax_Click(object sender, EventArgs e)
        {
            if (_Draw == null) return;

            ReportDocument = _Draw.ReportDocument;
            expression = Expression;

            Keysystems.DWH2.ReportingHelperWin.Background.ExtendedBackgroundHandler bg = new Keysystems.DWH2.ReportingHelperWin.Background.ExtendedBackgroundHandler();
            bg.Run(StartCheck, EndCheck, "Пожалуйста, подождите. Идет анализ выражения...");
        }

        /// <summary>
        /// Parses the expression in its final pass against the report document and keeps the
        /// parser's error text; an empty text means no error was found.
        /// </summary>
        private void StartCheck()
        {
            bribeLia.RDL.Expression valid_expr = new bribeLia.RDL.Expression(expression);
            valid_expr.FinalPassParsing(ReportDocument);
            Error_string = valid_expr.Error_string;
        }

        /// <summary>
        /// With no error text, shows "Выражение корректно" (the expression is correct) in green;
        /// otherwise shows the error text in red.
        /// </summary>
        private void EndCheck()
        {
            if (string.IsNullOrEmpty(Error_string))
            {
                Error_string = "Выражение корректно";
                tbErrors.Appearance.ForeColor = Color.Green;
            }
            else
            {
                tbErrors.Appearance.ForeColor = Color.Red;
            }

            tbErrors.Text = Error_string;
        }

        /// <summary>
        /// Carries the check's result from StartCheck to EndCheck; ReportDocument and expression
        /// carry its input the same way.
        /// </summary>
        private string Error_string;
        private XmlDocument ReportDocument;
        private string expression;
        /// <summary>
        /// Report XML node being edited; the constructor walks its ancestors to find the datasets.
        /// </summary>
        private XmlNode m_node;

        private void ExprEditorDlg_Activated(object sender, EventArgs e)
        {
            // Puts the caret back in the expression editor whenever the dialog is activated.
            eteExpr.Focus();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // With this flag set, FormClosing lets a Cancel close discard edits without asking.
            cancelButtonClicked = true;
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Empties the history collection shared through DesignerUtility, then rebuilds the
            // history tree, which leaves it empty.
            DesignerUtility.FavoriteFuncs.Clear();
            BuildFavoriteTree();
        }

        /// <summary>
        /// Records the selected item in history without inserting it, using the same group and text
        /// pairs as bCopy_Click. A category node without a Tag, or any node in the history tree,
        /// adds nothing.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            UltraTree tree = GetSelectedTree;

            if (GetSelectedTreeIndex == 0)
            {

                if (tree.SelectedNodes.Count == 0 || tree.SelectedNodes[0].Parent == null)
                {
                    return;
                }
            }

            if (GetSelectedTreeIndex == 1 || GetSelectedTreeIndex == 2)
            {
                if (tree.SelectedNodes.Count == 0)
                {
                    return;
                }
            }

            if (GetSelectedTreeIndex == 0)
            {
                if (tree.SelectedNodes[0].Parent != null && tree.SelectedNodes[0].Tag != null)
                {
                    // From the category tree the history entry stores the group and the node's Tag,
                    // the text bCopy_Click inserts, e.g. "Parameters!Year.Value" for "Year".
                    DesignerUtility.AddFavoriteFunc(tree.SelectedNodes[0].Parent.Text, tree.SelectedNodes[0].Tag.ToString());
                    BuildFavoriteTree();
                }
            }
            else if (GetSelectedTreeIndex == 1)
            {
                DesignerUtility.AddFavoriteFunc(tree.SelectedNodes[0].Tag.ToString(), tree.SelectedNodes[0].Text);
                BuildFavoriteTree();
            }
        }

        /// <summary>
        /// Copies the selected node's Tag, or its Text when it has no Tag, to the clipboard.
        /// Category roots are skipped, but a group node without a Tag copies its caption.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            UltraTree tree = GetSelectedTree;
            if (GetSelectedTreeIndex == 0 && (tree.SelectedNodes.Count == 0 || tree.SelectedNodes[0].Parent == null))
            {
                return;
            }
            if ((GetSelectedTreeIndex == 1 || GetSelectedTreeIndex == 2) && tree.SelectedNodes.Count == 0)
            {
                return;
            }
            UltraTreeNode selectedTreeNode = tree.SelectedNodes[0];
            Clipboard.SetText(selectedTreeNode.Tag != null ? selectedTreeNode.Tag.ToString() : selectedTreeNode.Text);
        }

        /// <summary>
        /// Clears both description areas, then, for a leaf, shows the item in the tree's
        /// description control and its long description in the lower pane. Item and group come from
        /// the Tag and parent caption in the category tree, and from the Text and Tag in the other
        /// two trees.
        /// </summary>
        private void tvOp_AfterSelect(object sender, SelectEventArgs e)
        {
            DwhUltraTree tree = GetSelectedDwhTree;

            // Both areas are cleared first, so selecting a group node or a root leaves them empty.
            tree.DescriptionControl.Text = "";

            eteDescription.SelectAll();
            eteDescription.EditorText = "";

            if (e.NewSelections.Count == 0 || e.NewSelections[0] == null)
            {
                return;
            }

            // only show info on leaves, not idnode
            if (GetSelectedTreeIndex == 0
                && (e.NewSelections.Count == 0
                    || e.NewSelections[0] == null
                    || e.NewSelections[0].Parent == null
                    || e.NewSelections[0].GetNodeCount(true) > 0))
            {
                return;
            }
            else if ((GetSelectedTreeIndex == 1 || GetSelectedTreeIndex == 2) &&
                (e.NewSelections.Count == 0
                 || e.NewSelections[0] == null
                 || e.NewSelections[0].GetNodeCount(true) > 0))
            {
                return;
            }

            UltraTreeNode selection = e.NewSelections[0];

            string item; if (GetSelectedTreeIndex == 0)
            {
                if (selection.Tag == null) return;
                item = selection.Tag.ToString();
            }
            else
            {
                item = selection.Text;
            }

            // In the alphabetical tree the Tag is the group caption, and in the history tree it is
            // the favorite's group key; either one feeds GetFuncsDescription as the group.
            string type = GetSelectedTreeIndex == 0
                ? e.NewSelections[0].Parent.Text
                : e.NewSelections[0].Tag.ToString();

            tree.DescriptionControl.Text = item;

            string descr = GetFuncsDescription(type, item);

            if (!string.IsNullOrEmpty(descr))
            {
                eteDescription.EditorText = descr;
                return;
            }

            // When the table has no description, the pane shows the group and function with a note
            // that no description exists.
            eteDescription.EditorText = string.Format("Группа:\r\n{0}\r\nФункция:\r\n{1}\r\nОписание:\r\nописание отсутствует.", type, item);
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            // Clears the whole expression, but only after the user answers Yes to the confirmation
            // question.
            if (DwhWrapperWin.Instance.Question("Вы действительно хотите очистить выражение?") == DialogResult.Yes)
            {
                eteExpr.ClearText();
            }
        }
        
        /// <summary>
        /// Process-wide caches shared by every dialog: color swatches by name, groups by exact
        /// function name, and short and long descriptions by lowercase group and name. Nothing here
        /// clears them.
        /// </summary>
        readonly static Dictionary<string, Image> ColorsImages = new Dictionary<string, Image>();
        readonly static Dictionary<string, string> FunctionsGroups = new Dictionary<string, string>();
        readonly static Dictionary<string, Dictionary<string, string[]>> FunctionsDescription = new Dictionary<string, Dictionary<string, string[]>>();


        #region Singletone Data

        /// <summary>
        /// Backing fields for the lazy static properties near the top; each is filled on first
        /// access and then reused by every dialog.
        /// </summary>
        private static DataSet funcsDescription;
        private static Dictionary<string, Image> itemsImages;
        private static List<IntelliSenseItem> statReservedWords;
        private static List<string> mathList;
        private static Assembly systemAssembly;
        private static List<string> stringList;
        private static List<string> dateList;
        private static Assembly rdlAssembly;
        private static List<string> finansList;
        private static List<string> convertList;
        private static List<string> funcList;
        private static List<string> vbList;
        private static Assembly dwhAssembly;
        private static List<string> dwhList;
        #endregion

        /// <summary>
        /// Backing field of FastMode; it stays false unless a caller sets the property.
        /// </summary>
        private bool fastMode;
    }
}
