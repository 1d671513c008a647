/*
 * Builds and shows a printed bill for the bill in billNo, customer CustId and year FYearId. The
 * report-type combo box decides which data is fetched and which Crystal Reports layout is used.
 * After reading the pending amount and opening balance, the method takes one of four paths. The
 * first queues named queries and hands them to objdal.Print. The second queues queries, loads a
 * layout into rd and binds its subreports by name. The last two fetch tables directly and bind
 * them by position. State is shared with the rest of the form through fields such as rd,
 * reportPath and objdal.dtTransactionForDataSet. Any exception is logged and shown rather than
 * thrown to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Security;
namespace MelraRia
{
    public partial class BillEditMarble : Form
    {
        /// <summary>
        /// Report-type text that matches none of the four lists takes no branch, so nothing is
        /// printed and no message appears. The amount parse, the opening-balance lookup and the
        /// first two queued queries still run.
        /// </summary>
        public void PrintShowBill()
        {

            try
            {
                double PrevBillAmt = Convert.ToDouble(txtPreBillPendingAmt.Text);
                // The opening balance goes into the bill queries below as a quoted string literal,
                // so layouts receive it as text rather than as a number.
                string openingBal = objCU.getvalue("select OpeningBal from  CustomerOpening where fYearId='" + FYearId + "' AND CUSTID='" + CustId + "' ");
                // Cleared first so that pairs queued by an earlier print don't leak into this one.
                // Each row added below pairs a result-table name with the SQL that fills it.
                objdal.dtTransactionForDataSet.Clear();
                DataTable dt = new DataTable();
                dt.Clear();
                // Layout files for the second to fourth paths are resolved from the executable's
                // folder, under its Report subfolder.
                string strStartupPath = Application.StartupPath;

                TableName = "CompanyDtls";
                // CustTypeRateAmt is concatenated into the SQL as an expression, so every company
                // row carries the same value in a CustTypeRate column.
                query = "SELECT *," + CustTypeRateAmt + " as CustTypeRate FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);


                TableName = "CustomerMasterLabel";
                query = " SELECT * FROM CustomerMasterLabel";
                objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                // First path: no layout is loaded here. Only the layout's file name is passed to
                // objdal.Print together with the fetched data set.
                if (cbReportType.Text == "SIMPLE FORMAT" || cbReportType.Text == "HORIZONTAL" || cbReportType.Text == "NORMAL VER" || cbReportType.Text == "IMAGE 100%" || cbReportType.Text == "POLYMER FORMAT" || cbReportType.Text == "POLYMER FORMAT2")
                {
                    TableName = "CustomerMaster";
                    // The CustomerOpening join with the year filter limits the result to the
                    // customer's row for the current financial year.
                    query = "select * from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + FYearId + "' AND cm.CUSTID='" + CustId + "' ";

                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);


                    TableName = "Bill";

                    // The BillConfig join condition doesn't refer to the bill, so configuration
                    // rows are attached to every bill line; the bc.FYearID filter keeps only the
                    // current year's configuration. On this path the copy label reaches the layout
                    // as a BillFlag column, not through a report text object.
                    query = "SELECT  *," + PrevBillAmt.ToString() + " AS valpen,'" + openingBal + "' as OpeningBal,'DUPLICATE COPY' as BillFlag FROM bill b  INNER  JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  where b.flag='A' and bd.Flag='A' and   b.BillNo='" + billNo + "' and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' AND b.CUSTID='" + CustId + "' and  bc.FYearID='" + FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "ProductLabelMaster";
                    query = "SELECT * FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);
                    // GetDataSet receives all five queued name/query pairs at once: company,
                    // customer labels, customer, bill and product labels.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                    // Each label accepted by the condition above has exactly one case here, so
                    // this path always ends in a Print call.
                    if (cbReportType.Text == "SIMPLE FORMAT")
                    {
                        objdal.Print(ds, "BillGenerateSimple.rpt");
                    }
                    else if (cbReportType.Text == "HORIZONTAL")
                    {
                        objdal.Print(ds, "BillHorizontalFormat.rpt");
                    }
                    else if (cbReportType.Text == "NORMAL VER")
                    {
                        objdal.Print(ds, "BillVerticalFormat.rpt");
                    }
                    else if (cbReportType.Text == "IMAGE 100%")
                    {
                        objdal.Print(ds, "BillHorizontalFormatImage100per.rpt");
                    }
                    else if (cbReportType.Text == "POLYMER FORMAT")
                    {
                        objdal.Print(ds, "BillGeneratePolymerFormat.rpt");
                    }
                    else if (cbReportType.Text == "POLYMER FORMAT2")
                    {
                        objdal.Print(ds, "BillGeneratePolymerFormatForJalribex.rpt");
                    }
                }
                else if (cbReportType.Text == "A5 VERTICAL" || cbReportType.Text == "STANDARD FORMAT" || cbReportType.Text == "TRANSPORT FORMAT" ||
                    cbReportType.Text == "ACADEMY FORMAT" || cbReportType.Text == "STANDARD FORMAT FOR JAY TELREREX" ||
                    cbReportType.Text == "SCHOOL BUS FORMAT" || cbReportType.Text == "CHALLANCUM TAX INVOICE" || cbReportType.Text == "CLOTH STORE FORMAT"
                    || cbReportType.Text == "TRADERS FORMAT" || cbReportType.Text == "TRANSPORT FORMAT2" || cbReportType.Text == "MILK PRODUCT FORMAT"
                    || cbReportType.Text == "TRANSPORT FORMAT NEW" || cbReportType.Text == "TRANSPORT FORMAT ZENROVAN" || cbReportType.Text == "LAUNDRY FORMAT"
                    || cbReportType.Text == "NURSERY FORMAT" || cbReportType.Text == "AGROSHOP BILL FORMAT" || cbReportType.Text == "AUTOMOBILE BILL FORMAT"
                    || cbReportType.Text == "TRANSPORT FORMAT DALDEVEL" || cbReportType.Text == "STANDARD FORMAT(WITHOUT UNITQTY)" || cbReportType.Text == "STANDARD FORMAT FOR ZALRERIO"
                    || cbReportType.Text == "STANDARD FORMAT LMARGIN" || cbReportType.Text == "TRANSPORT SIMPLE LMARGIN" || cbReportType.Text == "PROFORMA FORMAT"
                    || cbReportType.Text == "F/M FORMAT")
                {

                    // Second path: the layout is loaded into rd and the whole data set is bound to
                    // it. Three known subreports are then each bound to one named table.
                    TableName = "Bill";
                    string Query2 = "";
                    if (cbReportType.Text == "F/M FORMAT")
                    {
                        // F/M selects line dimensions (height), item descriptions and a constant
                        // Relid of 1. It skips the productdtls join, so bill lines whose item name
                        // has no product row are still included.
                        query = "SELECT *,bd.ItemDesc,'" + PrevBillAmt + "' AS valpen,'" + openingBal + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value, 1 as Relid,ci.Field1Value AS CField1Value,bd.height FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null     where b.BillNo='" + billNo + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";
                        // Sums UOM per product, converted to float, over lines where height or
                        // width is not 1. The columns are named ServiceName and Total so the
                        // result has the same shape as the service query and can fill the same
                        // ServiceDtls table. Example: two lines of one product with UOM 12 and 8
                        // and height 3 give one row with Total 20.
                        Query2 = ";With t1 AS (Select PId, Sum(CONVERT(Float,Isnull(UOM,0))) as SQFT From BillDtls where  Billno='" + billNo + "' and (Height<>1 or Width<>1)  and  FYearId='" + FYearId + "' and Flag='A' Group by PId) select p.itemname as ServiceName,t.sqft as Total from t1 t inner join productdtls p on p.id=t.Pid ";
                    }
                    else
                    {
                        // The inner join to active productdtls rows by item name supplies MRP and
                        // box size, but it also drops lines with no matching active product. Line
                        // and customer custom fields get P and C prefixes so the two Field1Value
                        // columns stay apart.
                        query = "SELECT  bc.Field1Label,	bc.Field2Label	,bc.Field3Label,	bc.Field4Label,	bc.Field5Label,	bc.Field6Label,*  ,'" + PrevBillAmt + "' AS valpen,'" + openingBal + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value,ci.Field1Value AS CField1Value,pd.mrp as [MRP],pd.BoxSize as size FROM bill b  inner join CustomerMaster ci on b.Custid=ci.Custid   full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  inner join productdtls pd on pd.Itemname=bd.Itemname    where b.BillNo='" + billNo + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "' and pd.flag='A'";
                        // Service lines for the bill with their mechanic name. The mechanic join
                        // is outer, so a service with no mechanic is kept with an empty name.
                        Query2 = "select ServiceName,Total,MechanicName,AddMechanicInBill from ServiceDtls sd inner join bill b on sd.BillNo=b.BillNo inner join ServiceMaster sm on sd.ServiceId=sm.ServiceId full outer join MechanicMaster m on sd.MechId=m.MechId full OUTER JOIN BillConfig bc on bc.BillConfigID is not null where sd.BillNo='" + billNo + "' AND B.FLAG='A' AND B.FYEARID='" + FYearId + "' and sd.fyearid='" + FYearId + "' and bc.fyearid='" + FYearId + "'";
                    }
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "dtbilldtls";
                    // Produces one row per GST rate on the bill. In-state bills split rate and tax
                    // in half between CGST and SGST; out-of-state bills put the full amounts under
                    // IGST, and the other pair is null. Example: 18% lines with 1000 taxable and
                    // 180 tax, in state, give CGST and SGST rates of 9 and amounts of 90, Total
                    // 180 and Totalamt 1000.
                    query = "SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + billNo + "' group by bd.BillNo, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "ProductLabelMaster";
                    // The product label columns Field1Label to Field6Label are renamed with a Pl
                    // prefix; the remaining label columns keep their stored names.
                    query = "SELECT PId,	lblProdName,	lblStock,	lblHsn,	lblUom,	lblGName,	lblCName,	lblIncludeGstPrice,	lblGstRate,	lblWithoutGstPrice,	lblMinQtyLim,	lblFormHeader,	lblDisMin,	lblDisMax,	lblPriceMin,	lblPriceMax,	lblProductDesc,	lblSearchBy,	lblSearchProduct,	lblBarcode,	Field1Label as 'PlField1Label',	Field2Label as 'PlField2Label',	Field3Label as 'PlField3Label',	Field4Label as 'PlField4Label',	Field5Label as 'PlField5Label',	Field6Label as 'PlField6Label',	LId,	Operator1,	Operator2,	CustomRoundOff,	lblIncludedGstSalePrice,	lblWithoutGstSalePrice,	lblMRP,	lblLocation  FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    TableName = "ServiceDtls";
                    objdal.GetDataTable(Query2);
                    // Query2 holds either the square-foot summary or the service list. Both are
                    // queued under the ServiceDtls name that the ServiceRt subreport is bound to
                    // below.
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, Query2);

                    TableName = "CustomerMasterLabel";
                    query = " SELECT * FROM CustomerMasterLabel";
                    objdal.dtTransactionForDataSet.Rows.Add(TableName, query);

                    // Every label accepted by this branch's condition has a case in this chain, so
                    // reportPath is always set before rd.Load.
                    if (cbReportType.Text == "STANDARD FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateStandard.rpt");
                    }
                    else if (cbReportType.Text == "A5 VERTICAL")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateA5Vertical.rpt");
                    }
                    else if (cbReportType.Text == "ACADEMY FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillStandardFormat2.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR JAY TELREREX")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateStandardJayTelrerex.rpt");
                    }
                    else if (cbReportType.Text == "SCHOOL BUS FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateHorizontalSchoolBus.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\TransportBillFormat2.rpt");
                    }
                    else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\TransportBillFormatForDC.rpt");
                    }
                    else if (cbReportType.Text == "CLOTH STORE FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenarationA5Verticle2.rpt");
                    }
                    else if (cbReportType.Text == "TRADERS FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateStandardTraders.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT2")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\TransportBillFormat.rpt");
                    }
                    else if (cbReportType.Text == "MILK PRODUCT FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\TransportBillFormatForTraders.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT NEW")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\TransportBillFormatRallavo.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT ZENROVAN")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\TransportBillFormatForTorrira.rpt");
                    }
                    else if (cbReportType.Text == "LAUNDRY FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateLaundry.rpt");
                    }
                    else if (cbReportType.Text == "NURSERY FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateNursery.rpt");
                    }
                    else if (cbReportType.Text == "AGROSHOP BILL FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateFurtilizer.rpt");
                    }
                    else if (cbReportType.Text == "AUTOMOBILE BILL FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateStandardForValravex.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT DALDEVEL")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\TransportBillFormatForDaldevel.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT(WITHOUT UNITQTY)")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateStandardWithoutUnitQty.rpt");
                    }

                    else if (cbReportType.Text == "STANDARD FORMAT FOR ZALRERIO")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateStandardForZalrerio.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT LMARGIN")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateStandardMargin.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT SIMPLE LMARGIN")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\TransportBillFormatLeftMargin.rpt");
                    }
                    else if (cbReportType.Text == "PROFORMA FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\ProformaBillFormat.rpt");
                    }
                    else if (cbReportType.Text == "F/M FORMAT")
                    {
                        // cbFormat2 is only consulted for F/M, where it chooses between the
                        // estimation layout and the bill layout.
                        if (cbFormat2.Text == "ESTIMATION")
                        {
                            reportPath = System.IO.Path.Combine(strStartupPath, "Report\\EstimationGenerateStandardFMFormat.rpt");
                        }
                        else
                        {
                            reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateStandardFMFormat.rpt");
                        }
                    }
                    // rd is a form field, so Load replaces whatever layout an earlier print left
                    // in it. The data set must be fetched and bound after this call.
                    rd.Load(reportPath);
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                    rd.SetDataSource(ds);
                    // Walks the top-level report objects looking for subreport placeholders, and
                    // gives each known subreport its single table. A subreport is left unbound
                    // when its table is missing from the data set.
                    foreach (CrystalDecisions.CrystalReports.Engine.ReportObject sec in rd.ReportDefinition.ReportObjects)
                    {
                        if (sec.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            string subrep = ((CrystalDecisions.CrystalReports.Engine.SubreportObject)sec).SubreportName;
                            CrystalDecisions.CrystalReports.Engine.ReportDocument crSubreportDocument = rd.Subreports[subrep];
                            // CgstRt receives the per-rate tax split, ServiceRt the services or
                            // the square-foot summary, and ItemDetailsRpt the bill lines.
                            if (subrep == "CgstRt")
                            {
                                if (ds.Tables.Contains("dtbilldtls"))
                                {
                                    DataTable t = ds.Tables["dtbilldtls"];
                                    crSubreportDocument.SetDataSource(t);

                                }
                            }
                            else if (subrep == "ServiceRt")
                            {
                                if (ds.Tables.Contains("ServiceDtls"))
                                {
                                    DataTable t = ds.Tables["ServiceDtls"];
                                    crSubreportDocument.SetDataSource(t);
                                }
                            }
                            else if (subrep == "ItemDetailsRpt")
                            {
                                if (ds.Tables.Contains("Bill"))
                                {
                                    DataTable t = ds.Tables["Bill"];
                                    crSubreportDocument.SetDataSource(t);
                                }
                            }

                        }

                    }
                    // The three excluded layouts keep whatever copy text the layout carries. Every
                    // other layout on this path is expected to contain a text object Text4 in
                    // Section1.
                    if (cbReportType.Text != "LAUNDRY FORMAT" && cbReportType.Text != "NURSERY FORMAT" && cbReportType.Text != "AGROSHOP BILL FORMAT")
                    {
                        ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "ORIGINAL COPY";
                    }
                    // Refresh runs after all data sources and text edits are in place, and then
                    // the loaded document is handed to the viewer.
                    rd.Refresh();
                    ReportViewer viewer = new ReportViewer(rd);
                    viewer.Show();
                }
                else if (cbReportType.Text == "A5 HORIZONTAL" || cbReportType.Text == "DAIRY FORMAT")
                {
                    // Third path: the queued-query list is not used. Each table is fetched on its
                    // own and later bound to the layout by position.
                    dt = objdal.GetDataTable("SELECT  *    FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null    where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + billNo + "'  and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' AND CI.CUSTID='" + CustId + "' and  bc.FYearID='" + FYearId + "'");
                    // The same per-rate tax split as dtbilldtls above. Only the A5 HORIZONTAL
                    // layout reads it; DAIRY FORMAT ignores it.
                    DataTable dt1 = objdal.GetDataTable("SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + billNo + "' group by bd.BillNo, GSTrate,b.StateType");
                    DataTable dt2 = objdal.GetDataTable("select * from CompanyDtls");
                    if (cbReportType.Text == "A5 HORIZONTAL")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateA5Horizontal.rpt");
                    }
                    else if (cbReportType.Text == "DAIRY FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(strStartupPath, "Report\\BillDairyFormat.rpt");
                    }

                    rd.Load(reportPath);


                    // Copies each rate row into fixed text objects in Section4. Rates 0, 5, 12, 18
                    // and 28 put their tax total in Text45 to Text49 and their taxable amount in
                    // Text11, Text14, Text15, Text16 and Text18. The match is on Rate's string
                    // form, so a row whose Rate renders any other way fills no slab. Example: 18%
                    // lines with Rate rendered as 18, totalling 1000 taxable and 180 tax, set
                    // Text48 to 180 and Text16 to 1000.
                    if (cbReportType.Text == "A5 HORIZONTAL")
                    {
                        if (dt1.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt1.Rows)
                            {
                                if (dr["Rate"].ToString() == "0")
                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text45"]).Text = dr["Total"].ToString();
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text11"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "5")

                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text46"]).Text = dr["Total"].ToString();
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text14"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "12")

                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text47"]).Text = dr["Total"].ToString();
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text15"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "18")

                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text48"]).Text = dr["Total"].ToString();
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text16"]).Text = dr["Totalamt"].ToString();
                                }
                                else if (dr["Rate"].ToString() == "28")

                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text49"]).Text = dr["Total"].ToString();
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text18"]).Text = dr["Totalamt"].ToString();
                                }

                            }

                        }

                    }

                    // Here the copy label is written straight into the Text4 object, whereas the
                    // first path passes it as a data column.
                    rd.SetDataSource(dt);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "ORIGINAL COPY";

                    // Positional binding: the layout's first table receives the bill rows and its
                    // second the company details. The table order inside the .rpt file must match
                    // this order.
                    rd.Database.Tables[0].SetDataSource(dt);
                    rd.Database.Tables[1].SetDataSource(dt2);
                    rd.Refresh();
                    ReportViewer viewer = new ReportViewer(rd);
                    viewer.Show();
                }
                else if (cbReportType.Text == "A5 HORIZONTAL N")
                {
                    // Joins ProductDtls for item descriptions. The p.Flag filter drops any line
                    // whose product row is missing or inactive.
                    dt = objdal.GetDataTable("SELECT * ,p.ItemDesc FROM Bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null full outer join ProductDtls p on bd.Itemname=p.Itemname where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + billNo + "'  and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' AND CI.CUSTID='" + CustId + "' and  bc.FYearID='" + FYearId + "' and p.Flag='A'");
                    DataTable dt2 = objdal.GetDataTable("select * from CompanyDtls");

                    // This path always uses one layout and builds its path in a local variable,
                    // leaving the reportPath field unchanged.
                    string reportFile = System.IO.Path.Combine(strStartupPath, "Report\\BillGenerateA5HorizontalWithoutGST.rpt");


                    rd.Load(reportFile);


                    // This path labels the print DUPLICATE COPY, in the same Text4 object where
                    // the second and third paths write ORIGINAL COPY.
                    rd.SetDataSource(dt);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = "DUPLICATE COPY";

                    // Same positional binding as the third path: bill rows go to the first table
                    // and company details to the second.
                    rd.Database.Tables[0].SetDataSource(dt);
                    rd.Database.Tables[1].SetDataSource(dt2);
                    rd.Refresh();
                    ReportViewer viewer = new ReportViewer(rd);
                    viewer.Show();
                }

            }
            catch (Exception ex)
            {
                // The exception is logged through SendExcepToDB and then only its message is
                // shown. Nothing is rethrown, so the caller gets no sign that printing failed.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);

                MessageBox.Show(ex.Message);
            }
        }




    }
}
