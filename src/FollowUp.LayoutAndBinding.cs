/*
 * Lays out the follow-up form for narrow screens, loads settings and caption text from database
 * tables, and fills the combo boxes and grids of pending and expired follow-ups. It also looks up
 * a typed customer and handles the Escape and Enter keys. Most methods share form fields rather
 * than pass values: str and dt are reused as scratch query text and results, and the
 * Field*LabelValue, ExtraField and CustomerWiseFollowup fields carry state between calls. Some
 * calls depend on order. GetConfigDtls must run before the default follow-up query is built,
 * labletext before DisplayExpiredList names its columns, and ExtraFieldVisibilty before
 * pnlFieldLocation packs the optional panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class FollowUp : Form
    {
        private void Resolution()
        {
            // The working area leaves out the taskbar, so this is the usable width of the primary
            // monitor, not its full resolution.
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // Only screens 1280 pixels wide or narrower get this compact layout; wider screens
            // keep the positions and sizes set in the designer, because nothing is changed for
            // them.
            if (screenWidth <= 1280)
            {
                lblService.Location = new Point(500, 44);
                cbService.Location = new Point(586, 39);
                #region FollowUpDetails
                #region HeaderCodeComments
                panelHeader.Location = new Point(0, 0);
                panelHeader.Size = new Size(1354, 687);
                label1.Location = new Point(231, 3);
                label1.Size = new Size(308, 29);
                panelItemControls.Location = new Point(9, 31);
                panelItemControls.Size = new Size(1338, 638);
                #endregion

                #region DesignationCodeComments
                pnlDesignation.Location = new Point(5, 37);
                pnlDesignation.Size = new Size(292, 30);
                txtDesignation.Location = new Point(108, 2);
                txtDesignation.Size = new Size(177, 24);
                lblDesingnation.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblDesingnation.Location = new Point(2, 7);
                lblDesingnation.Size = new Size(81, 13);
                #endregion

                #region OldCommentsDesignComments
                pnlOldComt.Location = new Point(2, 31);
                pnlOldComt.Size = new Size(292, 33);
                txtoldcomments.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                txtoldcomments.Location = new Point(108, 2);
                txtoldcomments.Size = new Size(177, 26);
                lblOldComment.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblOldComment.Location = new Point(2, 7);
                lblOldComment.Size = new Size(97, 13);
                #endregion

                #region FinanceCodeComments
                pnlFinance.Location = new Point(468, 38);
                pnlFinance.Size = new Size(338, 27);
                dtpDeploymentDate.Location = new Point(237, 3);
                dtpDeploymentDate.Size = new Size(82, 20);
                txtFinance.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                txtFinance.Location = new Point(57, 1);
                txtFinance.Size = new Size(65, 24);
                lblFinance.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblFinance.Location = new Point(2, 6);
                lblFinance.Size = new Size(53, 13);
                // A later labletext call sets this caption again from the database and replaces
                // this fixed text.
                lblFinance.Text = "FINANCE";
                lblDeloymentDate.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblDeloymentDate.Location = new Point(123, 7);
                lblDeloymentDate.Size = new Size(113, 13);
                #endregion

                #region CategoryCodeComments
                pnlCatloc.Location = new Point(715, 80);
                pnlCatloc.Size = new Size(574, 68);
                cbSpecification.Location = new Point(383, 3);
                cbSpecification.Size = new Size(182, 28);
                lblCategory.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblCategory.Location = new Point(4, 8);
                lblCategory.Size = new Size(66, 13);
                cbCategory.Location = new Point(110, 2);
                cbCategory.Size = new Size(177, 28);
                lblSpecification.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblSpecification.Location = new Point(294, 9);
                lblSpecification.Size = new Size(87, 13);
                lblLocation.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblLocation.Location = new Point(7, 102);
                lblLocation.Size = new Size(61, 13);
                txtLocation.Location = new Point(113, 98);
                txtLocation.Size = new Size(177, 24);
                lblRoot.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblRoot.Location = new Point(2, 6);
                lblRoot.Size = new Size(49, 17);
                txtRoot.Location = new Point(57, 2);
                txtRoot.Size = new Size(178, 24);
                txtInterval.Location = new Point(559, 71);
                txtInterval.Size = new Size(105, 24);
                lblTotWarranty.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblTotWarranty.Location = new Point(668, 75);
                txtTotalWarranty.Location = new Point(779, 71);
                txtTotalWarranty.Size = new Size(105, 24);
                lblInterVal.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblInterVal.Location = new Point(314, 75);
                lblInterVal.Size = new Size(143, 13);
                btnShow.Location = new Point(295, 69);
                cmbProductName.Location = new Point(113, 68);
                cmbProductName.Size = new Size(177, 24);
                cbIntervalType.Location = new Point(457, 70);
                cbIntervalType.Size = new Size(96, 26);
                label3.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                label3.Location = new Point(7, 72);
                label3.Size = new Size(94, 13);
                #endregion

                #region LeftSideCodeComments
                pnlAuto.Location = new Point(352, 626);
                pnlAuto.Size = new Size(728, 95);
                pnlField1.Location = new Point(3, 2);
                pnlField1.Size = new Size(357, 30);
                txtFieldValue1.Location = new Point(174, 3);
                txtFieldValue1.Size = new Size(179, 24);
                pnlField6.Location = new Point(364, 63);
                pnlField6.Size = new Size(362, 30);
                pnlField4.Location = new Point(364, 33);
                pnlField4.Size = new Size(362, 30);
                dtpExpiryDate.Location = new Point(113, 128);
                dtpExpiryDate.Size = new Size(177, 20);
                btnViewAllTodaysClient.Location = new Point(176, 212);
                btnViewAllTodaysClient.Size = new Size(58, 24);
                lblExpiryDate.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblExpiryDate.Location = new Point(7, 131);
                lblExpiryDate.Size = new Size(78, 13);
                dtpTodate.Location = new Point(622, 215);
                dtpTodate.Size = new Size(78, 20);
                label11.Location = new Point(5, 214);
                label11.Size = new Size(175, 17);
                pnlExpCom.Location = new Point(896, 246);
                pnlExpCom.Size = new Size(418, 380);
                label4.Location = new Point(7, 7);
                label4.Size = new Size(100, 17);
                dgvExpired.Location = new Point(6, 27);
                dgvExpired.Size = new Size(407, 166);
                label13.Location = new Point(5, 202);
                label13.Size = new Size(163, 17);
                dataGridViewComments.Location = new Point(6, 224);
                dataGridViewComments.Size = new Size(408, 154);
                panel1.Location = new Point(6, 420);
                panel1.Size = new Size(830, 210);
                panel4.Location = new Point(770, 238);
                panel4.Size = new System.Drawing.Size(309, 60);
                btnViewAllClient.Location = new Point(127, 3);
                btnViewAllClient.Size = new Size(86, 24);
                label12.Location = new Point(3, 7);
                label12.Size = new Size(118, 17);
                dtpEnquiryDate.Location = new Point(386, 42);
                dtpEnquiryDate.Size = new Size(81, 20);
                btnSMS.Location = new Point(599, 178);
                btnPrint.Location = new Point(488, 178);
                btnPrint.Size = new Size(98, 33);
                btnSearch.Location = new Point(377, 177);
                btnSearch.Size = new Size(101, 34);
                dateTimePickerNFdate.Location = new Point(434, 152);
                pnlRoot.Location = new Point(541, 149);
                pnlRoot.Size = new Size(244, 28);
                // The picker's size is set here, apart from its location above, which has no
                // effect on the result.
                dateTimePickerNFdate.Size = new Size(101, 20);
                lblNextFollowdate.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblNextFollowdate.Location = new Point(297, 156);
                lblNextFollowdate.Size = new Size(134, 13);
                dateTimePickerLFdate.Location = new Point(143, 153);
                dateTimePickerLFdate.Size = new Size(147, 20);
                cbCustName.Location = new Point(113, 4);
                cbCustName.Size = new Size(177, 28);
                lblComment.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblComment.Location = new Point(295, 103);
                lblComment.Size = new Size(69, 13);
                txtComments.Location = new Point(386, 100);
                txtComments.Size = new Size(183, 48);
                txtComments.TabIndex = 12;
                lblLastFollowUpDate.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblLastFollowUpDate.Location = new Point(6, 156);
                lblLastFollowUpDate.Size = new Size(132, 13);
                lblCustName.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblCustName.Location = new Point(7, 8);
                lblCustName.Size = new Size(102, 13);
                lblContactNo.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblContactNo.Location = new Point(423, 10);
                lblContactNo.Size = new Size(86, 13);
                cbCustId.Location = new Point(377, 5);
                cbCustId.Size = new Size(45, 28);
                lblCustId.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblCustId.Location = new Point(295, 10);
                lblCustId.Size = new Size(82, 13);
                lblStatus.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblStatus.Location = new Point(533, 11);
                lblStatus.Size = new Size(50, 13);
                CmbStatus.Location = new Point(602, 5);
                CmbStatus.Size = new Size(130, 28);
                // This overrides the location given a few lines above, so the contact label sits
                // at the same point as the customer id label (295, 10). Moving one of the two
                // lines changes which position wins.
                lblContactNo.Location = lblCustId.Location;
                txtcontactno1.Location = new Point(400, 6);
                txtcontactno1.Size = new Size(120, 24);
                lblEnquiryDate.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblEnquiryDate.Location = new Point(295, 45);
                lblEnquiryDate.Size = new Size(88, 13);
                btnClear.Location = new Point(270, 177);
                btnClear.Size = new Size(98, 34);
                btnEdit.Location = new Point(159, 177);
                btnEdit.Size = new Size(101, 34);
                label5.Location = new Point(237, 216);
                label5.Size = new Size(114, 15);
                txtFollowupCust.Location = new Point(349, 214);
                txtFollowupCust.Size = new Size(179, 21);
                dtpFromdate.Location = new Point(532, 215);
                dtpFromdate.Size = new Size(84, 20);
                btnSearchDate.Location = new Point(703, 212);
                btnSearchDate.Size = new Size(69, 24);
                dgvTodaysFollowupList.Location = new Point(6, 238);
                dgvTodaysFollowupList.Size = new Size(766, 179);
                label18.Location = new Point(290, 7);
                label18.Size = new Size(114, 15);
                txtCustSearch.Location = new Point(407, 5);
                txtCustSearch.Size = new Size(225, 21);
                btnCustSearch.Location = new Point(638, 3);
                btnCustSearch.Size = new Size(68, 24);
                itemsDataGridView.Location = new Point(3, 28);
                itemsDataGridView.Size = new Size(763, 175);
                pnlCurrFollowup.Location = new Point(4, 173);
                pnlCurrFollowup.Size = new Size(155, 43);
                #endregion
                #endregion
            }
        }

        /// <summary>
        /// Reads the first BillConfig row for the form's FYearId and keeps two settings as strings.
        /// CustomerWiseFollowup is compared later against "True", so the text form of the stored
        /// value matters. With no matching row both fields keep whatever they held before.
        /// </summary>
        private void GetConfigDtls()
        {
            str = "SELECT * FROM BillConfig WHERE FyearId='" + FYearId + "'";
            DataTable dtable = objdal.GetDataTable(str);
            if (dtable.Rows.Count > 0)
            {
                BatteryFollowup = Convert.ToString(dtable.Rows[0]["BatteryFollowup"]);
                CustomerWiseFollowup = Convert.ToString(dtable.Rows[0]["CustomerWiseFollowup"]);
            }
        }

        /// <summary>
        /// Sets the captions of the main labels from the first row of FollowUpLabelMaster, with no
        /// filter, so whichever row the query returns first supplies the text. No rows leaves the
        /// designer captions in place. DisplayExpiredList uses several of these captions as grid
        /// column names, so this should run before it.
        /// </summary>
        public void labletext()
        {
            str = "select * from FollowUpLabelMaster ";
            dt = objdal.GetDataTable(str);
            if (dt.Rows.Count > 0)
            {
                lblCustId.Text = Convert.ToString(dt.Rows[0]["lblCustId"]);
                lblCustName.Text = Convert.ToString(dt.Rows[0]["lblCustname"]);
                lblContactNo.Text = Convert.ToString(dt.Rows[0]["lblContactNo"]);
                lblLastFollowUpDate.Text = Convert.ToString(dt.Rows[0]["lblLastFollowUpDate"]);
                lblNextFollowdate.Text = Convert.ToString(dt.Rows[0]["lblNextFollowdate"]);
                lblDesingnation.Text = Convert.ToString(dt.Rows[0]["lblDesignation"]);
                lblLocation.Text = Convert.ToString(dt.Rows[0]["lblLoaction"]);
                lblOldComment.Text = Convert.ToString(dt.Rows[0]["lblOldComment"]);
                lblComment.Text = Convert.ToString(dt.Rows[0]["lblComment"]);
                lblEnquiryDate.Text = Convert.ToString(dt.Rows[0]["lblEnquiryDate"]);
                lblCategory.Text = Convert.ToString(dt.Rows[0]["lblCategory"]);
                lblStatus.Text = Convert.ToString(dt.Rows[0]["lblStatus"]);
                lblSpecification.Text = Convert.ToString(dt.Rows[0]["lblSpecification"]);
                lblFinance.Text = Convert.ToString(dt.Rows[0]["lblFinanace"]);
                lblRoot.Text = Convert.ToString(dt.Rows[0]["lblRoot"]);
                lblDeloymentDate.Text = Convert.ToString(dt.Rows[0]["lblDeploymentDate"]);
                lblExpiryDate.Text = Convert.ToString(dt.Rows[0]["lblExpiryDate"]);
            }
        }


        /// <summary>
        /// Loads the six optional field captions from the FollowUpLabelMaster row whose FollowUpID
        /// equals objdal.FYearId, not the form's own FYearId. ExtraFieldVisibilty reads the values
        /// right after. If no row matches, the six values keep their earlier contents. Errors are
        /// shown to the user and also passed to SendExcepToDB.
        /// </summary>
        public void CustmasterLableDtls()
        {
            try
            {
                str = "Select * from FollowUpLabelMaster where FollowUpID=" + objdal.FYearId;
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    Field1LabelValue = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2LabelValue = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3LabelValue = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4LabelValue = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5LabelValue = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6LabelValue = Convert.ToString(dt.Rows[0]["Field6Label"]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                DataAccessLayer.DataAccessClass.SendExcepToDB(ex);
            }
        }

        /// <summary>
        /// Packs the visible optional field panels upward by giving each panel after a hidden one
        /// the position of the panel before it. pnlField1 itself never moves. Positions are not
        /// reset first, so each call starts from wherever the panels already are.
        /// </summary>
        public void pnlFieldLocation()
        {
            // The checks run from panel 1 to 5, and each one shifts only the panels after it. With
            // panels 1 and 3 hidden, the first block moves 2 to slot 1 and 6 to slot 5. The third
            // block then moves 4 to slot 2, 5 to slot 3 and 6 to slot 4, which leaves the visible
            // panels in consecutive slots.
            if (pnlField1.Visible == false)
            {
                // Assignments go from the last panel back to the first, so each panel copies its
                // neighbour's position before that neighbour is moved.
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
                pnlField2.Location = pnlField1.Location;
            }
            if (pnlField2.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
            }
            if (pnlField3.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
            }
            if (pnlField4.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
            }
            if (pnlField5.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
            }
        }

        /// <summary>
        /// Reloads the optional field captions and main labels, then shows or hides each optional
        /// panel according to whether its caption is empty. At the same time it builds two SQL
        /// fragments for the shown fields: ExtraField lists column names and ExtraFieldValue lists
        /// the matching quoted values. Both start with a comma so they can be appended after other
        /// columns and values. Values come from the text boxes at the time of the call, so it must
        /// be called again after the user edits them.
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            CustmasterLableDtls();
            labletext();
            // Both fragments are reset here, so fields hidden since the last call drop out of the
            // column list.
            ExtraField = "";
            ExtraFieldValue = "";
            if (Field1LabelValue != string.Empty)
            {
                lblField1Label.Text = Field1LabelValue;
                pnlField1.Visible = true;
                ExtraField = ",Field1Label,Field1Value";
                // Single quotes are doubled to keep the text inside the SQL string literal. For
                // example, caption Serial with box text A'1 gives ",'Serial','A''1'" beside
                // ",Field1Label,Field1Value".
                ExtraFieldValue = ",'" + Field1LabelValue.Replace("'", "''") + "','" + txtFieldValue1.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField1.Visible = false;
            }
            if (Field2LabelValue != string.Empty)
            {
                lblField2Label.Text = Field2LabelValue;
                pnlField2.Visible = true;
                // From field 2 on, the fragments are appended to, so the column and value lists
                // stay in the same order as the panels.
                ExtraField += ",Field2Label,Field2Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field2LabelValue.Replace("'", "''") + "','" + txtFieldValue2.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField2.Visible = false;
            }
            if (Field3LabelValue != string.Empty)
            {
                lblField3Label.Text = Field3LabelValue;
                pnlField3.Visible = true;
                ExtraField += ",Field3Label,Field3Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field3LabelValue.Replace("'", "''") + "','" + txtFieldValue3.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField3.Visible = false;
            }
            if (Field4LabelValue != string.Empty)
            {
                lblField4Label.Text = Field4LabelValue;
                pnlField4.Visible = true;
                ExtraField += ",Field4Label,Field4Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field4LabelValue.Replace("'", "''") + "','" + txtFieldValue4.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField4.Visible = false;
            }
            if (Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = Field5LabelValue;
                pnlField5.Visible = true;
                ExtraField += ",Field5Label,Field5Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field5LabelValue.Replace("'", "''") + "','" + txtFieldValue5.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField5.Visible = false;
            }
            if (Field6LabelValue != string.Empty)
            {
                lblField6Label.Text = Field6LabelValue;
                pnlField6.Visible = true;
                ExtraField += ",Field6Label,Field6Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field6LabelValue.Replace("'", "''") + "','" + txtFieldValue6.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField6.Visible = false;
            }
        }




        /// <summary>
        /// Computes the next customer id as one more than the largest CustID in FollowUp and hands
        /// it to bindComboBox for cbCustId. A maximum of 41 gives "42"; an empty table gives an
        /// empty string, which is treated as "0" and gives "1".
        /// </summary>
        private void BindCustId()
        {
            try
            {
                maxidQr = "select max(CustID) from FollowUp";
                maxcustId = clsUti.getvalue(maxidQr);
                if (maxcustId == string.Empty)
                {
                    maxcustId = "0";
                }
                // Convert.ToInt32 throws on a non-numeric maximum, and the catch below only shows
                // the message, leaving custid unchanged.
                custid = (Convert.ToInt32(maxcustId) + 1).ToString();
                objdal.bindComboBox(cbCustId, "CustID", "CustID", "FollowUp", custid, custid);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // to handle the Escape key
            if (keyData == Keys.Escape)
            {
                // Escape resets the entry fields, selects the first customer name and empties all
                // three grids, so the form returns to a blank state.
                clearFormFields();
                cbCustName.SelectedIndex = 0;
                dgvTodaysFollowupList.Rows.Clear();
                dgvTodaysFollowupList.Refresh();
                dataGridViewComments.Rows.Clear();
                dataGridViewComments.Refresh();
                itemsDataGridView.Rows.Clear();
                itemsDataGridView.Refresh();
            }

            else if (keyData == Keys.Return)
            {
                // Enter swaps the product panel back for the current follow-up panel, but only
                // while the product panel is showing.
                if (pnlProduct.Visible == true)
                {
                    pnlProduct.Visible = false;
                    pnlCurrFollowup.Visible = true;
                }
            }
            // The key is always passed on to the base handler, so Escape and Enter keep their
            // normal form behaviour after this handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills the follow-up grid from the given query, or from a default query of every
        /// follow-up not marked DONE when the query is empty. The parameter hides the form's str
        /// field within this method. Rows are numbered from 1 in the first column, and
        /// CheckExpiryDate runs once after all rows are added.
        /// </summary>
        private void DisplayDatadgvTodaysFollowupList(string str)
        {
            dgvTodaysFollowupList.Rows.Clear();
            dgvTodaysFollowupList.Refresh();
            try
            {
                if (str == "")
                {

                    // When customer-wise follow-up is on, item names come from FollowupCustTemp,
                    // joined on fid, with the sale price fixed at 0. Otherwise they come from
                    // ProductDtls, joined on id, with its real SalePrice. Both branches alias the
                    // name as Itemname, so the row loop below reads the same column either way.
                    if (CustomerWiseFollowup == "True")
                    {
                        Iname = " ItemNameCol as Itemname,0 as SalePrice ";
                        ProductTableName = " FollowupCustTemp pd on f.Pid=pd.fid ";
                    }
                    else
                    {
                        ProductTableName = " ProductDtls pd on f.Pid=pd.id ";
                        Iname = " ItemName as Itemname,pd.SalePrice ";
                    }
                    // The product table is left-joined, so follow-ups with no matching product
                    // still appear, and their item name reads as an empty string.
                    str = "Select f.*,cc.*,c.Custadd," + Iname + "  from FollowUp f inner join CustomerMaster c on f.CustomerId=c.CustId left join " + ProductTableName + " inner join CustCamments cc on f.CustID=cc.CustID  where Status!='DONE' order by NextDate";
                }
                // The rows of the shared dt field are cleared before it is replaced, which needs
                // dt to be non-null on entry.
                dt.Rows.Clear();
                dt = objdal.GetDataTable(str);
                addGridColumnsdgvTodaysFollowupList();
                int count = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    // Remove(11) keeps the first 11 characters of each date text. A date string
                    // shorter than 11 characters throws, and the catch shows the message with the
                    // grid only partly filled.
                    dgvTodaysFollowupList.Rows.Add(count, dr["CustID"].ToString(), dr["CustomerName"].ToString(), dr["Contactno1"].ToString(), dr["Custadd"].ToString(),
                    dr["Itemname"].ToString(), dr["EnquiryDate"].ToString().Remove(11), dr["Finance"].ToString(), dr["LastDate"].ToString().Remove(11), dr["NextDate"].ToString().Remove(11),
                    dr["Category"].ToString(), dr["Specification"].ToString(), dr["Designation"].ToString(), dr["Expirydate"].ToString().Remove(11));
                    count = count + 1;
                }
                CheckExpiryDate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Binds the expired grid to follow-ups not marked DONE whose ExpiryDate equals their
        /// NextDate, ordered by NextDate. The current label captions become the column names, with
        /// "]" doubled so the bracketed names stay valid. For example, a caption Cust [Name]
        /// becomes [Cust [Name]]].
        /// </summary>
        private void DisplayExpiredList()
        {
            // Clearing DataSource first drops the previous binding before the new table is
            // attached.
            dgvExpired.DataSource = null;
            dgvTodaysFollowupList.Refresh();
            try
            {
                str = "Select CustID as [SrNo],CustomerName as [" + lblCustName.Text.Replace("]", "]]") +"],Status as ["+ lblStatus.Text.Replace("]", "]]") +"],ExpiryDate as ["+ lblExpiryDate.Text.Replace("]", "]]") +"] from FollowUp  where Expirydate=NextDate and Status !='DONE' order by NextDate";
                DataTable dtable = objdal.GetDataTable(str);
                dgvExpired.DataSource = dtable;
                dgvTodaysFollowupList.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Loads the customer, product, category and specification combo boxes and the autocomplete
        /// lists of the search and entry boxes. The lists draw from different tables: txtCustSearch
        /// suggests names already in FollowUp, while cbCustName and txtFollowupCust suggest names
        /// from CustomerMaster.
        /// </summary>
        private void bindCustName()
        {
            try
            {
                objdal.bindComboBox(cbCustName, "CustID", "CustName", "CustomerMaster");
                objdal.AutoComplete(cbCustName, "select CustName from  CustomerMaster");
                objdal.AutoComplete(txtFollowupCust, "select CustName from  CustomerMaster");
                objdal.AutoComplete(cbCustName, "select CustName from  CustomerMaster");
                objdal.bindComboBox(cmbProductName, "id", "Itemname", "ProductDtls");
                objdal.bindComboBox(cbCategory, "Category", "CategoryMaster");
                objdal.AutoComplete(cbCategory, "select DISTINCT Category from CategoryMaster");
                objdal.bindComboBox(cbSpecification, "SpecificationName", "SpecificationMaster");
                objdal.AutoComplete(cbSpecification, "select DISTINCT SpecificationName from SpecificationMaster");
                objdal.AutoComplete(txtLocation, "Select DISTINCT Location from FollowUp");               
                objdal.AutoComplete(txtRoot, "Select DISTINCT RouteName from RouteMaster");
                objdal.AutoComplete(txtCustSearch, "select CustomerName from  FollowUp");
                objdal.AutoComplete(txtDesignation, "select DISTINCT Designation from  FollowUp");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Fills the customer fields from the name in cbCustName. It looks first for a FollowUp row
        /// for that name in the form's financial year and falls back to CustomerMaster when there
        /// is none. Any exception is swallowed, so a failed lookup leaves the fields as they were.
        /// </summary>
        private void getCustDtls()
        {
            try
            {
                DataTable dtable = new DataTable();
                // The N prefix makes the name a Unicode literal, and doubled quotes keep names
                // containing an apostrophe inside the string.
                str = "SELECT * from FollowUp where CustomerName=N'" + cbCustName.Text.Replace("'", "''") + "' AND FYearID='" + FYearId + "'";
                dtable = objdal.GetDataTable(str);
                if (dtable.Rows.Count > 0)
                {
                    CustId = dtable.Rows[0]["custid"].ToString();
                    custName = dtable.Rows[0]["CustomerName"].ToString();
                    txtcontactno1.Text = dtable.Rows[0]["contactno1"].ToString();
                    txtLocation.Text = dtable.Rows[0]["Location"].ToString();
                    // When a master record also exists, its Custadd replaces the location just
                    // taken from the follow-up row, so the master address wins.
                    str = "SELECT * from CustomerMaster where CustName=N'" + cbCustName.Text.Replace("'", "''") + "'";
                    dtable = objdal.GetDataTable(str);
                    if(dtable.Rows.Count>0)
                    {
                        txtLocation.Text = dtable.Rows[0]["Custadd"].ToString();
                    }
                }
                else
                {
                    str = "SELECT * from CustomerMaster where CustName=N'" + cbCustName.Text.Replace("'", "''") + "'";
                    dtable = objdal.GetDataTable(str);
                    if (dtable.Rows.Count > 0)
                    {
                        CustId = dtable.Rows[0]["custid"].ToString();
                        custName = dtable.Rows[0]["CustName"].ToString();
                        txtcontactno1.Text = dtable.Rows[0]["Contno"].ToString();
                        txtLocation.Text = dtable.Rows[0]["Custadd"].ToString();
                    }
                    else
                    {
                        // With no match in either table, the customer fields and contact box are
                        // emptied, but txtLocation keeps its previous text.
                        CustId = "";
                        custName = "";
                        cont = "";
                        address = "";
                        gstin = "";
                        txtcontactno1.Text = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
