/*
 * Recalculates the bill grid and its totals, works out the next bill number and builds a
 * customer-specific price expression for a billing form. Grid edits reach
 * dataGridViewBillGeneration_CellValueChanged, which runs sumOfGridColumn or
 * sumOfGridColumnForEditableFinalAmt depending on EditableAmtFlag. Both walk every row, write line
 * amounts back into the grid and fill the total boxes. They then add other charges, the service
 * amount and the calculation field into a payable rounded to a whole number. Configuration strings
 * such as UnitQtyCalculation, ItemPriceGstCalculation, the operators and CalculationUnit are read
 * on every pass and steer each branch, while MaxBillid and GetCustTypeRate query by FYearId and
 * share the str and dt scratch fields.
 */
using DataAccessLayer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Windows.Forms;
using System.Linq;
namespace MelraRia
{
    public partial class BillMarble : Form
    {

        #region "DEFINE VARIABLE"
        /// <summary>
        /// Price of the last row with a non-empty item name, updated by sumOfGridColumn only while
        /// unit-quantity calculation is on.
        /// </summary>
        double ItemPrice = 0;
        /// <summary>
        /// Latest bill number rebuilt by MaxBillid: the initial plus the highest numeric part in
        /// prefix mode, or the numeric part plus the initial in postfix mode.
        /// </summary>
        string maxBIllid;
        /// <summary>
        /// First holds the SQL text that reads the configured starting bill number; MaxBillid may
        /// later set it to "0".
        /// </summary>
        string Billno;
        /// <summary>
        /// Configured starting bill number from BillConfig, used for the first bill of a year when
        /// the year has no bills yet.
        /// </summary>
        string maxbillno;
        /// <summary>
        /// Count of the year's bills as text; zero selects the starting-number path in MaxBillid.
        /// </summary>
        string getcount;
        /// <summary>
        /// Numbering mode from BillConfig; only the exact value "POSTFIX" puts the initial after
        /// the number, and any other value puts it before.
        /// </summary>
        string PriOrPostfix;
        /// <summary>
        /// Financial-year id concatenated into every query here, so it has to be set before
        /// MaxBillid or GetCustTypeRate run.
        /// </summary>
        public string FYearId = string.Empty;
        /// <summary>
        /// Written into the default BillConfig row that MaxBillid inserts.
        /// </summary>
        public string UserId = string.Empty;
        /// <summary>
        /// Checked on every row in sumOfGridColumn for the marker that zeroes GST; a null value
        /// throws there, which stops the pass and shows a message box.
        /// </summary>
        string companyName;
        string OpeningBalance;

        /// <summary>
        /// Discount mode: "ProductWiseDisAmt" makes the entered Discount amount drive
        /// CellDisPercent, and any other value makes CellDisPercent drive Discount.
        /// </summary>
        string ProductWiseDiscountCalculationbyPerOrAmt;
        /// <summary>
        /// Last computed payable before whole-number rounding: the grid subtotal plus other
        /// charges, service amount and calculation field.
        /// </summary>
        double subtotal = 0;
        #endregion
        #region some labels

