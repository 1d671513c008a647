/*
 * Drives the GST return center and its services against the shared database to check GSTR-1 and 3B
 * output. Month and Invoice build in-memory return data for the current month. That data goes
 * through the package builder (Json) or the validation service. The menu tests instead log in,
 * seed rows with SQL, click through the center and read the written files, looking inside .xlsx
 * parts with Part. OnDialog handles modal dialogs and must be armed before the click that shows
 * them.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MelraRia.GSTReturns;
using Xunit;

namespace MelraRia.Tests
{
    // The GST return center opened from the menu, and the GSTR-1 rules its export rests on.
    [Collection("db")]
    public class GstReturnTests
    {
        /// <summary>
        /// The leading two digits are the state code, matching the "27" given as the taxpayer's
        /// StateCode and expected as pos for in-state supplies.
        /// </summary>
        const string Own = "27AAACM1234A1Z8"; // the taxpayer, Maharashtra (27)

        /// <summary>
        /// Depth-first search of a menu tree for an item whose text matches exactly. Items that are
        /// not ToolStripMenuItem, such as separators, are skipped. The first match in menu order
        /// wins, and null comes back when nothing matches.
        /// </summary>
        static ToolStripMenuItem Item(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripMenuItem m in items.OfType<ToolStripMenuItem>())
            {
                if (m.Text == text) return m;
                ToolStripMenuItem r = Item(m.DropDownItems, text);
                if (r != null) return r;
            }
            return null;
        }

        // Clicks a button on its tab, as a person does.
        static string Click(Form f, string text)
        {
            // First throws when no button on the form has this text, so a renamed button fails
            // here.
            Button b = Ui.All(f).OfType<Button>().First(x => x.Text == text);
            // Every tab page enclosing the button is brought to the front, innermost first, so
            // nested tabs all show the button before it is clicked.
            for (Control p = b; p != null; p = p.Parent)
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            Application.DoEvents();
            // Messages are cleared just before the click, so the joined string holds only what
            // this click raised; it is empty when the click shows no message.
            Ui.Messages.Clear();
            b.PerformClick();
            Application.DoEvents();
            return string.Join(" | ", Ui.Messages);
        }

        // Acts on the modal dialog of that class once it shows.
        static void OnDialog(string type, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, which keeps running
            // while a modal dialog is open, so this must be started before the call that shows the
            // dialog.
            var t = new Timer { Interval = 100 };
            t.Tick += delegate
            {
                // Forms are matched by the name of their runtime type, not by title, and only
                // while visible.
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == type && x.Visible);
                if (d == null) return;
                // Disposing on the first match stops further ticks, so act runs at most once.
                t.Dispose();
                act(d);
                // Closing the dialog when act left it open lets the blocked ShowDialog call
                // return.
                if (d.Visible) d.Close();
            };
            t.Start();
        }

        // A zip part of the .xlsx, read with the framework's inflater.
        static string Part(string xlsx, string name)
        {
            byte[] z = File.ReadAllBytes(xlsx);
            // The bound keeps a 30-byte local header inside the array; the first entry with a
            // matching name wins, and null comes back when none matches.
            for (int i = 0; i + 30 < z.Length; i++)
            {
                // In a ZIP local file header the name length sits at offset 26 and the extra-field
                // length at 28, after a 30-byte header. Data starts after the name and extra
                // field: "xl/worksheets/sheet1.xml" is 24 bytes, so with no extra field it starts
                // at i + 54.
                int n = BitConverter.ToInt16(z, i + 26), start = i + 30 + n + BitConverter.ToInt16(z, i + 28);
                // The offsets are read at every position, but only a position carrying the local
                // header signature 0x04034b50 and the wanted name is used.
                if (BitConverter.ToInt32(z, i) != 0x04034b50 || Encoding.ASCII.GetString(z, i + 30, n) != name) continue;
                // The entry is inflated as raw deflate from its data start and read to the end.
                using (var s = new DeflateStream(new MemoryStream(z, start, z.Length - start), CompressionMode.Decompress))
                    return new StreamReader(s).ReadToEnd();
            }
            return null;
        }

        static GstReturnData Month(params GstInvoice[] invoices)
        {
            // From is the first day of the current month and To is the day before the next month's
            // first, so a 30-day month runs from the 1st to the 30th.
            DateTime from = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // ReturnPeriod is the two-digit month followed by the four-digit year, the form the
            // export's "fp" field is expected to carry.
            var d = new GstReturnData
            {
                Request = new GstReturnRequest { ReturnKind = GstReturnKind.Gstr1, ReturnPeriod = from.ToString("MMyyyy"), FromDate = from, ToDate = from.AddMonths(1).AddDays(-1), FinancialYearId = new DataAccessLayer.DataAccessClass().FYearId, SchemaVersion = "GST3.2.4" },
                Taxpayer = new GstTaxpayerProfile { Gstin = Own, StateCode = "27", FilingFrequency = "MONTHLY", AatoBand = "UPTO_5_CR", TaxpayerType = "REGULAR", IsConfirmed = true }
            };
            // With no invoices the month is empty, but its Request and Taxpayer are still usable.
            d.Invoices.AddRange(invoices);
            return d;
        }

        // A bill of one 18% line, as the repository reads it from Bill/BillDtls.
        static GstInvoice Invoice(string no, string gstin, string stateName, decimal taxable)
        {
            // BillId is the bill number's hash masked to its low 16 bits, giving 0 to 65535. The
            // one line is taxed at 18%: 100.00 taxable gives GstAmount 18.00 and InvoiceValue and
            // LineValue 118.00. StateType is always "IN STATE"; the place of supply comes from the
            // GSTIN or StateName.
            return new GstInvoice { BillId = no.GetHashCode() & 0xFFFF, BillNumber = no, BillDate = DateTime.Today, CustomerGstin = gstin, StateType = "IN STATE", StateName = stateName, InvoiceValue = taxable * 1.18m, Flag = "A",
                Metadata = new GstDocumentMetadata { DocumentType = "SALE", SupplyCategory = "REGULAR" },
                Lines = { new GstInvoiceLine { ItemName = "PEN", HsnSac = "9608", Uqc = "NOS", SupplyType = "GOODS", Taxability = "TAXABLE", Quantity = 1, TaxableValue = taxable, GstRate = 18.000m, GstAmount = taxable * 0.18m, LineValue = taxable * 1.18m, ProductProfileConfirmed = true } } };
        }

        // The GST tables and their seeds, as the start makes them.
        static bool Migrate()
        {
            // The schema migration is found by name through reflection and invoked as a static
            // method with a fresh data-access object. Its bool result is handed back for the
            // caller to assert.
            MethodInfo ensure = typeof(GstReturnRepository).Assembly.GetType("MelraRia.GSTReturns.GstReturnSchemaMigration").GetMethod("EnsureSchema");
            return (bool)ensure.Invoke(null, new object[] { new DataAccessLayer.DataAccessClass() });
        }

        static string Json(GstReturnData d)
        {
            // Only the first JSON file of the built package is returned. For data with a blocker
            // the builder is expected to throw InvalidOperationException.
            return new Gstr1PackageBuilder(new GstReturnRepository()).Build(d).JsonFiles[0];
        }

        [Fact]
        public void RegisteredCustomerGoesToB2BAndUnregisteredToB2CS()
        {
            Ui.Run(() =>
            {
                // R1 carries a recipient GSTIN and U1 none; both are in-state 18% bills.
                string json = Json(Month(Invoice("R1", "27AABCR5678B1ZC", "Maharashtra", 100.00m), Invoice("U1", "", "Maharashtra", 50.00m)));
                Assert.Contains("\"b2b\":[{\"ctin\":\"27AABCR5678B1ZC\",\"inv\":[{\"inum\":\"R1\"", json);
                // U1's 50.00 taxable has 9.00 tax, split as 4.50 central and 4.50 state, with
                // place of supply 27.
                Assert.Contains("\"b2cs\":[{\"sply_ty\":\"INTRA\",\"rt\":18.000,\"typ\":\"OE\",\"pos\":\"27\",\"txval\":50.00,\"camt\":4.50,\"samt\":4.50", json);
                // The text before the b2cs section must not mention U1, so the unregistered bill
                // was not written into b2b.
                Assert.DoesNotContain("U1", json.Substring(0, json.IndexOf("\"b2cs\"")));
            });
        }

        [Fact]
        public void AnInterstateBillCarriesIgstOnly()
        {
            Ui.Run(() =>
            {
                // K1's state name is empty, so its expected place of supply 29 must come from its
                // GSTIN prefix. K2 has no GSTIN, so its 29 must come from the name Karnataka. Both
                // differ from the taxpayer's 27.
                string json = Json(Month(Invoice("K1", "29AABCK4321C1ZZ", "", 100.00m), Invoice("K2", "", "Karnataka", 200.00m)));
                // 18% of 100.00 is 18.00, all integrated tax, with no camt or samt in the item.
                Assert.Contains("\"pos\":\"29\",\"rchrg\":\"N\",\"inv_typ\":\"R\",\"itms\":[{\"num\":1,\"itm_det\":{\"txval\":100.00,\"rt\":18.000,\"iamt\":18.00,\"csamt\":0}}]", json);
                Assert.Contains("{\"sply_ty\":\"INTER\",\"rt\":18.000,\"typ\":\"OE\",\"pos\":\"29\",\"txval\":200.00,\"iamt\":36.00,\"csamt\":0}", json);
                // Guards against central tax such as 18.00, half of K2's 36.00, appearing anywhere
                // in the file.
                Assert.DoesNotContain("camt\":1", json);
            });
        }

        [Fact]
        public void AnInvalidRecipientGstinBlocksTheReturn()
        {
            Ui.Run(() =>
            {
                var repository = new GstReturnRepository();
                // The two GSTINs differ only in their final character, the check character of the
                // GSTIN format, so only bad should fail.
                GstReturnData good = Month(Invoice("G1", "27AABCR5678B1ZC", "", 100.00m)), bad = Month(Invoice("G2", "27AABCR5678B1Z1", "", 100.00m));
                // Validate records its findings on the data passed in, in Issues and HasBlockers.
                new GstReturnValidationService(repository).Validate(good);
                new GstReturnValidationService(repository).Validate(bad);
                Assert.False(good.HasBlockers);
                Assert.Contains(bad.Issues, i => i.Severity == GstValidationSeverity.Blocker && i.Code == "RECIPIENT_GSTIN" && i.DocumentNumber == "G2");
                Assert.Throws<InvalidOperationException>(() => Json(bad));
            });
        }

        // From the menu: a month's bills saved on the Bill screen and a purchase; the taxpayer and
        // product profiles confirmed; load, validate, 3B review, export; the two detail forms.
        [Fact]
        public void AMonthsBillsGiveAGstr1ExportWithTheirSectionsAndTax()
        {
            Ui.Run(() =>
            {
                MDIParent main = Ui.LogIn();
                string fy = new DataAccessLayer.DataAccessClass().FYearId;
                // Data.Customer returns the customer's id, used here to give the retailer a GSTIN
                // so its bill lands in b2b; the walk-in keeps no GSTIN and goes to b2cs.
                Ui.Exec("UPDATE CustomerMaster SET Gstinnumber=N'27AABCR5678B1ZC' WHERE Custid=" + Data.Customer("GSTR1 RETAILER"));
                Data.Customer("GSTR1 WALKIN");
                Data.Product("GSTR1 PEN", 100, 100);
                Data.Product("GSTR1 LAMP", 100, 200);
                // Moving the lamp to 28% keeps its b2cs row apart from the pen's 18% b2b line.
                Ui.Exec("UPDATE ProductDtls SET GST=28 WHERE Itemname=N'GSTR1 LAMP'");
                // The returned bill number is later matched in the b2b entry and in the
                // document-details grid.
                string b2b = Data.SaveGstBill("GSTR1 RETAILER", "GSTR1 PEN", 2, "CASH");
                Data.SaveGstBill("GSTR1 WALKIN", "GSTR1 LAMP", 1, "CASH");
                // An out-of-state purchase of a 0% item worth 500, which the 3B review is expected
                // to count in table 5(a).
                Ui.Exec("INSERT INTO SupplierMaster(StoreName,Gstinnumber) VALUES(N'GSTR1 SUPPLIER',N'24AAACG9999D1ZA')");
                Ui.Exec("INSERT INTO PurchaseProduct(StoreId,InvoiceNo,FinalPurAmt,PurDate,StateType,FYearId) SELECT MAX(StoreId),N'S-77',500,GETDATE(),N'OUT STATE'," + fy + " FROM SupplierMaster");
                Ui.Exec("INSERT INTO PurchaseProductDtls(PPId,Itemname,qty,taxableAmt,GSTrate,GSTamt,TotalAmt,FYearId) SELECT MAX(PPId),N'GSTR1 RICE',10,500,0,0,500," + fy + " FROM PurchaseProduct");
                // The start gives new products their GST profile, which the center then confirms.
                typeof(Login).Assembly.GetType("MelraRia.Program").GetMethod("RunStartupServices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

                Item(main.MainMenuStrip.Items, "GST RETURN CENTER").PerformClick();
                Application.DoEvents();
                // Single fails if the menu opened no center or more than one.
                var f = main.MdiChildren.OfType<GstReturnCenter>().Single();
                Ui.Find<TextBox>(f, "txtGstin").Text = Own;
                Ui.Find<ComboBox>(f, "cboState").SelectedValue = "27";
                Ui.Find<CheckBox>(f, "chkTaxpayerConfirmed").Checked = true;
                Assert.Contains("GST taxpayer profile saved.", Click(f, "SAVE PROFILE"));
                Click(f, "CONFIRM ALL SAFE TAXABLE GOODS");
                // An empty result means loading and validating raised no message.
                Assert.Equal("", Click(f, "LOAD AND VALIDATE"));
                Assert.EndsWith("Ready to export.", Ui.Find<Label>(f, "lblStatus").Text);

                Click(f, "BUILD 3B REVIEW");
                // Rows are keyed by table code; ToDictionary throws if a code repeats.
                var rows = Ui.Find<DataGridView>(f, "grid3B").Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells["TableCode"].Value, r => (decimal)r.Cells["TaxableValue"].Value);
                // Outward taxable is at least 200 for the pens plus 200 for the lamp, and 5(a) at
                // least the 500 purchase; >= tolerates other bills and purchases of the same
                // month.
                Assert.True(rows["3.1(a)"] >= 400 && rows["5(a)"] >= 500);

                Assert.Contains("6 files written to", Click(f, "EXPORT RETURN"));
                // The export folder is kept in a private field of the center and read by
                // reflection.
                string folder = (string)typeof(GstReturnCenter).GetField("lastExportFolder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                string json = File.ReadAllText(Path.Combine(folder, "GSTR1_UPLOAD_01_OF_01.json"));
                Assert.Contains("\"gstin\":\"" + Own + "\",\"fp\":\"" + DateTime.Today.ToString("MMyyyy") + "\"", json);
                // Two pens at 100.00 give txval 200.00. The 18% tax is 36.00, split 18.00 and
                // 18.00, so the invoice value is 236.00. The date is dd-MM-yyyy in the invariant
                // culture.
                Assert.Contains("{\"ctin\":\"27AABCR5678B1ZC\",\"inv\":[{\"inum\":\"" + b2b + "\",\"idt\":\"" + DateTime.Today.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture)
                    + "\",\"val\":236.00,\"pos\":\"27\",\"rchrg\":\"N\",\"inv_typ\":\"R\",\"itms\":[{\"num\":1,\"itm_det\":{\"txval\":200.00,\"rt\":18.000,\"camt\":18.00,\"samt\":18.00,\"csamt\":0}}]}]}", json);
                // One lamp at 200.00 taxable under 28% carries 56.00, that is 28.00 each to
                // central and state.
                Assert.Contains("{\"sply_ty\":\"INTRA\",\"rt\":28.000,\"typ\":\"OE\",\"pos\":\"27\",\"txval\":200.00,\"camt\":28.00,\"samt\":28.00,\"csamt\":0}", json);
                string sheet = Part(Path.Combine(folder, "GSTR1_OFFICIAL_TEMPLATE.xlsx"), "xl/worksheets/sheet1.xml");
                Assert.Contains("<t xml:space=\"preserve\">GSTR1 RETAILER</t>", sheet);
                Assert.Contains("<v>236.00</v>", sheet);
                // Armed before the click because the 3B workbook export shows a DialogForm,
                // answered with OK, before it reports the file it wrote.
                OnDialog("DialogForm", d => Ui.All(d).OfType<Button>().First(x => x.Text == "OK").PerformClick());
                string review = Path.Combine(folder, "GSTR3B_REVIEW_" + DateTime.Today.ToString("MMyyyy") + ".xlsx");
                Assert.Contains("GSTR-3B review workbook written: " + review, Click(f, "EXPORT 3B WORKBOOK"));
                Assert.Contains("<t xml:space=\"preserve\">5(a)</t>", Part(review, "xl/worksheets/sheet1.xml"));
                Directory.Delete(folder, true);

                bool listed = false;
                // The grid is read inside the handler, while the modal form is still open, and the
                // result is carried out through listed.
                OnDialog("GstDocumentMetadataForm", d => listed = Ui.Find<DataGridView>(d, "grid").Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells["DocumentNumber"].Value) == b2b));
                Assert.Equal("", Click(f, "DOCUMENT DETAILS"));
                Assert.True(listed);
                OnDialog("GstAdvanceLedgerForm", d =>
                {
                    Ui.Find<TextBox>(d, "txtTaxable").Text = "1000";
                    Ui.Find<TextBox>(d, "txtReference").Text = "GSTR1 ADVANCE";
                    Ui.All(d).OfType<Button>().First(x => x.Text == "CALCULATE TAX").PerformClick();
                    Ui.All(d).OfType<Button>().First(x => x.Text == "SAVE").PerformClick();
                });
                Assert.Contains("GST advance/adjustment saved.", Click(f, "ADVANCES"));
                // 1000 taxable at 18% with place of supply 27 is 180 tax, as 90 central plus 90
                // state and no integrated tax, each cast to int in the query.
                Assert.Equal("27|18|1000|0|90|90", Ui.Scalar("SELECT PlaceOfSupplyCode+'|'+CONVERT(varchar,CONVERT(int,GstRate))+'|'+CONVERT(varchar,CONVERT(int,TaxableValue))+'|'+CONVERT(varchar,CONVERT(int,IgstAmount))+'|'+CONVERT(varchar,CONVERT(int,CgstAmount))+'|'+CONVERT(varchar,CONVERT(int,SgstAmount)) FROM GstAdvanceLedger WHERE Reference=N'GSTR1 ADVANCE'"));
                f.Close();
            });
        }

        // A grid of the center widens its columns to the figures bound to it (Mono sized them to the header: "21.…").
        [Fact]
        public void TheCentersGridsShowWholeFigures()
        {
            Ui.Run(() =>
            {
                MDIParent main = Ui.LogIn();
                Item(main.MainMenuStrip.Items, "GST RETURN CENTER").PerformClick();
                Application.DoEvents();
                var f = main.MdiChildren.OfType<GstReturnCenter>().Single();
                var grid = Ui.Find<DataGridView>(f, "gridSummary");
                // A decimal figure much wider than the column's header text Sgst.
                var t = new System.Data.DataTable();
                t.Columns.Add("Sgst", typeof(decimal)); t.Rows.Add(123456.78m);
                grid.DataSource = t;
                Application.DoEvents();
                // The column must be wider than the figure as drawn in the grid's font.
                Assert.True(grid.Columns["Sgst"].Width > TextRenderer.MeasureText("123456.78", grid.Font).Width);
                f.Close();
            });
        }

        // A bill's cess (Bill.CessGstAmt) reaches the return data.
        [Fact]
        public void ABillsCessIsInTheReturnData()
        {
            Ui.Run(() =>
            {
                string fy = new DataAccessLayer.DataAccessClass().FYearId;
                // The cess of 12 sits only on the Bill header; its one BillDtls line has 100
                // taxable, 18 GST and no cess.
                Ui.Exec("INSERT INTO Bill(BillNo,Custid,Finalbillamt,Billdate,StateType,FYearId,Flag,CessGstAmt) VALUES(N'CESS1',0,130,GETDATE(),N'IN STATE'," + fy + ",N'A',12)");
                Ui.Exec("INSERT INTO BillDtls(BillNo,Itemname,qty,TaxableAmt,GSTrate,GSTamt,TotalAmt,FYearId,Flag) VALUES(N'CESS1',N'CESS PEN',1,100,18,18,118," + fy + ",N'A')");
                GstReturnData data = new GstReturnRepository().LoadReturnData(Month().Request);
                // LoadReturnData is expected to carry the header's cess onto the lines, totalling
                // 12.00 for that bill.
                Assert.Equal(12.00m, data.Invoices.Single(i => i.BillNumber == "CESS1").Lines.Sum(l => l.CessAmount));
                Ui.Exec("DELETE FROM BillDtls WHERE BillNo=N'CESS1'");
                Ui.Exec("DELETE FROM Bill WHERE BillNo=N'CESS1'");
            });
        }

        // A product whose GST rate is empty does not stop the start's GST profile seeding.
        [Fact]
        public void AProductWithNoGstRateGetsItsGstProfile()
        {
            Ui.Run(() =>
            {
                Data.Product("GSTNULL PEN", 10, 10);
                // The rate is nulled after the product is made, so the migration's seeding meets a
                // product with no rate.
                Ui.Exec("UPDATE ProductDtls SET GST=NULL WHERE Itemname=N'GSTNULL PEN'");
                Assert.True(Migrate());
                // The seeded profile is expected to read rate 0 and taxability UNKNOWN.
                Assert.Equal("0|UNKNOWN", Ui.Scalar("SELECT CONVERT(varchar,CONVERT(int,gp.GstRate))+'|'+gp.Taxability FROM GstProductProfile gp JOIN ProductDtls p ON p.Id=gp.ProductId WHERE p.Itemname=N'GSTNULL PEN'"));
                Ui.Exec("DELETE FROM GstProductProfile WHERE ProductId IN (SELECT Id FROM ProductDtls WHERE Itemname=N'GSTNULL PEN')");
                Ui.Exec("DELETE FROM ProductDtls WHERE Itemname=N'GSTNULL PEN'");
            });
        }

        // With no taxpayer profile, validation reports it instead of failing.
        [Fact]
        public void AMissingTaxpayerProfileIsReported()
        {
            Ui.Run(() =>
            {
                GstReturnData data = Month(Invoice("T1", "27AABCR5678B1ZC", "", 100.00m));
                // The profile is removed after Month built it; Validate must report a
                // TAXPAYER_MISSING blocker rather than throw.
                data.Taxpayer = null;
                new GstReturnValidationService(new GstReturnRepository()).Validate(data);
                Assert.Contains(data.Issues, i => i.Severity == GstValidationSeverity.Blocker && i.Code == "TAXPAYER_MISSING");
            });
        }

        // After a save the editor is for a new advance again: the next save adds a row.
        [Fact]
        public void TwoAdvancesSavedOneAfterTheOtherAreTwoRows()
        {
            Ui.Run(() =>
            {
                // The migration runs first so the advance tables exist before the form opens.
                Migrate();
                GstReturnData month = Month();
                // The form is created by reflection with the repository, the month's request and
                // taxpayer, and 1 as constructor arguments.
                var f = (Form)Activator.CreateInstance(typeof(GstReturnRepository).Assembly.GetType("MelraRia.GSTReturns.GstAdvanceLedgerForm"), new GstReturnRepository(), month.Request, month.Taxpayer, 1);
                f.Show();
                Application.DoEvents();
                // The same open form saves twice; the count of 2 below shows the second save
                // inserted a new row rather than overwriting the first.
                foreach (string reference in new[] { "ADVANCE ONE", "ADVANCE TWO" })
                {
                    Ui.Find<TextBox>(f, "txtTaxable").Text = "1000";
                    Ui.Find<TextBox>(f, "txtReference").Text = reference;
                    Click(f, "CALCULATE TAX");
                    Assert.Contains("GST advance/adjustment saved.", Click(f, "SAVE"));
                }
                Assert.Equal("2", Ui.Scalar("SELECT COUNT(*) FROM GstAdvanceLedger WHERE Reference IN (N'ADVANCE ONE',N'ADVANCE TWO')"));
                Ui.Exec("DELETE FROM GstAdvanceLedger WHERE Reference IN (N'ADVANCE ONE',N'ADVANCE TWO')");
                f.Close();
            });
        }
    }
}
