/*
 * Builds a GSTR-3B review: a list of table rows, optionally written to a two-sheet workbook. Build
 * fills the list in a fixed order: outward supplies (3.1, 3.1.1, 3.2), then ITC (4A to 4D), then
 * zero-tax inward supplies (5). The outward figures are summed from the invoices, credit/debit
 * notes and advances in GstReturnData. The ITC and inward figures come from the injected
 * repository. Every row carries a review status, and ExportWorkbook only lays the built rows out;
 * it does not recompute them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace MelraRia.GSTReturns
{
    public sealed class Gstr3BReviewService
    {
        private readonly GstReturnRepository repository;

        public Gstr3BReviewService(GstReturnRepository repository)
        {
            this.repository = repository;
        }

        /// <summary>
        /// Each Add method appends to the same list, so the call order fixes the row order seen in
        /// the export.
        /// </summary>
        public IList<Gst3BRow> Build(GstReturnData data)
        {
            var rows = new List<Gst3BRow>();
            AddOutwardRows(data, rows);
            AddItcRows(data, rows);
            AddInwardExemptRows(data, rows);
            return rows;
        }

        /// <summary>
        /// Writes the header row followed by one row per built row, in Build order, plus a fixed
        /// Read Me sheet. The file name comes only from the return period, so a second export for
        /// the same period and folder uses the same path. Returns that path.
        /// </summary>
        public string ExportWorkbook(GstReturnData data, string folder)
        {
            var rows = Build(data);
            var sheet = new GstWorkbookSheet("GSTR-3B Review");
            sheet.Rows.Add(new object[] {
                "Table","Description","Taxable Value","IGST","CGST","SGST","Cess","Source","Review Status"});
            foreach (var row in rows)
                sheet.Rows.Add(new object[] {
                    row.TableCode,row.Description,row.TaxableValue,row.Igst,row.Cgst,row.Sgst,row.Cess,
                    row.Source,row.ReviewStatus});
            var readMe = new GstWorkbookSheet("Read Me");
            readMe.Rows.Add(new object[] { "Important" });
            readMe.Rows.Add(new object[] { "This is a review workbook, not a portal-upload JSON." });
            readMe.Rows.Add(new object[] {
                "GSTR-3B is auto-populated by the GST portal and remains subject to ITC reversals, eligibility and taxpayer/CA review." });
            string path = Path.Combine(folder, "GSTR3B_REVIEW_" + data.Request.ReturnPeriod + ".xlsx");
            GstOpenXmlWorkbook.Write(path, new List<GstWorkbookSheet> { sheet, readMe });
            return path;
        }

        /// <summary>
        /// Invoice lines and note lines feed one set of accumulators, and advances feed a partly
        /// overlapping set. Within a document a line lands in only one bucket: Section 9(5) first,
        /// then zero-rated, then regular. Inter-State POS subtotals are kept in a dictionary and
        /// emitted after the 3.1 rows.
        /// </summary>
        private void AddOutwardRows(GstReturnData data, ICollection<Gst3BRow> rows)
        {
            decimal taxable=0, igst=0, cgst=0, sgst=0, cess=0, zeroTax=0, zeroIgst=0, zeroCess=0;
            decimal exempt=0, nonGst=0, s95Taxable=0, s95Igst=0, s95Cgst=0, s95Sgst=0, s95Cess=0;
            // Keyed by place-of-supply code, ignoring case. Invoices and advances share it, so an
            // advance at a POS already seen adds to the invoice's row and keeps that row's
            // description.
            var unregistered = new Dictionary<string, Gst3BRow>(StringComparer.OrdinalIgnoreCase);
            foreach (var invoice in data.Invoices)
            {
                string pos=GstReturnClassifier.ResolvePlaceOfSupply(invoice,data.Taxpayer,repository);
                bool interState=GstSafe.IsInterState(data.Taxpayer.StateCode,pos);
                string category=invoice.Metadata==null ? string.Empty:(invoice.Metadata.SupplyCategory ?? string.Empty).ToUpperInvariant();
                // Any category starting with EXP or SEZ counts as zero-rated, so the EXPORT test
                // adds no extra case.
                bool zero=category.StartsWith("EXP",StringComparison.Ordinal)||category=="EXPORT"||category.StartsWith("SEZ",StringComparison.Ordinal);
                bool section95=invoice.Metadata!=null && invoice.Metadata.Section9_5;
                foreach (var line in invoice.Lines)
                {
                    // Lines that are not TAXABLE add only their taxable value. NON_GST goes to
                    // 3.1(e), and every other value, including null, goes to exempt 3.1(c).
                    if (string.Equals(line.Taxability,"TAXABLE",StringComparison.OrdinalIgnoreCase))
                    {
                        if (section95)
                        {
                            s95Taxable+=line.TaxableValue;
                            // Intra-State tax is split evenly, so a GstAmount of 180 becomes 90
                            // CGST and 90 SGST. Inter-State tax stays whole as IGST.
                            if (interState) s95Igst+=line.GstAmount;
                            else { s95Cgst+=line.GstAmount/2m; s95Sgst+=line.GstAmount/2m; }
                            s95Cess+=line.CessAmount;
                        }
                        else if (zero)
                        {
                            // Zero-rated tax is always booked as IGST, whatever the place of
                            // supply.
                            zeroTax+=line.TaxableValue; zeroIgst+=line.GstAmount; zeroCess+=line.CessAmount;
                        }
                        else
                        {
                            taxable+=line.TaxableValue;
                            if (interState) igst+=line.GstAmount;
                            else { cgst+=line.GstAmount/2m; sgst+=line.GstAmount/2m; }
                            cess+=line.CessAmount;
                        }
                        // Zero-rated lines also satisfy this test, so an inter-State unregistered
                        // line is counted both in 3.1(a) or 3.1(b) and in its POS row under 3.2.
                        if (interState && !invoice.IsRegistered && !section95)
                        {
                            Gst3BRow row;
                            if (!unregistered.TryGetValue(pos,out row))
                            {
                                row=Row("3.2","Inter-State supplies to unregistered persons - POS "+pos,0,0,0,0,0,"AccountFlow invoice place-of-supply data");
                                unregistered.Add(pos,row);
                            }
                            row.TaxableValue+= line.TaxableValue; row.Igst+=line.GstAmount;
                        }
                    }
                    else if (string.Equals(line.Taxability,"NON_GST",StringComparison.OrdinalIgnoreCase)) nonGst+=line.TaxableValue;
                    else exempt+=line.TaxableValue;
                }
            }
            foreach (var note in data.CreditDebitNotes)
            {
                // Credit notes subtract and debit notes add. A credit note line of 1000 taxable
                // with 180 GST lowers the chosen bucket by 1000 and 180.
                decimal sign=note.IsCredit ? -1m:1m;
                // For notes, the IGST versus CGST/SGST choice depends on whether StateType
                // contains OUT, not on the place of supply resolved for invoices. Note lines are
                // not filtered by taxability and never reach the 3.2 rows.
                bool isOutput=note.StateType.IndexOf("OUT",StringComparison.OrdinalIgnoreCase)>=0;
                string category=note.Metadata==null ? string.Empty:(note.Metadata.SupplyCategory ?? string.Empty).ToUpperInvariant();
                bool zero=category.StartsWith("EXP",StringComparison.Ordinal)||category.StartsWith("SEZ",StringComparison.Ordinal);
                bool section95=note.Metadata!=null && note.Metadata.Section9_5;
                foreach (var line in note.Lines)
                {
                    if (section95)
                    {
                        s95Taxable+=sign*line.TaxableValue;
                        if (isOutput) s95Igst+=sign*line.GstAmount; else { s95Cgst+=sign*line.GstAmount/2m; s95Sgst+=sign*line.GstAmount/2m; }
                        s95Cess+=sign*line.CessAmount;
                    }
                    else if (zero)
                    {
                        zeroTax+=sign*line.TaxableValue; zeroIgst+=sign*line.GstAmount; zeroCess+=sign*line.CessAmount;
                    }
                    else
                    {
                        taxable+=sign*line.TaxableValue;
                        if (isOutput) igst+=sign*line.GstAmount; else { cgst+=sign*line.GstAmount/2m; sgst+=sign*line.GstAmount/2m; }
                        cess+=sign*line.CessAmount;
                    }
                }
            }
            foreach (var advance in data.Advances)
            {
                // Adjustments reverse earlier advances. The stored per-head amounts are used as
                // they are, with no halving.
                decimal sign=advance.IsAdjustment?-1m:1m;
                taxable+=sign*advance.TaxableValue; igst+=sign*advance.IgstAmount; cgst+=sign*advance.CgstAmount; sgst+=sign*advance.SgstAmount; cess+=sign*advance.CessAmount;
                // Advances have no registration check, so every inter-State advance adds to its
                // POS row.
                if (GstSafe.IsInterState(data.Taxpayer.StateCode,advance.PlaceOfSupplyCode))
                {
                    Gst3BRow row;
                    if (!unregistered.TryGetValue(advance.PlaceOfSupplyCode,out row))
                    {
                        row=Row("3.2","Inter-State advances/adjustments to unregistered persons - POS "+advance.PlaceOfSupplyCode,0,0,0,0,0,"AccountFlow GST advance ledger");
                        unregistered.Add(advance.PlaceOfSupplyCode,row);
                    }
                    row.TaxableValue+=sign*advance.TaxableValue; row.Igst+=sign*advance.IgstAmount;
                }
            }
            rows.Add(Row("3.1(a)","Outward taxable supplies (other than zero rated, nil rated and exempted)",taxable,igst,cgst,sgst,cess,"AccountFlow GSTR-1 data"));
            rows.Add(Row("3.1(b)","Outward taxable supplies (zero rated)",zeroTax,zeroIgst,0,0,zeroCess,"AccountFlow export/SEZ data"));
            rows.Add(Row("3.1(c)","Other outward supplies (nil rated, exempted)",exempt,0,0,0,0,"AccountFlow product taxability"));
            // Always zero; it is a placeholder for values taken from reverse-charge purchase
            // records.
            rows.Add(Row("3.1(d)","Inward supplies liable to reverse charge",0,0,0,0,0,"Enter/review from reverse-charge purchase records on GST portal"));
            rows.Add(Row("3.1(e)","Non-GST outward supplies",nonGst,0,0,0,0,"AccountFlow product taxability"));
            rows.Add(Row("3.1.1","Supplies notified under section 9(5)",s95Taxable,s95Igst,s95Cgst,s95Sgst,s95Cess,"AccountFlow Section 9(5) document metadata"));
            // The dictionary rows were normalised through Row at creation, when still zero, so the
            // accumulated totals are passed through GstSafe.Money again here. Rows are ordered by
            // description.
            foreach (var row in unregistered.Values.OrderBy(r=>r.Description))
            {
                row.TaxableValue=GstSafe.Money(row.TaxableValue); row.Igst=GstSafe.Money(row.Igst); rows.Add(row);
            }
            // A reminder row with no amounts, telling the reviewer to split out composition and
            // UIN recipients by hand.
            rows.Add(new Gst3BRow { TableCode="3.2-REVIEW", Description="Composition taxpayer and UIN recipient split", Source="Recipient GST registration type is not available in legacy customer data", ReviewStatus="MANUAL/CA REVIEW REQUIRED" });
        }

        private void AddItcRows(GstReturnData data, ICollection<Gst3BRow> rows)
        {
            // The ITC table must have ItcStatus and DecisionIgst/Cgst/Sgst/Cess columns;
            // ItcStatusRow and the unreviewed count read them by name.
            var itc = repository.GetItcReview(data.Taxpayer.Gstin,data.Request.ReturnPeriod);
            var a=ItcStatusRow(itc,"4A(1)","Import of goods",new[]{"IMPORT_GOODS","IMPORT"});
            var b=ItcStatusRow(itc,"4A(2)","Import of services",new[]{"IMPORT_SERVICES"});
            var c=ItcStatusRow(itc,"4A(3)","Inward supplies liable to reverse charge",new[]{"RCM"});
            var d=ItcStatusRow(itc,"4A(4)","Inward supplies from ISD",new[]{"ISD"});
            // RECLAIM rows count here and again in 4D(1), so reclaimed ITC shows in both tables.
            var e=ItcStatusRow(itc,"4A(5)","All other eligible ITC",new[]{"ELIGIBLE","RECLAIM"});
            var f=ItcStatusRow(itc,"4B(1)","ITC reversed permanently / blocked",new[]{"BLOCKED_17_5","PERMANENT_REVERSAL"});
            var g=ItcStatusRow(itc,"4B(2)","ITC reversed temporarily",new[]{"TEMPORARY_REVERSAL"});
            rows.Add(a); rows.Add(b); rows.Add(c); rows.Add(d); rows.Add(e); rows.Add(f); rows.Add(g);
            // 4C is the 4A rows (a to e) minus the 4B rows (f, g). For example, IGST 500 + 0 + 0 +
            // 0 + 1200 − 100 − 50 gives 1550. 4D is left out of this total.
            var net=new Gst3BRow { TableCode="4C", Description="Net ITC available (4A minus 4B)",
                Igst=GstSafe.Money(a.Igst+b.Igst+c.Igst+d.Igst+e.Igst-f.Igst-g.Igst),
                Cgst=GstSafe.Money(a.Cgst+b.Cgst+c.Cgst+d.Cgst+e.Cgst-f.Cgst-g.Cgst),
                Sgst=GstSafe.Money(a.Sgst+b.Sgst+c.Sgst+d.Sgst+e.Sgst-f.Sgst-g.Sgst),
                Cess=GstSafe.Money(a.Cess+b.Cess+c.Cess+d.Cess+e.Cess-f.Cess-g.Cess),
                Source="Calculated from reviewed GSTR-2B ITC decisions",
                ReviewStatus="CA/TAXPAYER REVIEW REQUIRED"};
            rows.Add(net);
            rows.Add(ItcStatusRow(itc,"4D(1)","ITC reclaimed which was reversed earlier",new[]{"RECLAIM"}));
            rows.Add(ItcStatusRow(itc,"4D(2)","Ineligible ITC under section 16(4) / PoS restrictions",new[]{"BLOCKED_16_4","POS_RESTRICTED"}));
            // Rows whose status is still REVIEW are in none of the status lists, so they are
            // missing from every 4x total. The count below flags this.
            int unreviewed=itc.Rows.Cast<DataRow>().Count(r=>string.Equals(GstSafe.Text(r["ItcStatus"]),"REVIEW",StringComparison.OrdinalIgnoreCase));
            if (unreviewed>0)
                rows.Add(new Gst3BRow { TableCode="REVIEW", Description=unreviewed+" GSTR-2B rows still require an ITC decision.", Source="GSTR-2B reconciliation", ReviewStatus="BLOCKED FOR FINALISATION" });
        }

        /// <summary>
        /// Picks the rows whose ItcStatus matches any of the given statuses, ignoring case, and
        /// sums each decision column. With no match, every tax head is zero. TaxableValue is never
        /// set.
        /// </summary>
        private static Gst3BRow ItcStatusRow(DataTable table,string code,string description,string[] statuses)
        {
            var selected=table.Rows.Cast<DataRow>().Where(r=>statuses.Contains(GstSafe.Text(r["ItcStatus"]),StringComparer.OrdinalIgnoreCase)).ToList();
            return new Gst3BRow { TableCode=code, Description=description,
                Igst=GstSafe.Money(selected.Sum(r=>GstSafe.Decimal(r["DecisionIgst"]))),
                Cgst=GstSafe.Money(selected.Sum(r=>GstSafe.Decimal(r["DecisionCgst"]))),
                Sgst=GstSafe.Money(selected.Sum(r=>GstSafe.Decimal(r["DecisionSgst"]))),
                Cess=GstSafe.Money(selected.Sum(r=>GstSafe.Decimal(r["DecisionCess"]))),
                Source="Imported GSTR-2B plus recorded ITC decisions",
                ReviewStatus="CA/TAXPAYER REVIEW REQUIRED" };
        }

        private void AddInwardExemptRows(GstReturnData data, ICollection<Gst3BRow> rows)
        {
            // Zero-tax means the four tax amounts add up to zero. Purchases are split by whether
            // StateType contains OUT: 5(a) when it does, 5(b) when it does not. So a 2000 zero-tax
            // purchase marked OUT adds 2000 to 5(a).
            var purchases=repository.LoadPurchases(data.Request);
            decimal inter=purchases.Where(p=>p.Igst+p.Cgst+p.Sgst+p.Cess==0 && p.StateType.IndexOf("OUT",StringComparison.OrdinalIgnoreCase)>=0).Sum(p=>p.TaxableValue);
            decimal intra=purchases.Where(p=>p.Igst+p.Cgst+p.Sgst+p.Cess==0 && p.StateType.IndexOf("OUT",StringComparison.OrdinalIgnoreCase)<0).Sum(p=>p.TaxableValue);
            rows.Add(new Gst3BRow { TableCode="5(a)", Description="Inter-State inward supplies - exempt, nil-rated and non-GST (candidate value)", TaxableValue=GstSafe.Money(inter), Source="Zero-tax AccountFlow purchases", ReviewStatus="MANUAL CLASSIFICATION REQUIRED" });
            rows.Add(new Gst3BRow { TableCode="5(b)", Description="Intra-State inward supplies - exempt, nil-rated and non-GST (candidate value)", TaxableValue=GstSafe.Money(intra), Source="Zero-tax AccountFlow purchases", ReviewStatus="MANUAL CLASSIFICATION REQUIRED" });
        }

        /// <summary>
        /// Sends every amount through GstSafe.Money and gives the row the standard review status.
        /// The 3.2 rows built here start at zero and are filled in later.
        /// </summary>
        private static Gst3BRow Row(string code,string description,decimal taxable,decimal igst,decimal cgst,decimal sgst,decimal cess,string source)
        {
            return new Gst3BRow { TableCode=code, Description=description, TaxableValue=GstSafe.Money(taxable), Igst=GstSafe.Money(igst), Cgst=GstSafe.Money(cgst), Sgst=GstSafe.Money(sgst), Cess=GstSafe.Money(cess), Source=source, ReviewStatus="CA/TAXPAYER REVIEW REQUIRED" };
        }
    }
}
