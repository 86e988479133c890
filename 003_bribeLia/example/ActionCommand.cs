/*
 * Runs the action dialog against the sample report, with a catalogue XML standing in for the
 * designer's DWH lookups. Each lookup is a lambda assigned to the DesignXmlDraw, and each one
 * finds its element through Find by element name and Id attribute. The lambdas then turn that
 * element into an RDL string, a schema tree whose Ids are numbered across the whole tree, or a
 * list of queries with parameters. Both the catalogue and the lambdas must be set before
 * ResolveActionControl runs, because the control is built from this draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using bribeLia.RDL;
using bribeLia.RdlDesign.ReportAction;
using bribeLia.RdlDesign.ReportAction.ActionControl;
using bribeLia.RdlDesign.ReportAction.ActionObject;
using bribeLia.RdlDesign.ReportAction.Common.SchemaFilter;
using Keysystems.DWH2.ReportingHelperWin;

namespace bribeLia.RdlDesign.Example
{
    /// <summary>
    /// `action "Type;Id;Name" [name=value ...]`: the designer's action dialog for the table's data
    /// set. ActionFactory resolves the stored action (with its drill parameters) into its control,
    /// hosted with OK/Cancel; OK asks ValidateAction, then prints what the designer saves. The DWH
    /// objects (navigator, report texts, attributes, EOD queries) come from Catalogue.xml.
    /// </summary>
    static class ActionCommand
    {
        /// <summary>
        /// Returns 1 when there are too few arguments or the action type is unknown. Returns 0
        /// otherwise, including when the dialog is cancelled.
        /// </summary>
        public static int Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: RdlDesign.Example.exe action \"<Type;Id;Name>\" [name=value ...]");
                return 1;
            }
            DesignXmlDraw draw = SampleReport.Load();
            XmlDocument catalogue = new XmlDocument();
            catalogue.Load(Path.Combine(Application.StartupPath, "Catalogue.xml"));
            // The catalogue is stored in a static, so it applies to the whole process. It is set
            // before the control is built.
            DwhNavigatorForm.Catalogue = catalogue;
            // The template id comes in as a string and goes through int.Parse, so a non-numeric id
            // throws FormatException. If no Report element matches, the result is null.
            draw.getTemplate = id => Rdl(Find(catalogue, "Report", int.Parse(id)));
            // The schema value's name picks the element kind, so schema X looks up <X Id="id">.
            // The bool argument is ignored, so both of its values return the same tree.
            draw.getSchemaTree = new Func<int, ActionObjectSchema, bool, SchemaFilterTree>((id, schema, all) => SchemaTree(Find(catalogue, schema.ToString(), id)));
            draw.LoadEodTemplateQueries = id => Queries(Find(catalogue, "EodTemplate", id));

            // Each argument is split at its first '=' only. "a=b=c" gives name a and value "b=c",
            // and "flag" gives value "". Both flags passed to the constructor are "false".
            List<DrillParameter> parameters = args.Skip(2).Select(a => a.Split(new[] { '=' }, 2))
                .Select(p => new DrillParameter(p[0], p.Length > 1 ? p[1] : "", "false", "false")).ToList();
            // The action belongs to the data set of report item Table1 in Sample.rdl.
            string dsName = draw.GetDataSetNameValue(draw.ReportNames.GetRINodeFromName("Table1"));
            BaseActionControl control = ActionFactory.ResolveActionControl(args[1], parameters, draw, dsName);
            // ResolveActionControl returns null when args[1] names a type the factory does not
            // know.
            if (control == null)
            {
                Console.WriteLine("No action of that type: " + args[1]);
                return 1;
            }

            using (Form form = new Form { Text = "Действие", ClientSize = new Size(640, 480) })
            {
                Button ok = new Button { Text = "OK", Dock = DockStyle.Right };
                Button cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                // The OK button has no DialogResult of its own, so the form stays open while
                // ValidateAction returns false. Setting form.DialogResult closes the modal form.
                ok.Click += delegate { if (control.ValidateAction()) form.DialogResult = DialogResult.OK; };
                Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                buttons.Controls.AddRange(new Control[] { ok, cancel });
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                // The fill control is added before the bottom panel, so the panel keeps its
                // 28-pixel strip and the control takes the rest.
                form.Controls.Add(buttons);
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog();
                Console.WriteLine("DialogResult: " + result);
                // Cancel, Escape or closing the window prints only the DialogResult.
                if (result != DialogResult.OK)
                    return 0;
                BaseActionObject action = control.ActionObject;
                Console.WriteLine("ActionString: " + action.ActionString);
                foreach (DrillParameter p in action.Parameters)
                    Console.WriteLine("  " + p.ParameterName + " = " + p.ParameterValue + "  (omit " + p.ParameterOmit + ", unblock " + p.ParameterUnblock + ", mask " + p.IsMask + ")");
            }
            return 0;
        }

        static XmlElement Find(XmlDocument catalogue, string kind, int id)
        {
            // Only direct children of the root element are searched. The Id is compared as text
            // with id.ToString(), so Id="07" does not match 7. The first match wins.
            return catalogue.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.Name == kind && e.GetAttribute("Id") == id.ToString());
        }

        static string Rdl(XmlElement report)
        {
            // The result is the inner XML of the report's Rdl child, or null when Find found no
            // report.
            return report == null ? null : report["Rdl"].InnerXml;
        }

        static SchemaFilterTree SchemaTree(XmlElement item)
        {
            if (item == null)
                return null;
            SchemaFilterTree tree = new SchemaFilterTree();
            // The one-element array is a counter shared by the whole recursion, since an iterator
            // cannot take a ref parameter. Ids therefore run 1, 2, 3… across the whole tree.
            tree.Nodes.AddRange(Attributes(item, null, new int[1]));
            return tree;
        }

        static IEnumerable<SchemaFilterTreeItem> Attributes(XmlElement owner, SchemaFilterTreeItem parent, int[] lastId)
        {
            foreach (XmlElement a in owner.ChildNodes.OfType<XmlElement>().Where(e => e.Name == "Attribute"))
            {
                // Each Id is taken before the children are read, so a parent with two children
                // gets 1 and the children 2 and 3. The next sibling then gets 4. Type is parsed
                // case-sensitively as a TypeCode name such as "String" or "Int32".
                SchemaFilterTreeItem item = new SchemaFilterTreeItem { Parent = parent, Key = a.GetAttribute("Key"), Id = ++lastId[0], Name = a.GetAttribute("Name"), DataType = (TypeCode)Enum.Parse(typeof(TypeCode), a.GetAttribute("Type")) };
                // ToList numbers all descendants before the parent is yielded, which keeps the
                // preorder numbering.
                item.Childs.AddRange(Attributes(a, item, lastId).ToList());
                yield return item;
            }
        }

        static IEnumerable<RdlQueryInfo> Queries(XmlElement template)
        {
            if (template == null)
                yield break;
            // GetElementsByTagName searches all descendants, so Query and Parameter elements count
            // at any depth below the template.
            foreach (XmlElement q in template.GetElementsByTagName("Query"))
            {
                // A missing attribute is read as "" by GetAttribute, never as null.
                RdlQueryInfo query = new RdlQueryInfo { fullName = q.GetAttribute("FullName"), shortName = q.GetAttribute("ShortName") };
                query.parameters.AddRange(q.GetElementsByTagName("Parameter").Cast<XmlElement>()
                    .Select(p => new RdlParameterInfo { paramName = p.GetAttribute("Name"), paramCaption = p.GetAttribute("Caption"), paramType = p.GetAttribute("Type") }));
                yield return query;
            }
        }
    }
}
