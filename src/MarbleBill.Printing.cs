/*
 * Builds and shows the printout for one bill, customer and financial year, choosing the report
 * layout from the report-type combo text and, for measurement sheets, from BillFlag. Most layouts
 * queue table-name and query pairs on objdal.dtTransactionForDataSet, turn the whole list into a
 * DataSet with GetDataSet, and pass it either to objdal.Print or to rd and a ReportViewer. The A5
 * horizontal and dairy layouts instead fetch separate DataTables and bind them to the report by
 * table index. The fields TableName and query are reused as scratch for every queued entry, so
 * each pair must be added before the next one overwrites them. Any exception, including text in
 * the amount boxes that cannot be parsed, is logged and shown instead of being rethrown.
 */
using MANTRA;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Policy;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Application = System.Windows.Forms.Application;
using Image = System.Drawing.Image;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        /// <summary>
        /// The four layout groups are tested in order and at most one runs. If the combo text
        /// matches none of them, or the voucher layout is chosen while VoucherList is empty,
        /// nothing is queried or shown. In that case the three entries queued at the start stay in
        /// the list until the next call clears it.
        /// </summary>
        public void PrintShowBill()
        {
            try
            {
                double cureamt = Convert.ToDouble(txtPreBillPendingAmt.Text);
                // This value is later placed inside quotes as the OpeningBal column of the bill
                // queries, so it reaches the report as text.
                string openingbal = objCU.getvalue("select OpeningBal from  CustomerOpening where fYearId='" + FYearId + "' AND CUSTID='"+ CustId + "' ");
                // The transaction list is shared across calls. Without this clear, queries queued
                // by an earlier print would run again and be added to this DataSet.
                objdal.dtTransactionForDataSet.Clear();
                DataTable dt = new DataTable();
                dt.Clear();
                string startupPath = Application.StartupPath;
                // Appended to most queries, so every returned row carries the same constant Relid
                // of 1 and the current BillFlag. Rows from different tables therefore share these
                // two values.
                string CommRelField = " 1 as Relid,'" + BillFlag + "' as BillFlag ";

                TableName = "ProductLabelMaster";
                // The PlField aliases keep these label columns apart from the bill-detail field
                // columns, which the bill queries rename to PField1Value through PField6Value.
                query = "SELECT PId,	lblProdName,	lblStock,	lblHsn,	lblUom,	lblGName,	lblCName,	lblIncludeGstPrice,	lblGstRate,	lblWithoutGstPrice,	lblMinQtyLim,	lblFormHeader,	lblDisMin,	lblDisMax,	lblPriceMin,	lblPriceMax,	lblProductDesc,	lblSearchBy,	lblSearchProduct,	lblBarcode,	Field1Label as 'PlField1Label',	Field2Label as 'PlField2Label',	Field3Label as 'PlField3Label',	Field4Label as 'PlField4Label',	Field5Label as 'PlField5Label',	Field6Label as 'PlField6Label',	LId,	Operator1,	Operator2,	CustomRoundOff,	lblIncludedGstSalePrice,	lblWithoutGstSalePrice,	lblMRP,	lblLocation,"+ CommRelField + " FROM ProductLabelMaster";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                TableName = "CompanyDtls";
                // CustTypeRateAmt is concatenated as a bare SQL expression, not a quoted string,
                // so its text must be valid SQL, such as a number.
                query = "SELECT *,"+CommRelField+","+CustTypeRateAmt+" as CustTypeRate FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                TableName = "CustomerMasterLabel";
                query = " SELECT * FROM CustomerMasterLabel";
                objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                #region Report-1
                // BillFlag alone can route here. For example, with combo text "STANDARD FORMAT"
                // and BillFlag "MEASUREMENT SHEET", this branch wins over Report-2 because it is
                // tested first, and the inner chain then prints MeasurementRpt.rpt.
                if (cbReportType.Text == "SIMPLE FORMAT" || cbReportType.Text == "HORIZONTAL" || cbReportType.Text == "NORMAL VER" || cbReportType.Text == "IMAGE 100%" || cbReportType.Text == "POLYMER FORMAT" || cbReportType.Text == "MEASUREMENT SHEET" || BillFlag == "MEASUREMENT SHEET")
                {
                    TableName = "CustomerMaster";
                    // The inner join to CustomerOpening means a customer with no opening row for
                    // this financial year returns no customer row at all.
                    query = "select *," +CommRelField + " from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + FYearId+ "' AND cm.CUSTID='"+CustId+"' ";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });



                    TableName = "Bill";
                    // valpen and OtherPlusTot are inserted as unquoted numbers and OpeningBal as
                    // quoted text. The WHERE conditions on b, bd and bc discard rows that the
                    // outer join left unmatched. As a result, only active bill lines that have a
                    // BillConfig row for the same year are returned, each repeated once per such
                    // config row.
                    query = "SELECT *," + cureamt.ToString() + " AS valpen,'"+ openingbal + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + CommRelField + "," + Convert.ToDouble(txtOtherPlusTot.Text).ToString() + " AS OtherPlusTot FROM bill b  INNER  JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  where b.flag='A' and bd.Flag='A' and   b.BillNo='" + billno + "' and bd.fYearId='"+ FYearId + "' and b.fYearId='" + FYearId + "' AND b.CUSTID='" + CustId + "' and  bc.FYearID='" + FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    TableName = "BillConfig";
                    query = "SELECT *," + CommRelField + " FROM BillConfig WHERE fYearId='"+FYearId+"'";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    TableName = "ProductLabelMaster";
                    query = "SELECT * FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    // GetDataSet is called only after every entry for this group has been queued,
                    // so the three common tables and the group's tables all arrive in one DataSet.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    // This chain mirrors the outer condition, so every combo text that enters this
                    // branch prints a layout. If the combo names another layout and only BillFlag
                    // matched, the final measurement case is the one taken.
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
                    else if (cbReportType.Text == "MEASUREMENT SHEET" || BillFlag == "MEASUREMENT SHEET")
                    {
                        objdal.Print(ds, "MeasurementRpt.rpt");
                    }
                }
                #endregion Report-1

                #region Report-2
                else if (cbReportType.Text == "A5 VERTICAL" || cbReportType.Text == "STANDARD FORMAT" || cbReportType.Text == "TRANSPORT FORMAT" || cbReportType.Text == "ACADEMY FORMAT" || cbReportType.Text == "STANDARD FORMAT FOR RENLATRA" || cbReportType.Text == "SCHOOL BUS FORMAT" || cbReportType.Text == "CHALLANCUM TAX INVOICE" || cbReportType.Text == "CLOTH STORE FORMAT" || cbReportType.Text == "TRADERS FORMAT" || cbReportType.Text == "TRANSPORT FORMAT2" || cbReportType.Text == "MILK PRODUCT FORMAT" || cbReportType.Text == "F/M FORMAT")
                {
                    #region TableQuery
                    // Both variants below queue their item query under the name "Bill" and their
                    // second query under "ServiceDtls". The subreport binding further down depends
                    // on these names.
                    TableName = "Bill";
                    string barquery = "";
                    if (cbReportType.Text == "F/M FORMAT")
                    {
                        // The F/M query filters on maxid while its summary query uses billno. It
                        // sets a literal 1 as Relid without a BillFlag column, adds bd.height, and
                        // does not join productdtls.
                        query = "SELECT *,bd.ItemDesc,'" + cureamt.ToString() + "' AS valpen,'" + openingbal + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value, 1 as Relid,ci.Field1Value AS CField1Value,bd.height FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null     where b.BillNo='" + maxid + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";

                        // Sums the UOM text of each product's lines as a float named SQFT,
                        // skipping lines where both Height and Width are 1. For example, two lines
                        // of one product with UOM '12.5' and '7.5' and a height of 3 give one row
                        // with Total 20.
                        barquery = ";With t1 AS (Select PId, Sum(CONVERT(Float,Isnull(UOM,0))) as SQFT From BillDtls where  Billno='" + billno + "' and (Height<>1 or Width<>1)  and  FYearId='" + FYearId + "' and Flag='A' Group by PId) select p.itemname as ServiceName,t.sqft as Total," + CommRelField + " from t1 t inner join productdtls p on p.id=t.Pid ";
                    }
                    else
                    {
                        // The inner join on productdtls by item name drops any bill line whose
                        // item name is missing from productdtls. It also supplies each line's MRP
                        // and BoxSize, the latter as the size column.
                        query = "SELECT *,bd.ItemDesc,'" + cureamt.ToString() + "' AS valpen,'" + openingbal + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + CommRelField + ",ci.Field1Value AS CField1Value,pd.mrp as [MRP],pd.BoxSize as size FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  inner join productdtls pd on pd.Itemname=bd.Itemname   where b.BillNo='" + maxid + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";
                        // Lists each service line with its mechanic. The full outer join to
                        // MechanicMaster keeps service lines that have no mechanic, leaving
                        // MechanicName null.
                        barquery = "select ServiceName,Total,MechanicName,AddMechanicInBill," + CommRelField + " from ServiceDtls sd inner join bill b on sd.BillNo=b.BillNo inner join ServiceMaster sm on sd.ServiceId=sm.ServiceId full outer join MechanicMaster m on sd.MechId=m.MechId full OUTER JOIN BillConfig bc on bc.BillConfigID is not null where sd.BillNo='" + billno + "' AND B.FLAG='A' AND B.FYEARID='" + FYearId + "' and sd.fyearid='" + FYearId + "' and bc.fyearid='"+ FYearId + "'";
                    }

                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    // Produces one row per distinct GST rate and state type on the bill. An 'IN
                    // STATE' bill splits both rate and amount in half. For example, rate 18 with a
                    // summed GSTamt of 90 gives CGST and SGST rates of 9 and amounts of 45 each.
                    // An 'OUT STATE' bill gives an IGST rate of 18 and an IGST amount of 90. Total
                    // and Totalamt are the GST and taxable sums for that rate.
                    TableName = "dtbilldtls";
                    query = "SELECT distinct bd.BillNo," +
                 " case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate," +
                 "case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt," +
                 "case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate," +
                 "case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ," +
                 "case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate," +
                 "case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt," +
                 "sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt," + CommRelField + " " +
                 "FROM Bill b " +
                 "left  outer  join billdtls bd on b.BillNo=bd.BillNo" +
                 " where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + billno + "' group by bd.BillNo, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    TableName = "ServiceDtls";
                    // barquery was set in both branches above, so this entry always carries one of
                    // the two summary queries.
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, barquery });

                    #endregion TableQuery

                    #region Report
                    // Every combo text that passes the outer condition has a case below, so the
                    // path is always filled before it is loaded. Each path resolves to the Report
                    // folder under the application's startup folder.
                    string reportPath2 = "";
                    if (cbReportType.Text == "STANDARD FORMAT")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "BillGenerateStandard.rpt");
                    }
                    else if (cbReportType.Text == "A5 VERTICAL")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "BillGenerateA5Vertical.rpt");
                    }
                    else if (cbReportType.Text == "ACADEMY FORMAT")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "BillStandardFormat2.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR RENLATRA")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "BillGenerateStandardRenlaTra.rpt");
                    }
                    else if (cbReportType.Text == "SCHOOL BUS FORMAT")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "BillGenerateHorizontalSchoolBus.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "TransportBillFormat2.rpt");
                    }
                    else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "TransportBillFormatForDC.rpt");
                    }
                    else if (cbReportType.Text == "CLOTH STORE FORMAT")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "BillGenarationA5Verticle2.rpt");
                    }
                    else if (cbReportType.Text == "TRADERS FORMAT")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "BillGenerateStandardTraders.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT2")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "TransportBillFormat.rpt");
                    }
                    else if (cbReportType.Text == "MILK PRODUCT FORMAT")
                    {
                        reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "TransportBillFormatForTraders.rpt");
                    }
                    else if (cbReportType.Text == "F/M FORMAT")
                    {
                        // Any cbFormat2 text other than "ESTIMATION", including an empty one,
                        // selects the bill layout.
                        if (cbFormat2.Text == "ESTIMATION")
                        {
                            reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "EstimationGenerateStandardFMFormat.rpt");
                        }
                        else
                        {
                            reportPath2 = System.IO.Path.Combine(startupPath, @"Report", "BillGenerateStandardFMFormat.rpt");
                        }
                                
                    }

                    // The layout must be loaded before its data source is set and its subreports
                    // are looked up.
                    rd.Load(reportPath2);
                    // GetDataSet runs after the report file has loaded, so a missing .rpt file
                    // raises its error before any queries are run.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                    rd.SetDataSource(ds);

                    // Each subreport is bound by name to one table from the DataSet. The Contains
                    // checks leave a subreport unbound when its table is absent, instead of
                    // failing on a missing table.
                    foreach (ReportObject RptObj in rd.ReportDefinition.ReportObjects)
                    {
                        if (RptObj.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            string subrName = ((SubreportObject)RptObj).SubreportName;
                            CrystalDecisions.CrystalReports.Engine.ReportDocument srd = rd.Subreports[subrName];

                            if (subrName == "CgstRt")
                            {
                                if (ds.Tables.Contains("dtbilldtls"))
                                {
                                    DataTable dtSub = ds.Tables["dtbilldtls"];
                                    srd.SetDataSource(dtSub);
                                }
                            }
                            else if (subrName == "ServiceRt")
                            {
                                if (ds.Tables.Contains("ServiceDtls"))
                                {
                                    DataTable dtSub = ds.Tables["ServiceDtls"];
                                    srd.SetDataSource(dtSub);
                                }
                            }
                            else if (subrName == "ItemDetailsRpt" && ds.Tables.Contains("Bill"))
                            {
                                DataTable dtSub = ds.Tables["Bill"];
                                srd.SetDataSource(dtSub);
                            }
                        }
                    }

                    ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = BillFlag;
                    // The refresh follows the data binding and the text change, so the viewer
                    // shows the report with both applied.
                    rd.Refresh();
                    ReportViewer ob = new ReportViewer(rd);
                    ob.Show();
                    #endregion
                }
                #endregion

                #region Report-3
                else if (cbReportType.Text == "A5 HORIZONTAL" || cbReportType.Text == "DAIRY FORMAT")
                {
                    #region Tbl
                    // This group bypasses the transaction list and reads three DataTables
                    // directly. The bill query's WHERE conditions on b, bd, bc and the customer id
                    // keep only active lines that have a current-year BillConfig row.
                    dt = objdal.GetDataTable("SELECT *   ,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + CommRelField + ",ci.Field1Value AS CField1Value  FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null    where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + billno + "'  and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' AND CI.CUSTID='"+CustId+"' and  bc.FYearID='" + FYearId + "'");
                    // This is the same per-rate GST split as the dtbilldtls query above. Here it
                    // is not bound as a table; it only feeds the tax text boxes below.
                    DataTable dt2 = objdal.GetDataTable("SELECT distinct bd.BillNo," +
                " case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate," +
                "case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt," +
                "case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate," +
                "case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ," +
                "case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate," +
                "case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt," +
                "sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt," + CommRelField + " " +
                "FROM Bill b " +
                "left  outer  join billdtls bd on b.BillNo=bd.BillNo" +
                " where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + billno + "' group by bd.BillNo, GSTrate,b.StateType");

                    // This reads every CompanyDtls row without the common Relid and BillFlag
                    // columns.
                    DataTable dt3 = objdal.GetDataTable("select * from CompanyDtls");
                    #endregion Tbl

                    #region Report
                    // Both texts that pass the outer condition are covered, so the shared
                    // reportPath field is always set before it is loaded.
                    if (cbReportType.Text == "A5 HORIZONTAL")
                    {
                        reportPath = System.IO.Path.Combine(startupPath, @"Report", "BillGenerateA5Horizontal.rpt");
                    }
                    else if (cbReportType.Text == "DAIRY FORMAT")
                    {
                        reportPath = System.IO.Path.Combine(startupPath, @"Report", "BillDairyFormat.rpt");
                    }
                    // The layout must be loaded before its text objects are written, or the
                    // DataBind loop below would change objects that the load then replaces.
                    rd.Load(reportPath);
                    #region DataBind

                    // Only the A5 horizontal layout fills these per-rate boxes; the dairy layout
                    // skips them. Each rate matching 0, 5, 12, 18 or 28 writes its GST total and
                    // taxable total into a fixed pair of Section4 text objects. For example, a row
                    // with Rate 18, Total 90 and Totalamt 500 sets Text48 to "90" and Text16 to
                    // "500". Rows whose rate text matches none of these leave the boxes unchanged.
                    if (dt2.Rows.Count > 0 && cbReportType.Text == "A5 HORIZONTAL")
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
                    #endregion


                    // The bill table is set as the source here and again by index below. The
                    // report's first table must therefore be the bill data and its second the
                    // company data.
                    rd.SetDataSource(dt);

                    ((TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = BillFlag;

                    // Binding by position rather than by name relies on the table order defined in
                    // the .rpt files. Swapping these two tables would put bill rows into the
                    // company table.
                    rd.Database.Tables[0].SetDataSource(dt);
                    rd.Database.Tables[1].SetDataSource(dt3);

                    rd.Refresh();
                    ReportViewer ob = new ReportViewer(rd);
                    ob.Show();

                    #endregion Report

                }
                #endregion

                #region PrintShow-4
                else if (cbReportType.Text == "STANDARD FORMATVOUCHER" && VoucherList != string.Empty)
                {
                    // The combo text and VoucherList decide whether this branch runs. VoucherList
                    // is placed unquoted inside IN(...), so it must already be a comma-separated
                    // list that SQL accepts. The query keeps only active Invoice vouchers of this
                    // financial year. The inner join to Bill drops vouchers that are not linked to
                    // a bill.
                    TableName = "Bill";
                    query = "select * ,p.ItemDesc,'" + cureamt.ToString() + "' AS valpen,'" + openingbal + "' as OpeningBal," + CommRelField + " from Voucher v  INNER JOIN CustomerMaster CM ON V.Custid=CM.Custid FULL OUTER JOIN VoucherDtls VD ON VD.VoucherNo =V.VoucherNo full outer join ProductDtls p on VD.MaterialName =p.Itemname full OUTER JOIN BillConfig bc on bc.BillConfigID is not null    inner join Bill b on b.BillNo=v.BillNo where V.FYearId='" + FYearId + "' and v.FYearId='" + FYearId + "' and V.FLAG='A' AND v.FLAG='A' and  v.VoucherType='Invoice' and  vd.VoucherType='Invoice' and V.VoucherNo in(" + VoucherList + ")";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[] { TableName, query });

                    // The list now holds the three common entries plus this voucher entry, and all
                    // of them are loaded into the DataSet together.
                    DataSet ds = objdal.GetDataSet(objdal.dtTransactionForDataSet);

                    objdal.Print(ds, "BillGenerateStandardVoucher.rpt");
                }
                #endregion PrintShow-4
            }
            catch (Exception ex)
            {
                // The exception is passed to DataAccessClass.SendExcepToDB before its message is
                // shown to the user.
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
                // The method returns without rethrowing, so callers cannot tell a failed print
                // from a successful one.
                return;
            }
        }
    }
}
