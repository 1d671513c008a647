using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelraRia
{
    public partial class Purchase : Form
    {
        public void GridExtraField()
        {
            try
            {
                // Only the first row of ProductLabelMaster is read. If the table is empty,
                // Field1Label to Field6Label keep whatever values they held before this call.
                str = "Select * from ProductLabelMaster";
                dt = objdal.GetDataTable(str);
                if (dt.Rows.Count > 0)
                {
                    // Convert.ToString turns a database NULL (DBNull) into an empty string, so a
                    // NULL label counts as empty below and adds no column.
                    Field1Label = Convert.ToString(dt.Rows[0]["Field1Label"]);
                    Field2Label = Convert.ToString(dt.Rows[0]["Field2Label"]);
                    Field3Label = Convert.ToString(dt.Rows[0]["Field3Label"]);
                    Field4Label = Convert.ToString(dt.Rows[0]["Field4Label"]);
                    Field5Label = Convert.ToString(dt.Rows[0]["Field5Label"]);
                    Field6Label = Convert.ToString(dt.Rows[0]["Field6Label"]);
                }
                #region add fields control

                ColStockWidth = 0;
                // Each non-empty label appends one text column to the right of the grid, named
                // with the label text, in the order 1 to 6. For example, with labels 1 and 3 set
                // and the rest empty, two columns are added, named after label 1 and then label 3.
                // Nothing here removes columns added by an earlier call.
                if (Field1Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
                    col1.Name = Field1Label;
                    dataGridViewBillGeneration.Columns.Add(col1);
               }
                if (Field2Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                    col2.Name = Field2Label;
                    dataGridViewBillGeneration.Columns.Add(col2);
              }
                if (Field3Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
                    col3.Name = Field3Label;
                    dataGridViewBillGeneration.Columns.Add(col3);
               }
                if (Field4Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
                    col4.Name = Field4Label;
                    dataGridViewBillGeneration.Columns.Add(col4);
               }
                if (Field5Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
                    col5.Name = Field5Label;
                    dataGridViewBillGeneration.Columns.Add(col5);
               }
                if (Field6Label != string.Empty)
                {
                    DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
                    col6.Name = Field6Label;
                    dataGridViewBillGeneration.Columns.Add(col6);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any failure, including from the query, is shown with the form's title. Columns
                // added before the failure stay in the grid.
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        #region Billing Extra Fields
        /// <summary>
        /// GetBillConfigDtls runs first, before the Field1LabelValue to Field6LabelValue fields are
        /// read. For each field that has a label, the label is shown, its panel is made visible,
        /// and its name pair and its value pair are appended to the two strings. For a field with
        /// no label, the panel is hidden.
        /// </summary>
        public void ExtraFieldVisibilty()
        {
            GetBillConfigDtls();
            // Both strings are rebuilt from scratch on every call. The first block below assigns
            // with = instead of appending, which is consistent with this reset.
            ExtraField = "";
            ExtraFieldValue = "";


            if (Field1LabelValue != string.Empty)
            {
                lblField1Label.Text = Field1LabelValue;
                pnlField1.Visible = true;
                ExtraField = ",Field1Label,Field1Value";
                // Single quotes are doubled and the value carries an N prefix, making a SQL
                // Unicode literal. For example, label Size and text 10' give ExtraField
                // ",Field1Label,Field1Value" and ExtraFieldValue ",'Size',N'10'''". Every entry
                // starts with a comma, so both strings can be appended after existing column and
                // value lists.
                ExtraFieldValue = ",'" + Field1LabelValue.Replace("'", "''") + "',N'" + txtFieldValue1.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField1.Visible = false;
            }

            if (Field2LabelValue != string.Empty)
            {
                lblField2Label.Text = Field2LabelValue;
                pnlField2.Visible = true;
                ExtraField += ",Field2Label,Field2Value";
                ExtraFieldValue = ExtraFieldValue + ",'" + Field2LabelValue.Replace("'", "''") + "',N'" + txtFieldValue2.Text.Replace("'", "''") + "'";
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
                ExtraFieldValue = ExtraFieldValue + ",'" + Field3LabelValue.Replace("'", "''") + "',N'" + txtFieldValue3.Text.Replace("'", "''") + "'";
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
                ExtraFieldValue = ExtraFieldValue + ",'" + Field4LabelValue.Replace("'", "''") + "',N'" + txtFieldValue4.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField4.Visible = false;
            }

            if (Field5LabelValue != string.Empty)
            {
                lblField5Label.Text = Field5LabelValue;
                pnlField5.Visible = true;
                // Field 5 takes its value from a combo box. When the combo still shows
                // "--Select--" or is empty, the panel is shown but nothing is added to either
                // string. This keeps the name list and the value list the same length.
                if (cbFieldValue5.Text != "--Select--" && cbFieldValue5.Text != string.Empty)
                {
                    ExtraField += ",Field5Label,Field5Value";
                    ExtraFieldValue = ExtraFieldValue + ",'" + Field5LabelValue.Replace("'", "''") + "',N'" + cbFieldValue5.Text.Replace("'", "''") + "'";
                }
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
                ExtraFieldValue = ExtraFieldValue + ",'" + Field6LabelValue.Replace("'", "''") + "',N'" + txtFieldValue6.Text.Replace("'", "''") + "'";
            }
            else
            {
                pnlField6.Visible = false;
            }
        }

        /// <summary>
        /// Reads the Visible flags set elsewhere (for example by ExtraFieldVisibilty) and moves the
        /// later panels up into a hidden panel's slot. Each block copies locations from the last
        /// panel backwards, so every panel takes its predecessor's location before that predecessor
        /// moves. Moves are relative to current positions, so each call shifts the panels again.
        /// </summary>
        public void pnlFieldLocation()
        {
            if (pnlField1.Visible == false)
            {
                pnlField6.Location = pnlField5.Location;
                pnlField5.Location = pnlField4.Location;
                pnlField4.Location = pnlField3.Location;
                pnlField3.Location = pnlField2.Location;
                pnlField2.Location = pnlField1.Location;
            }
            // The blocks chain together. With panels 1 and 2 both hidden and original slots L1 to
            // L6, the first block puts panel 3 at L2 and panel 2 at L1. This block then moves
            // panel 3 to panel 2's new spot, L1, so panel 3 ends in the top slot.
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
            
            // The same shifting applies to the totals column, in the order discount, GST,
            // round-off, final amount. If discount is hidden, GST, round-off and final amount each
            // move up one slot. The Visible flag of pnlRounOff is not checked.
            if (pnlDiscount.Visible == false)
            {
                pnlFinalAmt.Location = pnlRounOff.Location;
                pnlRounOff.Location = pnlGst.Location;
                pnlGst.Location = pnlDiscount.Location;
            }
            if (pnlGst.Visible == false)
            {
                pnlFinalAmt.Location = pnlRounOff.Location;
                pnlRounOff.Location = pnlGst.Location;
            }
        }
        #endregion

        /// <summary>
        /// Makes changes only when the primary screen's working area, which excludes the taskbar,
        /// is at most 1100 pixels wide. On wider screens the designer layout is left as it is.
        /// Every value is a fixed pixel coordinate or size.
        /// </summary>
        private void Resolution()
        { 
            screenWidth = Screen.PrimaryScreen.WorkingArea.Width;

            // for 1024 , 768
            if (screenWidth <= 1100)
            {


                // Location is relative to a control's parent, so each coordinate below only makes
                // sense inside the container the control already sits in.
                this.mainPanel.Location = new Point(0, 0);
                this.panelItemControls.Location = new Point(20, 29);

                this.txtContact.Location = new Point(365, 49);
                this.label16.Location = new Point(220, 53);
                this.label15.Location = new Point(561, 12); 
                this.lblPurNo.Location = new Point(124, 11);
                this.label14.Location = new Point(10, 11);
                this.label3.Location = new Point(944, 58);
                this.cbStateType.Location = new Point(809, 52);
                this.label13.Location = new Point(697, 59);
                this.cbStoreName.Location = new Point(365, 8);
                this.label2.Location = new Point(220, 11);
                this.btnNewStore.Location = new Point(578, 6);
                this.btnView.Location = new Point(619, 6);
                
                // The grid spans y = 100 to 400 (its height is set to 300 below). This is why the
                // totals row labels sit at y = 405 and panel1 starts at y = 432.
                this.dataGridViewBillGeneration.Location = new System.Drawing.Point(10, 100);
                
                this.label17.Location = new Point(205, 55);
                this.purDate.Location = new Point(574, 64);
                this.label4.Location = new Point(561, 41);
                this.txtinvoiceno.Location = new Point(127, 49);
                this.label10.Location = new Point(5, 57); 
                this.label12.Location = new Point(945, 16);
                this.cbBillType.Location = new Point(809, 10);
                this.label8.Location = new Point(688, 12);

                this.SubTotal.Location = new Point(886, 406);
                this.lblTotalIgst.Location = new Point(817, 406);
                this.lblTotalTaxableAmt.Location = new Point(700, 406);
                this.lblDisTot.Location = new Point(639, 406);
                this.lblBillTotal.Location = new Point(516, 405);
                this.lblTotQty.Location = new Point(386, 405);
                this.label11.Location = new Point(243, 405);
                
                this.panel1.Location = new Point(10, 432); 
                this.txtPreBillPendingAmt.Location = new Point(697, 70);
                this.label23.Location = new Point(533, 73);
                this.txtCurrentOpenBal.Location = new Point(168, 23);
                this.label21.Location = new Point(15, 26); 
                this.txtCurrentAdvance.Location = new Point(433, 23);
                this.label20.Location = new Point(266, 26);
                this.txtOpeningBal.Location = new Point(169, 1);
                this.label22.Location = new Point(15, 6);
                this.txtAdvance.Location = new Point(433, 1);
                this.label18.Location = new Point(266, 4);
                this.pnlPaidAmt.Location = new Point(3, 68);
                this.txtPaidamt.Location = new Point(166, 2); 
                this.lblAmountPaid.Location = new Point(8, 5);
                this.lblAmountDue.Location = new Point(255, 7);
                this.lblPendingAmt.Location = new Point(435, 7);
                this.pnlBankDetails.Location = new Point(3, 100);
                this.pnlDdlBank.Location = new Point(10, 149);
                this.label7.Location = new Point(263, 4);
                this.label19.Location = new Point(262, 4);
                this.lblChequeDtls.Location = new Point(8, 3);
                this.lblBankName.Location = new Point(8, 26); 
                this.txtcheque.Location = new Point(166, 4);
                this.txtBankname.Location = new Point(166, 28);

                this.txtOtherPlusTot.Location = new Point(866, 27);
                this.label9.Location = new Point(744, 29);
                this.btnNewBill.Location = new Point(577, 110);

                this.txtOtherCharges.Location = new Point(169, 46);
                this.label5.Location = new Point(13, 53);
                this.txtRoundOff.Location = new Point(907, 51);
                this.label6.Location = new Point(744, 50);
                this.pnlFinalAmt.Location = new Point(737, 94);
                this.lblFinalamt.Location = new Point(32, 29);
                this.lblTotalAmount.Location = new Point(16, 6);
                this.txtNextDt.Location = new Point(635, 3);
                this.btnGenerateBill.Location = new System.Drawing.Point(366, 110);
                this.lblDueDate.Location = new System.Drawing.Point(539, 4);

                this.panelHeader.Location = new System.Drawing.Point(0, 0);
                this.label1.Location = new Point(368, 3);

                this.label1.Size = new System.Drawing.Size(275, 24);
                this.panelHeader.Size = new System.Drawing.Size(1364, 782);
                
                this.mainPanel.Size = new System.Drawing.Size(1364, 749);
                this.panelItemControls.Size = new System.Drawing.Size(970, 720);

                this.txtContact.Size = new System.Drawing.Size(190, 29);
                this.label16.Size = new System.Drawing.Size(81, 17);
                this.label15.Size = new System.Drawing.Size(16, 20);
                this.lblPurNo.Size = new System.Drawing.Size(17, 18);
                this.label14.Size = new System.Drawing.Size(125, 18);
                this.label3.Size = new System.Drawing.Size(16, 20);
                this.cbStateType.Size = new System.Drawing.Size(131, 28);
                this.label13.Size = new System.Drawing.Size(107, 18);
                this.cbStoreName.Size = new System.Drawing.Size(190, 28);
                this.label2.Size = new System.Drawing.Size(141, 18);
                this.btnNewStore.Size = new System.Drawing.Size(38, 32);
                this.btnView.Size = new System.Drawing.Size(67, 32);

                this.dataGridViewBillGeneration.Size = new System.Drawing.Size(952, 300);
                
                this.label17.Size = new System.Drawing.Size(16, 20);
                this.purDate.Size = new System.Drawing.Size(88, 20);
                this.label4.Size = new System.Drawing.Size(137, 17);
                this.txtinvoiceno.Size = new System.Drawing.Size(72, 29);
                this.label10.Size = new System.Drawing.Size(102, 17);
                this.label12.Size = new System.Drawing.Size(16, 20);
                this.cbBillType.Size = new System.Drawing.Size(131, 28);
                this.label8.Size = new System.Drawing.Size(121, 18);

                this.SubTotal.Size = new System.Drawing.Size(72, 20);
                this.lblTotalIgst.Size = new System.Drawing.Size(63, 20);
                this.lblTotalTaxableAmt.Size = new System.Drawing.Size(71, 20);
                this.lblDisTot.Size = new System.Drawing.Size(55, 20);
                this.lblBillTotal.Size = new System.Drawing.Size(88, 20);
                this.lblTotQty.Size = new System.Drawing.Size(54, 20);
                this.label11.Size = new System.Drawing.Size(43, 13);
                
                this.panel1.Size = new System.Drawing.Size(954, 189);
                this.txtPreBillPendingAmt.Size = new System.Drawing.Size(71, 20);
                this.label23.Size = new System.Drawing.Size(193, 15);
                this.txtCurrentOpenBal.Size = new System.Drawing.Size(87, 20);
                this.label21.Size = new System.Drawing.Size(160, 15);
                this.txtCurrentAdvance.Size = new System.Drawing.Size(71, 20);
                this.label20.Size = new System.Drawing.Size(135, 15);
                this.txtOpeningBal.Size = new System.Drawing.Size(86, 20);
                this.label22.Size = new System.Drawing.Size(119, 15);
                this.txtAdvance.Size = new System.Drawing.Size(71, 20);
                this.label18.Size = new System.Drawing.Size(158, 15);
                this.pnlPaidAmt.Size = new System.Drawing.Size(528, 25);
                this.txtPaidamt.Size = new System.Drawing.Size(86, 20);
                this.lblAmountPaid.Size = new System.Drawing.Size(158, 15);
                this.lblAmountDue.Size = new System.Drawing.Size(182, 13);
                this.lblPendingAmt.Size = new System.Drawing.Size(18, 13);
                this.pnlBankDetails.Size = new System.Drawing.Size(339, 56);
                this.pnlDdlBank.Size = new System.Drawing.Size(339, 56);
                this.label7.Size = new System.Drawing.Size(16, 20);
                this.label19.Size = new System.Drawing.Size(16, 20);
                this.lblChequeDtls.Size = new System.Drawing.Size(147, 20);
                this.lblBankName.Size = new System.Drawing.Size(111, 20);
                this.txtcheque.Size = new System.Drawing.Size(86, 20);
                this.txtBankname.Size = new System.Drawing.Size(86, 20);
                this.ddlan.Size = new System.Drawing.Size(86, 20);

                this.txtOtherPlusTot.Size = new System.Drawing.Size(85, 20);
                this.label9.Size = new System.Drawing.Size(97, 13);
                this.btnNewBill.Size = new System.Drawing.Size(140, 35);

                this.txtOtherCharges.Size = new System.Drawing.Size(86, 20);
                this.label5.Size = new System.Drawing.Size(158, 15);
                this.txtRoundOff.Size = new System.Drawing.Size(44, 20);
                this.label6.Size = new System.Drawing.Size(123, 13);
                this.pnlFinalAmt.Size = new System.Drawing.Size(214, 55);
                this.lblFinalamt.Size = new System.Drawing.Size(18, 13);
                this.lblTotalAmount.Size = new System.Drawing.Size(120, 13);
                this.txtNextDt.Size = new System.Drawing.Size(66, 20);
                this.btnGenerateBill.Size = new System.Drawing.Size(194, 35);
                this.lblDueDate.Size = new System.Drawing.Size(77, 13);

                // These fixed widths sum to 927 pixels, against a grid width of 952. Extra columns
                // appended by GridExtraField therefore extend beyond the visible width.
                this.SrNo.Width = 25;
                this.ItemName.Width = 225;
                this.Stock.Width = 45;
                this.HSNcode.Width = 40;
                this.Qty.Width = 35;
                this.unit.Width = 50;
                this.Price.Width = 60;
                this.Total.Width = 70;
                this.CellDisPercent.Width = 45;
                this.Discount.Width = 40;
                this.Taxableamt.Width = 60;
                this.GSTrate.Width = 47;
                this.GSTamt.Width = 55;
                this.FinalAmt.Width = 70;
                this.sellprice.Width = 60;
            }
        }
        //to store name
        private void Storename()
        {
            // Takes the StoreName of the row with the highest StoreId in SupplierMaster. The
            // single value returned is assigned to the combo's Text, not chosen by index.
            string d12 = clsUti.getvalue("select StoreName from SupplierMaster where StoreId=(select max(StoreId) from SupplierMaster)");
            this.cbStoreName.Text = d12;

        }
        //serial no
        public void gridSerial()
        {
            // Numbers rows from 1 in the order of the Rows collection. For example, after the
            // second of four rows is deleted, the remaining rows read 1, 2, 3.
            int sr = 1;
            foreach (DataGridViewRow row in dataGridViewBillGeneration.Rows)
            {
                row.Cells["SrNo"].Value = sr;
                sr++;
            }
        }
        public void bindBankName()
        {
            try
            {
                // SubId and SubHead are passed as column names. The rest of the table name and
                // WHERE clause is passed as one string; how the combo is filled is decided by
                // objdal.bindComboBox.
                objdal.bindComboBox(ddlan, "SubId", "SubHead", "SUBHEAD WHERE MainId='7'and Action ='ON'");
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        //grid number of rows changes events 
        private void dataGridViewBillGeneration_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // RowStateChanged is raised on any row state change, such as selection as well as
            // adding or removing rows. Serial numbers and column totals are therefore recomputed
            // often, and always in this order.
            try
            {
                gridSerial();
                sumOfGridColumn();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        #region balance calculation

        /// <summary>
        /// Normalises blank inputs, computes the bill's final amount, then shares out the paid
        /// amount. The paid amount goes first to the bill, then to any opening balance, then to the
        /// advance. Any remaining shortfall is written as the pending amount.
        /// </summary>
        private void cal()
        {
            // Any parse failure lands in the empty catch below and is ignored. Controls written
            // before the failure keep their new values; the rest keep their old ones.
            try
            {
                // Reset on every run. It is only incremented when money is left over after the
                // bill and opening balance while a previous bill still has a pending amount.
                PrePendingAmtFlag = 0;

                if (txtPaidamt.Text == ".")
                {
                    txtPaidamt.Text = "0";
                    txtPaidamt.SelectAll();
                }
                if (txtOtherCharges.Text == ".")
                {
                    txtOtherCharges.Text = "0";
                    txtOtherCharges.SelectAll();
                }
                // Blank boxes become "0" before parsing. txtOpeningBal, txtPreBillPendingAmt,
                // SubTotal, txtDisAmt and cbBillGstPer are not normalised here. A blank value in
                // any of them throws, which ends the calculation silently.
                if (txtAdvance.Text == "" || txtAdvance.Text == string.Empty)
                {
                    txtAdvance.Text = "0";
                }
                if (txtOtherCharges.Text == "" || txtOtherCharges.Text == string.Empty)
                {
                    txtOtherCharges.Text = "0";
                }
                if (txtOtherPlusTot.Text == "" || txtOtherPlusTot.Text == string.Empty)
                {
                    txtOtherPlusTot.Text = "0";
                }
                if (txtRoundOff.Text == "" || txtRoundOff.Text == string.Empty)
                {
                    txtRoundOff.Text = "0";
                }
                if (txtPaidamt.Text == "" || txtPaidamt.Text == string.Empty)
                {
                    txtPaidamt.Text = "0";
                }
                if (lblPendingAmt.Text == "" || lblPendingAmt.Text == string.Empty)
                {
                    lblPendingAmt.Text = "0";
                }
                if (lblFinalamt.Text == "" || lblFinalamt.Text == string.Empty)
                {
                    lblFinalamt.Text = "0";
                }
                if (txtCurrentAdvance.Text == "" || txtCurrentAdvance.Text == string.Empty)
                {
                    txtCurrentAdvance.Text = "0";
                }
                if (txtCurrentOpenBal.Text == "" || txtCurrentOpenBal.Text == string.Empty)
                {
                    txtCurrentOpenBal.Text = "0";
                }
                double openingbalance = 0;
                double advanceAmt = 0;
                double prePendingAmt;
                double dblGstPer = 0;
                double dblGstAmt = 0;
                double ddlfinalamt = 0;
                double dbround = 0;
                double dbpaidamt = 0;
                double dbtot = 0;
                double dbothers = 0;
                dbpaidamt = Convert.ToDouble(txtPaidamt.Text);
                openingbalance = Convert.ToDouble(txtOpeningBal.Text);
                advanceAmt = Convert.ToDouble(txtAdvance.Text);
                Convert.ToDouble(txtCurrentAdvance.Text);
                prePendingAmt = Convert.ToDouble(txtPreBillPendingAmt.Text);
                dbtot = Convert.ToDouble(SubTotal.Text);
                dbothers = Convert.ToDouble(txtOtherCharges.Text);
                // Other charges are added to the line subtotal and rounded to 2 places. For
                // example, SubTotal 1000.50 plus other charges 20.25 gives 1020.75.
                otherPlusTot = Math.Round(dbothers + dbtot, 2);
                Convert.ToDouble(txtDisPercent.Text);
                dblGstPer = Convert.ToDouble(cbBillGstPer.Text);

                otherPlusTot = Math.Round(dbothers + dbtot, 2);

                // BillDiscount is compared as the text "True". When it matches, the discount
                // amount typed in txtDisAmt is subtracted. For example, 1020.75 minus 20.75 gives
                // 1000.
                if (BillDiscount == "True")
                {
                    ddlfinalamt = Math.Round(otherPlusTot - Convert.ToDouble(txtDisAmt.Text.Trim()), 2);
                }
                else
                {
                    ddlfinalamt = otherPlusTot;
                    disAmt = 0;
                }

                // In bill-wise GST mode, GST is charged on the amount after discount. For example,
                // 1000 at 18 percent gives 180, for a total of 1180. txtBillGstAmt is only updated
                // in this mode; in any other mode it keeps its previous text.
                if (GstCalculation == "BillWise")
                {
                    if (dblGstPer != 0)
                    {
                        dblGstAmt = Math.Round((ddlfinalamt * dblGstPer) / 100, 2);
                        ddlfinalamt = ddlfinalamt + dblGstAmt;
                    }
                    else
                    {
                        // With a zero rate, dblGstAmt is still 0 here, so the amount is unchanged
                        // and the box shows 0.
                        ddlfinalamt = ddlfinalamt + dblGstAmt;
                        dblGstAmt = 0;
                    }
                    txtBillGstAmt.Text = dblGstAmt.ToString();
                }

                // The final amount is rounded to a whole number, with halves rounded away from
                // zero. For example, 1180.50 becomes 1181 and -2.5 becomes -3.
                lblFinalamt.Text = Convert.ToString(Math.Round(ddlfinalamt, MidpointRounding.AwayFromZero));

                dbround = Math.Round(Convert.ToDouble(lblFinalamt.Text), 2);
                // The round-off is the whole-number final amount minus the exact amount, rounded
                // to 2 places. For example, 1181 - 1180.50 = 0.5, and 1180 - 1180.40 = -0.4.
                txtRoundOff.Text = Convert.ToString(Math.Round(dbround - ddlfinalamt, 2));

                if (dbpaidamt > 0)
                {
                    // Paid covers the bill, so pending becomes zero and the surplus is carried
                    // onward. For example, final 1181, paid 1500, opening 200, previous pending 0
                    // and advance 50 give a surplus of 319. The opening balance is cleared,
                    // leaving 119, and the advance becomes 169.
                    if (dbpaidamt >= Convert.ToDouble(lblFinalamt.Text))//if bills amt paid is more than billed amount
                    {
                        dbpaidamt = dbpaidamt - Convert.ToDouble(lblFinalamt.Text);
                        lblPendingAmt.Text = "0";
                        #region if bills amt paid is more than billed amount

                        if (dbpaidamt > 0)
                        {
                            if (openingbalance > 0)
                            {
                                if (dbpaidamt >= openingbalance)
                                {
                                    dbpaidamt = dbpaidamt - openingbalance;
                                    txtCurrentOpenBal.Text = "0";
                                    if (dbpaidamt > 0)
                                    {
                                        // When a previous bill still has a pending amount, the
                                        // surplus is not added to the advance. The advance is
                                        // shown unchanged and PrePendingAmtFlag records the case.
                                        if (prePendingAmt > 0)
                                        {
                                            PrePendingAmtFlag++;
                                            if (advanceAmt >= 0)
                                            {
                                                txtCurrentAdvance.Text = advanceAmt.ToString();
                                            }
                                        }
                                        else
                                        {
                                            if (advanceAmt >= 0)
                                            {
                                                txtCurrentAdvance.Text = (advanceAmt + dbpaidamt).ToString();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The surplus only partly clears the opening balance. For
                                    // example, a surplus of 100 against an opening balance of 200
                                    // leaves 100 as the current opening balance.
                                    txtCurrentOpenBal.Text = (openingbalance - dbpaidamt).ToString();
                                    dbpaidamt = 0;
                                    if (dbpaidamt > 0 && advanceAmt >= 0)
                                    {
                                        txtCurrentAdvance.Text = (advanceAmt + dbpaidamt).ToString();
                                    }
                                }

                            }
                            else
                            {
                                // With no opening balance, the surplus goes straight to the
                                // advance, subject to the same previous-pending rule as above.
                                if (dbpaidamt > 0)
                                {
                                    if (prePendingAmt > 0)
                                    {
                                        PrePendingAmtFlag++;
                                        if (advanceAmt >= 0)
                                        {
                                            txtCurrentAdvance.Text = advanceAmt.ToString();
                                        }

                                    }
                                    else
                                    {
                                        if (advanceAmt >= 0)
                                        {
                                            txtCurrentAdvance.Text = (advanceAmt + dbpaidamt).ToString();
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            // Paid exactly equals the bill, so the advance is shown unchanged and
                            // nothing else is carried.
                            txtCurrentAdvance.Text = advanceAmt.ToString();
                        }
                        #endregion
                    }
                    else// if bills amt paid is less than billed amount
                    {

                        // Paid is less than the bill, so the opening balance is carried unchanged
                        // and the existing advance is used together with the payment. For example,
                        // final 1181, advance 300 and paid 1000 give an advance of 119 and pending
                        // 0. With advance 100 instead, pending is 81 and the advance becomes 0.
                        openingbalance = Convert.ToDouble(txtOpeningBal.Text);
                        txtCurrentOpenBal.Text = openingbalance.ToString();
                        advanceAmt = Convert.ToDouble(txtAdvance.Text);
                        if ((advanceAmt + dbpaidamt) >= Convert.ToDouble(lblFinalamt.Text))
                        {
                            txtCurrentAdvance.Text = (advanceAmt + dbpaidamt - Convert.ToDouble(lblFinalamt.Text)).ToString();
                            lblPendingAmt.Text = "0";

                        }
                        else
                        {
                            lblPendingAmt.Text = (Convert.ToDouble(lblFinalamt.Text) - (advanceAmt + dbpaidamt)).ToString();
                            txtCurrentAdvance.Text = "0";
                        }

                    }
                }
                else
                {
                    // Nothing paid, so only the existing advance counts against the bill. For
                    // example, advance 1500 against a final amount of 1181 leaves an advance of
                    // 319. Advance 500 leaves 681 pending.
                    openingbalance = Convert.ToDouble(txtOpeningBal.Text);
                    advanceAmt = Convert.ToDouble(txtAdvance.Text);
                    txtCurrentOpenBal.Text = openingbalance.ToString();
                    if (advanceAmt >= Convert.ToDouble(lblFinalamt.Text))
                    {
                        advanceAmt = advanceAmt - Convert.ToDouble(lblFinalamt.Text);
                        txtCurrentAdvance.Text = advanceAmt.ToString();
                        lblPendingAmt.Text = "0";

                    }
                    else
                    {
                        lblPendingAmt.Text = (Convert.ToDouble(lblFinalamt.Text) - advanceAmt).ToString();
                        txtCurrentAdvance.Text = "0";
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion

        private void txtPaidamt_TextChanged(object sender, EventArgs e)
        {//reduces amount by entering amount
            try
            {
                // Recalculates on every edit of the paid amount, so the balance fields follow each
                // keystroke.
                if (txtPaidamt.Text != "" || txtPaidamt.Text != string.Empty)
                {
                    cal();
                }
                else
                {
                    txtPaidamt.Text = "0";
                    txtPaidamt.SelectAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtPaidamt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering is delegated to objdal.KeyPress_For_Float_Value, the same helper used
            // by txtOtherCharges.
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        private void txtPaidamt_Click(object sender, EventArgs e)
        {
            // Selecting everything on click lets the next typed value replace the current amount
            // instead of being inserted into it.
            txtPaidamt.SelectAll();
        }

        private void txtPaidamt_KeyDown(object sender, KeyEventArgs e)
        {
            // The KeyDown handlers below all forward to objdal.KeyDownToPressTab, so every one of
            // these boxes shares one key behaviour.
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtcheque_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtBankname_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtNextDt_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtStoreName_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtPaidamt_Leave(object sender, EventArgs e)
        {//leave cal work
            try
            {
                // Writing "0" raises TextChanged, which already runs cal. The call below then runs
                // cal a second time with the same inputs.
                if (txtPaidamt.Text == "")
                {
                    txtPaidamt.Text = "0";
                }

                cal();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtpartno_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtBankname_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPressForSingleQuoteRestriction(sender, e);

        }

        #region  ROUNDOFF

        /// <summary>
        /// Recomputes the final amount directly as txtOtherPlusTot + txtBillGstAmt + txtRoundOff,
        /// read from the boxes, without going through cal. For example, 1020.75 + 180 + 0.25 gives
        /// 1201.
        /// </summary>
        private void txtRoundOff_KeyDown(object sender, KeyEventArgs e)
        {
            // The update is queued so that it reads the text after the key has been applied.
            this.BeginInvoke((MethodInvoker)delegate
            {
            try
            {
                // The partial entries "-", ".-" and "-." are skipped while the user is still
                // typing. Any other text that does not parse, such as ".", throws and shows the
                // message below.
                if (txtRoundOff.Text.Trim() != "-" && txtRoundOff.Text.Trim() != ".-" && txtRoundOff.Text.Trim() != "-.")
                {
                    lblFinalamt.Text = Convert.ToString(Convert.ToDouble(txtOtherPlusTot.Text.Trim()) + Convert.ToDouble(txtBillGstAmt.Text.Trim()) + Convert.ToDouble(txtRoundOff.Text.Trim()));
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Please enter valid round off value or click on grid cell");
            }
            });
        }

        /// <summary>
        /// Accepts only digits, backspace (code 8), one '.' and one '-', so the round-off can be
        /// negative. The position of '-' is not checked, only that there is no more than one.
        /// </summary>
        private void txtRoundOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            // An empty box first gets "0", selected so the next key replaces it. A '.' typed into
            // an empty box is rejected.
            if (txtRoundOff.Text.Length == 0)
            {
                txtRoundOff.Text = "0";
                txtRoundOff.SelectAll();
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            // IndexOf checks the whole text, including any selected part. With "0.5" fully
            // selected, a typed '.' is still rejected even though it would replace the selection.
            if (e.KeyChar == '.' && txtRoundOff.Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '-' && txtRoundOff.Text.IndexOf('-') > -1)
            {
                e.Handled = true;
            }
        }

        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            objdal.KeyDownToPressTab(sender, e);
        }

        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            objdal.KeyPress_For_Float_Value(sender, e);
        }

        /// <summary>
        /// Recomputes the subtotal plus other charges, its whole-number final amount and round-off,
        /// then calls cal. cal then writes the final amount and round-off again, this time
        /// including discount and GST. For example, SubTotal 999.40 and other charges 0 give 999.4
        /// in txtOtherPlusTot, 999 as the final amount and -0.4 as the round-off.
        /// </summary>
        private void txtOtherCharges_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtOtherCharges.Text == string.Empty) { txtOtherCharges.Text = "0"; }
                // The result goes into the subtotal field as well as txtOtherPlusTot. The
                // round-off handler reads txtOtherPlusTot when the user edits the round-off.
                subtotal = Math.Round(Convert.ToDouble(SubTotal.Text.Trim()) + Convert.ToDouble(txtOtherCharges.Text.Trim()), 2);
                txtOtherPlusTot.Text = Convert.ToString(subtotal);
                lblFinalamt.Text = Convert.ToString(Math.Round(subtotal, MidpointRounding.AwayFromZero));
                txtRoundOff.Text = Convert.ToString(Math.Round((Convert.ToDouble(lblFinalamt.Text.Trim()) - subtotal), 2));
                cal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        //button new bill
        private void clearField()
        {
            // Resets the form for a new bill. Several assignments raise events: setting
            // cbStoreName's index runs cbStoreName_SelectedIndexChanged, and setting txtPaidamt
            // runs cal. If any combo box is empty, setting SelectedIndex to 0 throws, and every
            // reset after that point is skipped.
            try
            {
                pbFileImage.Image = null;
                dataGridViewBillGeneration.Rows.Clear();
                cbStoreName.SelectedIndex = 0;
                txtBankname.Text = string.Empty;
                txtcheque.Text = string.Empty;
                txtinvoiceno.Text = string.Empty;
                txtOtherCharges.Text = "0";
                txtPaidamt.Text = "0";

                txtAdvance.Text = "0";
                txtCurrentAdvance.Text = "0";
                txtOpeningBal.Text = "0";
                txtCurrentOpenBal.Text = "0";
                txtAdvance.Text = "0";
                txtCurrentAdvance.Text = "0";
                txtOpeningBal.Text = "0";
                txtPreBillPendingAmt.Text = "0";
                // Only a purchase date that is not earlier than the current time is reset. For
                // example, tomorrow's date is replaced by today's, while yesterday's date is kept.
                // Both purDate and txtNextDt then receive today's date converted to text.
                if (!(DateTime.Now > Convert.ToDateTime(purDate.Text)))
                {

                    purDate.Text = txtNextDt.Text = Convert.ToString(System.DateTime.Today);  
                }
                // Left empty here; cal turns an empty pending label into "0" the next time it
                // runs.
                lblPendingAmt.Text = string.Empty;
                cbBillType.SelectedIndex = 0;
                ddlan.SelectedIndex = 0;
                btnGenerateBill.Visible = true;

                txtFieldValue1.Text = string.Empty;
                txtFieldValue2.Text = string.Empty;
                txtFieldValue3.Text = string.Empty;
                txtFieldValue4.Text = string.Empty;
                txtFieldValue6.Text = string.Empty;
                // Field 5 is a combo box, so it is reset by index rather than by clearing text.
                cbFieldValue5.SelectedIndex = 0;

                lblRemainPoAmt.Text = "0";
                lblTotalPoPurAmt.Text = "0";
                cbPoNo.SelectedIndex = 0;
                // The PO amounts and PO combo box are reset before PnlPoAmtVisibilty runs, so it
                // sees the cleared values.
                PnlPoAmtVisibilty();

                bindStoreName();

                dgvVoucherDtls.Rows.Clear();
                pnlVoucherDtls.Visible = false;
                // VoucherFlag is kept as the text "False", not a bool, matching the way
                // BillDiscount and GstCalculation are compared as text in cal.
                VoucherList = "";
                VoucherFlag = "False";

                txtDisPercent.Text = "0";
                txtDisAmt.Text = "0";
                cbBillGstPer.SelectedIndex = 0;
                txtBillGstAmt.Text = "0";

                chbNonGst.Checked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// clearField catches its own errors, so MaxPurId and AutoCompleteField6Value still run
        /// after a failed reset.
        /// </summary>
        private void btnNewBill_Click(object sender, EventArgs e)
        {
            try
            {
                clearField();
                MaxPurId();
                AutoCompleteField6Value();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void cbBillType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                visibilityBillType(); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the round-off box from staying blank. It also runs when cal or other handlers
        /// write the text, and a blank value becomes a selected "0".
        /// </summary>
        private void txtRoundOff_TextChanged(object sender, EventArgs e)
        {
            if (txtRoundOff.Text == string.Empty)
            {
                txtRoundOff.Text = "0";
                txtRoundOff.SelectAll();
            }
        }

        /// <summary>
        /// formFlag is set to "Purchase" before SupplierMaster opens as a child of the same MDI
        /// parent. This form is hidden, not closed, so its entries remain. Any error is ignored.
        /// </summary>
        private void btnNewStore_Click(object sender, EventArgs e)
        {
            try
            {
                formFlag = "Purchase";
                SupplierMaster store = new SupplierMaster();
                store.MdiParent = this.ParentForm;
                store.Show();
                this.Hide();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs getStoreDtls and then BindPoNo in that order. It also fires when clearField resets
        /// the store index. Errors are ignored silently.
        /// </summary>
        private void cbStoreName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                getStoreDtls();
                BindPoNo();
            }
            catch (Exception)
            {
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the sname, cont, address and gstin fields as they currently stand,
                // together with the advance text box.
                MessageBox.Show("Store Name :" + sname + "\nContact No :" + cont + "\n      Address :" + address + "\n    GSTIN No :" + gstin + "\n       Adv Amt :" + txtAdvance.Text, "Store Details");
            }
            catch (Exception)
            {
            } 
        }
    }
}