        /// <summary>
        /// Bill lines; the recalculations reach cells by the column names Qty, Price, UnitQty,
        /// Total, Discount, CellDisPercent, GSTrate, Taxableamt, GSTamt and FinalAmt.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewBillGeneration;
        private System.Windows.Forms.Label lblFinalamt;
        private System.Windows.Forms.TextBox txtPaidamt;
        /// <summary>
        /// Sum of Qty over all rows, rewritten after each row so that it ends up holding the full
        /// total.
        /// </summary>
        private System.Windows.Forms.TextBox lblTotQty;
        private System.Windows.Forms.TextBox lblTotalSgst;
        private System.Windows.Forms.TextBox lblTotalTaxableAmt;
        private System.Windows.Forms.TextBox lblDisTot;
        private System.Windows.Forms.TextBox lblBillTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn SWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn Price;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellDisPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Taxableamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn GSTamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn FinalAmt;
        private System.Windows.Forms.DataGridViewComboBoxColumn GSTrate;
        /// <summary>
        /// Sum of the rows' FinalAmt values; it keeps its old text when the grid has no rows, and
        /// it is parsed back for the payable, so it must hold a number.
        /// </summary>
        private System.Windows.Forms.TextBox txtSubTotal;
        /// <summary>
        /// Whole-number payable minus the unrounded subtotal, e.g. 1235 - 1234.56 = 0.44.
        /// </summary>
        private System.Windows.Forms.TextBox txtRoundOff;
        /// <summary>
        /// Added into the payable; an empty box is set to "0" before use.
        /// </summary>
        private System.Windows.Forms.TextBox txtOtherCharges;
        private System.Windows.Forms.ComboBox cbBillType;
        /// <summary>
        /// Shows the unrounded payable with other charges, service amount and calculation field
        /// included.
        /// </summary>
        private System.Windows.Forms.TextBox txtOtherPlusTot;
        private System.Windows.Forms.Panel pnlCheque;
        private System.Windows.Forms.Panel pnlPaidAmt;
        private System.Windows.Forms.ComboBox cbCustName;
        private System.Windows.Forms.ComboBox cmbBillno;
        private System.Windows.Forms.TextBox txtContactNo;
        private System.Windows.Forms.Panel pnlBank;
        private System.Windows.Forms.Panel pnlAccName;
        /// <summary>
        /// Parsed and added into the payable with no empty check, so it must hold a number or the
        /// recalculation ends in a message box.
        /// </summary>
        private System.Windows.Forms.Label lblTotalServiceAmt;
        /// <summary>
        /// Extra amount added into the payable; an empty box is treated as "0".
        /// </summary>
        private TextBox txtCalculationField;
        #endregion
        /// <summary>
        /// Data-access helper used here for tables, inserts, combo binding and autocomplete.
        /// </summary>
        DataAccessLayer.DataAccessClass objdal;
        /// <summary>
        /// Utility used here for single-value queries and today's date.
        /// </summary>
        CommonUtility objCU;
        /// <summary>
        /// Scratch table shared by MaxBillid and GetCustTypeRate; each call overwrites it.
        /// </summary>
        System.Data.DataTable dt;
        /// <summary>
        /// Scratch query text shared by MaxBillid and GetCustTypeRate; each call overwrites it.
        /// </summary>
        string str;
        /// <summary>
        /// SQL price expression built by GetCustTypeRate and returned from it; it keeps its value
        /// between calls.
        /// </summary>
        string PriceCalculation;
        /// <summary>
        /// "True" sends grid edits to the editable-amount recalculation, and anything else sends
        /// them to the full one.
        /// </summary>
        string EditableAmtFlag;
        /// <summary>
        /// Scratch text for the fractional part of a row amount, e.g. ".06" taken from "118.06",
        /// used to choose whole-number rounding.
        /// </summary>
        string RoundOff;
        /// <summary>
        /// Discount percent derived from an entered amount, kept as text so that NaN or infinity
        /// can be caught before it is shown.
        /// </summary>
        string cellDisper;
        /// <summary>
        /// Bill-number initial from BillConfig; empty means plain numeric bill numbers.
        /// </summary>
        string maxidQr;
        /// <summary>
        /// Numeric part cut from the latest bill number in postfix mode; MaxBillid increments it.
        /// </summary>
        string SubStrBillNo;
        string RateType;
        public static string billno;
        public static string flag;
        /// <summary>
        /// Names of the grid columns that supply the three unit-quantity operands when
        /// CalculationUnit is not positive; all three must be non-empty for them to enable the
        /// formula without height and width.
        /// </summary>
        public string Field1Label = string.Empty;
        public string Field2Label = string.Empty;
        public string Field3Label = string.Empty;
        /// <summary>
        /// Operators joining operand 1 to 2 and operand 2 to 3; each is compared with "+", "-",
        /// "*", "/" or "--Select--", and a pairing that is not listed leaves UnitQty unchanged.
        /// </summary>
        public string Operator1 = string.Empty;
        public string Operator2 = string.Empty;
        /// <summary>
        /// "IncludedGst" means Price already contains GST, so the taxable amount is backed out of
        /// the discounted line total.
        /// </summary>
        public string ItemPriceGstCalculation;
        /// <summary>
        /// "True" multiplies Qty by UnitQty for the line total and enables the unit-quantity
        /// formula.
        /// </summary>
        public string UnitQtyCalculation;
        /// <summary>
        /// "True" bases customer prices on SalePrice; otherwise they are based on PricePerUnit.
        /// </summary>
        public string CalculationBySalePrice;
        /// <summary>
        /// "True" uses height and width as entered; otherwise each is raised to the next multiple
        /// of 3.
        /// </summary>
        public string SqftCalculation;
        /// <summary>
        /// Rounding applied to a computed UnitQty: floor for "No Digit" and "Qty&lt;=1.49", ceiling
        /// for "Qty&gt;1.49", and none for any other value.
        /// </summary>
        string CustomRoundOff;
        string BillDiscount;
        /// <summary>
        /// Numeric text; a value above 0 makes height, width and this value the formula operands,
        /// and null counts as 0.
        /// </summary>
        string CalculationUnit;
        #region "Funtion"
        /// <summary>
        /// GRID QUENTITY PRICE FINAL AMT TAXABLE GST AMT		
        /// </summary>
        private void sumOfGridColumn()
        {
            // Recomputes every row from Qty, Price and UnitQty through discount, GST and final
            // amount, then the bill payable. Any exception stops the pass partway and is shown in
            // a message box, so rows already processed stay updated.
            try
            {
                // Running sums; each is written to its box after every row, so the boxes end up
                // holding the totals of all rows.
                double TotalQty = 0;
                double thetotal = 0;
                double TotalD = 0;
                double TotalTaxableAmt = 0;
                double TotalGstAmt = 0;
                double finaltotal = 0;

                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                {
                    // Per-row values; an empty or unparsable cell leaves its variable at 0 because
                    // TryParse yields 0 on failure.
                    double qty = 0;
                    double Total = 0;
                    double price = 0;
                    double dllabel = 0;
                    double taxableAmt = 0;
                    double GST = 0;
                    double gstamt = 0;
                    double finalamt = 0;
                    double finalAmtTot = 0;
                    double ajax = 0;

                    // Unit-quantity mode: the line total can include UnitQty, and the item price
                    // is remembered.
                    if (UnitQtyCalculation == "True")
                    {                        
                        string strgGridItemName = Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["ItemName"].Value);
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                        TotalQty += qty;
                        lblTotQty.Text = Math.Round(TotalQty, 2).ToString();
                        double unitqty;
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out unitqty);

                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);
                        if (!string.IsNullOrEmpty(strgGridItemName))
                        {
                            ItemPrice = price;
                        }
                        // Without a UnitQty the line is Qty × Price. With one, the unit column
                        // gets Qty × UnitQty to 4 places and the line is that times Price, e.g. 2
                        // × 1.5 × 100 = 300.
                        if (unitqty == 0)
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));
                        }
                        else
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["unit"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * unitqty), 4));
                            dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble((qty * unitqty) * price), 2));
                        }
                        // Total is read back from the cell, so the sums use the same 2-place value
                        // that is shown.
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out Total);
                        thetotal += Total;
                        lblBillTotal.Text = Math.Round(thetotal, 2).ToString();
                    }
                    else
                    {                                              
                        // Plain mode: the line total is Qty × Price rounded to 2 places, and
                        // UnitQty is ignored.
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                        TotalQty += qty;
                        lblTotQty.Text = Math.Round(TotalQty, 2).ToString();
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);
                        dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));
                        double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out Total);
                        thetotal += Total;
                        lblBillTotal.Text = Math.Round(thetotal, 2).ToString();
                    }
                    if (ProductWiseDiscountCalculationbyPerOrAmt == "ProductWiseDisAmt")
                    {
                        // The percent is 100 minus the share of Total left after the discount,
                        // e.g. Total 200 and Discount 20 give 100 - (180 / 200 × 100) = 10.
                        cellDisper = Math.Round((100 - ((Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) -
                            Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value)) /
                            Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value)) * 100), 2).ToString();
                        // A zero Total makes the division yield NaN or an infinity; text
                        // containing "N" or "∞" is shown as a percent of 0.
                        if (cellDisper.Contains("N") || cellDisper.Contains("∞"))
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = "0";
                        }
                        else
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value = cellDisper;
                        }
                    }
                    else
                    {
                        // Percent mode: a non-empty CellDisPercent recomputes Discount, e.g. 10 on
                        // a Total of 200 gives 20, while an empty one keeps the Discount as
                        // entered.
                        if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value) != string.Empty)
                        {
                            dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value = Math.Round((Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value) *
                                Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["CellDisPercent"].Value)) / 100, 2);
                        }



                    }
                    // In both modes the discount is parsed from the cell and feeds the taxable
                    // amount below.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out dllabel);
                    TotalD += dllabel;
                    lblDisTot.Text = Math.Round(TotalD, 2).ToString();

                    // An empty or non-numeric rate counts as 0% GST.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out GST);
                    // When the company name contains this marker, every line's GST rate is
                    // treated as 0, so the GST amount is 0 and the taxable amount equals the
                    // discounted total.
                    if (companyName.Contains("demo.client"))
                    {
                        GST = 0;
                    }
                    if (ItemPriceGstCalculation == "IncludedGst")
                    {
                        // The discounted total already holds GST, so it is divided by (100 + rate)
                        // and multiplied by 100, e.g. 118 at 18% gives 100.
                        taxableAmt = Math.Round(Convert.ToDouble(Math.Round(Convert.ToDouble(Total - dllabel), 2)) / (Convert.ToDouble(GST) + 100) * 100, 2);
                    }
                    else
                    {
                        // GST is added on top, so the taxable amount is simply the total less the
                        // discount.
                        taxableAmt = Math.Round(Convert.ToDouble(Total - dllabel), 2);
                    }
                    dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value = Convert.ToString(taxableAmt);
                    // Parsed back from the cell, so the totals use the displayed value.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out taxableAmt);
                    TotalTaxableAmt += taxableAmt;
                    lblTotalTaxableAmt.Text = Math.Round(TotalTaxableAmt, 2).ToString();

                    // GST is the taxable amount times the rate, e.g. 100 × 18 / 100 = 18.
                    dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value = Convert.ToString(Math.Round(Convert.ToDouble((taxableAmt) * GST / 100), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out gstamt);
                    TotalGstAmt += gstamt;
                    lblTotalSgst.Text = Math.Round(TotalGstAmt, 2).ToString();

                    // Only the text from the decimal point on is kept, e.g. "118.06" becomes
                    // ".06"; a whole number has no point and stays whole.
                    RoundOff = Convert.ToString(Math.Round(taxableAmt + Math.Round(gstamt, 2), 2));
                    int index = RoundOff.IndexOf(".");
                    if (index >= 0)
                    {
                        string value2 = RoundOff.Substring(index);
                        RoundOff = value2;
                    }
                    // A fraction of 0.05 or more rounds the row to a whole number, e.g. 118.06
                    // becomes 118, while below that, e.g. 118.04, two places are kept. Math.Round
                    // without a mode rounds halves to even.
                    if (Convert.ToDouble(RoundOff) >= 0.05)
                    {
                        finalamt = Math.Round(taxableAmt + gstamt);
                    }
                    else
                    {
                        finalamt = Math.Round(taxableAmt + gstamt, 2);
                    }

                    dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(finalamt);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value), out finalAmtTot);
                    finaltotal += finalAmtTot;
                    // txtSubTotal and lblFinalamt are refreshed after each row; the payable step
                    // after the loop replaces lblFinalamt once all rows are done.
                    txtSubTotal.Text = Math.Round(finaltotal, 2).ToString();
                    lblFinalamt.Text = Math.Round(Convert.ToDouble(txtSubTotal.Text)).ToString();

                    // auto calculation of unitquantity: block start
                    double height = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["SHeight"].Value);
                    // A null height or width cell counts as 0 here.
                    double width = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells["SWidth"].Value);
                    bool FieldOrHeightwidthExist = false;
                    // The formula runs when all three field labels are named, or when both height
                    // and width are positive.
                    if (Field1Label != string.Empty && Field2Label != string.Empty && Field3Label != string.Empty)
                    {
                        FieldOrHeightwidthExist = true;
                    }
                    else if (height > 0 && width > 0)
                    {
                        FieldOrHeightwidthExist = true;
                    }
                    if (FieldOrHeightwidthExist)
                    {
                        // It also needs unit-quantity calculation turned on and at least one
                        // operator chosen.
                        if ((UnitQtyCalculation == "True" && Operator1 != "--Select--") || (UnitQtyCalculation == "True" && Operator2 != "--Select--"))
                        {
                            double num1, num2, num3;
                            num1 = num2 = num3 = 0;
                            // A positive CalculationUnit uses height and width as the first two
                            // operands and CalculationUnit as the third; otherwise the three
                            // labelled cells are used.
                            if (Convert.ToDouble(CalculationUnit) > 0)
                            {
                                if (SqftCalculation == "True")
                                {
                                    if (height > 0 && width > 0)
                                    {
                                        num1 = height;
                                        num2 = width;
                                    }
                                }
                                else
                                {
                                    // Each side is raised to the next multiple of 3, e.g. height 7
                                    // becomes 9 and width 4 becomes 6.
                                    if (height > 0 && width > 0)
                                    {
                                        num1 = height;
                                        num2 = width;
                                        double value1 = (height / 3);
                                        double value2 = (width / 3);
                                        num1 = Math.Ceiling(value1) * 3;
                                        num2 = Math.Ceiling(value2) * 3;
                                    }
                                }
                                num3 = Convert.ToDouble(CalculationUnit);
                            }
                            else
                            {
                                // Operands come from the columns named by the field labels; an
                                // empty third cell is set to "0", which then fails the positive
                                // check below.
                                num1 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field1Label].Value);
                                num2 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field2Label].Value);
                                if (Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value) == string.Empty)
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value = "0";
                                }
                                num3 = Convert.ToDouble(dataGridViewBillGeneration.Rows[i].Cells[Field3Label].Value);
                            }
                            // All three operands must be positive, or the row's UnitQty is left as
                            // it was. The row's Total was computed earlier from the UnitQty
                            // present at the start of this pass, so a UnitQty written here shows
                            // in Total only on a later recalculation.
                            if (num1 > 0 && num2 > 0 && num3 > 0)
                            {
                                // Operators follow C# precedence, so "+" then "*" gives num1 +
                                // num2 × num3, e.g. 2 + 3 × 4 = 14. Results are rounded to 2
                                // places, or 4 for "*" then "/".
                                if (Operator1 == "+" && Operator2 == "+")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 + num2 + num3), 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "*")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 * num2 * num3), 2);
                                }
                                else if (Operator1 == "-" && Operator2 == "-")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 - num2 - num3), 2);
                                }
                                else if (Operator1 == "/" && Operator2 == "/")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 / num2 / num3), 2);
                                }
                                else if (Operator1 == "+" && Operator2 == "-")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 + num2 - num3), 2);
                                }
                                else if (Operator1 == "+" && Operator2 == "*")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 + num2 * num3), 2);
                                }
                                else if (Operator1 == "+" && Operator2 == "/")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 + num2 / num3), 2);
                                }
                                else if (Operator1 == "-" && Operator2 == "+")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 - num2 + num3), 2);
                                }
                                else if (Operator1 == "-" && Operator2 == "*")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 - num2 * num3), 2);
                                }
                                else if (Operator1 == "-" && Operator2 == "/")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 - num2 / num3), 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "+")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 * num2 + num3), 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "-")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 * num2 - num3), 2);
                                }
                                else if (Operator1 == "*" && Operator2 == "/")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 * num2 / num3), 4);
                                }
                                else if (Operator1 == "/" && Operator2 == "+")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 / num2 + num3), 2);
                                }
                                else if (Operator1 == "/" && Operator2 == "-")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 / num2 - num3), 2);
                                }
                                else if (Operator1 == "/" && Operator2 == "*")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Round((num1 / num2 * num3), 2);
                                }
                                // The computed value is re-rounded by CustomRoundOff, e.g. 2.7
                                // becomes 2 with a floor rule or 3 with the ceiling rule.
                                double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value), out ajax);
                                if (CustomRoundOff == "No Digit" || CustomRoundOff == "Qty<=1.49")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Floor(ajax);
                                }
                                else if (CustomRoundOff == "Qty>1.49")
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = Math.Ceiling(ajax);
                                }
                                // With a positive CalculationUnit, a 1 × 1 size forces UnitQty to
                                // 1 after any rounding.
                                if (Convert.ToDouble(CalculationUnit) > 0 && height == 1 && width == 1)
                                {
                                    dataGridViewBillGeneration.Rows[i].Cells["UnitQty"].Value = 1;
                                }
                                double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                                lblTotQty.Text = Math.Round(TotalQty, 2).ToString();
                            }
                            else
                            {
                                // A zero or negative operand skips this row's unit quantity. Later
                                // rows and the other-charges and round-off totals are still
                                // recalculated.
                                continue;
                            }
                        }
                    }
                    //end
                }

                // Empty boxes are set to "0" so that the sum below can parse them.
                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }
                if(txtCalculationField.Text == string.Empty)
                {
                    txtCalculationField.Text = "0";
                }

                // Payable = subtotal + other charges + service amount + calculation field, e.g.
                // 1200.56 + 34 + 0 + 0 = 1234.56, shown as 1235 with a round off of 0.44.
                subtotal = Math.Round(Convert.ToDouble(txtSubTotal.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(lblTotalServiceAmt.Text.Trim()) +
                    Convert.ToDouble(txtCalculationField.Text.Trim()), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotal);
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotal));
                txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotal, 2));



            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// FOR EDITABLE FINAL AMOUNT 
        /// </summary>
        private void sumOfGridColumnForEditableFinalAmt()
        {
            // Lighter recalculation for hand-edited amounts: line totals come from Qty × Price
            // only, Discount, Taxableamt and GSTamt are taken from their cells, and only Total,
            // FinalAmt and the totals are rewritten.
            try
            {
                double TotalQty = 0;
                double thetotal = 0;
                double TotalD = 0;
                double TotalTaxableAmt = 0;
                double TotalGstAmt = 0;
                double finaltotal = 0;



                for (int i = 0; i < dataGridViewBillGeneration.Rows.Count; i++)
                {
                    double qty = 0;
                    double Total = 0;
                    double price = 0;
                    double dllabel = 0;
                    double taxableAmt = 0;
                    double GST = 0;
                    double gstamt = 0;
                    double finalamt = 0;
                    double finalAmtTot = 0;


                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Qty"].Value), out qty);
                    TotalQty += qty;
                    lblTotQty.Text = Math.Round(TotalQty, 2).ToString();

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Price"].Value), out price);
                    // UnitQty plays no part in the line total here.
                    dataGridViewBillGeneration.Rows[i].Cells["Total"].Value = Convert.ToString(Math.Round(Convert.ToDouble(qty * price), 2));
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Total"].Value), out Total);
                    thetotal += Total;
                    lblBillTotal.Text = Math.Round(thetotal, 2).ToString();

                    // Discount is read as entered; CellDisPercent is not brought in line with it.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Discount"].Value), out dllabel);
                    TotalD += dllabel;
                    lblDisTot.Text = Math.Round(TotalD, 2).ToString();

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTrate"].Value), out GST);
                    if (ItemPriceGstCalculation == "IncludedGst")
                    {
                        taxableAmt = Math.Round(Convert.ToDouble(Math.Round(Convert.ToDouble(Total - dllabel), 2)) / (Convert.ToDouble(GST) + 100) * 100, 2);
                    }
                    else
                    {
                        taxableAmt = Math.Round(Convert.ToDouble(Total - dllabel), 2);
                    }

                    // The taxable and GST totals come from the Taxableamt and GSTamt cells as they
                    // stand, so edited values are kept; an unparsable cell counts as 0.
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["Taxableamt"].Value), out taxableAmt);
                    TotalTaxableAmt += taxableAmt;
                    lblTotalTaxableAmt.Text = Math.Round(TotalTaxableAmt, 2).ToString();

                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["GSTamt"].Value), out gstamt);
                    TotalGstAmt += gstamt;
                    lblTotalSgst.Text = Math.Round(TotalGstAmt, 2).ToString();


                    RoundOff = Convert.ToString(Math.Round(taxableAmt + Math.Round(gstamt, 2), 2));
                    int index = RoundOff.IndexOf(".");
                    if (index >= 0)
                    {
                        string value2 = RoundOff.Substring(index);
                        RoundOff = value2;
                    }
                    // Here whole-number rounding starts at a fraction of 0.5, e.g. 118.60 becomes
                    // 119 and 118.40 stays 118.4.
                    if (Convert.ToDouble(RoundOff) >= 0.5)
                    {
                        finalamt = Math.Round(taxableAmt + gstamt);
                    }
                    else
                    {
                        finalamt = Math.Round(taxableAmt + gstamt, 2);
                    }

                    dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value = Convert.ToString(finalamt);
                    double.TryParse(Convert.ToString(dataGridViewBillGeneration.Rows[i].Cells["FinalAmt"].Value), out finalAmtTot);
                    finaltotal += finalAmtTot;
                    txtSubTotal.Text = Math.Round(finaltotal, 2).ToString();
                    lblFinalamt.Text = Math.Round(Convert.ToDouble(txtSubTotal.Text)).ToString();
                }

                if (txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }
                if (txtCalculationField.Text == string.Empty)
                {
                    txtCalculationField.Text = "0";
                }

                subtotal = Math.Round(Convert.ToDouble(txtSubTotal.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()) + Convert.ToDouble(lblTotalServiceAmt.Text.Trim())
                    + Convert.ToDouble(txtCalculationField.Text.Trim()), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotal);
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotal));
                txtRoundOff.Text = Convert.ToString(Math.Round(Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotal, 2));


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }



        #endregion

        /// <summary>
        /// Recalculation entry for grid edits: with fewer than two rows nothing is recalculated,
        /// and EditableAmtFlag picks which recalculation runs.
        /// </summary>
        private void dataGridViewBillGeneration_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridViewBillGeneration.Rows.Count < 2) return;
                if (dataGridViewBillGeneration.Columns["Qty"].ToString() == "Qty" || dataGridViewBillGeneration.Columns["UnitQty"].ToString() == "UnitQty"
                    || dataGridViewBillGeneration.Columns["Price"].ToString() == "Price")
                {

                    if (EditableAmtFlag == "True")
                    {
                        sumOfGridColumnForEditableFinalAmt();
                    }
                    else
                    {
                        sumOfGridColumn();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Printing is done by PrintShowBill; a failure is logged with SendExcepToDB and shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            try
            {
                PrintShowBill();
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Works out the next bill number for FYearId from BillConfig and the Bill table, then
        /// hands it to the bill-number combo. The initial goes before the number unless the mode is
        /// POSTFIX.
        /// </summary>
        private void MaxBillid()
        {
            try
            {
                // 1-based SQL start of the numeric part, just after the initial, e.g. initial
                // "INV" gives 4, so "INV12" yields 12; with no initial it starts at 1.
                int Yob = 0;
                str = "SELECT lblPrefixPostfix FROM BillConfig WHERE FYearId=" + FYearId + "";

                PriOrPostfix = objCU.getvalue(str);
                maxidQr = objCU.getvalue("select BillNoIntial from BillConfig WHERE FYearId=" + FYearId + "");
                Billno = "select isnull(Billno,0)as Billno from BillConfig WHERE FYearId=" + FYearId + "";
                maxbillno = objCU.getvalue(Billno);
                if (maxidQr == string.Empty)
                {
                    Yob = 1;
                }
                else
                {
                    Yob = maxidQr.Length + 1;
                }

                string qr1;
                if (PriOrPostfix == "POSTFIX")
                {
                    string QrPreFix = objCU.getvalue("select ISNULL(LEN(Billnointial),0) from BillConfig WHERE FYearId=" + FYearId + "");
                    string CommQr = "select ISNULL(max(LEN(BillNo)),0)from Bill WHERE  FYearId=" + FYearId + " and billid=(select max(billid )from Bill WHERE FYearId=" + FYearId + " )";
                    CommQr = objCU.getvalue(CommQr);
                    int TotalNo = 0;
                    // TotalNo is the length difference between the latest bill number and the
                    // initial, which is how many leading characters form the number, e.g. "15A"
                    // against "A" gives 2.
                    if (Convert.ToInt32(CommQr) > Convert.ToInt32(QrPreFix))
                    {
                        TotalNo = Convert.ToInt32(CommQr) - Convert.ToInt32(QrPreFix);
                    }
                    else
                    {
                        TotalNo = Convert.ToInt32(QrPreFix) - Convert.ToInt32(CommQr);
                    }

                    string MaxBill = "Select isnull(Max(BillNo),0) from bill WHERE FYearId=" + FYearId + " and billid=(select max(billid) from Bill WHERE FYearId=" + FYearId + ") ";
                    MaxBill = objCU.getvalue(MaxBill);
                    // The first TotalNo characters of the latest bill number are cut out, e.g.
                    // "15" from "15A", and the initial is added back to rebuild the latest number.
                    str = "SELECT SUBSTRING('" + (MaxBill ?? string.Empty).Replace("'", "''") + "', 1, " + TotalNo.ToString() + ") AS ExtractString";

                    SubStrBillNo = objCU.getvalue(str);
                    maxBIllid = SubStrBillNo + maxidQr;
                }
                else
                {
                    // maxBIllid becomes the initial plus the largest numeric part among the year's
                    // bills, e.g. "INV" + 12 gives "INV12".
                    maxBIllid = maxidQr + (objCU.getvalue("select MAX(convert(int, substring(BillNo," + Yob + ", LEN(BillNo))))from Bill WHERE FYearId=" + FYearId + ""));
                }
                qr1 = "0";
                if ((maxidQr != string.Empty && Billno != string.Empty) || maxBIllid != string.Empty)
                {
                    getcount = objCU.getvalue("select count(BillNo) as billno from bill WHERE FYearId=" + FYearId + "");
                    // With no bills yet, the configured starting number is joined to the initial,
                    // e.g. "INV1", or "1A" in postfix mode.
                    if (Convert.ToDouble(getcount) == 0)
                    {
                        if (Billno == string.Empty)
                        {
                            Billno = "0";
                        }
                        if (PriOrPostfix == "POSTFIX")
                        {
                            qr1 = Convert.ToInt32(maxbillno).ToString() + (maxidQr);
                        }
                        else
                        {
                            qr1 = maxidQr + (Convert.ToInt32(maxbillno).ToString());
                        }
                    }
                    else
                    {
                        // With bills present, the number after the initial is incremented: "INV12"
                        // splits on "INV" into "" and "12", giving "INV13", and in postfix mode 15
                        // from SubStrBillNo gives "16A".
                        string str = maxidQr;
                        int j = 0;
                        if (str != string.Empty)
                        {
                            string[] b = { str };
                            if (PriOrPostfix == "POSTFIX")
                            {
                                j = Convert.ToInt32(SubStrBillNo);
                            }
                            else
                            {
                                string[] split = maxBIllid.Split(b, StringSplitOptions.None);
                                j = Convert.ToInt32(split[1]);
                            }
                            if (Convert.ToString(j) == string.Empty)
                            {
                                j = 0;
                            }
                            if (PriOrPostfix == "POSTFIX")
                            {
                                qr1 = (Convert.ToInt32(j) + 1).ToString() + (maxidQr);
                            }
                            else
                            {
                                qr1 = maxidQr + (Convert.ToInt32(j) + 1).ToString();
                            }
                        }
                        else if (maxBIllid == string.Empty)
                        {
                            qr1 = Convert.ToString(1);
                        }
                        else
                        {
                            qr1 = (Convert.ToInt32(maxBIllid) + 1).ToString();
                            cmbBillno.Text = qr1;
                        }

                    }
                    // The combo is bound to bills with Flag 'R' in this year, and qr1 is passed as
                    // both trailing arguments.
                    objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "Bill where  Flag ='R' AND FyearID=" + FYearId + "", qr1, qr1);
                }
                else if (maxbillno == "")
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show("You want to set prefix billno ", "Close", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                    if (result.ToString() == "Yes")
                    {

                        BillInvoiceConfig Bin = new BillInvoiceConfig();
                        DialogResult res = Bin.ShowDialog();
                        // Unless the dialog closes with OK, this method runs again to recompute
                        // the number; the dialog is disposed either way after that returns.
                        if (res != DialogResult.OK)
                        {
                            MaxBillid();
                        }
                        Bin.Dispose();
                    }
                    else
                    {

                        // A config row for the year is inserted only when none exists, holding
                        // BillNo '1', today's date and UserId.
                        dt = objdal.GetDataTable("Select * from BillConfig where FyearID='" + FYearId + "'");
                        if (dt.Rows.Count > 0)
                        {
                            System.Windows.Forms.MessageBox.Show(" Details already exist.");
                        }
                        else
                        {
                            objdal.InsertUpdateDeleteData("INSERT INTO BillConfig (BillNo,Transdate,BankDetails,OpeningBalance,PendingAmt,PrePendingAmt,BillDiscount,Juridiction,Logo,FYearId,UserID) VALUES ('1','" + objCU.todaysDate() + "','1','1','1','1','1','1','1','" + FYearId + "','" + UserId + "')");
                        }

                        // The next number is 1, or the latest number plus one when one was found.
                        if (maxBIllid == string.Empty)
                        {
                            qr1 = Convert.ToString(1);
                        }
                        else
                        {
                            qr1 = Convert.ToString(Convert.ToInt32(maxBIllid) + 1);
                        }
                        objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "Bill where  Flag ='R' AND FyearID=" + FYearId + "", qr1, qr1);


                    }

                }
                else
                {
                    // Remaining case: with no bills the starting number is joined after the
                    // initial, and with bills qr1 stays "0", which becomes "1" below.
                    getcount = objCU.getvalue("select count(BillNo) as billno from bill WHERE FYearId=" + FYearId + "");
                    if (Convert.ToDouble(getcount) == 0)
                    {
                        if (Billno == string.Empty)
                        {
                            Billno = "0";
                        }
                        qr1 = maxidQr + (Convert.ToInt32(maxbillno).ToString());
                    }

                    if (qr1 == "0")
                    {
                        qr1 = "1";
                    }
                    objdal.bindComboBox(cmbBillno, "BillNo", "BillNo", "Bill where  Flag ='R' AND FyearID=" + FYearId + "", qr1, qr1);
                }
            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        private void visibilityBillType()
        {
            try
            {
                // Index 1 sets the paid amount to 0 and calls cal() before hiding all four payment
                // panels.
                if (cbBillType.SelectedIndex == 1)
                {
                    txtPaidamt.Text = "0";
                    cal();

                    pnlCheque.Visible = false;
                    pnlBank.Visible = false;
                    pnlPaidAmt.Visible = false;
                    pnlAccName.Visible = false;
                }
                else if (cbBillType.SelectedIndex == 2)
                {
                    pnlCheque.Visible = true;
                    pnlBank.Visible = true;
                    pnlAccName.Visible = true;
                    pnlPaidAmt.Visible = true;

                }
                else if (cbBillType.SelectedIndex == 3)
                {
                    pnlBank.Visible = true;
                    pnlCheque.Visible = false;
                    pnlAccName.Visible = true;
                    pnlPaidAmt.Visible = true;

                }
                else
                {
                    pnlCheque.Visible = false;
                    pnlBank.Visible = false;
                    pnlAccName.Visible = false;
                    pnlPaidAmt.Visible = true;


                }



            }
            catch (Exception ex)
            {
                DataAccessClass.SendExcepToDB(ex);
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Fills cbCustName from CustomerMaster using the custid and Custname columns and adds
        /// autocomplete over customer names; errors are shown but not logged.
        /// </summary>
        private void bindCustName()
        {
            try
            {
                objdal.bindComboBox(cbCustName, "custid", "Custname", "CustomerMaster");
                #region Autocompleted

                objdal.AutoComplete(cbCustName, "Select Custname From CustomerMaster");

                #endregion
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }

        }
        /// <summary>
        /// Adds autocomplete over CustomerMaster contact numbers to txtContactNo; errors are shown
        /// but not logged.
        /// </summary>
        private void bindContact()
        {
            try
            {

                #region Autocompleted

                objdal.AutoComplete(txtContactNo, "Select Contno From CustomerMaster");

                #endregion
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
            }

        }

        /// <summary>
        /// Puts the name of the customer with the highest custid into cbCustName; there is no try
        /// block, so query errors reach the caller.
        /// </summary>
        private void custname()
        {
            string custname;
            custname = objCU.getvalue("select custname from CustomerMaster where custid=(select max(custid) from CustomerMaster)");
            cbCustName.Text = custname;
        }
        /// <summary>
        /// Returns a SQL expression for the item price adjusted by the customer-type rate for this
        /// year and stores it in PriceCalculation. The base column is SalePrice when
        /// CalculationBySalePrice is "True", and PricePerUnit otherwise.
        /// </summary>
        string GetCustTypeRate(string CustType)
        {
            // Only the first active 'CUSTOMER RATE' row for the type and year is used; quotes in
            // CustType are doubled before it is placed in the literal.
            str = "Select * from CustomerTypeRate where CustType=N'" + (CustType ?? string.Empty).Replace("'", "''") + "' and FyearID='" + FYearId + "' AND flag='A' and Type='CUSTOMER RATE'";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                string Rate = dt.Rows[0]["Rate"].ToString();
                // A stored rate of "0" means no adjustment, so the base column is used alone.
                if (Rate == "0")
                {
                    if (CalculationBySalePrice == "True")
                    {
                        PriceCalculation = " SalePrice ";
                    }
                    else
                    {
                        PriceCalculation = " PricePerUnit ";
                    }

                }
                else
                {
                    if (CalculationBySalePrice == "True")
                    {
                        // Rate 10 with "INCREMENT IN %" gives " SalePrice +(SalePrice*10/100) ",
                        // so 200 becomes 220, while the amount forms add or subtract Rate
                        // directly. RateType must match these texts exactly, and an unmatched type
                        // leaves PriceCalculation as it was before the call.
                        if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
                        {
                            PriceCalculation = " SalePrice +(SalePrice*" + Rate + "/100)  ";
                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
                        {
                            PriceCalculation = " SalePrice + " + Rate + "  ";
                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
                        {
                            PriceCalculation = " SalePrice -(SalePrice*" + Rate + "/100) ";
                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
                        {
                            PriceCalculation = " SalePrice - " + Rate + " ";
                        }
                    }
                    else
                    {
                        // Here the base is set first, so an unmatched RateType falls back to plain
                        // PricePerUnit.
                        PriceCalculation = " PricePerUnit ";
                        if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN %")
                        {
                            PriceCalculation = " PricePerUnit +(PricePerUnit*" + Rate + "/100)  ";
                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "INCREMENT IN  AMOUNT")
                        {
                            PriceCalculation = " PricePerUnit + " + Rate + "  ";
                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN %")
                        {
                            PriceCalculation = " PricePerUnit -(PricePerUnit*" + Rate + "/100) ";
                        }
                        else if (dt.Rows[0]["RateType"].ToString() == "DECREMENT IN AMOUNT")
                        {
                            PriceCalculation = " PricePerUnit - " + Rate + " ";
                        }

                    }



                }

            }
            else
            {
                // With no rate row for the type, the unadjusted base column is used.
                if (CalculationBySalePrice == "True")
                {
                    PriceCalculation = " SalePrice ";
                }
                else
                {
                    PriceCalculation = " PricePerUnit ";
                }
            }

            return PriceCalculation;

        }
    }
}
