/*
 * Builds and shows the printout for one bill or a set of invoice vouchers. The layout chosen in
 * cbReportType decides which path runs. Most paths queue name and SQL pairs in
 * objdal.dtTransactionForDataSet, run them together with GetDataSet, and then either pass the
 * DataSet and a report file name to objdal.Print or load a Crystal Reports file into rd, bind
 * tables and subreports, and open it in a ReportViewer. The fields billno, maxid, FYearId, CustId,
 * BillFlag, VoucherList and CustTypeRateAmt must be set before PrintShowBill runs, because every
 * query is built from them. Any exception is logged with SendExcepToDB and shown in a message box.
 */
using CrystalDecisions.CrystalReports.Engine;
using MelraRia;
using System;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class BillMarble : Form
    {
        /// <summary>
        /// Bill number used only by the main Bill query of the standard-style layouts. The GST and
        /// service queries in that path use the static billno, so both must name the same bill for
        /// the subreports to match the main report.
        /// </summary>
        string maxid = "";
        /// <summary>
        /// Report file path set and loaded only in the A5 HORIZONTAL and DAIRY FORMAT path. It
        /// keeps the last path between calls.
        /// </summary>
        string reportPath = "";
        /// <summary>
        /// Holds each SQL text just before it is queued. After a call it holds the last query
        /// built.
        /// </summary>
        string query = "";
        private DataGridViewTextBoxColumn ItemDesc;
        string UOM;
        private DataGridViewTextBoxColumn BoxSize;
        private DataGridViewTextBoxColumn Total;
        private DataGridViewTextBoxColumn GSTamt;
        private DataGridViewComboBoxColumn GSTrate;
        /// <summary>
        /// Its text is read as a number and added to the first layout group's Bill rows as the
        /// OtherPlusTot column.
        /// </summary>
        private TextBox txtOtherPlusTot;
        private ComboBox cbReportType;
        /// <summary>
        /// Its text is parsed at the start of every print, so non-numeric text stops all layouts.
        /// </summary>
        private TextBox txtPreBillPendingAmt;
        string Billno;
        /// <summary>
        /// FYearId is spliced into every query. Some queries insert it unquoted (B.FYEARID=...), so
        /// it must be a numeric literal. CustTypeRateAmt is inserted unquoted as the CustTypeRate
        /// column, so it must also be a valid SQL expression.
        /// </summary>
        public string FYearId = "", CustTypeRateAmt = "";
        private DataGridViewTextBoxColumn ServiceName;
        private ComboBox cbFormat2;
        #region VariableDeclaration

        /// <summary>
        /// dtTransactionForDataSet holds rows of (table name, SQL). GetDataSet runs them together,
        /// and the returned tables are found by those names, as the subreport binding below shows.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        CommonUtility objCU = new CommonUtility();
        /// <summary>
        /// Must hold a ReportDocument before a standard-style, A5 HORIZONTAL or DAIRY FORMAT print
        /// runs. Otherwise rd.Load throws and the catch block reports the error.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument rd;

        #endregion

        #region IndividualPrint

        /// <summary>
        /// BillFlag text is copied into every query as a constant column and into the Text4 header
        /// of directly loaded reports.
        /// </summary>
        string VoucherNo,BillFlag;

        string TableName;
        /// <summary>
        /// Customer id that filters the opening balance, customer and bill queries.
        /// </summary>
        string CustId;
        string AddMechanicInBill;
        string MaterialName,VoucherList;
        /// <summary>
        /// Static, so the value is shared by every BillMarble instance, and the last one set is the
        /// one printed.
        /// </summary>
        public static string billno = "",flag="";
        /// <summary>
        /// Picks the layout group from cbReportType.Text, which is compared by exact text. A value
        /// that matches no group queues only the three common tables and prints nothing, with no
        /// message. STANDARD FORMATVOUCHER with an empty VoucherList also prints nothing.
        /// </summary>
        public void PrintShowBill()
        {
            try
            {
                double d = Convert.ToDouble(txtPreBillPendingAmt.Text);
                
                // Opening balance for this customer and year, added later as the quoted OpeningBal
                // column on the Bill rows.
                string str = objCU.getvalue("select OpeningBal from  CustomerOpening where fYearId='" + FYearId + "' AND CUSTID='" + CustId + "' ");

                // Clearing is required: without it, queries queued by a previous print would run
                // again alongside this print's queries.
                objdal.dtTransactionForDataSet.Clear();

                System.Data.DataTable dt = new System.Data.DataTable();

                dt.Clear();

                string applicationStartupPath = Application.StartupPath;
                // This local shadows the field and becomes a select-list fragment. For a BillFlag
                // field of COPY it gives " 1 as Relid,'COPY' as BillFlag ". Every table that
                // appends it therefore carries Relid = 1 and the flag text.
                string BillFlag = " 1 as Relid,'" + this.BillFlag + "' as BillFlag ";
                TableName = "ProductLabelMaster";
                // Queued for every layout. The six field labels are aliased PlField1Label to
                // PlField6Label, and the BillFlag fragment is appended.
                query = "SELECT PId,	lblProdName,	lblStock,	lblHsn,	lblUom,	lblGName,	lblCName,	lblIncludeGstPrice,	lblGstRate,	lblWithoutGstPrice,	lblMinQtyLim,	lblFormHeader,	lblDisMin,	lblDisMax,	lblPriceMin,	lblPriceMax,	lblProductDesc,	lblSearchBy,	lblSearchProduct,	lblBarcode,	Field1Label as 'PlField1Label',	Field2Label as 'PlField2Label',	Field3Label as 'PlField3Label',	Field4Label as 'PlField4Label',	Field5Label as 'PlField5Label',	Field6Label as 'PlField6Label',	LId,	Operator1,	Operator2,	CustomRoundOff,	lblIncludedGstSalePrice,	lblWithoutGstSalePrice,	lblMRP,	lblLocation," + BillFlag + " FROM ProductLabelMaster";
                // The values must follow the table's column order: the name first, then the SQL.
                objdal.dtTransactionForDataSet.Rows.Add(new object[]
                {
                    TableName,
                    query
                });
                TableName = "CompanyDtls";
                // Adds the flag fragment and the unquoted CustTypeRateAmt expression as
                // CustTypeRate to every company row.
                query = "SELECT *," + BillFlag + ","+ CustTypeRateAmt + " as CustTypeRate FROM CompanyDtls ";
                objdal.dtTransactionForDataSet.Rows.Add(new object[]
                {
                    TableName,
                    query
                });
                TableName = "CustomerMasterLabel";
                query = " SELECT * FROM CustomerMasterLabel";
                objdal.dtTransactionForDataSet.Rows.Add(new object[]
                {
                    TableName,
                    query
                });
                // This group is printed through objdal.Print from one batched DataSet. MEASUREMENT
                // SHEET is chosen either by the combo or by the BillFlag field. If both a combo
                // layout here and that flag apply, the combo layout wins in the chain below.
                if (cbReportType.Text == "SIMPLE FORMAT" || cbReportType.Text == "HORIZONTAL" || cbReportType.Text == "NORMAL VER" || cbReportType.Text == "IMAGE 100%" || cbReportType.Text == "POLYMER FORMAT" || cbReportType.Text == "MEASUREMENT SHEET" || this.BillFlag == "MEASUREMENT SHEET")
                {
                    TableName = "CustomerMaster";
                    // Joins the customer to its opening row, so a customer with no CustomerOpening
                    // row for FYearId returns no rows.
                    query = "select *," + BillFlag + " from CustomerMaster cm  inner join CustomerOpening co on co.Custid=cm.Custid where co.fYearId='" + FYearId + "' AND cm.CUSTID='" + CustId + "' ";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[]
                    {
                        TableName,
                        query
                    });
                    // Parsed here, so a non-numeric value fails only in this layout group.
                    double otherPlusTot = Convert.ToDouble(txtOtherPlusTot.Text);
                    TableName = "Bill";
                    // The BillConfig join on "BillConfigID is not null" pairs every config row
                    // with every bill line. The WHERE clause on bc.FYearID then keeps only this
                    // year's config. d is inserted unquoted here, so valpen is numeric. The rows
                    // are bound by the static billno.
                    query = "SELECT *, " + d + " AS valpen," + "'" + str + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + BillFlag + "," + otherPlusTot + " AS OtherPlusTot "
                            + "FROM bill b " +
                            " INNER  JOIN BillDtls bd " +
                            " on bd.BillNo=b.BillNo " +
                            " full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                            " where b.flag='A' and bd.Flag='A' and   b.BillNo='" + billno + "' and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' AND b.CUSTID='" + CustId + "' and  bc.FYearID='" + FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[]
                    {
                        TableName,
                        query
                    });
                    TableName = "BillConfig";
                    query = "SELECT *," + BillFlag + " FROM BillConfig WHERE fYearId='" + FYearId + "'";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[]
                    {
                        TableName,
                        query
                    });
                    TableName = "ProductLabelMaster";
                    query = "SELECT * FROM ProductLabelMaster";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[]
                    {
                        TableName,
                        query
                    });
                    // Runs all six queued queries in one call and returns them as named tables.
                    DataSet dataSet = objdal.GetDataSet(objdal.dtTransactionForDataSet);
                    // Only a bare report file name is passed; objdal.Print decides where the file
                    // is found.
                    if (cbReportType.Text == "SIMPLE FORMAT")
                    {
                        objdal.Print(dataSet, "BillGenerateSimple.rpt");
                    }
                    else if (cbReportType.Text == "HORIZONTAL")
                    {
                        objdal.Print(dataSet, "BillHorizontalFormat.rpt");
                    }
                    else if (cbReportType.Text == "NORMAL VER")
                    {
                        objdal.Print(dataSet, "BillVerticalFormat.rpt");
                    }
                    else if (cbReportType.Text == "IMAGE 100%")
                    {
                        objdal.Print(dataSet, "BillHorizontalFormatImage100per.rpt");
                    }
                    else if (cbReportType.Text == "POLYMER FORMAT")
                    {
                        objdal.Print(dataSet, "BillGeneratePolymerFormat.rpt");
                    }
                    else if (cbReportType.Text == "MEASUREMENT SHEET" || this.BillFlag == "MEASUREMENT SHEET")
                    {
                        objdal.Print(dataSet, "MeasurementRpt.rpt");
                    }
                }
                else if (cbReportType.Text == "A5 VERTICAL" || cbReportType.Text == "STANDARD FORMAT" || cbReportType.Text == "TRANSPORT FORMAT" || this.cbReportType.Text == "ACADEMY FORMAT" || this.cbReportType.Text == "STANDARD FORMAT FOR RENLATRA" || this.cbReportType.Text == "SCHOOL BUS FORMAT" ||this.cbReportType.Text == "CHALLANCUM TAX INVOICE" || this.cbReportType.Text == "CLOTH STORE FORMAT" || this.cbReportType.Text == "TRADERS FORMAT" || this.cbReportType.Text == "TRANSPORT FORMAT2" || this.cbReportType.Text == "MILK PRODUCT FORMAT" || this.cbReportType.Text == "F/M FORMAT")
                {
                    // Standard-style layouts: three queries are queued on top of the common ones,
                    // a report file under Report in the startup folder is loaded, and subreports
                    // are bound by name. The main Bill query here filters on maxid.
                    TableName = "Bill";
                    // Becomes the SQL for the ServiceDtls table. Each branch below gives it
                    // ServiceName and Total columns so that the ServiceRt subreport binds either
                    // one.
                    string str2 = "";
                    if (this.cbReportType.Text == "F/M FORMAT")
                    {
                        // Unlike the other layouts, this query adds only "1 as Relid" and not the
                        // BillFlag column. It also has no product join, so lines are kept even
                        // without a matching product.
                        query = "SELECT *,bd.ItemDesc,'" + d + "' AS valpen,'" + str + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value, 1 as Relid,ci.Field1Value AS CField1Value,bd.height " +
                            "FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null     where b.BillNo='" + maxid + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";
                        // Sums UOM as square feet per product, counting only lines where height or
                        // width is not 1. A null UOM counts as 0. For example, two lines of one
                        // product with UOM 12.5 and 7.5 and height 2 give SQFT 20. The leading
                        // semicolon ends any earlier statement, as the WITH syntax requires.
                        str2 = ";With t1 AS (Select PId, Sum(CONVERT(Float,Isnull(UOM,0))) as SQFT From BillDtls where  Billno='" + billno + "' and (Height<>1 or Width<>1)  and  FYearId='" + FYearId + "' and Flag='A' Group by PId) select p.itemname as ServiceName,t.sqft as Total," + BillFlag + " from t1 t inner join productdtls p on p.id=t.Pid ";
                    }
                    else
                    {
                        // The inner join to productdtls on Itemname adds MRP and BoxSize (as
                        // size). Bill lines whose Itemname has no product row are dropped.
                        query = "SELECT *,bd.ItemDesc,'" + d + "' AS valpen,'" + str + "' as OpeningBal,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + BillFlag + ",ci.Field1Value AS CField1Value,pd.mrp as [MRP],pd.BoxSize as size FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd on bd.BillNo=b.BillNo  full OUTER JOIN BillConfig bc on bc.BillConfigID is not null  inner join productdtls pd on pd.Itemname=bd.Itemname   where b.BillNo='" + maxid + "' AND BD.FLAG='A' AND B.FLAG='A' AND B.FYEARID=" + FYearId + " AND BD.FYEARID=" + FYearId + " and  bc.FYearID='" + FYearId + "'";
                        // Service lines with their mechanic names; the full outer join keeps
                        // services that have no mechanic.
                        str2 = "select ServiceName,Total,MechanicName,AddMechanicInBill," + BillFlag + " from ServiceDtls sd inner join bill b on sd.BillNo=b.BillNo inner join ServiceMaster sm on sd.ServiceId=sm.ServiceId full outer join MechanicMaster m on sd.MechId=m.MechId full OUTER JOIN BillConfig bc on bc.BillConfigID is not null where sd.BillNo='" + billno + "' AND B.FLAG='A' AND B.FYEARID='" + FYearId + "' and sd.fyearid='" + FYearId + "' and bc.fyearid='" + FYearId + "'";
                    }
                    objdal.dtTransactionForDataSet.Rows.Add(new object[]
                    {
                TableName,
                query
                    });
                    TableName = "dtbilldtls";
                    // Builds one GST summary row per rate. For IN STATE bills, rate and tax are
                    // halved into CGST and SGST. For OUT STATE bills, the full amounts go to IGST,
                    // and other state types leave these columns null. For example, an in-state
                    // bill with rate 18 and taxes 90 and 45 gives CGSTrate 9, CGSTamt 67.5, the
                    // same SGST values, and Total 135.
                    query = "SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt," + BillFlag + " FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo " +
                            " where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + billno + "' group by bd.BillNo, GSTrate,b.StateType";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[]
                    {
                TableName,
                query
                    });
                    // The name must be exactly ServiceDtls, because the subreport loop looks it up
                    // by that name.
                    TableName = "ServiceDtls";
                    objdal.dtTransactionForDataSet.Rows.Add(new object[]
                    {
                TableName,
                str2
                    });
                    // Every layout accepted by this branch maps to one of the files below, so path
                    // is always set before Load.
                    string path = "";
                    if (cbReportType.Text == "STANDARD FORMAT")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\BillGenerateStandard.rpt");
                    }
                    else if (cbReportType.Text == "A5 VERTICAL")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\BillGenerateA5Vertical.rpt");
                    }
                    else if (this.cbReportType.Text == "ACADEMY FORMAT")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\BillStandardFormat2.rpt");
                    }
                    else if (cbReportType.Text == "STANDARD FORMAT FOR RENLATRA")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\BillGenerateStandardRenlaTra.rpt");
                    }
                    else if (cbReportType.Text == "SCHOOL BUS FORMAT")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\BillGenerateHorizontalSchoolBus.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\TransportBillFormat2.rpt");
                    }
                    else if (cbReportType.Text == "CHALLANCUM TAX INVOICE")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\TransportBillFormatForDC.rpt");
                    }
                    else if (cbReportType.Text == "CLOTH STORE FORMAT")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\BillGenarationA5Verticle2.rpt");
                    }
                    else if (cbReportType.Text == "TRADERS FORMAT")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\BillGenerateStandardTraders.rpt");
                    }
                    else if (cbReportType.Text == "TRANSPORT FORMAT2")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\TransportBillFormat.rpt");
                    }
                    else if (cbReportType.Text == "MILK PRODUCT FORMAT")
                    {
                        path = Path.Combine(applicationStartupPath, "Report\\TransportBillFormatForTraders.rpt");
                    }
                    else if (this.cbReportType.Text == "F/M FORMAT")
                    {
                        // ESTIMATION selects the estimation layout; any other text selects the
                        // bill layout.
                        if (this.cbFormat2.Text == "ESTIMATION")
                        {
                            path = Path.Combine(applicationStartupPath, "Report\\EstimationGenerateStandardFMFormat.rpt");

                        }
                        else
                        {
                            path = Path.Combine(applicationStartupPath, "Report\\BillGenerateStandardFMFormat.rpt");
                        }
                    }
                    // Loads the report before any query runs, so a missing report file fails
                    // before the database is touched.
                    rd.Load(path);
                    DataSet set2 = this.objdal.GetDataSet(this.objdal.dtTransactionForDataSet);
                    // The main report gets the whole DataSet. Subreports need their own data
                    // sources, which the loop below sets.
                    this.rd.SetDataSource(set2);
                    // Binds each subreport by name: CgstRt gets dtbilldtls, ServiceRt gets
                    // ServiceDtls and ItemDetailsRpt gets Bill. Any other subreport gets no data
                    // source here, and the Contains checks skip a table that is missing.
                    foreach (CrystalDecisions.CrystalReports.Engine.ReportObject obj2 in this.rd.ReportDefinition.ReportObjects)
                    {
                        if (obj2.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
                        {
                            string srptname = ((CrystalDecisions.CrystalReports.Engine.SubreportObject)obj2).SubreportName;
                            // The subreport document is fetched by the same name that the checks
                            // below compare against.
                            ReportDocument subreport = this.rd.Subreports[((CrystalDecisions.CrystalReports.Engine.SubreportObject)obj2).SubreportName];
                            if (srptname == "CgstRt")
                            {
                                if (set2.Tables.Contains("dtbilldtls"))
                                {
                                    System.Data.DataTable table = set2.Tables["dtbilldtls"];
                                    subreport.SetDataSource(table);
                                }
                            }
                            else if (srptname == "ServiceRt")
                            {
                                if (set2.Tables.Contains("ServiceDtls"))
                                {
                                    System.Data.DataTable table2 = set2.Tables["ServiceDtls"];
                                    subreport.SetDataSource(table2);
                                }
                            }
                            else if ((srptname == "ItemDetailsRpt") && set2.Tables.Contains("Bill"))
                            {
                                System.Data.DataTable table3 = set2.Tables["Bill"];
                                subreport.SetDataSource(table3);
                            }
                        }
                    }

                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = this.BillFlag;
                    // Refresh runs after all data sources and the Text4 header (set just above
                    // from BillFlag) are in place. The report must contain Section1 with a text
                    // object named Text4, or the lookup throws.
                    this.rd.Refresh();
                    ReportViewer viewer = new ReportViewer(this.rd);
                    // The viewer opens non-modally, so the method returns while the report is
                    // still on screen.
                    viewer.Show();
                }
                else if (cbReportType.Text == "A5 HORIZONTAL" || cbReportType.Text == "DAIRY FORMAT")
                {
                    // This group queries directly with GetDataTable. The three common tables
                    // queued earlier are never run in this path.
                    dt = objdal.GetDataTable("SELECT *   ,bd.Field1Value as PField1Value,bd.Field2Value as PField2Value,bd.Field3Value as PField3Value,bd.Field4Value as PField4Value,bd.Field5Value as PField5Value,bd.Field6Value as PField6Value," + BillFlag + ",ci.Field1Value AS CField1Value " +
                        " FROM bill b inner join CustomerMaster ci on b.Custid=ci.Custid full OUTER JOIN BillDtls bd  on bd.BillNo=b.BillNo full OUTER JOIN BillConfig bc on bc.BillConfigID is not null   " +
                        " where  b.Flag='A' and bd.Flag='A' and b.BillNo='" + billno + "'  and bd.fYearId='" + FYearId + "' and b.fYearId='" + FYearId + "' AND CI.CUSTID='" + CustId + "' and  bc.FYearID='" + FYearId + "'");

                    // Same per-rate GST summary as dtbilldtls in the standard-style path.
                    System.Data.DataTable dt7 = objdal.GetDataTable("SELECT distinct bd.BillNo, case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS CGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS CGSTamt,case WHEN b.StateType='IN STATE' THEN GSTrate/2 END AS SGSTrate,case WHEN b.StateType='IN STATE' THEN sum(bd.GSTamt)/2 END AS SGSTamt ,case WHEN b.StateType='OUT STATE' THEN isnull(GSTrate,0) END AS IGSTrate,case WHEN b.StateType='OUT STATE' THEN sum(bd.GSTamt) END AS IGSTamt,sum(GSTamt) as Total,GSTrate as Rate,sum(taxableAmt) as Totalamt," + BillFlag + " FROM Bill b left  outer  join billdtls bd on b.BillNo=bd.BillNo " +
                        " where  b.FYearId='" + FYearId + "' and bd.FYearId='" + FYearId + "' and b.Flag='A' and bd.Flag='A' and bd.BillNo='" + billno + "' group by bd.BillNo, GSTrate,b.StateType");
                    // Company rows without the BillFlag or CustTypeRate columns, bound to the
                    // report's second table.
                    System.Data.DataTable dt8 = objdal.GetDataTable("select * from CompanyDtls");


                    if (cbReportType.Text == "A5 HORIZONTAL")
                    {
                        reportPath = Path.Combine(applicationStartupPath, "Report\\BillGenerateA5Horizontal.rpt");
                    }
                    else if (cbReportType.Text == "DAIRY FORMAT")
                    {
                        reportPath = Path.Combine(applicationStartupPath, "Report\\BillDairyFormat.rpt");
                    }
                    rd.Load(reportPath);
                    // Only A5 HORIZONTAL writes per-rate totals into fixed Section4 text objects;
                    // DAIRY FORMAT skips this step.
                    if (dt7.Rows.Count > 0)
                    {
                        if (cbReportType.Text == "A5 HORIZONTAL")
                        {
                            foreach (DataRow dr in dt7.Rows)
                            {
                                // Matching uses the exact text of Rate, so only rates whose string
                                // form is 0, 5, 12, 18 or 28 fill a box. For example, a row with
                                // Rate 12, Total 60 and Totalamt 500 sets Text47 to 60 and Text15
                                // to 500.
                                if (dr["Rate"].ToString() == "0")
                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text45"]).Text = Convert.ToString(dr["Total"]);
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text11"]).Text = Convert.ToString(dr["Totalamt"]);
                                }
                                else if (dr["Rate"].ToString() == "5")
                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text46"]).Text = Convert.ToString(dr["Total"]);
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text14"]).Text = Convert.ToString(dr["Totalamt"]);
                                }
                                else if (dr["Rate"].ToString() == "12")
                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text47"]).Text = Convert.ToString(dr["Total"]);
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text15"]).Text = Convert.ToString(dr["Totalamt"]);
                                }
                                else if (dr["Rate"].ToString() == "18")
                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text48"]).Text = Convert.ToString(dr["Total"]);
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text16"]).Text = Convert.ToString(dr["Totalamt"]);
                                }
                                else if (dr["Rate"].ToString() == "28")
                                {
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text49"]).Text = Convert.ToString(dr["Total"]);
                                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section4"].ReportObjects["Text18"]).Text = Convert.ToString(dr["Totalamt"]);
                                }
                            }
                        }
                    }
                    // After the whole report is bound to dt, Text4 gets BillFlag. Table 0 is then
                    // rebound to dt and table 1 to dt8, so the report file must list the bill
                    // table first and the company table second.
                    rd.SetDataSource(dt);
                    ((CrystalDecisions.CrystalReports.Engine.TextObject)rd.ReportDefinition.Sections["Section1"].ReportObjects["Text4"]).Text = this.BillFlag;
                    rd.Database.Tables[0].SetDataSource(dt);
                    rd.Database.Tables[1].SetDataSource(dt8);
                    rd.Refresh();
                    // Shown non-modally, like the other directly loaded reports.
                    ReportViewer Report = new ReportViewer(rd);
                    Report.Show();
                }

                else if (this.cbReportType.Text == "STANDARD FORMATVOUCHER" && this.VoucherList!=string.Empty)
                {
                    // Voucher printing. VoucherList is inserted verbatim inside IN (...), so it
                    // must already be valid SQL list text. The common tables queued earlier are
                    // printed with it.
                    this.TableName = "Bill";
                    this.query = "select * ,p.ItemDesc,'" + d + "' AS valpen,'" + str + "' as OpeningBal," + BillFlag + " from Voucher v " +
                        " INNER JOIN CustomerMaster CM ON V.Custid=CM.Custid " +
                        "FULL OUTER JOIN VoucherDtls VD ON VD.VoucherNo =V.VoucherNo " +
                        "full outer join ProductDtls p on VD.MaterialName =p.Itemname " +
                        "full OUTER JOIN BillConfig bc on bc.BillConfigID is not null " +
                       "inner join Bill b on b.BillNo=v.BillNo " +
                        "where V.FYearId='" + FYearId + "' and v.FYearId='" + FYearId + "' and V.FLAG='A' AND v.FLAG='A' and  v.VoucherType='Invoice' and  vd.VoucherType='Invoice' and V.VoucherNo in(" +this.VoucherList + ")";
                    this.objdal.dtTransactionForDataSet.Rows.Add(new object[] { this.TableName, this.query });
                        DataSet dataSet = this.objdal.GetDataSet(this.objdal.dtTransactionForDataSet);
                        // The batch holds the three common tables and this Bill table, printed by
                        // file name through objdal.Print.
                        this.objdal.Print(dataSet, "BillGenerateStandardVoucher.rpt");
                    
                }
            }
            catch (Exception Dx)
            {
                // The exception is logged and then shown, and it is not rethrown, so the caller
                // cannot tell that printing failed.
                DataAccessLayer.DataAccessClass.SendExcepToDB(Dx);
                MessageBox.Show(Dx.Message);
            }

        }
        #endregion
    }
}
