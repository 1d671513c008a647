/*
 * Builds the bill printout for the current form. PrintShowBill chooses a Crystal Reports layout
 * from the text of cbReportType, gathers the bill, tax, customer and company rows for it, and
 * binds those rows to the report before it is exported and shown. Most layouts queue (table name,
 * SQL) pairs in objdal.dtTransactionForDataSet and fetch them as one DataSet. The A5 horizontal
 * layouts load separate DataTables instead, and the POS choice prints DVPrintDocument directly.
 * The shared fields TableName, query, rd, reportPath and ReportName are overwritten on each run,
 * and ReportName is left holding the chosen layout's file name for the export helpers. Two grid
 * helpers turn a GST rate into short text and make sure the GSTrate combo column lists that text.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Resources;
using System.Globalization;
using System.IO;
namespace MelraRia
{
    public partial class Bill : Form
    {
        #region Print Bill
        /// <summary>
        /// This Function Use For Print Bill Wheather Its Included Spl.Rate Or Normal Bill
        /// </summary>
        /// <summary>
        /// Builds and shows the bill for the saved bill number in the layout picked in
        /// cbReportType. Every branch queues or runs its own queries, so a layout name that no
        /// branch lists prints nothing and raises no error. Any exception is logged to the database
        /// and shown to the user, and the method then returns.
        /// </summary>
        public void PrintShowBill()
        {
            try
            {
                // The previous-due figures are fetched before any query is built, because their
                // SqlSelectAliases text is spliced into the Bill queries of several branches.
                BillPreviousDueHelper.PreviousDueBreakdown previousDue = BillPreviousDueHelper.GetPreviousDue(objdal, CustId, FYearId, billno);
                // The queue is shared with other code on objdal, so it is cleared first. Without
                // this, rows queued by an earlier call would be run again and added to this bill's
                // DataSet.
                objdal.dtTransactionForDataSet.Clear();
                DataTable dtBill = new DataTable();
                dtBill.Clear();
                string reportpath = Application.StartupPath;

                // Every queued table gets the same two extra columns: a constant Relid of 1 and
                // the current BillFlag text. For example, BillFlag ORIGINAL gives " 1 as
                // Relid,'ORIGINAL' as BillFlag ", and a quote inside the flag is doubled by
                // SqlText.
                string extraFlds = " 1 as Relid,'" + SqlText(BillFlag) + "' as BillFlag ";
                TableName = "ProductLabelMaster";
                // The product field labels are aliased as PlField1Label to PlField6Label, so they
                // don't clash with the bill-config FieldNLabel columns in the same DataSet.
                query = "SELECT PId,	lblProdName,	lblStock,	lblHsn,	lblUom,	lblGName,	lblCName,	lblIncludeGstPrice,	lblGstRate,	lblWithoutGstPrice,	lblMinQtyLim,	lblFormHeader,	lblDisMin,	lblDisMax,	lblPriceMin,	lblPriceMax,	lblProductDesc,	lblSearchBy,	lblSearchProduct,	lblBarcode,	Field1Label as 'PlField1Label',	Field2Label as 'PlField2Label',	Field3Label as 'PlField3Label',	Field4Label as 'PlField4Label',	Field5Label as 'PlField5Label',	Field6Label as 'PlField6Label',	LId,	Operator1,	Operator2,	CustomRoundOff,	lblIncludedGstSalePrice,	lblWithoutGstSalePrice,	lblMRP,	lblLocation," + extraFlds + " FROM ProductLabelMaster";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                TableName = "CompanyDtls";
                // CustTypeRateAmt is written into the SELECT as a literal expression, so each
                // CompanyDtls row carries it as a CustTypeRate column.
                query = "SELECT *," + extraFlds + "," + CustTypeRateAmt + " as CustTypeRate FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                TableName = "CustomerMasterLabel";
                query = " SELECT * FROM CustomerMasterLabel";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                // Layouts in this group are sent to PrintBillDataSet with the whole DataSet,
                // rather than loaded into rd here.
                if (cbReportType.Text == "SIMPLE FORMAT" || cbReportType.Text == "HORIZONTAL" || cbReportType.Text == "NORMAL VER" || cbReportType.Text == "IMAGE 100%" || cbReportType.Text == "POLYMER FORMAT" || cbReportType.Text == "POLYMER FORMAT2" || cbReportType.Text == "BATTERY BILL FORMAT")
                {

                    TableName = "CustomerMaster";
                    // The inner join to CustomerOpening keeps the customer only when an opening
                    // row exists for this financial year. Without one, the CustomerMaster table
                    // comes back empty.
                    query = "select *," + extraFlds + " from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + SqlText(FYearId) + "' AND cm.CUSTID='" + SqlText(CustId) + "' ";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });
                    double otherPlusTot;
                    // When the text is blank or not a number, TryParse leaves otherPlusTot at 0,
                    // so the report shows 0 instead of raising an error.
                    double.TryParse(txtOtherPlusTot.Text, out otherPlusTot);
                    TableName = "Bill";
                    // The join to BillConfig on "BillConfigID is not null" pairs each bill line
                    // with every config row, and the WHERE clause then keeps only the config rows
                    // for this year. OtherPlusTot is formatted with the invariant culture, so 12.5
                    // is written as 12.5 and not as 12,5, which would split the SQL column list.
                    query = "SELECT *" + previousDue.SqlSelectAliases() + ",bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + extraFlds + "," + otherPlusTot.ToString(CultureInfo.InvariantCulture) + " AS OtherPlusTot FROM bill b  INNER  JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  where b.flag='A' and bd.Flag='A' and   b.BillNo='" + SqlText(billno) + "' and bd.fYearId='" + SqlText(FYearId) + "' and b.fYearId='" + SqlText(FYearId) + "' AND b.CUSTID='" + SqlText(CustId) + "' and  bc.FYEARID='" + SqlText(FYearId) + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });


                    TableName = "BillConfig";
                    query = "SELECT *," + extraFlds + " FROM BillConfig WHERE fYearId='" + SqlText(FYearId) + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    TableName = "ProductLabelMaster";
                    query = "SELECT * FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    // All queued queries are run here in one call. The resulting tables carry the
                    // TableName values they were queued under.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    if (cbReportType.Text == "SIMPLE FORMAT")
                    {
                        // ReportName is set after each print call, and the export step below reads
                        // it.
                        PrintBillDataSet(ds, "BillGenerateSimple.rpt");
                        ReportName = "BillGenerateSimple.rpt";
                    }
                    else if (cbReportType.Text == "HORIZONTAL")
                    {
                        PrintBillDataSet(ds, "BillHorizontalFormat.rpt");
                        ReportName = "BillHorizontalFormat.rpt";
                    }
                    else if (cbReportType.Text == "NORMAL VER")
                    {
                        PrintBillDataSet(ds, "BillVerticalFormat.rpt");
                        ReportName = "BillVerticalFormat.rpt";
                    }
                    else if (cbReportType.Text == "IMAGE 100%")
                    {
                        PrintBillDataSet(ds, "BillHorizontalFormatImage100per.rpt");
                        ReportName = "BillHorizontalFormatImage100per.rpt";
                    }
                    else if (cbReportType.Text == "POLYMER FORMAT")
                    {
                        PrintBillDataSet(ds, "BillGeneratePolymerFormat.rpt");
                        ReportName = "BillGeneratePolymerFormat.rpt";
                    }
                    else if (cbReportType.Text == "LAUNDRY FORMAT")
                    {
                        PrintBillDataSet(ds, "BillGenerateLaundry.rpt");
                        ReportName = "BillGenerateLaundry.rpt";
                    }
                    else if (cbReportType.Text == "AGROSHOP BILL FORMAT")
                    {
                        PrintBillDataSet(ds, "BillGenerateFurtilizer.rpt");
                        ReportName = "BillGenerateFurtilizer.rpt";
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR ZALRERIO")
                    {
                        PrintBillDataSet(ds, "BillGenerateStandardForZalrerio.rpt");
                        ReportName = "BillGenerateStandardForZalrerio.rpt";
                    }
                    else if (cbReportType.Text == "BATTERY BILL FORMAT")
                    {
                        PrintBillDataSet(ds, "BillGenerateBattery.rpt");
                        ReportName = "BillGenerateBattery.rpt";
                    }
                    else if (cbReportType.Text == "POLYMER FORMAT2")
                    {
                        PrintBillDataSet(ds, "BillGeneratePolymerFormatForJalribex.rpt");
                        ReportName = "BillGeneratePolymerFormatForJalribex.rpt";
                    }
                    // BillPrintFlag is compared as text, so only the exact string False triggers
                    // the export.
                    if (BillPrintFlag == "False")
                    {
                        ExportBillDataSetIfRequired(ds, ReportName);
                    }
                }
                else if (cbReportType.Text == "A5 VERTICAL" || cbReportType.Text == "STANDARD FORMAT" || cbReportType.Text == "TRANSPORT FORMAT" || cbReportType.Text == "ACADEMY FORMAT" || cbReportType.Text == "STANDARD FORMAT FOR JAY TELREREX" || cbReportType.Text == "SCHOOL BUS FORMAT" || cbReportType.Text == "CHALLANCUM TAX INVOICE" || cbReportType.Text == "CLOTH STORE FORMAT" || cbReportType.Text == "TRADERS FORMAT" || cbReportType.Text == "TRADERS FORMAT FOR DN" || cbReportType.Text == "TRANSPORT FORMAT2" || cbReportType.Text == "MILK PRODUCT FORMAT" || cbReportType.Text == "AUTOMOBILE BILL FORMAT" || cbReportType.Text == "TRANSPORT FORMAT NEW" || cbReportType.Text == "TRANSPORT FORMAT ZENROVAN" || cbReportType.Text == "A5 VERTICAL DOUBLE COPY" || cbReportType.Text == "LAUNDRY FORMAT" || cbReportType.Text == "NURSERY FORMAT" || cbReportType.Text == "AGROSHOP BILL FORMAT" || cbReportType.Text == "TRANSPORT FORMAT DALDEVEL" || cbReportType.Text == "STANDARD FORMAT(WITHOUT UNITQTY)" || cbReportType.Text == "STANDARD FORMAT FOR ZALRERIO" || cbReportType.Text == "STANDARD FORMAT LMARGIN" || cbReportType.Text == "TRANSPORT SIMPLE LMARGIN" || cbReportType.Text == "PROFORMA FORMAT" || cbReportType.Text == "STANDARD FORMAT AD" || cbReportType.Text == "STANDARD FORMAT2" || cbReportType.Text == "TRANSPORT FORMAT 2 ADD")
                {

                    // Layouts in this group are loaded into rd directly, and their subreports are
                    // bound by name further down.
                    TableName = "Bill";

                    // This query filters the bill on maxid, while the tax and service queries
                    // below filter on billno. The inner join to productdtls with pd.flag='A' drops
                    // any line whose item name has no active product row.
                    query = "SELECT bc.Field1Label,bc.Field2Label,bc.Field3Label,bc.Field4Label,bc.Field5Label,	bc.Field6Label,*" + previousDue.SqlSelectAliases() + ",bd.ItemDesc,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + extraFlds + ",ci.Field1Value AS CField1Value,pd.mrp as [MRP],pd.BoxSize as size FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  inner join productdtls pd on pd.Itemname=bd.Itemname   where b.BillNo='" + SqlText(maxid) + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID='" + SqlText(FYearId) + "' AND BD.FYEARID='" + SqlText(FYearId) + "' and  bc.FYearID='" + SqlText(FYearId) + "' and pd.flag='A'";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    TableName = "dtbilldtls";
                    // The query returns one row per GST rate on the bill. An IN STATE bill splits
                    // the rate and the summed tax in half: rate 18 with tax 36 gives CGST 9%/18
                    // and SGST 9%/18. An OUT STATE bill puts the full rate and tax under IGST. Any
                    // other StateType leaves all split columns null, and Total and Totalamt still
                    // hold the sums.
                    query = "SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " END AS IGSTamt," + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " as Total,GSTrate as Rate," + NumericCompatibilityHelper.SqlSum("bd.taxableAmt") + " as Totalamt,"
                    + extraFlds + " FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + SqlText(FYearId) + "' and bd.FYearId='" + SqlText(FYearId) + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + SqlText(billno) + "'  group by bd.BillNo, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    TableName = "ServiceDtls";
                    // Services on the bill are joined to their service names and mechanics. The
                    // full outer join to MechanicMaster keeps a service line that has no matching
                    // mechanic, with MechanicName left null.
                    query = "select ServiceName,Total,MechanicName,AddMechanicInBill," + extraFlds + " from ServiceDtls sd inner join bill b on sd.BillNo=b.BillNo inner join ServiceMaster sm on sd.ServiceId=sm.ServiceId full outer join MechanicMaster m on sd.MechId=m.MechId full OUTER JOIN BillConfig bc on bc.BillConfigID is not null where sd.BillNo='" + SqlText(billno) + "' AND B.FLAG='A' AND B.FYEARID='" + SqlText(FYearId) + "' and sd.fyearid='" + SqlText(FYearId) + "' and bc.fyearid='" + SqlText(FYearId) + "'";
                    objdal.GetDataTable(query);
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });


                    // Each layout name in this branch's condition has its own case below, so rpath
                    // is always set before rd.Load.
                    string rpath = "";
                    if (cbReportType.Text == "STANDARD FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandard.rpt");
                        ReportName = "BillGenerateStandard.rpt";
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT2")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillStandardFormat2.rpt");
                        ReportName = "BillStandardFormat2.rpt";
                    }

                    else if (cbReportType.Text == "A5 VERTICAL")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateA5Vertical.rpt");
                        ReportName = "BillGenerateA5Vertical.rpt";
                    }
                    else if (cbReportType.Text == "A5 VERTICAL DOUBLE COPY")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateA4verticleTwoCopy.rpt");
                        ReportName = "BillGenerateA4verticleTwoCopy.rpt";
                    }
                    else if (cbReportType.Text == "ACADEMY FORMAT")
                    {
                        // ACADEMY FORMAT uses the same report file as STANDARD FORMAT2.
                        rpath = Path.Combine(reportpath, @"Report\BillStandardFormat2.rpt");
                        ReportName = "BillStandardFormat2.rpt";
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR JAY TELREREX")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandardJayTelrerex.rpt");
                        ReportName = "BillGenerateStandardJayTelrerex.rpt";
                    }
                    else if (cbReportType.Text == "SCHOOL BUS FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateHorizontalSchoolBus.rpt");
                        ReportName = "BillGenerateHorizontalSchoolBus.rpt";
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\TransportBillFormat2.rpt");
                        ReportName = "BillGenerateSimple.rpt";
                        ReportName = "BillGenerateSimple.rpt";
                    }
                    else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                    {
                        rpath = Path.Combine(reportpath, @"Report\TransportBillFormatForDC.rpt");
                        ReportName = "TransportBillFormatForDC.rpt";
                    }
                    else if (cbReportType.Text == "CLOTH STORE FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenarationA5Verticle2.rpt");
                        ReportName = "BillGenarationA5Verticle2.rpt";
                    }
                    else if (cbReportType.Text == "TRADERS FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandardTraders.rpt");
                        ReportName = "BillGenerateStandardTraders.rpt";
                    }
                    else if (cbReportType.Text == "TRADERS FORMAT FOR DN")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandardTradersDN.rpt");
                        ReportName = "BillGenerateStandardTradersDN.rpt";
                    }
                    else if (cbReportType.Text == "LAUNDRY FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateLaundry.rpt");
                        ReportName = "BillGenerateLaundry.rpt";
                    }
                    else if (cbReportType.Text == "NURSERY FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateNursery.rpt");
                        ReportName = "BillGenerateNursery.rpt";
                    }
                    else if (cbReportType.Text == "AGROSHOP BILL FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateFurtilizer.rpt");
                        ReportName = "BillGenerateFurtilizer.rpt";
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR ZALRERIO")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandardForZalrerio.rpt");
                        ReportName = "BillGenerateStandardForZalrerio.rpt";
                    }

                    else if (cbReportType.Text == "TRANSPORT FORMAT2")
                    {
                        string rptname = "";
                        rptname = "TransportBillFormat.rpt";
                        rpath = Path.Combine(reportpath, @"Report\" + rptname + "");
                        ReportName = "TransportBillFormat.rpt";
                    }
                    else if (cbReportType.Text == "MILK PRODUCT FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\TransportBillFormatForTraders.rpt");
                        ReportName = "TransportBillFormatForTraders.rpt";
                    }
                    else if (cbReportType.Text == "AUTOMOBILE BILL FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandardForValravex.rpt");
                        ReportName = "BillGenerateStandardForValravex.rpt";
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT NEW")
                    {
                        rpath = Path.Combine(reportpath, @"Report\TransportBillFormatRallavo.rpt");
                        ReportName = "TransportBillFormatRallavo.rpt";
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT 2 ADD")
                    {
                        rpath = Path.Combine(reportpath, @"Report\TransportBillFormatIxreto.rpt");
                        ReportName = "TransportBillFormatIxreto.rpt";
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT ZENROVAN")
                    {
                        rpath = Path.Combine(reportpath, @"Report\TransportBillFormatForTorrira.rpt");
                        ReportName = "TransportBillFormatForTorrira.rpt";
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT DALDEVEL")
                    {
                        rpath = Path.Combine(reportpath, @"Report\TransportBillFormatForDaldevel.rpt");
                        ReportName = "TransportBillFormatForDaldevel.rpt";
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT(WITHOUT UNITQTY)")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandardWithoutUnitQty.rpt");
                        ReportName = "BillGenerateStandardWithoutUnitQty.rpt";
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT LMARGIN")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandardMargin.rpt");
                        ReportName = "BillGenerateStandardMargin.rpt";
                    }
                    else if (cbReportType.Text == "TRANSPORT SIMPLE LMARGIN")
                    {
                        rpath = Path.Combine(reportpath, @"Report\TransportBillFormatLeftMargin.rpt");
                        ReportName = "TransportBillFormatLeftMargin.rpt";
                    }
                    else if (cbReportType.Text == "PROFORMA FORMAT")
                    {
                        rpath = Path.Combine(reportpath, @"Report\ProformaBillFormat.rpt");
                        ReportName = "ProformaBillFormat.rpt";
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT AD")
                    {
                        rpath = Path.Combine(reportpath, @"Report\BillGenerateStandardAd.rpt");
                        ReportName = "BillGenerateStandardAd.rpt";
                    }
                    // The report is loaded before the queued queries run, so a missing or
                    // unreadable file fails here, before any database work.
                    rd.Load(rpath);
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    // The main report gets the whole DataSet. The subreports get their single
                    // tables in the loop below.
                    rd.SetDataSource(ds);
                    if (cbReportType.Text == "TRADERS FORMAT FOR DN")
                    {
                        // The DN layout change is made after binding, on the loaded report object.
                        DnStandardReportHelper.ApplyPreviousDueLayout(rd);
                    }

                    // Three subreports are bound by name: CgstRt takes dtbilldtls, ServiceRt takes
                    // ServiceDtls, and ItemDetailsRpt takes Bill. A subreport with any other name,
                    // or whose table is missing from the DataSet, gets no data source here.
                    foreach (CrystalDecisions.CrystalReports.Engine.ReportObject reportObject in rd.ReportDefinition.ReportObjects)
                    {
                        if (reportObject.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            string subreportName = ((SubreportObject)reportObject).SubreportName;
                            ReportDocument subReportDocument1 = rd.Subreports[subreportName];

                            if (subreportName == "CgstRt")
                            {
                                if (ds.Tables.Contains("dtbilldtls"))
                                {
                                    DataTable dt = new DataTable();
                                    dt = ds.Tables["dtbilldtls"];
                                    subReportDocument1.SetDataSource(dt);

                                }

                            }
                            else if (subreportName == "ServiceRt")
                            {
                                if (ds.Tables.Contains("ServiceDtls"))
                                {
                                    DataTable dt = new DataTable();
                                    dt = ds.Tables["ServiceDtls"];
                                    subReportDocument1.SetDataSource(dt);

                                }
                            }
                            else if (subreportName == "ItemDetailsRpt")
                            {
                                if (ds.Tables.Contains("Bill"))
                                {
                                    DataTable dtBill1 = new DataTable();

                                    dtBill1 = ds.Tables["Bill"];
                                    subReportDocument1.SetDataSource(dtBill1);

                                }
                            }
                        }
                    }


                    if (cbReportType.Text != "LAUNDRY FORMAT" && cbReportType.Text != "NURSERY FORMAT" && cbReportType.Text != "AGROSHOP BILL FORMAT" && cbReportType.Text != "AGROSHOP BILL FORMAT")
                    {
                        // Text4 in Section1 receives BillFlag as the copy caption. The cast
                        // assumes every report loaded in this branch, other than the laundry,
                        // nursery and agroshop layouts, has a text object with that name.
                        TextObject reportTextObject = (TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"];

                        if (cbReportType.Text == "LABOUR BILL FORMAT")
                        {
                            TextObject reportTextObject1 = (TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text10"];

                            reportTextObject1.Text =  "Labour Invoice";
                        }

                        // The copy caption is set last, after any layout-specific text.
                        reportTextObject.Text = BillFlag;

                    }
                    // Export and display run only after all data and text are in place, so both
                    // see the finished report.
                    rd.Refresh();
                    ExportLoadedReportIfRequired(rd);
                    ShowBillReportViewer(rd);
                }
                else if (cbReportType.Text == "A5 HORIZONTAL" || cbReportType.Text == "DAIRY FORMAT" || cbReportType.Text == "A5 HORIZONTAL CESS")
                {
                    // This branch runs its queries at once with GetDataTable and does not use the
                    // queued DataSet. The customer is matched through CI.CUSTID, and the config
                    // row is again limited to this year.
                    dtBill = objdal.GetDataTable("SELECT *   ,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + extraFlds + ",ci.Field1Value AS CField1Value  FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null    where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + SqlText(billno) + "'  and bd.fYearId='" + SqlText(FYearId) + "' and b.fYearId='" + SqlText(FYearId) + "' AND CI.CUSTID='" + SqlText(CustId) + "' and  bc.FYearID='" + SqlText(FYearId) + "'");
                    // This is the same tax split as the queued dtbilldtls query, with the same
                    // grouping, so each rate comes back as one row.
                    DataTable dtbillB = objdal.GetDataTable("SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " END AS IGSTamt," + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " as Total,GSTrate as Rate," + NumericCompatibilityHelper.SqlSum("bd.taxableAmt") + " as Totalamt,"
                    + extraFlds + " FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + SqlText(FYearId) + "' and bd.FYearId='" + SqlText(FYearId) + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + SqlText(billno) + "' group by bd.BillNo, GSTrate,b.StateType");
                    // Company details are fetched without the extra Relid and BillFlag columns.
                    // They are bound to the report's second table below.
                    DataTable dtCompanyDtls = objdal.GetDataTable("select * from CompanyDtls");


                    // Each of the three names in this branch's condition sets reportPath, so
                    // rd.Load always gets a path chosen on this call.
                    if (cbReportType.Text == "A5 HORIZONTAL")
                    {
                        reportPath = Path.Combine(reportpath, @"Report\BillGenerateA5Horizontal.rpt");
                        ReportName = "BillGenerateA5Horizontal.rpt";
                    }
                    else if (cbReportType.Text == "DAIRY FORMAT")
                    {
                        reportPath = Path.Combine(reportpath, @"Report\BillDairyFormat.rpt");
                        ReportName = "BillDairyFormat.rpt";
                    }
                    else if (cbReportType.Text == "A5 HORIZONTAL CESS")
                    {
                        reportPath = Path.Combine(reportpath, @"Report\BillGenerateA5HorizontalCess.rpt");
                        ReportName = "BillGenerateA5HorizontalCess.rpt";
                    }
                    rd.Load(reportPath);


                    // The two A5 horizontal layouts have fixed Section4 boxes for each rate: 0
                    // goes to Text45/Text11, 5 to Text46/Text14, 12 to Text47/Text15, 18 to
                    // Text48/Text16, and 28 to Text49/Text18. In each pair the first box gets the
                    // tax and the second the taxable amount.
                    if (dtbillB.Rows.Count > 0)
                    {

                        if (cbReportType.Text == "A5 HORIZONTAL" || cbReportType.Text == "A5 HORIZONTAL CESS")
                        {
                            foreach (DataRow dr in dtbillB.Rows)
                            {
                                // The rate is matched on its text form. A value whose text is
                                // 18.00 or 3 fills no box, and that rate's totals are left off the
                                // page.
                                if (dr["Rate"].ToString() == "0")
                                {
                                    TextObject reportTextObject6 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text45"];
                                    TextObject reportTextObject7 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text11"];
                                    reportTextObject6.Text = dr["Total"].ToString();
                                    reportTextObject7.Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "5")
                                {
                                    TextObject reportTextObject8 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text46"];
                                    TextObject reportTextObject9 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text14"];
                                    reportTextObject8.Text = dr["Total"].ToString();
                                    reportTextObject9.Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "12")
                                {
                                    TextObject reportTextObject10 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text47"];
                                    TextObject reportTextObject11 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text15"];
                                    reportTextObject10.Text = dr["Total"].ToString();
                                    reportTextObject11.Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "18")
                                {
                                    TextObject reportTextObject12 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text48"];
                                    TextObject reportTextObject13 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text16"];
                                    reportTextObject12.Text = dr["Total"].ToString();
                                    reportTextObject13.Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "28")
                                {
                                    TextObject reportTextObject14 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text49"];
                                    TextObject reportTextObject15 = (TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text18"];
                                    reportTextObject14.Text = dr["Total"].ToString();
                                    reportTextObject15.Text = dr["Totalamt"].ToString();
                                }
                            }

                        }

                    }
                    // Tables 0 and 1 are then set one by one, so the report must have at least two
                    // tables, in the order bill data first and company details second.
                    rd.SetDataSource(dtBill);

                    TextObject reportTextObject1 = (TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"];
                    reportTextObject1.Text = BillFlag;
                    rd.Database.Tables[0].SetDataSource(dtBill);
                    rd.Database.Tables[1].SetDataSource(dtCompanyDtls);
                    rd.Refresh();
                    ExportLoadedReportIfRequired(rd);
                    ShowBillReportViewer(rd);
                }
                else if (cbReportType.Text == "STANDARD FORMATVOUCHER")
                {
                    // An empty VoucherList prints nothing. A null list passes this check, and
                    // SqlInList turns it into IN(''), which matches no voucher.
                    if (VoucherList != string.Empty)
                    {
                        TableName = "Bill";
                        // Only Invoice vouchers in the list are kept, joined to active products
                        // and to the bill each voucher refers to in this year.
                        query = "select * ,p.ItemDesc" + previousDue.SqlSelectAliases() + "," + extraFlds + " from Voucher v  INNER JOIN CustomerMaster CM ON V.Custid=CM.Custid FULL OUTER JOIN VoucherDtls VD ON VD.VoucherNo =V.VoucherNo full outer join ProductDtls p on VD.MaterialName =p.Itemname full OUTER JOIN BillConfig bc on bc.BillConfigID is not null    inner join Bill b on b.BillNo=v.BillNo where V.FYearId='" + SqlText(FYearId) + "' and VD.FYearId='" + SqlText(FYearId) + "' and V.FLAG='A' AND VD.FLAG='A' and  v.VoucherType='Invoice' and  vd.VoucherType='Invoice' and V.VoucherNo in(" + SqlInList(VoucherList) + ") and p.flag='A' and bc.FYearID='" + SqlText(FYearId) + "' and b.FYearId='" + SqlText(FYearId) + "'";
                        objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                        DataSet ds1 = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                        PrintBillDataSet(ds1, "BillGenerateStandardVoucher.rpt");
                        ReportName = "BillGenerateStandardVoucher.rpt";
                        if (BillPrintFlag == "False")
                        {
                            ExportBillDataSetIfRequired(ds1, ReportName);
                        }
                    }
                }
                else if (cbReportType.Text == "A5 HORIZONTAL N")
                {
                    // The layout without GST has no tax query and no extra Relid/BillFlag columns.
                    // The item description comes from the active ProductDtls row.
                    dtBill = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM Bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + SqlText(billno) + "'  and bd.fYearId='" + SqlText(FYearId) + "' and b.fYearId='" + SqlText(FYearId) + "' AND CI.CUSTID='" + SqlText(CustId) + "' and  bc.FYearID='" + SqlText(FYearId) + "'and p.Flag='A'");
                    DataTable dtCompanyDtls = objdal.GetDataTable("select * from CompanyDtls");

                    string rptPath = Path.Combine(reportpath, @"Report\BillGenerateA5HorizontalWithoutGST.rpt");

                    rd.Load(rptPath);
                    rd.SetDataSource(dtBill);

                    TextObject reportTextObject1 = (TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"];
                    // This layout's caption is always DUPLICATE COPY, whatever BillFlag holds.
                    reportTextObject1.Text = "DUPLICATE COPY";

                    rd.Database.Tables[0].SetDataSource(dtBill);
                    rd.Database.Tables[1].SetDataSource(dtCompanyDtls);
                    rd.Refresh();
                    ExportLoadedReportIfRequired(rd);
                    ShowBillReportViewer(rd);
                }
                else if (cbReportType.Text == "POS")
                {
                    // Both line counters are zeroed before Print starts, so each print run begins
                    // from the first line.
                    this._Line = 0;
                    this._Line1 = 0;
                    this.DVPrintDocument.Print();
                    PrintDocument pd1 = new PrintDocument();
                    pd1.PrintPage += new PrintPageEventHandler(this.DVPrintDocument_PrintPage);
                }
            }
            catch (Exception ex)
            { DataAccessLayer.DataAccessClass.SendExcepToDB(ex); MessageBox.Show(ex.Message); }

        }
        #endregion

        /// <summary>
        /// Makes a value fit inside a '…' SQL literal by doubling each single quote, so D'Souza
        /// becomes D''Souza. A null value gives an empty string, which ends up as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds a comma-separated list for an IN clause. Each item is trimmed and then handled
        /// in one of three ways: an item already in quotes is unescaped and re-escaped, a plain
        /// decimal is left bare, and anything else is quoted. For example, 12, 'A''B', V7 becomes
        /// 12,'A''B','V7'. Because the list is split on commas first, an item can't hold a comma,
        /// so 1,000 becomes two items.
        /// </summary>
        private static string SqlInList(string values)
        {
            string[] items = (values ?? string.Empty).Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                decimal number;
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    // Collapsing doubled quotes before calling SqlText stops an item that is
                    // already escaped from being doubled twice. Both 'A''B' and 'A'B' come out as
                    // 'A''B'.
                    item = "'" + SqlText(item.Substring(1, item.Length - 2).Replace("''", "'")) + "'";
                }
                else if (!decimal.TryParse(item, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                {
                    item = "'" + SqlText(item) + "'";
                }
                items[i] = item;
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// Turns a GST rate into the short text that the grid's combo items use. A value within
        /// 0.0001 of a whole number becomes that integer, so 18.00004 gives 18. Any other value is
        /// rounded to two places and printed without trailing zeros, so 3.75 gives 3.75 and 2.5
        /// gives 2.5. The decimal separator comes from the current culture.
        /// </summary>
        private string NormalizeGstRateForGrid(object value)
        {
            double gstRate = NumericCompatibilityHelper.ToDouble(value);

            if (Math.Abs(gstRate - Math.Round(gstRate)) < 0.0001)
            {
                // Convert.ToInt32 throws an OverflowException for rates outside the int range.
                // This method does not catch it.
                return Convert.ToString(Convert.ToInt32(Math.Round(gstRate)));
            }

            return Math.Round(gstRate, 2).ToString("0.##");
        }

        /// <summary>
        /// Adds the rate text to the GSTrate combo column's items when it is missing. Otherwise, a
        /// cell holding that value would not match any item, and the DataGridView would raise its
        /// DataError event. Items are compared as strings, so 18 and 18.0 count as different
        /// entries, which is why the text is normalised first.
        /// </summary>
        private void EnsureGstRateComboValue(string gstRateText)
        {
            try
            {
                // A blank or whitespace rate is not added as an item.
                if (string.IsNullOrWhiteSpace(gstRateText))
                {
                    return;
                }

                // If no column named GSTrate exists, or it is not a combo column, the as-cast
                // gives null and nothing is added. Any exception in this method is swallowed, so a
                // failure here never interrupts the grid.
                DataGridViewComboBoxColumn gstRateColumn = dataGridViewBillGeneration.Columns["GSTrate"] as DataGridViewComboBoxColumn;

                if (gstRateColumn != null && !gstRateColumn.Items.Contains(gstRateText))
                {
                    gstRateColumn.Items.Add(gstRateText);
                }
            }
            catch
            {
            }
        }
    }
}
