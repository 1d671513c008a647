/*
 * Shared plumbing for the code-built screens, in three parts. ParamSql turns SQL text plus
 * positional values into SqlCommands with @p0, @p1 and so on. It either reads a DataTable over a
 * fresh connection or runs a batch of statements in one transaction; Execute is a batch of one.
 * ScreenUi places labels, boxes, buttons, panels and grids by pixel position, and holds helpers
 * for numbers, money text and combo choices. ItemGrid builds a line-item grid on these helpers: it
 * fills RATE and GST from the product list that LoadProducts caches, recomputes a row after each
 * edit, and raises Changed so the owning form can update its totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace MelraRia
{
    /// <summary>
    /// Parameterised SQL for the screens written from their callers: values bind in order to @p0,
    /// @p1, ...; the statements added to one ParamSql run in one transaction.
    /// </summary>
    internal sealed class ParamSql
    {
        /// <summary>
        /// Statements are kept in the order they were added, and Run executes them in that same
        /// order.
        /// </summary>
        private readonly List<KeyValuePair<string, object[]>> statements = new List<KeyValuePair<string, object[]>>();

        public ParamSql Add(string sql, params object[] values)
        {
            statements.Add(new KeyValuePair<string, object[]>(sql, values));
            return this;
        }

        /// <summary>Rows affected; any error rolls every statement back and is thrown.</summary>
        public int Run()
        {
            int total = 0;
            // Each Run opens its own connection, so no transaction spans two ParamSql instances.
            using (SqlConnection cn = new SqlConnection(DataAccessLayer.DataAccessClass.sGetString))
            {
                cn.Open();
                using (SqlTransaction tr = cn.BeginTransaction())
                {
                    foreach (KeyValuePair<string, object[]> s in statements)
                    {
                        using (SqlCommand cmd = Command(cn, tr, s.Key, s.Value))
                        {
                            // ExecuteNonQuery returns -1 for statements that report no row count,
                            // and Math.Max turns that into 0. For example, an INSERT of one row
                            // followed by such a statement totals 1, not 0.
                            total += Math.Max(cmd.ExecuteNonQuery(), 0);
                        }
                    }
                    // An exception skips Commit. Leaving the using block then disposes the
                    // uncommitted transaction, which undoes the earlier statements.
                    tr.Commit();
                }
            }
            return total;
        }

        public static DataTable Query(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            // The connection is never opened here, because SqlDataAdapter.Fill opens a closed
            // connection itself and closes it again afterwards.
            using (SqlConnection cn = new SqlConnection(DataAccessLayer.DataAccessClass.sGetString))
            using (SqlDataAdapter da = new SqlDataAdapter(Command(cn, null, sql, values)))
            {
                da.Fill(dt);
            }
            return dt;
        }

        public static object Scalar(string sql, params object[] values)
        {
            DataTable dt = Query(sql, values);
            // Returns null both when there are no rows and when there are no columns. A database
            // NULL in the first cell comes back as DBNull.Value, not null.
            return dt.Rows.Count > 0 && dt.Columns.Count > 0 ? dt.Rows[0][0] : null;
        }

        public static int Execute(string sql, params object[] values)
        {
            return new ParamSql().Add(sql, values).Run();
        }

        /// <summary>Adds the query's rows to ds as the table name, which the report reads.</summary>
        public static void Fill(DataSet ds, string name, string sql, params object[] values)
        {
            DataTable dt = Query(sql, values);
            dt.TableName = name;
            // Tables.Add throws if ds already holds a table with this name, so each name can be
            // filled only once per DataSet.
            ds.Tables.Add(dt);
        }

        /// <summary>Amounts go as decimal, which text and number columns both take as written.</summary>
        public static decimal Amount(double value)
        {
            // Rounding happens in double before the conversion, and midpoints go to the even
            // digit: 0.125 becomes 0.12.
            return (decimal)Math.Round(value, 2);
        }

        /// <summary>Ids such as FYearId and Custid go as int when they are numbers.</summary>
        public static object Id(string value)
        {
            int n;
            // Whitespace is trimmed only for the number test. " 12 " gives the int 12, while "A12"
            // comes back as the untrimmed string and null becomes "".
            return int.TryParse((value ?? "").Trim(), out n) ? (object)n : (value ?? "");
        }

        private static SqlCommand Command(SqlConnection cn, SqlTransaction tr, string sql, object[] values)
        {
            SqlCommand cmd = new SqlCommand(sql, cn, tr);
            // Names follow array position, so the SQL must use @p0 for values[0], @p1 for
            // values[1] and so on. A null value binds as DBNull, and AddWithValue infers the SQL
            // type from the value's .NET type.
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }
    }

    /// <summary>Small layout and value helpers shared by the code-built screens.</summary>
    internal static class ScreenUi
    {
        /// <summary>The financial-year gate the sibling screens run in their constructor.</summary>
        public static bool ActiveYear()
        {
            // The comparison is an exact string match, so "true" or any other spelling fails the
            // gate.
            if (DataAccessLayer.DataAccessClass._IsActive == "True")
            {
                return true;
            }
            MessageBox.Show("You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.");
            return false;
        }

        public static T Put<T>(Control parent, T control, int x, int y, int width) where T : Control
        {
            control.Location = new Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
            return control;
        }

        public static Label Caption(Control parent, string text, int x, int y)
        {
            // The y+3 moves the label down to line up with a text box at the same y. AutoSize
            // replaces the width of 10 with the width of the text.
            return Put(parent, new Label { Text = text, AutoSize = true }, x, y + 3, 10);
        }

        public static Button Button(Control parent, string name, string text, int x, int y, EventHandler click)
        {
            // Every button gets the same 110 by 28 size, so callers space them by at least 110
            // pixels in x.
            Button b = Put(parent, new Button { Name = name, Text = text, Height = 28 }, x, y, 110);
            b.Click += click;
            return b;
        }

        public static Panel Top(Form form, int height)
        {
            Panel p = new Panel { Dock = DockStyle.Top, Height = height };
            form.Controls.Add(p);
            return p;
        }

        public static DataGridView Grid(Form form, string name, bool readOnly)
        {
            // readOnly also turns off adding and deleting rows, so a read-only grid has no "*"
            // new-row line. An editable grid keeps that row, which ItemGrid has to handle.
            DataGridView g = new DataGridView { Name = name, Dock = DockStyle.Fill, ReadOnly = readOnly, AllowUserToAddRows = !readOnly, AllowUserToDeleteRows = !readOnly, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
            form.Controls.Add(g);
            // Docking lays out controls from the back of the z-order to the front. Bringing the
            // Fill grid to the front makes it dock last, so it fills only what the Top panel
            // leaves.
            g.BringToFront();
            return g;
        }

        /// <summary>A read-only number box; amounts are shown with two decimals.</summary>
        public static TextBox Amount(Control parent, string name, int x, int y, bool readOnly)
        {
            // The box starts at "0", right-aligned and 100 wide. The readOnly argument decides
            // whether it can be typed in.
            return Put(parent, new TextBox { Name = name, Text = "0", ReadOnly = readOnly, TextAlign = HorizontalAlignment.Right }, x, y, 100);
        }

        /// <summary>Escape closes the form, as in the sibling screens.</summary>
        public static void EscapeCloses(Form form)
        {
            // KeyPreview lets the form see Escape before the focused control handles it.
            form.KeyPreview = true;
            form.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    form.Close();
                }
            };
        }

        /// <summary>The sale rate column the bill forms use: SalePrice when BillConfig says so.</summary>
        public static string SalePriceColumn()
        {
            // Like ActiveYear, this matches only the exact text "True"; any other value selects
            // PricePerUnit.
            return DataAccessLayer.DataAccessClass.CalculationBySalePrice == "True" ? "SalePrice" : "PricePerUnit";
        }

        public static double Num(object value)
        {
            return NumericCompatibilityHelper.ToDouble(value);
        }

        public static string Money(double value)
        {
            // Rounds first and then always writes two decimals, so 3.456 becomes "3.46" and 5
            // becomes "5.00".
            return Math.Round(value, 2).ToString("0.00");
        }

        /// <summary>The combo's value when an entry other than "--Select--" (value 0) is chosen.</summary>
        public static string Selected(ComboBox cb)
        {
            string v = Convert.ToString(cb.SelectedValue);
            // A null SelectedValue becomes "" through Convert.ToString. No selection, "0" and the
            // literal "--Select--" all return "".
            return cb.SelectedIndex < 0 || v == "0" || v == "--Select--" ? "" : v;
        }
    }

    /// <summary>
    /// The item grid of the sale documents (delivery note, estimation, voucher): PRODUCT picked
    /// from ProductDtls, QTY, RATE and AMOUNT, with GST % / GST AMT / TOTAL when withGst.
    /// </summary>
    internal sealed class ItemGrid
    {
        public readonly DataGridView Grid;
        public event EventHandler Changed;
        private readonly bool withGst;
        private readonly DataGridViewComboBoxColumn product = new DataGridViewComboBoxColumn { Name = "PRODUCT", HeaderText = "PRODUCT", FillWeight = 250, DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox };
        /// <summary>
        /// Holds the rows from the last LoadProducts. Until that method runs it is empty, Product
        /// returns null and picking a name fills nothing.
        /// </summary>
        private DataTable products = new DataTable();

        /// <summary>
        /// Columns are added as PRODUCT, QTY, RATE, then GST when withGst, then AMOUNT, then GSTAMT
        /// and TOTAL when withGst. Compute, Lines and Sum find cells by these names.
        /// </summary>
        public ItemGrid(Form form, bool withGst)
        {
            this.withGst = withGst;
            Grid = ScreenUi.Grid(form, "dgvItems", false);
            Grid.Columns.Add(product);
            Grid.Columns.Add("QTY", "QTY");
            Grid.Columns.Add("RATE", "RATE");
            if (withGst)
            {
                Grid.Columns.Add("GST", "GST %");
            }
            Grid.Columns.Add("AMOUNT", "AMOUNT");
            if (withGst)
            {
                Grid.Columns.Add("GSTAMT", "GST AMT");
                Grid.Columns.Add("TOTAL", "TOTAL");
            }
            Grid.Columns["AMOUNT"].ReadOnly = true;
            if (withGst)
            {
                Grid.Columns["GSTAMT"].ReadOnly = true;
                Grid.Columns["TOTAL"].ReadOnly = true;
            }
            Grid.CellEndEdit += Grid_CellEndEdit;
            Grid.UserDeletedRow += (s, e) => Raise();
            // Handling DataError at all stops the grid's default error dialog, for example when a
            // PRODUCT cell holds a name missing from the list. ThrowException=false also keeps it
            // from throwing.
            Grid.DataError += (s, e) => e.ThrowException = false;
        }

        /// <summary>Active products; priceColumn (PricePerUnit or SalePrice) gives the rate.</summary>
        public void LoadProducts(string priceColumn)
        {
            // The price column is joined into the SQL text because a column name cannot be bound
            // as a parameter.
            products = ParamSql.Query("SELECT Itemname,ISNULL(" + priceColumn + ",0) AS Rate,ISNULL(GST,0) AS GST,UOM,HSN,ItemDesc FROM ProductDtls WHERE Flag='A' ORDER BY Itemname");
            // Clearing the list first keeps a reload from adding every name a second time.
            product.Items.Clear();
            foreach (DataRow r in products.Rows)
            {
                product.Items.Add(Convert.ToString(r["Itemname"]));
            }
        }

        /// <summary>The product row of ProductDtls read by LoadProducts, or null.</summary>
        public DataRow Product(string name)
        {
            foreach (DataRow r in products.Rows)
            {
                // The name match ignores case, and when names repeat the first row in Itemname
                // order wins.
                if (string.Equals(Convert.ToString(r["Itemname"]), name, StringComparison.OrdinalIgnoreCase))
                {
                    return r;
                }
            }
            return null;
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = Grid.Rows[e.RowIndex];
            if (row.IsNewRow)
            {
                // Mono makes the "*" row a real row (its values readable) only after this event.
                Grid.BeginInvoke((MethodInvoker)delegate { if (e.RowIndex < Grid.NewRowIndex) Grid_CellEndEdit(sender, e); });
                return;
            }
            if (Grid.Columns[e.ColumnIndex].Name == "PRODUCT")
            {
                DataRow p = Product(Convert.ToString(row.Cells["PRODUCT"].Value));
                if (p != null)
                {
                    // Choosing a product always overwrites RATE and GST with the product's values.
                    // QTY becomes 1 only when it is empty or not above zero, so a quantity already
                    // typed is kept.
                    row.Cells["RATE"].Value = ScreenUi.Money(ScreenUi.Num(p["Rate"]));
                    if (ScreenUi.Num(row.Cells["QTY"].Value) <= 0)
                    {
                        row.Cells["QTY"].Value = "1";
                    }
                    if (withGst)
                    {
                        row.Cells["GST"].Value = ScreenUi.Num(p["GST"]).ToString();
                    }
                }
            }
            Compute(row);
            Raise();
        }

        public void Compute(DataGridViewRow row)
        {
            // QTY 3 and RATE 12.50 give AMOUNT 37.50. With GST 18 that adds 6.75, for a TOTAL of
            // 44.25.
            double amount = Math.Round(ScreenUi.Num(row.Cells["QTY"].Value) * ScreenUi.Num(row.Cells["RATE"].Value), 2);
            row.Cells["AMOUNT"].Value = ScreenUi.Money(amount);
            if (withGst)
            {
                // The GST is rounded on its own before being added, so TOTAL is always the sum of
                // the two shown figures.
                double gst = Math.Round(amount * ScreenUi.Num(row.Cells["GST"].Value) / 100, 2);
                row.Cells["GSTAMT"].Value = ScreenUi.Money(gst);
                row.Cells["TOTAL"].Value = ScreenUi.Money(amount + gst);
            }
        }

        private void Raise()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>Rows with a product and a quantity above zero.</summary>
        public List<DataGridViewRow> Lines()
        {
            List<DataGridViewRow> lines = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in Grid.Rows)
            {
                // Skips the "*" row, rows with no product, and rows whose quantity is zero or
                // negative.
                if (!r.IsNewRow && Convert.ToString(r.Cells["PRODUCT"].Value) != "" && ScreenUi.Num(r.Cells["QTY"].Value) > 0)
                {
                    lines.Add(r);
                }
            }
            return lines;
        }

        public double Sum(string column)
        {
            double total = 0;
            // Only rows that Lines accepts are counted, so a row with QTY 0 adds nothing even if
            // its AMOUNT cell still holds a value.
            foreach (DataGridViewRow r in Lines())
            {
                total += ScreenUi.Num(r.Cells[column].Value);
            }
            return Math.Round(total, 2);
        }
    }
}
