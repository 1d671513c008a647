// Stand-in for SAP Crystal Reports' engine (no renderer here): a ReportDocument keeps the report file name, the data, text objects and subreports it is given (a report class names its subreports); exports write them as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private List<DataTable> tables = new List<DataTable>();
        private Dictionary<string, ReportDocument> subreports = new Dictionary<string, ReportDocument>(StringComparer.OrdinalIgnoreCase);
        private ReportDefinition definition;

        public ReportDocument()
        {
            definition = NewDefinition();
        }

        public string FileName { get; set; }
        public ReportDefinition ReportDefinition { get { return definition; } }
        public Database Database { get { return new Database(this); } }
        public Subreports Subreports { get { return new Subreports(this); } }

        // The subreports the report holds, as its report class (generated from the .rpt) declares them.
        protected virtual string[] SubreportNames { get { return new string[0]; } }

        private ReportDefinition NewDefinition()
        {
            ReportDefinition d = new ReportDefinition();
            foreach (string name in SubreportNames)
            {
                d.Subreports.Add(new SubreportObject(name));
            }
            return d;
        }

        // No layout is read: the file name is kept, the report starts again empty.
        public void Load(string filename)
        {
            // Only a blank path is refused here; the real Load also fails when the file is missing
            // or is not a report.
            if (string.IsNullOrWhiteSpace(filename))
            {
                throw new ArgumentException("Invalid report file path.", "filename");
            }
            FileName = filename;
            tables.Clear();
            subreports.Clear();
            definition = NewDefinition();
        }

        public void SetDataSource(DataSet dataSet)
        {
            tables.Clear();
            foreach (DataTable t in dataSet.Tables)
            {
                tables.Add(t.Copy());
            }
        }

        public void SetDataSource(DataTable dataTable)
        {
            tables.Clear();
            tables.Add(dataTable.Copy());
        }

        internal void SetTable(int index, DataTable dataTable)
        {
            while (tables.Count <= index)
            {
                tables.Add(null);
            }
            tables[index] = dataTable.Copy();
        }

        internal ReportDocument GetSubreport(string name)
        {
            ReportDocument sub;
            if (!subreports.TryGetValue(name, out sub))
            {
                subreports[name] = sub = new ReportDocument { FileName = name };
            }
            return sub;
        }

        // The report's tables, with those of its subreports ("Subreport: Table").
        internal IEnumerable<KeyValuePair<string, DataTable>> AllTables(string prefix = "")
        {
            foreach (DataTable t in tables)
            {
                if (t != null)
                {
                    yield return new KeyValuePair<string, DataTable>(prefix + t.TableName, t);
                }
            }
            foreach (KeyValuePair<string, ReportDocument> s in subreports)
            {
                foreach (KeyValuePair<string, DataTable> t in s.Value.AllTables(prefix + s.Key + ": "))
                {
                    yield return t;
                }
            }
        }

        // Text objects as "Section.Name = text", with those of its subreports.
        internal IEnumerable<string> Texts(string prefix = "")
        {
            foreach (Section s in definition.Sections.Items)
            {
                foreach (ReportObject o in s.ReportObjects)
                {
                    TextObject t = o as TextObject;
                    if (t != null && t.Text != null)
                    {
                        yield return prefix + s.Name + "." + t.Name + " = " + t.Text;
                    }
                }
            }
            foreach (KeyValuePair<string, ReportDocument> s in subreports)
            {
                foreach (string t in s.Value.Texts(prefix + s.Key + ": "))
                {
                    yield return t;
                }
            }
        }

        /// <summary>
        /// Does nothing here, while the real Refresh reloads the report's data.
        /// </summary>
        public void Refresh()
        {
        }

        // Whatever the format asked for, the output is plain text.
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllText(fileName, ToText(formatType), Encoding.UTF8);
        }

        /// <summary>
        /// The stream holds the same plain text, not the bytes of the format asked for, as the real
        /// method gives.
        /// </summary>
        public Stream ExportToStream(ExportFormatType formatType)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(ToText(formatType)));
        }

        /// <summary>
        /// Prints nothing here, while the real method sends the given page range to a printer.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
        }

        private string ToText(ExportFormatType formatType)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Report: " + FileName);
            sb.AppendLine("Format asked: " + formatType + " (written as plain text)");
            foreach (string t in Texts())
            {
                sb.AppendLine(t);
            }
            foreach (KeyValuePair<string, DataTable> t in AllTables())
            {
                sb.AppendLine();
                sb.AppendLine("Table " + t.Key + " (" + t.Value.Rows.Count + " rows)");
                List<string> cells = new List<string>();
                foreach (DataColumn c in t.Value.Columns)
                {
                    cells.Add(c.ColumnName);
                }
                sb.AppendLine(string.Join("\t", cells));
                foreach (DataRow r in t.Value.Rows)
                {
                    cells.Clear();
                    foreach (object v in r.ItemArray)
                    {
                        cells.Add(Convert.ToString(v).Replace("\t", " ").Replace("\r", " ").Replace("\n", " "));
                    }
                    sb.AppendLine(string.Join("\t", cells));
                }
            }
            return sb.ToString();
        }
    }

    public class ReportClass : ReportDocument
    {
        public ReportClass()
        {
            // Only the name is kept as FileName; the real ReportClass loads the report layout
            // embedded under ResourceName.
            FileName = ResourceName;
        }

        public virtual string ResourceName { get; set; }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();
        internal readonly List<SubreportObject> Subreports = new List<SubreportObject>();

        public Sections Sections { get { return sections; } }

        // A copy: all objects of all sections, then the subreport objects.
        public ReportObjects ReportObjects
        {
            get
            {
                ReportObjects all = new ReportObjects(false);
                foreach (Section s in sections.Items)
                {
                    all.Items.AddRange(s.ReportObjects.Items);
                }
                all.Items.AddRange(Subreports);
                return all;
            }
        }
    }

    public class Sections
    {
        internal readonly List<Section> Items = new List<Section>();

        public Section this[string name]
        {
            get
            {
                Section s = Items.Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (s == null)
                {
                    Items.Add(s = new Section(name));
                }
                return s;
            }
        }
    }

    public class Section
    {
        internal Section(string name)
        {
            Name = name;
            ReportObjects = new ReportObjects(true);
        }

        public string Name { get; private set; }
        public ReportObjects ReportObjects { get; private set; }
    }

    // A section hands out the object of a name, made (as a TextObject) on first use.
    public class ReportObjects : IEnumerable
    {
        internal readonly List<ReportObject> Items = new List<ReportObject>();
        private readonly bool grow;

        internal ReportObjects(bool grow)
        {
            this.grow = grow;
        }

        public ReportObject this[string name]
        {
            get
            {
                ReportObject o = Items.Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (o == null && grow)
                {
                    Items.Add(o = new TextObject { Name = name });
                }
                return o;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public abstract class ReportObject
    {
        public string Name { get; set; }
        public abstract ReportObjectKind Kind { get; }
        /// <summary>
        /// Only stored: with no renderer, moving or sizing an object changes no output here, unlike
        /// the real report.
        /// </summary>
        public int Left { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class TextObject : ReportObject
    {
        public override ReportObjectKind Kind { get { return ReportObjectKind.TextObject; } }
        public string Text { get; set; }
    }

    public class FieldObject : ReportObject
    {
        private readonly ObjectFormat format = new ObjectFormat();

        public override ReportObjectKind Kind { get { return ReportObjectKind.FieldObject; } }
        public ObjectFormat ObjectFormat { get { return format; } }
    }

    public class ObjectFormat
    {
        /// <summary>
        /// Kept but never read by the text export, while in the real report it aligns the field's
        /// value.
        /// </summary>
        public Alignment HorizontalAlignment { get; set; }
    }

    public class SubreportObject : ReportObject
    {
        internal SubreportObject(string name)
        {
            Name = SubreportName = name;
        }

        public override ReportObjectKind Kind { get { return ReportObjectKind.SubreportObject; } }
        public string SubreportName { get; private set; }
    }

    public class Subreports
    {
        private readonly ReportDocument owner;

        internal Subreports(ReportDocument owner)
        {
            this.owner = owner;
        }

        public ReportDocument this[string name] { get { return owner.GetSubreport(name); } }
    }

    public class Database
    {
        private readonly ReportDocument owner;

        internal Database(ReportDocument owner)
        {
            this.owner = owner;
        }

        public Tables Tables { get { return new Tables(owner); } }
    }

    public class Tables
    {
        private readonly ReportDocument owner;

        internal Tables(ReportDocument owner)
        {
            this.owner = owner;
        }

        public Table this[int index] { get { return new Table(owner, index); } }
    }

    // Table i of the report: its data source is the i-th table the report shows.
    public class Table
    {
        private readonly ReportDocument owner;
        private readonly int index;

        internal Table(ReportDocument owner, int index)
        {
            this.owner = owner;
            this.index = index;
        }

        public void SetDataSource(DataTable dataTable)
        {
            owner.SetTable(index, dataTable);
        }
    }
}
