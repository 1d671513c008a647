/*
 * Edits the label sets stored in four SQL Server tables (ProductLabelMaster, CustomerMasterLabel,
 * ThirdPartyMasterLabel and FollowUpLabelMaster), choosing the table by the exact text of
 * cbSearch. Clicking a row of itemsDataGridView copies that row's product label values into the
 * edit controls, stores the row id in Eid and changes the btnEdit caption to "&UPDATE".
 * btnEdit_Click then uses that caption as its mode switch: "&SUBMIT" inserts a new label row only
 * when the table is still empty, and "&UPDATE" rewrites the row whose id is Eid. Any edit box left
 * blank is replaced by the text of the matching caption Label on the form, so the default captions
 * are what get stored. Each SQL statement is added as a row to objdal.dtTransaction and the queue
 * is run by one InsertUpdateDeleteData call, whose positive result shows the success message and
 * clears the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class Config1 : Form
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' or N'...' SQL literal built
        /// by string concatenation; for example Men's wear becomes Men''s wear. A null value stays
        /// null, and concatenating null with + adds nothing, so it ends up as an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads the clicked product label row into the edit controls and puts the form into update
        /// mode. The cells are read by column Name, so a renamed grid column makes the lookup fail.
        /// Once the exception is thrown, the empty catch ignores it, and any control after the
        /// failing one keeps its old text.
        /// </summary>
        private void itemsDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking a column header raises CellClick with RowIndex -1. Returning here keeps
                // the code from indexing Rows[-1].
                if (e.RowIndex == -1)
                {
                    return;
                }
                // Column 0 holds the row id. Eid is the value that every UPDATE branch of
                // btnEdit_Click puts in its where clause, so it must be set before the caption
                // changes to "&UPDATE". Text that is not a whole number makes Convert.ToInt32
                // throw, and the empty catch takes over from that point.
                Eid = Convert.ToInt32(itemsDataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
                // Value.ToString() throws when a cell is empty (Value null). The catch then stops
                // the copy at that cell.
                txtItemName.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblProdName"].Value.ToString();
                txtStock.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblStock"].Value.ToString();
                txtHSNCode.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblHsn"].Value.ToString();
                comprounit.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblUom"].Value.ToString();
                cbGroupName.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblGName"].Value.ToString();
                cbCompanyName.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblCName"].Value.ToString();
                txtWithAllTax.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblIncludeGstPrice"].Value.ToString();
                cbGSTpercent.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblGstRate"].Value.ToString();
                txtWithoutTax.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblWithoutGstPrice"].Value.ToString();
                txtStocklimit.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblMinQtyLim"].Value.ToString();
                txtFormHeader.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblFormHeader"].Value.ToString();
                txtDismin.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblDisMin"].Value.ToString();
                txtDisMax.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblDisMax"].Value.ToString();
                txtMinPrice.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblPriceMin"].Value.ToString();
                txtMaxPrice.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblPriceMax"].Value.ToString();
                txtItemDesc.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblProductDesc"].Value.ToString();
                cbSearchBy.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblSearchBy"].Value.ToString();
                txtSearchBy.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblSearchProduct"].Value.ToString();
                txtBarcode.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblBarcode"].Value.ToString();
                cbRoundOff.Text = itemsDataGridView.Rows[e.RowIndex].Cells["CustomRoundOff"].Value.ToString();
                // The six field labels and the two operators are read from row 0 of dt, not from
                // the clicked grid row, so they are the same whichever row is clicked.
                // btnEdit_Click reassigns dt in its SUBMIT paths, so these values depend on the
                // last assignment to dt.
                txtFieldLabel1.Text = Convert.ToString(dt.Rows[0]["Field1Label"]);
                txtFieldLabel2.Text = Convert.ToString(dt.Rows[0]["Field2Label"]);
                txtFieldLabel3.Text = Convert.ToString(dt.Rows[0]["Field3Label"]);
                txtFieldLabel4.Text = Convert.ToString(dt.Rows[0]["Field4Label"]);
                txtFieldLabel5.Text = Convert.ToString(dt.Rows[0]["Field5Label"]);
                txtFieldLabel6.Text = Convert.ToString(dt.Rows[0]["Field6Label"]);
                chbOperater1.Text = Convert.ToString(dt.Rows[0]["Operator1"]);
                chbOperator2.Text = Convert.ToString(dt.Rows[0]["Operator2"]);
                txtLocation.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblLocation"].Value.ToString();
                txtIncludedGstSalePrice.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblIncludedGstSalePrice"].Value.ToString();
                txtWithoutGstSalePrice.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblWithoutGstSalePrice"].Value.ToString();
                // Convert.ToString turns a null Value into an empty string instead of throwing,
                // unlike the ToString() calls around it, so an empty CalculationUnit cell does not
                // stop the copy.
                txtCalculationUnit.Text = Convert.ToString(itemsDataGridView.Rows[e.RowIndex].Cells["CalculationUnit"].Value);
                txtMrp.Text = itemsDataGridView.Rows[e.RowIndex].Cells["lblMRP"].Value.ToString();
                // Convert.ToString of a boolean value gives "True" or "False". Only the exact text
                // "True" checks the box; any other text, such as "1", leaves it unchecked.
                if (Convert.ToString(dt.Rows[0]["HideGstRate"])=="True")
                {
                    chbShowGstRate.Checked = true;
                }
                else
                {
                    chbShowGstRate.Checked = false;
                }
                // The caption doubles as the mode flag. btnEdit_Click compares it with the exact
                // string "&UPDATE", including the & mnemonic marker, so changing the caption text
                // changes which branch runs.
                btnEdit.Text = "&UPDATE";
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Turns the six customer visibility checkboxes into 1/0 flags held in form fields. The
        /// CUSTOMER LABEL MASTER branch of btnEdit_Click concatenates these flags into its Show
        /// columns, so the method must run before that SQL is built.
        /// </summary>
        private void ChkVisibilty()
        {
            // Every flag starts at 1 (shown) and is set to 0 only when its checkbox is unchecked.
            // For example, with only chkDob unchecked, ShowDob is 0 and the other five flags stay
            // 1.
            Email = 1;
            Gstin = 1;
            Reference = 1;
            ShowDob = 1;
            Outstanding = 1;
            Opening = 1;
            if (!chkEmail.Checked)
            {
                Email = 0;
            }
            if (!chkGst.Checked)
            {
                Gstin = 0;
            }
            if (!chkRef.Checked)
            {
                Reference = 0;
            }
            if (!chkDob.Checked)
            {
                ShowDob = 0;
            }
            if (!chkOutstanding.Checked)
            {
                Outstanding = 0;
            }
            if (!chkOpening.Checked)
            {
                Opening = 0;
            }
        }
        /// <summary>
        /// Builds and runs the insert or update for the label table picked in cbSearch. The caption
        /// of btnEdit chooses insert ("&amp;SUBMIT") or update ("&amp;UPDATE"). Each branch reads
        /// the edit boxes, replaces blanks with the form's own caption text, queues one SQL
        /// statement in objdal.dtTransaction and then runs the queue with a single
        /// InsertUpdateDeleteData call.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The shared queue is emptied first so statements queued on an earlier click are not
            // run again with this one.
            objdal.dtTransaction.Clear();
            // Matching is on the exact combobox text. Any text that is not one of the four table
            // names falls through to the final else and only shows a message.
            if (cbSearch.Text == "PRODUCT LABEL MASTER")
            {
                try
                {
                    // Each label starts as the user's edit text and is kept only when it is not
                    // blank.
                    string lblProdName = txtItemName.Text;
                    string lblstock = txtStock.Text;
                    string lblHsn = txtHSNCode.Text;
                    string lblUom = comprounit.Text;
                    string lblGName = cbGroupName.Text;
                    string lblCName = cbCompanyName.Text;
                    string lblIncludeGstPrice = txtWithAllTax.Text;
                    string lblGstRate = cbGSTpercent.Text;
                    string lblWithoutGstPrice = txtWithoutTax.Text;
                    string lblMinQtyLim = txtStocklimit.Text;
                    string lblDisMin = txtDismin.Text;
                    string lblDisMax = txtDisMax.Text;
                    string lblPriceMin = txtMinPrice.Text;
                    string lblPriceMax = txtMaxPrice.Text;
                    string lblProductDesc = txtItemDesc.Text;
                    string lblSearchBy = cbSearchBy.Text;
                    string lblSearchProduct = txtSearchBy.Text;
                    string lblBarcode = txtBarcode.Text;
                    string lblFormHeader = txtFormHeader.Text;
                    string lblLocation = txtLocation.Text;
                    string lblIncludedGstSalePrice = txtIncludedGstSalePrice.Text;
                    string lblWithoutGstSalePrice = txtWithoutGstSalePrice.Text;
                    string lblMRP = txtMrp.Text;
                    string CalculationUnit = txtCalculationUnit.Text;
                    // A blank edit box falls back to the text of the matching caption Label, so
                    // saving with the boxes empty stores the form's current captions. For example,
                    // an empty txtStock stores lblStock.Text.
                    if (lblProdName == string.Empty)
                    {
                        lblProdName = this.lblItemName.Text;
                    }
                    if (lblstock == string.Empty)
                    {
                        lblstock = this.lblStock.Text;
                    }
                    if (lblHsn == string.Empty)
                    {
                        lblHsn = this.lblHsnCode.Text;
                    }
                    if (lblUom == string.Empty)
                    {
                        lblUom = this.lblUom.Text;
                    }
                    if (lblGName == string.Empty)
                    {
                        lblGName = this.lblGroupName.Text;
                    }
                    if (lblCName == string.Empty)
                    {
                        lblCName = this.lblComName.Text;
                    }
                    if (lblIncludeGstPrice == string.Empty)
                    {
                        lblIncludeGstPrice = this.lblPriceIncludedGst.Text;
                    }
                    if (lblGstRate == string.Empty)
                    {
                        lblGstRate = this.lblGstRate.Text;
                    }
                    if (lblWithoutGstPrice == string.Empty)
                    {
                        lblWithoutGstPrice = this.lblPrice.Text;
                    }
                    if (lblMinQtyLim == string.Empty)
                    {
                        lblMinQtyLim = this.lblSetMinQtyLimit.Text;
                    }
                    if (lblDisMin == string.Empty)
                    {
                        lblDisMin = this.lblDisLimitMin.Text;
                    }
                    if (lblDisMax == string.Empty)
                    {
                        lblDisMax = this.lblDisLimitMax.Text;
                    }
                    if (lblPriceMin == string.Empty)
                    {
                        lblPriceMin = this.lblSetPriceLimitMin.Text;
                    }
                    if (lblPriceMax == string.Empty)
                    {
                        lblPriceMax = this.lblSetPriceLimitMax.Text;
                    }
                    if (lblProductDesc == string.Empty)
                    {
                        lblProductDesc = this.lblProductDesc.Text;
                    }
                    if (lblSearchBy == string.Empty)
                    {
                        lblSearchBy = this.lblSearchBy.Text;
                    }
                    if (lblSearchProduct == string.Empty)
                    {
                        lblSearchProduct = this.lblSearchProduct.Text;
                    }
                    if (lblBarcode == string.Empty)
                    {
                        lblBarcode = this.lblBarcode.Text;
                    }
                    // Unlike the other fallbacks, the form header uses the fixed text "PRODUCT
                    // DETAILS" rather than a caption label.
                    if (lblFormHeader == string.Empty)
                    {
                        lblFormHeader = "PRODUCT DETAILS";
                    }
                    if (lblLocation == string.Empty)
                    {
                        lblLocation = this.lblLocation.Text;
                    }
                    if (lblIncludedGstSalePrice == string.Empty)
                    {
                        lblIncludedGstSalePrice = this.lblIncludedGstSalePrice.Text;
                    }
                    if (lblWithoutGstSalePrice == string.Empty)
                    {
                        lblWithoutGstSalePrice = this.lblWithoutGstSalePrice.Text;
                    }
                    if (lblMRP == string.Empty)
                    {
                        lblMRP = this.lblMRP.Text;
                    }
                    if (CalculationUnit == string.Empty)
                    {
                        CalculationUnit = txtCalculationUnit.Text;
                    }
                    // The checkbox state is stored as the text '1' or '0' in the HideGstRate
                    // column. itemsDataGridView_CellClick reads the column back and checks the box
                    // only for the exact text "True".
                    int HideGstRateVisibilty;
                    if (chbShowGstRate.Checked)
                    {
                        HideGstRateVisibilty = 1;
                    }
                    else
                    {
                        HideGstRateVisibilty = 0;
                    }
                    // An empty calculation unit is stored as "0" rather than an empty literal.
                    if (string.IsNullOrEmpty(CalculationUnit))
                    {
                        CalculationUnit="0";
                    }
                    // This clears the form's own dtTransaction. The queue that actually runs below
                    // is objdal.dtTransaction, which was cleared at the top of the method.
                    dtTransaction.Clear();
                    // Insert mode. The caption stays "&SUBMIT" until a grid row is clicked.
                    if (btnEdit.Text == "&SUBMIT")
                    {
                        // Any existing row blocks the insert, so this path only ever adds a row to
                        // an empty ProductLabelMaster and the table holds a single label set.
                        str = "Select * from ProductLabelMaster";
                        dt = objdal.GetDataTable(str);
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Record Already Exit");
                            return;
                        }
                        dt = objdal.GetDataTable("Select * from ProductLabelMaster where PId=N'" + this.Eid.ToString() + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // Takes the highest existing PId as the id for the new row. An empty
                            // lookup result falls back to "1".
                            string maxid = clscom.getvalue("select max(PId) from ProductLabelMaster");
                            if (maxid == string.Empty)
                            {
                                maxid = "1";
                            }
                            // The RESEED statement is passed directly to InsertUpdateDeleteData
                            // instead of being added to the queue, so it is issued before the
                            // queued insert and on its own.
                            objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(ProductLabelMaster,RESEED," + maxid + ")");
                            // The 35 column names and the 35 values are matched by position, so
                            // adding or moving a column means changing both lists in the same
                            // place. The field labels, operators and round-off setting come
                            // straight from their controls with no caption fallback. The first 26
                            // values are N'...' Unicode literals and the rest are plain '...'
                            // literals.
                            str = "Insert into ProductLabelMaster(PID,lblProdName,lblstock,lblHsn,lblUom,lblGName,lblCName,lblIncludeGstPrice,lblGstRate,lblWithoutGstPrice,lblMinQtyLim,lblFormHeader,lblDisMin,lblDisMax,lblPriceMin,lblPriceMax,lblProductDesc,lblSearchBy,lblSearchProduct,lblBarcode,Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label,Operator1,Operator2,CustomRoundOff,lblIncludedGstSalePrice,lblWithoutGstSalePrice,lblMRP,lblLocation,HideGstRate,CalculationUnit)" +
                               "values(N'" + maxid + "',N'" + EscapeSql(lblProdName) + "',N'" + EscapeSql(lblstock) + "',N'" + EscapeSql(lblHsn) + "',N'" + EscapeSql(lblUom) + "',N'" + EscapeSql(lblGName) + "',N'" + EscapeSql(lblCName) + "',N'" + EscapeSql(lblIncludeGstPrice) + "',N'" + EscapeSql(lblGstRate) + "',N'" + EscapeSql(lblWithoutGstPrice) + "',N'" + EscapeSql(lblMinQtyLim) + "',N'" + EscapeSql(lblFormHeader) + "',N'" + EscapeSql(lblDisMin) + "',N'" + EscapeSql(lblDisMax) + "',N'" + EscapeSql(lblPriceMin) + "',N'" + EscapeSql(lblPriceMax) + "',N'" + EscapeSql(lblProductDesc) + "',N'" + EscapeSql(lblSearchBy) + "',N'" + EscapeSql(lblSearchProduct) + "',N'" + EscapeSql(lblBarcode) + "',N'" + EscapeSql(txtFieldLabel1.Text) + "',N'" + EscapeSql(txtFieldLabel2.Text) + "',N'" + EscapeSql(txtFieldLabel3.Text) + "',N'" + EscapeSql(txtFieldLabel4.Text) + "',N'" + EscapeSql(txtFieldLabel5.Text) + "',N'" + EscapeSql(txtFieldLabel6.Text) + "','" + EscapeSql(chbOperater1.Text) + "','" + EscapeSql(chbOperator2.Text) + "','" + EscapeSql(cbRoundOff.Text) + "','" + EscapeSql(lblIncludedGstSalePrice) + "','" + EscapeSql(lblWithoutGstSalePrice) + "','" + EscapeSql(lblMRP) + "','" + EscapeSql(lblLocation) + "','" + HideGstRateVisibilty.ToString() + "','" + EscapeSql(CalculationUnit) + "')";
                            // Only queued here; the statement runs later, together with the rest
                            // of the queue, in the single InsertUpdateDeleteData call below.
                            objdal.dtTransaction.Rows.Add(str);
                        }
                    }
                    else if (btnEdit.Text == "&UPDATE")
                    {
                     // Loads Field1Value to Field6Value from the first ProductDtls row so the
                     // check below can compare them with the label boxes. If ProductDtls has no
                     // rows, the six fields keep whatever they held before.
                     GetValueFrmProductDtls();
                     // A field label cannot be blanked while a product still has a value in that
                     // field. For example, an empty txtFieldLabel3 with Field3Value "Red" shows
                     // the message and returns before anything is queued, so no update runs.
                     if (((txtFieldLabel1.Text == string.Empty && Field1Value != string.Empty) || (txtFieldLabel2.Text == string.Empty && Field2Value != string.Empty) || (txtFieldLabel3.Text == string.Empty && Field3Value != string.Empty) || (txtFieldLabel4.Text == string.Empty && Field4Value != string.Empty) || (txtFieldLabel5.Text == string.Empty && Field5Value != string.Empty) || (txtFieldLabel6.Text == string.Empty && Field6Value != string.Empty)))
                     {
                         MessageBox.Show("You Cannot Delete Value bcz FieldValue already exist in Product");
                         return;
                     }
                     // The where clause uses Eid, the id copied from column 0 of the clicked grid
                     // row. Eid is an int, so it is concatenated without quotes.
                     str = "update ProductLabelMaster set lblProdName=N'" + EscapeSql(lblProdName) + "',lblstock=N'" + EscapeSql(lblstock) + "',lblHsn=N'" + EscapeSql(lblHsn) + "',lblUom=N'" + EscapeSql(lblUom) + "',lblGName=N'" + EscapeSql(lblGName) + "',lblCName=N'" + EscapeSql(lblCName) + "',lblIncludeGstPrice=N'" + EscapeSql(lblIncludeGstPrice) + "',lblGstRate=N'" + EscapeSql(lblGstRate) + "',lblWithoutGstPrice=N'" + EscapeSql(lblWithoutGstPrice) + "',lblMinQtyLim=N'" + EscapeSql(lblMinQtyLim) + "',lblFormHeader=N'" + EscapeSql(lblFormHeader) + "',lblDisMin=N'" + EscapeSql(lblDisMin) + "',lblDisMax=N'" + EscapeSql(lblDisMax) + "',lblPriceMin=N'" + EscapeSql(lblPriceMin) + "',lblPriceMax=N'" + EscapeSql(lblPriceMax) + "',lblProductDesc=N'" + EscapeSql(lblProductDesc) + "',lblSearchBy=N'" + EscapeSql(lblSearchBy) + "',lblSearchProduct=N'" + EscapeSql(lblSearchProduct) + "',lblBarcode=N'" + EscapeSql(lblBarcode) + "', Field1Label=N'" + EscapeSql(txtFieldLabel1.Text) + "',Field2Label=N'" + EscapeSql(txtFieldLabel2.Text) + "',Field3Label=N'" + EscapeSql(txtFieldLabel3.Text) + "',Field4Label=N'" + EscapeSql(txtFieldLabel4.Text) + "',Field5Label=N'" + EscapeSql(txtFieldLabel5.Text) + "',Field6Label=N'" + EscapeSql(txtFieldLabel6.Text) + "',Operator1='" + EscapeSql(chbOperater1.Text) + "',Operator2='" + EscapeSql(chbOperator2.Text) + "',CustomRoundOff='" + EscapeSql(cbRoundOff.Text) + "',lblIncludedGstSalePrice='" + EscapeSql(lblIncludedGstSalePrice) + "',lblWithoutGstSalePrice='" + EscapeSql(lblWithoutGstSalePrice) + "',lblMRP='" + EscapeSql(lblMRP) + "',lblLocation='" + EscapeSql(lblLocation) + "',HideGstRate='" + HideGstRateVisibilty.ToString() + "',CalculationUnit='" + EscapeSql(CalculationUnit) + "' where PId=" + this.Eid.ToString() + " ";
                        objdal.dtTransaction.Rows.Add(str);
                    }
                    // Runs every queued statement with one call, and any result above zero counts
                    // as success. This line is also reached when the already-exists message was
                    // shown and nothing was queued.
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        MessageBox.Show(MsgListClass.updated);
                        // The form is cleared only on success. On failure the user's edits stay in
                        // place so the save can be retried.
                        clearFormFields();
                    }
                    else
                    {
                        MessageBox.Show(MsgListClass.notUpdated);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from building or running the SQL is shown as a message box,
                    // and the form keeps its contents.
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            else if (cbSearch.Text == "CUSTOMER LABEL MASTER")
            {
                try
                {
                    // Refreshes the six Show flags from their checkboxes before they are
                    // concatenated into the SQL below.
                    ChkVisibilty();
                    string lblCustname = txtCustName.Text;
                    string lblContno = txtcontactno.Text;
                    string lblEmail = txtemailid.Text;
                    string lblCustadd = txtadd.Text;
                    string lblGstinnumber = txtGstNo.Text;
                    string lblRefdtls = txtref.Text;
                    string lblPendingAmtlimit = txtOutstandinglimit.Text;
                    // The date control's Text is stored as text in lblCustDOB, in whatever format
                    // the control displays.
                    string lblCustDOB = dtpCustDOB.Text;
                    string lblopeningBal = txtopeningbal.Text;
                    // These fallbacks test the control text directly, not the copied local
                    // variable. The effect is the same: a blank box stores the caption label's
                    // text.
                    if (txtcontactno.Text == string.Empty)
                    {
                        lblContno = this.lblContactno.Text;
                    }
                    if (txtemailid.Text == string.Empty)
                    {
                        lblEmail = this.lblEmail.Text;
                    }
                    if (txtadd.Text == string.Empty)
                    {
                        lblCustadd = this.lblCustAdd.Text;
                    }
                    if (txtGstNo.Text == string.Empty)
                    {
                        lblGstinnumber = this.lblGstno.Text;
                    }
                    if (txtOutstandinglimit.Text == string.Empty)
                    {
                        lblPendingAmtlimit = this.lblOutLimit.Text;
                    }
                    if (dtpCustDOB.Text == string.Empty)
                    {
                        lblCustDOB = this.lblDob.Text;
                    }
                    if (txtopeningbal.Text == string.Empty)
                    {
                        lblopeningBal = this.lblOpeningBal.Text;
                    }
                    if (txtref.Text == string.Empty)
                    {
                        lblRefdtls = this.lblRef.Text;
                    }
                    // Customer name falls back to the lblCustName caption when txtCustName is
                    // blank.
                    if (txtCustName.Text == string.Empty)
                    {
                        lblCustname = lblCustName.Text;
                    }
                    dtTransaction.Clear();
                    string strr = "";
                    if (btnEdit.Text == "&SUBMIT")
                    {
                        // As in the product branch, any existing row blocks the insert, so only an
                        // empty CustomerMasterLabel table can be filled from here.
                        string StrChkRow = "Select * from CustomerMasterLabel";
                        dt = objdal.GetDataTable(StrChkRow);
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Record Already Exit");
                            return;
                        }
                        // The customer name is trimmed and quote-escaped before being compared
                        // with the lblCustname column.
                        dt = objdal.GetDataTable("Select * from CustomerMasterLabel where lblCustname=N'" + EscapeSql(txtCustName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // Highest existing CustId, or "1" when the lookup is empty. This value
                            // is used only for the RESEED; the insert below does not list CustId,
                            // so the database assigns the new row's id.
                            string maxid = clscom.getvalue("select max(CustId) from CustomerMasterLabel");
                            if (maxid == string.Empty)
                            {
                                maxid = "1";
                            }
                            objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(CustomerMasterLabel,RESEED," + maxid + ")");
                            // SQL Server style 103 reads the date as day/month/year.
                            // The current date is formatted day/month/year with the invariant
                            // culture to match, whatever the machine's culture.
                            // The new row stores the current user from objdal.UserId.
                            strr = "Insert into CustomerMasterLabel(lblCustname,lblContno,lblEmail,lblCustadd,lblRefdtls,lblGstinnumber,lblTransdate,lblPendingAmtlimit,lblCustDOB,lblopeningBal, lblUserId,Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label,lblEmailShow,lblRefdtlsShow,lblGstinnumberShow,lblPendingAmtlimitShow,lblCustDOBShow,lblOpeningBalShow)values" +
                                "(N'" + EscapeSql(lblCustname) + "', N'" + EscapeSql(lblContno) + "',N'" + EscapeSql(lblEmail) + "',N'" + EscapeSql(lblCustadd) + "',N'" + EscapeSql(lblRefdtls) + "',N'" + EscapeSql(lblGstinnumber) + "',convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + EscapeSql(lblPendingAmtlimit) + "','" + EscapeSql(lblCustDOB) + "','" + EscapeSql(lblopeningBal) + "','" + objdal.UserId + "','" + EscapeSql(txtField1Label.Text) + "','" + EscapeSql(txtField2Label.Text) + "','" + EscapeSql(txtField3Label.Text) + "','" +
                        EscapeSql(this.txtField4Label.Text) + "','" + EscapeSql(txtField5Label.Text) + "','" + EscapeSql(txtField6Label.Text) + "','" + Email.ToString() + "','" + Reference.ToString() + "','" + Gstin.ToString() + "','" + Outstanding.ToString() + "','" + ShowDob.ToString() + "','" + Opening.ToString() + "')";
                            // Queued only. It runs in the single InsertUpdateDeleteData call after
                            // the branch.
                            objdal.dtTransaction.Rows.Add(strr);
                        }
                    }
                    else if (btnEdit.Text == "&UPDATE")
                    {
                        // Writes the caption texts, the six field labels and the six 1/0 Show
                        // flags from ChkVisibilty to the row whose Custid equals Eid. In the shown
                        // code, Eid and the "&UPDATE" caption are set only by
                        // itemsDataGridView_CellClick.
                        strr = "update CustomerMasterLabel set lblCustname=N'" + EscapeSql(lblCustname) + "', lblContno=N'" + EscapeSql(lblContno) + "', lblEmail=N'" + EscapeSql(lblEmail) + "', lblCustadd=N'" + EscapeSql(lblCustadd) + "',lblRefdtls=N'" + EscapeSql(lblRefdtls) + "',lblGstinnumber=N'" + EscapeSql(lblGstinnumber) + "',lblPendingAmtlimit=N'" + EscapeSql(lblPendingAmtlimit) + "',lblCustDOB=N'" + EscapeSql(lblCustDOB) + "',lblOpeningBal=N'" + EscapeSql(lblopeningBal) + "',Field1Label=N'" + EscapeSql(txtField1Label.Text) + "',Field2Label=N'" + EscapeSql(txtField2Label.Text) + "',Field3Label=N'" + EscapeSql(txtField3Label.Text) + "',Field4Label=N'" + EscapeSql(this.txtField4Label.Text) + "',Field5Label=N'" + EscapeSql(txtField5Label.Text) + "',Field6Label=N'" + EscapeSql(txtField6Label.Text) + "',lblEmailShow='" + Email.ToString() + "',lblRefdtlsShow='" + Reference.ToString() + "',lblGstinnumberShow='" + Gstin.ToString() + "',lblPendingAmtlimitShow='" + Outstanding.ToString() + "',lblCustDOBShow='" + ShowDob.ToString() + "',lblOpeningBalShow='" + Opening.ToString() + "' where Custid=" + this.Eid.ToString() + " ";
                        objdal.dtTransaction.Rows.Add(strr);
                    }
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        MessageBox.Show(MsgListClass.updated);
                        clearFormFields();
                        // After a successful save and clear, focus returns to the customer name
                        // box for the next entry.
                        txtCustName.Focus();
                    }
                    else
                    {
                        MessageBox.Show(MsgListClass.notUpdated);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            else if (cbSearch.Text == "THIRD PARTY MASTER")
            {
                // This branch clears the image queue as well as the statement queue before
                // building its SQL.
                objdal.dtTransaction.Clear();
                objdal.dtTransactionForImage.Clear();
                try
                {
                    string lblPartyname = txtPartyName.Text;
                    // Some fallbacks reuse captions shared with the customer section
                    // (lblContactno, lblEmail, lblCustAdd and lblGstno), while the limit, date,
                    // balance, reference and party name use captions of their own.
                    string lblContno = txtcontactnoo.Text;
                    string lblEmail = txtemailidd.Text;
                    string lblPartyadd = txtaddr.Text;
                    string lblGstinnumber = txtGstNoo.Text;
                    string lblRefdtls = txtreff.Text;
                    string lblPendingAmtlimit = txtPendinglimit.Text;
                    string lblPartyDOB = dtpPartyDOB.Text;
                    string lblopeningBal = txtopeningball.Text;
                    if (txtcontactnoo.Text == string.Empty)
                    {
                        lblContno = this.lblContactno.Text;
                    }
                    if (txtemailidd.Text == string.Empty)
                    {
                        lblEmail = this.lblEmail.Text;
                    }
                    if (txtaddr.Text == string.Empty)
                    {
                        lblPartyadd = this.lblCustAdd.Text;
                    }
                    if (txtGstNoo.Text == string.Empty)
                    {
                        lblGstinnumber = this.lblGstno.Text;
                    }
                    if (txtPendinglimit.Text == string.Empty)
                    {
                        lblPendingAmtlimit = this.lblOutLimitt.Text;
                    }
                    if (dtpPartyDOB.Text == string.Empty)
                    {
                        lblPartyDOB = this.lblDobb.Text;
                    }
                    if (txtopeningball.Text == string.Empty)
                    {
                        lblopeningBal = this.lblOpenningBal.Text;
                    }
                    if (txtreff.Text == string.Empty)
                    {
                        lblRefdtls = this.lblReff.Text;
                    }
                    if (txtPartyName.Text == string.Empty)
                    {
                        lblPartyname = this.lblPartyname.Text;
                    }
                    dtTransaction.Clear();
                    string strr = "";
                    if (btnEdit.Text == "&SUBMIT")
                    {
                        // Any existing row blocks the insert, so ThirdPartyMasterLabel gets a row
                        // from here only while it is empty.
                        string StrChkRow = "Select * from ThirdPartyMasterLabel";
                        dt = objdal.GetDataTable(StrChkRow);
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Record Already Exit");
                            return;
                        }
                        // The duplicate check compares the trimmed, quote-escaped party name with
                        // the lblPartyname column.
                        dt = objdal.GetDataTable("Select * from ThirdPartyMasterLabel where lblPartyname=N'" + EscapeSql(txtPartyName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // Like the product insert, this one supplies the id explicitly: the
                            // highest ThirdPartyId, or "1" when the lookup is empty, is used both
                            // for the RESEED and as the ThirdPartyId value.
                            string Id = clscom.getvalue("select max(ThirdPartyId) from ThirdPartyMasterLabel");
                            if (Id == string.Empty)
                            {
                                Id = "1";
                            }
                            objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(ThirdPartyMasterLabel,RESEED," + Id + ")");
                            // The Field1Label to Field6Label columns are filled from
                            // txtFieldValue1 to 4, cbFieldValue5 and txtFieldValue6, in that
                            // order. The 18 columns and 18 values match by position.
                            strr = "Insert into ThirdPartyMasterLabel(ThirdPartyId,lblPartyname,lblContno,lblEmail,lblPartyadd,lblRefdtls,lblGstinnumber,lblTransdate,lblPendingAmtlimit,lblPartyDOB,lblopeningBal, lblUserId,Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label)values" +
                           "(N'" + Id + "',N'" + EscapeSql(lblPartyname) + "', N'" + EscapeSql(lblContno) + "',N'" + EscapeSql(lblEmail) + "',N'" + EscapeSql(lblPartyadd) + "',N'" + EscapeSql(lblRefdtls) + "',N'" + EscapeSql(lblGstinnumber) + "',convert(date,'" + DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',103),'" + EscapeSql(lblPendingAmtlimit) + "','" + EscapeSql(lblPartyDOB) + "','" + EscapeSql(lblopeningBal) + "','" + objdal.UserId + "','" + EscapeSql(txtFieldValue1.Text) + "','" + EscapeSql(txtFieldValue2.Text) + "','" + EscapeSql(txtFieldValue3.Text) + "','" +
                        EscapeSql(this.txtFieldValue4.Text) + "','" + EscapeSql(cbFieldValue5.Text) + "','" + EscapeSql(txtFieldValue6.Text) + "')";
                            objdal.dtTransaction.Rows.Add(strr);
                        }
                    }
                    else if (btnEdit.Text == "&UPDATE")
                    {
                        // The update sets the same columns as the insert, except the id,
                        // transaction date and user, for the row whose ThirdPartyId equals Eid.
                        strr = "update ThirdPartyMasterLabel set lblPartyname=N'" + EscapeSql(lblPartyname) + "', lblContno=N'" + EscapeSql(lblContno) + "', lblEmail=N'" + EscapeSql(lblEmail) + "', lblPartyadd=N'" + EscapeSql(lblPartyadd) + "',lblRefdtls=N'" + EscapeSql(lblRefdtls) + "',lblGstinnumber=N'" + EscapeSql(lblGstinnumber) + "',lblPendingAmtlimit=N'" + EscapeSql(lblPendingAmtlimit) + "',lblPartyDOB=N'" + EscapeSql(lblPartyDOB) + "',lblOpeningBal=N'" + EscapeSql(lblopeningBal) + "',Field1Label=N'" + EscapeSql(txtFieldValue1.Text) + "',Field2Label=N'" + EscapeSql(txtFieldValue2.Text) + "',Field3Label=N'" + EscapeSql(txtFieldValue3.Text) + "',Field4Label=N'" + EscapeSql(this.txtFieldValue4.Text) + "',Field5Label=N'" + EscapeSql(cbFieldValue5.Text) + "',Field6Label=N'" + EscapeSql(txtFieldValue6.Text) + "' where ThirdPartyId=" + this.Eid.ToString() + " ";
                        objdal.dtTransaction.Rows.Add(strr);
                    }
                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        MessageBox.Show(MsgListClass.updated);
                        clearFormFields();
                        txtCustName.Focus();
                    }
                    else
                    {
                        MessageBox.Show(MsgListClass.notUpdated);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
            else if (cbSearch.Text == "FOLLOW UP LABEL MASTER")
            {
                try
                {
                    // Seventeen follow-up captions, each kept from its edit box unless the box is
                    // blank.
                    string CustomerName = txtCustomerName.Text;
                    string CustomerContactN = txtContactN.Text;
                    string CustomerId = txtCustId.Text;
                    string LastFollowUpDate = txtLastFollowDate.Text;
                    string NextFollowupDate = txtNextFollowDate.Text;
                    string Designation = txtDesignation.Text;
                    string Location = txtLoaction.Text;
                    string OldComment = txtOldComment.Text;
                    string Comment = txtComment.Text;
                    string EnquriyDate = txtEnquriyDate.Text;
                    string CategoryMASTER = txtCategoryMaster.Text;
                    string Status = txtStatus.Text;
                    string Deployment = txtDeployment.Text;
                    string Specification = txtSpecification.Text;
                    string Finance = txtFinance.Text;
                    string Root = txtRoot.Text;
                    string ExpiryDate = txtExpiryDate.Text;
                    // A blank box stores the text of the matching caption label, following the
                    // same rule as the other branches.
                    if (txtCustomerName.Text == string.Empty)
                    {
                        CustomerName = this.lblCustName.Text;
                    }
                    if (txtContactN.Text == string.Empty)
                    {
                        CustomerContactN = this.lblContactN.Text;
                    }
                    if (txtCustId.Text == string.Empty)
                    {
                        CustomerId = this.lblCustId.Text;
                    }
                    if (txtLastFollowDate.Text == string.Empty)
                    {
                        LastFollowUpDate = this.lblLastFollowUpDate.Text;
                    }
                    if (txtNextFollowDate.Text == string.Empty)
                    {
                        NextFollowupDate = this.lblNextFollowdate.Text;
                    }
                    if (txtDesignation.Text == string.Empty)
                    {
                        Designation = this.lblDesignation.Text;
                    }
                    if (txtLoaction.Text == string.Empty)
                    {
                        Location = this.lblLoaction.Text;
                    }
                    if (txtOldComment.Text == string.Empty)
                    {
                        OldComment = this.lblOldComment.Text;
                    }
                    if (txtComment.Text == string.Empty)
                    {
                        Comment = this.lblComment.Text;
                    }
                    if (txtEnquriyDate.Text == string.Empty)
                    {
                        EnquriyDate = this.lblEnquiryDate.Text;
                    }
                    if (txtCategoryMaster.Text == string.Empty)
                    {
                        CategoryMASTER = this.lblCategory.Text;
                    }
                    if (txtStatus.Text == string.Empty)
                    {
                        Status = this.lblStatus.Text;
                    }
                    if (txtSpecification.Text == string.Empty)
                    {
                        Specification = this.lblSpecification.Text;
                    }
                    if (txtFinance.Text == string.Empty)
                    {
                        Finance = this.lblFinanace.Text;
                    }
                    if (txtRoot.Text == string.Empty)
                    {
                        Root = this.lblRoot.Text;
                    }
                    if (txtDeployment.Text == string.Empty)
                    {
                        Deployment = this.lblDeploymentDate.Text;
                    }
                    if (txtExpiryDate.Text == string.Empty)
                    {
                        ExpiryDate = this.lblExpiryDate.Text;
                    }
                    dtTransaction.Clear();
                    // This local str hides the form's str field inside this block, so the product
                    // branch's str is left unchanged.
                    string str = "";
                    if (btnEdit.Text == "&SUBMIT")
                    {
                        // Any existing row blocks the insert, so FollowUpLabelMaster gets a row
                        // from here only while it is empty.
                        string StrChkRow = "Select * from FollowUpLabelMaster";
                        dt = objdal.GetDataTable(StrChkRow);
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show("Record Already Exit");
                            return;
                        }
                        dt = objdal.GetDataTable("Select * from FollowUpLabelMaster where lblCustname=N'" + EscapeSql(txtCustomerName.Text.Trim()) + "'");
                        if (dt.Rows.Count > 0)
                        {
                            MessageBox.Show(MsgListClass.alreadyExist);
                        }
                        else
                        {
                            // Highest FollowUpID, or "1" when the lookup is empty. It is used only
                            // for the RESEED; the insert below does not list FollowUpID.
                            string FollowID = objcu.getvalue("select max(FollowUpID) from FollowUpLabelMaster");
                            if (FollowID == string.Empty)
                            {
                                FollowID = "1";
                            }
                            objdal.InsertUpdateDeleteData("DBCC CHECKIDENT(FollowUpLabelMaster,RESEED," + FollowID + ")");
                            // The 23 columns and the 23 values match by position. The sixth field
                            // label is the only value here written as a plain '...' literal
                            // instead of N'...'.
                            str = "Insert into FollowUpLabelMaster(lblCustName,lblContactNo,lblCustId,lblLastFollowUpDate,lblNextFollowdate,lblDesignation,lblLoaction,lblOldComment,lblComment,lblEnquiryDate, lblCategory,lblStatus,lblSpecification,lblFinanace,lblRoot,lblDeploymentDate,Field1Label,Field2Label,Field3Label,Field4Label,Field5Label,Field6Label,lblExpiryDate)values" +
                                "(N'" + EscapeSql(CustomerName) + "', N'" + EscapeSql(CustomerContactN) + "',N'" + EscapeSql(CustomerId) + "',N'" + EscapeSql(LastFollowUpDate) + "',N'" + EscapeSql(NextFollowupDate) + "',N'" + EscapeSql(Designation) + "',N'" + EscapeSql(Location) + "',N'"
                                 + EscapeSql(OldComment) + "',N'" + EscapeSql(Comment) + "',N'" + EscapeSql(EnquriyDate) + "',N'" + EscapeSql(CategoryMASTER) + "',N'"
                                 + EscapeSql(Status) + "',N'" + EscapeSql(Specification) + "',N'" + EscapeSql(Finance) + "',N'" + EscapeSql(Root) + "',N'" + EscapeSql(Deployment) + "',N'" + EscapeSql(txtFieldLabel11.Text) + "',N'" + EscapeSql(txtFieldLabel12.Text) + "',N'" + EscapeSql(txtFieldLabel13.Text) + "',N'" + EscapeSql(txtFieldLabel14.Text) + "',N'" + EscapeSql(txtFieldLabel15.Text) + "','" + EscapeSql(txtFieldLabel16.Text) + "',N'" + EscapeSql(ExpiryDate) + "')";
                            objdal.dtTransaction.Rows.Add(str);
                        }
                    }
                    else if (btnEdit.Text == "&UPDATE")
                    {
                        // Rewrites every follow-up caption and the six field labels for the row
                        // whose FollowUpID equals Eid.
                        str = "update FollowUpLabelMaster set lblCustname=N'" + EscapeSql(CustomerName) + "', lblContactNo=N'" + EscapeSql(CustomerContactN) + "', lblCustId=N'" + EscapeSql(CustomerId) + "', lblLastFollowUpDate=N'" + EscapeSql(LastFollowUpDate) + "',lblNextFollowdate=N'" + EscapeSql(NextFollowupDate) + "',lblDesignation=N'" + EscapeSql(Designation) + "',lblLoaction=N'" + EscapeSql(Location) + "',lblOldComment=N'" + EscapeSql(OldComment) + "',lblComment=N'" + EscapeSql(Comment) + "',lblEnquiryDate=N'" + EscapeSql(EnquriyDate) + "', lblCategory=N'" + EscapeSql(CategoryMASTER) + "',lblStatus=N'" + EscapeSql(Status) + "',lblSpecification=N'" + EscapeSql(Specification) + "',lblFinanace=N'" + EscapeSql(Finance) + "',lblRoot=N'" + EscapeSql(Root) + "',lblDeploymentDate=N'" + EscapeSql(Deployment) + "',Field1Label=N'" + EscapeSql(txtFieldLabel11.Text) + "',Field2Label=N'" + EscapeSql(txtFieldLabel12.Text) + "',Field3Label=N'" + EscapeSql(txtFieldLabel13.Text) + "',Field4Label=N'" + EscapeSql(txtFieldLabel14.Text) + "',Field5Label=N'" + EscapeSql(txtFieldLabel15.Text) + "',Field6Label=N'" + EscapeSql(txtFieldLabel16.Text) + "',lblExpiryDate=N'" + EscapeSql(ExpiryDate) + "' where FollowUpID=" + this.Eid.ToString() + " ";
                        objdal.dtTransaction.Rows.Add(str);
                    }

                    if (objdal.InsertUpdateDeleteData(objdal.dtTransaction) > 0)
                    {
                        MessageBox.Show(MsgListClass.updated);

                        // DisplayData runs before the clear, and only this branch calls it after a
                        // successful save.
                        DisplayData();
                        clearFormFields();
                        txtCustomerName.Focus();
                    }
                    else
                    {
                        MessageBox.Show(MsgListClass.notUpdated);
                    }
                }
                catch (Exception ex)
                {
                    // Of the four branches, only this one passes the exception to SendExcepToDB
                    // before showing its message.
                    DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Reached when cbSearch holds text other than the four table names, so no SQL is
                // built or run.
                MessageBox.Show("Sometimes wrong");
            }
        }
        /// <summary>
        /// Reads the six product field values from ProductDtls into the Field1Value to Field6Value
        /// fields. The select has no where or order by, so only whichever row SQL Server returns
        /// first is used. btnEdit_Click calls this method before its guard against blanking a label
        /// that is still in use.
        /// </summary>
        public void GetValueFrmProductDtls()
        {
           
            string str = "Select Field1Value,Field2Value,Field3Value,Field4Value,Field5Value,Field6Value from ProductDtls";
            System.Data.DataTable dtResult = new System.Data.DataTable(str);
            dtResult = objdal.GetDataTable(str);
            // With no rows the fields are not assigned, so they keep their earlier values.
            if (dtResult.Rows.Count > 0)
            {
                Field1Value = Convert.ToString(dtResult.Rows[0]["Field1Value"]);
                Field2Value = Convert.ToString(dtResult.Rows[0]["Field2Value"]);
                Field3Value = Convert.ToString(dtResult.Rows[0]["Field3Value"]);
                Field4Value = Convert.ToString(dtResult.Rows[0]["Field4Value"]);
                Field5Value = Convert.ToString(dtResult.Rows[0]["Field5Value"]);
                Field6Value = Convert.ToString(dtResult.Rows[0]["Field6Value"]);
            }
        }
        
        /// <summary>
        /// Clears the edit controls through the same clearFormFields used after a successful save.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            clearFormFields();
        }

        /// <summary>
        /// Closes the form without saving; unsaved edits are discarded.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {            
            Close();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            
        }
    }
}
