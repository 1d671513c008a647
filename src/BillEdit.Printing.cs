/*
 * Builds a bill printout for the current billNo, CustId and FYearId using the Crystal Reports
 * layout chosen in cbReportType, and keeps the GST rate column of the bill grid in step with
 * product rates. PrintShowBill follows one of three paths. The first queues named queries in
 * objdal.dtTransactionForDataSet and passes the resulting DataSet to objdal.Print. The second
 * loads an .rpt from the Report folder, binds the DataSet to the report and its subreports, and
 * opens a ReportViewer; the third fetches its tables one by one and writes GST totals into text
 * objects. For the grid, RestoreProductGstRateIfNeeded asks GetActiveProductGstRateForGrid for a
 * rate, NormalizeGstRateForGrid formats it, and EnsureGstRateComboValue adds it to the combo items
 * before it is assigned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using DataAccessLayer;
using System.IO;

namespace MelraRia
{
    public partial class BillEdit : Form
    {
        /// <summary>
        /// Picks the path from the exact text of cbReportType, so a layout name missing from all
        /// three conditions prints nothing and shows no message. The form fields TableName, query,
        /// reportPath and rd are overwritten on every call.
        /// </summary>
        public void PrintShowBill()
        {
            // Any exception from a query, report load or text-object cast ends the whole print: it
            // is logged, shown in a message box, and no viewer opens.
            try
            {
                
                // The previous-due figures are looked up once here; their SqlSelectAliases text is
                // spliced into the Bill select lists of the first two paths so those reports
                // receive previous-due columns alongside the bill rows.
                BillPreviousDueHelper.PreviousDueBreakdown previousDue = BillPreviousDueHelper.GetPreviousDue(objdal, CustId, FYearId, billNo);
                // The batch table is shared through objdal, so it is emptied first; otherwise
                // entries queued by an earlier print would run again into this DataSet. Each row
                // added below is a pair of table name and query text.
                objdal.dtTransactionForDataSet.Clear();
                DataTable dt = new DataTable();
                dt.Clear();
                
                // The second and third paths look for their .rpt files in the Report subfolder of
                // this directory.
                string path = System.Windows.Forms.Application.StartupPath;
                // Null becomes an empty string before Replace, which would throw on null; each
                // single quote is then doubled so the value stays inside its quoted SQL literal,
                // for example A'1 becomes A''1.
                string safeBillNo = (billNo ?? string.Empty).Replace("'", "''");
                string safeCustId = (CustId ?? string.Empty).Replace("'", "''");
                string safeFYearId = (FYearId ?? string.Empty).Replace("'", "''");

                TableName = "CompanyDtls";
                // CustTypeRateAmt is pasted in as a column expression and exposed as CustTypeRate
                // next to every CompanyDtls column. This entry and the label entry below are
                // queued for both batch paths; the third path reads CompanyDtls on its own.
                query = "SELECT *," + CustTypeRateAmt + " as CustTypeRate FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                TableName = "CustomerMasterLabel";
                query = " SELECT * FROM CustomerMasterLabel";
                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);


                // Layouts in this group go through objdal.Print with a bare report file name
                // rather than a path under the Report folder, and use a four-table batch.
                if (cbReportType.Text=="SIMPLE FORMAT" || cbReportType.Text == "HORIZONTAL" || cbReportType.Text=="NORMAL VER" || cbReportType.Text == "IMAGE 100%" || cbReportType.Text == "POLYMER FORMAT" || cbReportType.Text == "POLYMER FORMAT2")
                {
                    TableName = "CustomerMaster";
                    // The inner join with CustomerOpening means a customer with no opening row for
                    // the selected financial year returns no CustomerMaster row at all.
                    query = "select * from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + safeFYearId + "' AND cm.CUSTID='" + safeCustId + "' ";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName,query);

                    TableName = "Bill";
                    // The BillConfig join matches every config row to every bill line, and the
                    // bc.FYearID filter then keeps only the selected year's config. Only lines
                    // with flag 'A' on both bill and detail survive. BillFlag is a constant column
                    // with the same text on every row.
                    query = "SELECT  *" + previousDue.SqlSelectAliases() + ",'DUPLICATE COPY' as BillFlag" +
                           " FROM bill b " +
                            " INNER  JOIN BillDtls bd  on bd.BillNo=b.BillNo " +
                            " full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                              " where b.flag='A' and bd.Flag='A' and   b.BillNo='" + safeBillNo + "' and bd.fYearId='" + safeFYearId + "' and b.fYearId='" + safeFYearId + "' AND b.CUSTID='" + safeCustId + "' and  bc.FYearID='" + safeFYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    TableName = "ProductLabelMaster";
                    query = "SELECT * FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                   // All four queued queries run here together, after every entry has been added.
                   DataSet dsEmp = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                    if (cbReportType.Text == "SIMPLE FORMAT")
                    {
                       // Only the file name is passed; locating and outputting the report is left
                       // to objdal.Print.
                       objdal.Print(dsEmp, "BillGenerateSimple.rpt");
                    }
                    else if (cbReportType.Text == "HORIZONTAL")
                    {
                        objdal.Print(dsEmp, "BillHorizontalFormat.rpt");
                    }
                    else if (cbReportType.Text == "NORMAL VER")
                    {
                        objdal.Print(dsEmp, "BillVerticalFormat.rpt");
                    }
                    else if (cbReportType.Text == "IMAGE 100%")
                    {
                        objdal.Print(dsEmp, "BillHorizontalFormatImage100per.rpt");
                    }
                    else if (cbReportType.Text == "POLYMER FORMAT")
                    {
                        objdal.Print(dsEmp, "BillGeneratePolymerFormat.rpt");
                    }
                    else if (cbReportType.Text == "POLYMER FORMAT2")
                    {
                        objdal.Print(dsEmp, "BillGeneratePolymerFormatForNila.rpt");
                    }
                    else if (cbReportType.Text == "AGROSHOP BILL FORMAT")
                    {
                        objdal.Print(dsEmp, "BillGenerateFurtilizer.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR MOHAN")
                    {
                        objdal.Print(dsEmp, "BillGenerateStandardForMohan.rpt");
                    }

                }


                else if (cbReportType.Text == "A5 VERTICAL" || cbReportType.Text == "STANDARD FORMAT" || cbReportType.Text == "TRANSPORT FORMAT" || cbReportType.Text == "ACADEMY FORMAT" || cbReportType.Text == "STANDARD FORMAT FOR SUNRISE" || cbReportType.Text == "SCHOOL BUS FORMAT" || cbReportType.Text == "CHALLANCUM TAX INVOICE" || cbReportType.Text == "CLOTH STORE FORMAT" || cbReportType.Text == "TRADERS FORMAT" || cbReportType.Text == "TRADERS FORMAT FOR DN" || cbReportType.Text == "TRANSPORT FORMAT2" || cbReportType.Text == "MILK PRODUCT FORMAT" || cbReportType.Text == "TRANSPORT FORMAT NEW" || cbReportType.Text == "TRANSPORT FORMAT MEADOW" || cbReportType.Text == "LAUNDRY FORMAT" || cbReportType.Text == "NURSERY FORMAT" || cbReportType.Text == "AGROSHOP BILL FORMAT" || cbReportType.Text == "AUTOMOBILE BILL FORMAT" || cbReportType.Text == "TRANSPORT FORMAT ORCHID" || cbReportType.Text == "STANDARD FORMAT(WITHOUT UNITQTY)" || cbReportType.Text == "STANDARD FORMAT FOR MOHAN" || cbReportType.Text == "STANDARD FORMAT LMARGIN" || cbReportType.Text == "TRANSPORT SIMPLE LMARGIN" || cbReportType.Text == "PROFORMA FORMAT" || cbReportType.Text== "STANDARD FORMAT AD" || cbReportType.Text == "TRANSPORT FORMAT 2 ADD")
                {
                    // Layouts in this group load their .rpt directly, bind the batch DataSet, wire
                    // known subreports, and open a ReportViewer.
                    TableName = "Bill";
                    // The BillConfig label columns come first, then every joined column.
                    // Line-level FieldNValue columns are renamed PFieldNValue and the customer's
                    // Field1Value becomes CField1Value, so the identically named columns stay
                    // distinct. The inner join to productdtls with pd.flag='A' drops any line
                    // whose item name has no active product row.
                    query = "SELECT  bc.Field1Label,"+
                        "	bc.Field2Label,"+
                        "	bc.Field3Label,"+
	                    "	bc.Field4Label,"+
	                    "	bc.Field5Label,"+
	                    "	bc.Field6Label," +
                        "*"+ previousDue.SqlSelectAliases() + ",bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value,ci.Field1Value AS CField1Value,pd.mrp as [MRP],pd.BoxSize as size  FROM bill b  inner join CustomerMaster ci on b.Custid=ci.Custid   full OUTER JOIN BillDtls bd on " +
                            "bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  " +
                            "inner join productdtls pd on pd.Itemname=bd.Itemname  " +
                            "  where b.BillNo='" + safeBillNo + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID='" + safeFYearId + "' AND BD.FYEARID='" + safeFYearId + "' and  bc.FYearID='" + safeFYearId + "' and pd.flag='A'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "dtbilldtls";
                    // Produces one row per GST rate on the bill, grouped by BillNo, GSTrate and
                    // StateType. For IN STATE the rate and the summed GST amount are halved into
                    // CGST and SGST; for OUT STATE the full amount is IGST, and the other set of
                    // columns stays null. Example: in-state lines at 18% with GSTamt 90 and 36
                    // give CGSTrate 9, CGSTamt 63, SGSTrate 9, SGSTamt 63 and Total 126.
                    query = "SELECT distinct bd.BillNo, "+
                        "case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,"+
                        "case WHEN b.StateType='IN STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS CGSTamt,"+
                        "case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,"+
                        "case WHEN b.StateType='IN STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS SGSTamt ,"+
                        "case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,"+
                        "case WHEN b.StateType='OUT STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " END AS IGSTamt," +
                        "" + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " as Total,GSTrate as Rate," + NumericCompatibilityHelper.SqlSum("bd.taxableAmt") + " as Totalamt FROM Bill b " +
                        "left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + safeFYearId + "' and bd.FYearId='" + safeFYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + safeBillNo + "' " +
                       "group by bd.BillNo, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "ProductLabelMaster";
                    // Columns are listed one by one so the product label table's FieldNLabel
                    // columns can be renamed PlFieldNLabel rather than sharing the names used by
                    // BillConfig in the Bill table.
                    query = "SELECT PId,"+
	                    "lblProdName,"+
	                    "lblStock,"+
	                    "lblHsn,"+
	                    "lblUom,"+
	                    "lblGName,"+
	                    "lblCName,"+
	                    "lblIncludeGstPrice,"+
	                    "lblGstRate,"+
	                    "lblWithoutGstPrice,"+
	                    "lblMinQtyLim,"+
	                    "lblFormHeader,"+
	                    "lblDisMin,"+
	                    "lblDisMax,"+
	                    "lblPriceMin,"+
	                    "lblPriceMax,"+
	                    "lblProductDesc,"+
	                    "lblSearchBy,"+
	                    "lblSearchProduct,"+
	                    "lblBarcode,"+
	                    "Field1Label as 'PlField1Label',"+
	                    "Field2Label as 'PlField2Label',"+
	                    "Field3Label as 'PlField3Label',"+
	                    "Field4Label as 'PlField4Label',"+
	                    "Field5Label as 'PlField5Label',"+
	                    "Field6Label as 'PlField6Label',"+
	                    "LId,"+
	                    "Operator1,"+
	                    "Operator2,"+
	                    "CustomRoundOff,"+
	                    "lblIncludedGstSalePrice,"+
	                    "lblWithoutGstSalePrice,"+
	                    "lblMRP,"+
	                    "lblLocation "+
	                    " FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "ServiceDtls";
                    // Each service line on the bill, with its mechanic name and the
                    // AddMechanicInBill setting from the year's BillConfig. The mechanic is
                    // outer-joined, so a service with no matching mechanic still appears with a
                    // null MechanicName.
                    query = "select ServiceName,Total,MechanicName,AddMechanicInBill from ServiceDtls sd inner join bill b on sd.BillNo=b.BillNo inner join ServiceMaster sm on sd.ServiceId=sm.ServiceId full outer join MechanicMaster m on sd.MechId=m.MechId full OUTER JOIN BillConfig bc on bc.BillConfigID is not null where sd.BillNo='" + safeBillNo + "' AND B.FLAG='A' AND B.FYEARID='" + safeFYearId + "' and sd.fyearid='" + safeFYearId + "' and bc.fyearid='" + safeFYearId + "'";
                    objdal.GetDataTable(query);
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                
                    TableName = "CustomerMasterLabel";
                    query = " SELECT * FROM CustomerMasterLabel";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    // Every layout named in this group's condition has its own branch below that
                    // maps it to a file under Report; the file name does not always match the
                    // layout name.
                    if (cbReportType.Text == "STANDARD FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateStandard.rpt");
                    }

                    else if (cbReportType.Text == "A5 VERTICAL")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateA5Vertical.rpt");
                    }
                    else if (cbReportType.Text == "ACADEMY FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillStandardFormat2.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR SUNRISE")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateStandardSunrise.rpt");
                    }
                    else if (cbReportType.Text == "SCHOOL BUS FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateHorizontalSchoolBus.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormat2.rpt");
                    }
                    else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormatForDC.rpt");
                    }
                    else if (cbReportType.Text == "CLOTH STORE FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenarationA5Verticle2.rpt");
                    }
                    else if (cbReportType.Text == "TRADERS FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateStandardTraders.rpt");
                    }
                    else if (cbReportType.Text == "TRADERS FORMAT FOR DN")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateStandardTradersDN.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT2")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormat.rpt");
                    }
                    else if (cbReportType.Text == "MILK PRODUCT FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormatForTraders.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT NEW")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormatHarbor.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT 2 ADD")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormatSummit.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT MEADOW")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormatForMeadow.rpt");
                    }
                    else if (cbReportType.Text == "LAUNDRY FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateLaundry.rpt");
                    }
                    else if (cbReportType.Text == "NURSERY FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateNursery.rpt");
                    }
                    else if (cbReportType.Text == "AGROSHOP BILL FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateFurtilizer.rpt");
                    }
                    else if (cbReportType.Text == "AUTOMOBILE BILL FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateStandardForValravex.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT ORCHID")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormatForOrchid.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT(WITHOUT UNITQTY)")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateStandardWithoutUnitQty.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR MOHAN")
                    {
                        reportPath =Path.Combine(path, "Report\\BillGenerateStandardForMohan.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT LMARGIN")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateStandardMargin.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT SIMPLE LMARGIN")
                    {
                        reportPath = Path.Combine(path, "Report\\TransportBillFormatLeftMargin.rpt");
                    }
                    else if (cbReportType.Text == "PROFORMA FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\ProformaBillFormat.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT AD")
                    {
                        reportPath = Path.Combine(path, "Report\\BillGenerateStandardAd.rpt");
                    }
                    // The report must be loaded before it can be bound or its definition edited.
                    rd.Load(reportPath);
                    // The five queued queries run only now, after the layout has been loaded.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    rd.SetDataSource(ds);
                    if (cbReportType.Text == "TRADERS FORMAT FOR DN")
                    {
                        // For this layout only, DnStandardReportHelper adjusts the loaded report
                        // for previous due after the data is bound.
                        DnStandardReportHelper.ApplyPreviousDueLayout(rd);
                    }


                    // Subreports get their data here by name: CgstRt gets the per-rate GST table,
                    // ServiceRt gets ServiceDtls and ItemDetailsRpt gets Bill. Any other
                    // subreport, or one whose table is absent from the DataSet, keeps whatever
                    // source it had when loaded.
                    foreach (CrystalDecisions.CrystalReports.Engine.ReportObject ro in rd.ReportDefinition.ReportObjects)
                    {
                        if (ro.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            string subreportName = ((SubreportObject)ro).SubreportName;
                            ReportDocument subreport = rd.Subreports[subreportName];
                            if (subreportName=="CgstRt")
                            {
                                if (ds.Tables.Contains("dtbilldtls"))
                                {
                                    DataTable dtbilldtls = ds.Tables["dtbilldtls"];
                                    subreport.SetDataSource(dtbilldtls);
                                }
                            }
                            else if (subreportName=="ServiceRt")
                            {
                                if (ds.Tables.Contains("ServiceDtls"))
                                {
                                    DataTable ServiceDtls = ds.Tables["ServiceDtls"];
                                    subreport.SetDataSource(ServiceDtls);
                                }
                            }
                            else if (subreportName == "ItemDetailsRpt")
                            {
                                if (ds.Tables.Contains("Bill"))
                                {
                                    DataTable Bill = ds.Tables["Bill"];
                                    subreport.SetDataSource(Bill);
                                }
                            }

                        }
                    }

                    // Labels the print ORIGINAL COPY by writing to the Text4 object in Section1.
                    // The cast and lookup throw for a layout without that object, and the
                    // exception goes to the catch block. These three layouts are left as designed.
                    if (cbReportType.Text != "LAUNDRY FORMAT" && cbReportType.Text != "NURSERY FORMAT" && cbReportType.Text != "AGROSHOP BILL FORMAT")
                    {
                        ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "ORIGINAL COPY";
                    }

                    // Show is non-modal, so the viewer stays open after this method returns and
                    // holds on to rd.
                    rd.Refresh();
                    ReportViewer rv1 = new ReportViewer(rd);
                    rv1.Show();
                    
                }
                else if (cbReportType.Text == "A5 HORIZONTAL" || cbReportType.Text == "DAIRY FORMAT")
                {
                    // This group fetches its tables one at a time instead of through the batch. dt
                    // holds bill, customer, line and year config columns, and the inner join on
                    // CustomerMaster limits it to the given customer.
                    dt = objdal.GetDataTable("SELECT  *"+
                        "    FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid "+
                        "full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc " +
                        "on bc.BillConfigID is not null    where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + safeBillNo + "'" +
                        "  and bd.fYearId='" + safeFYearId + "' and b.fYearId='" + safeFYearId + "' AND CI.CUSTID='" + safeCustId + "' and  bc.FYearID='" + safeFYearId + "'");
                    // This is the same per-rate GST query as dtbilldtls. Here it only feeds the
                    // text objects filled below and is never bound to the report.
                    DataTable dt2 = objdal.GetDataTable("SELECT distinct bd.BillNo, "+
                        "case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,"+
                        "case WHEN b.StateType='IN STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS CGSTamt,"+
                        "case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,"+
                        "case WHEN b.StateType='IN STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + "/2 END AS SGSTamt ,"+
                        "case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,"+
                        "case WHEN b.StateType='OUT STATE' THEN " + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " END AS IGSTamt," +
                        "" + NumericCompatibilityHelper.SqlSum("bd.GSTamt") + " as Total,GSTrate as Rate," + NumericCompatibilityHelper.SqlSum("bd.taxableAmt") + " as Totalamt FROM Bill b " +
                        "left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + safeFYearId + "' and bd.FYearId='" + safeFYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + safeBillNo + "' " +
                       "group by bd.BillNo, GSTrate,b.StateType");
                    
                        // Plain company details, without the CustTypeRate column the batch paths
                        // add.
                        DataTable dt1 = objdal.GetDataTable("select * from CompanyDtls");
                    
                    if (cbReportType.Text == "A5 HORIZONTAL")
                    {
                       reportPath = Path.Combine(path, "Report\\BillGenerateA5Horizontal.rpt");
                    }
                    else if (cbReportType.Text == "DAIRY FORMAT")
                    {
                        reportPath = Path.Combine(path, "Report\\BillDairyFormat.rpt");
                    }
                   

                    // Loaded before the text objects below are written, since they live in the
                    // report definition.
                    rd.Load(reportPath);
                    
                    #region TaxLayout
                    // Only A5 HORIZONTAL gets a tax summary. Each rate row is matched by its text
                    // against 0, 5, 12, 18 and 28, and its GST total and taxable amount go into a
                    // fixed pair of text objects. Example: a row with Rate 18, Total 126 and
                    // Totalamt 700 sets Text48 to 126 and Text16 to 700. A rate outside these five
                    // values is not shown.
                    if (cbReportType.Text == "A5 HORIZONTAL")
                    {
                        if (dt2.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt2.Rows)
                            {
                                if (dr["Rate"].ToString() == "0")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text45"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text11"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "5")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text46"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text14"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "12")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text47"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text15"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "18")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text48"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text16"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "28")
                                {
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text49"]).Text = dr["Total"].ToString();
                                    ((TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text18"]).Text = dr["Totalamt"].ToString();
                                }
                            }
                        }
                    }
                    #endregion TaxLayout
                    // After the overall bind, the report's first table is bound to the bill data
                    // and its second to CompanyDtls. This depends on the order of tables in the
                    // .rpt file.
                    rd.SetDataSource(dt);
                    ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "ORIGINAL COPY";
                    rd.Database.Tables[0].SetDataSource(dt);
                    rd.Database.Tables[1].SetDataSource(dt1);
                    rd.Refresh();
                    ReportViewer rv = new ReportViewer(rd);
                    rv.Show();
                }
                else if (cbReportType.Text == "A5 HORIZONTAL N")
                {
                    // Adds the product description from ProductDtls. Because p.Flag='A' is in the
                    // where clause, a line without an active product row of the same name is
                    // dropped.
                    dt = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM Bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + safeBillNo + "'  and bd.fYearId='" + safeFYearId + "' and b.fYearId='" + safeFYearId + "' AND CI.CUSTID='" + safeCustId + "' and  bc.FYearID='" + safeFYearId + "' and p.Flag='A'");
                    DataTable dt1 = objdal.GetDataTable("select * from CompanyDtls");

                    string fullReportPath1 = Path.Combine(path, "Report\\BillGenerateA5HorizontalWithoutGST.rpt");
                    rd.Load(fullReportPath1);
                    // Unlike the other direct paths, this layout's Text4 is set to DUPLICATE COPY,
                    // and its tables are bound by position in the same way as the branch above.
                    rd.SetDataSource(dt);
              
                    ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";
                    rd.Database.Tables[0].SetDataSource(dt);
                    rd.Database.Tables[1].SetDataSource(dt1);
                    rd.Refresh();
                    ReportViewer rv = new ReportViewer(rd);
                    rv.Show();
                }
            }
            catch (Exception ex)
            {
                // The exception is stored through DataAccessClass before the user sees its
                // message; nothing is rethrown.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Turns a stored rate into the text used in the grid's combo column. A value within 0.0001
        /// of a whole number becomes that integer, for example 18.00001 gives 18. Anything else is
        /// rounded to two decimals with trailing zeros dropped: 12.5 gives 12.5 and 2.456 gives
        /// 2.46.
        /// </summary>
        private string NormalizeGstRateForGrid(object value)
        {
            double rate = NumericCompatibilityHelper.ToDouble(value);
            if (Math.Abs(rate - Math.Round(rate)) < 0.0001)
            {
                return Convert.ToString(Convert.ToInt32(Math.Round(rate)));
            }

            return Math.Round(rate, 2).ToString("0.##");
        }

        /// <summary>
        /// A DataGridViewComboBoxColumn rejects a cell value that is not in its Items, so the rate
        /// text is added here before it is assigned. Items are matched as exact strings, which is
        /// why callers pass normalized text: 18 and 18.0 would count as separate entries.
        /// </summary>
        private void EnsureGstRateComboValue(string gstRateText)
        {
            try
            {
                // Blank text is never added as a choice.
                if (string.IsNullOrWhiteSpace(gstRateText))
                {
                    return;
                }

                DataGridViewComboBoxColumn gstRateColumn =
                    dataGridViewBillGeneration.Columns["GSTrate"] as DataGridViewComboBoxColumn;
                // Nothing happens if the GSTrate column is missing or is not a combo column,
                // because the as cast yields null. Errors in this step are ignored.
                if (gstRateColumn != null && !gstRateColumn.Items.Contains(gstRateText))
                {
                    gstRateColumn.Items.Add(gstRateText);
                }
            }
            catch
            {
            }
        }

        // Gives "0" for a blank name and under bill-wise GST, where a line's rate is 0 on purpose.
        private string GetActiveProductGstRateForGrid(string itemName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(itemName) || DataAccessLayer.DataAccessClass.GstCalculation == "BillWise")
                {
                    return "0";
                }

                // The trimmed item name is passed through SqlText for the N'' Unicode literal, and
                // the GST column is read through the SqlNumber expression so its stored form can
                // be compared numerically.
                string safeItemName = NumericCompatibilityHelper.SqlText(itemName.Trim());
                string gstNumberExpression = NumericCompatibilityHelper.SqlNumber("GST");
                // Among active rows with this item name, a positive rate wins, then the highest
                // Id. Example: rows Id 3 at 0, Id 5 at 0 and Id 2 at 12 return 12; if every row is
                // 0, Id 5's 0 is returned.
                string rowGstRate = objCU.getvalue(
                    "SELECT TOP 1 " + gstNumberExpression +
                    " FROM ProductDtls WHERE Itemname=N'" + safeItemName + "'" +
                    " AND Flag='A' ORDER BY CASE WHEN " + gstNumberExpression + ">0 THEN 0 ELSE 1 END, Id DESC");

                return NormalizeGstRateForGrid(rowGstRate);
            }
            catch (Exception ex)
            {
                // On any failure the lookup is logged under ProductDtls/GST with the item name and
                // treated as rate 0, which RestoreProductGstRateIfNeeded reads as nothing to
                // restore.
                NumericCompatibilityHelper.LogCompatibilityIssue("ProductDtls", "GST", itemName, string.Empty, ex);
                return "0";
            }
        }

        /// <summary>
        /// Fills a row's GST rate from its product only when the cell holds no positive rate. An
        /// existing positive rate is kept, and only its normalized text is made a valid combo
        /// choice.
        /// </summary>
        private void RestoreProductGstRateIfNeeded(int rowIndex)
        {
            try
            {
                // An index outside the grid's rows, such as -1, is ignored rather than used to
                // index the grid.
                if (rowIndex < 0 || rowIndex >= dataGridViewBillGeneration.Rows.Count)
                {
                    return;
                }

                string itemName = Convert.ToString(dataGridViewBillGeneration["ItemName", rowIndex].Value);
                double currentRate = NumericCompatibilityHelper.ToDouble(
                    dataGridViewBillGeneration["GSTrate", rowIndex].Value);
                // A rate the user or the bill already set is left as it is; the combo just gets
                // its normalized form so the cell stays valid.
                if (currentRate > 0)
                {
                    EnsureGstRateComboValue(NormalizeGstRateForGrid(currentRate));
                    return;
                }

                string productRateText = GetActiveProductGstRateForGrid(itemName);
                // When the product rate is 0, as under bill-wise GST, for a blank name or on a
                // failed lookup, the cell is left untouched instead of being overwritten with 0.
                if (NumericCompatibilityHelper.ToDouble(productRateText) <= 0)
                {
                    return;
                }

                // The choice is added before the cell is set, because the combo column would
                // reject a value missing from its Items.
                EnsureGstRateComboValue(productRateText);
                dataGridViewBillGeneration["GSTrate", rowIndex].Value = productRateText;
            }
            catch (Exception ex)
            {
                // Failures are logged with the row index in place of an item name and not
                // rethrown, so editing the grid carries on.
                NumericCompatibilityHelper.LogCompatibilityIssue(
                    "ProductDtls",
                    "GST",
                    Convert.ToString(rowIndex),
                    string.Empty,
                    ex);
            }
        }
    }
}
