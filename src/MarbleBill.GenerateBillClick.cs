/*
 * Checks the bill form before saving, then asks whether to save and print or only save, sets
 * btnSaveOnlyCliked and BillFlag to match, and calls generateBill. nextSrno builds serial numbers
 * from the largest one stored, offset by a running counter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;

namespace MelraRia
{
    public partial class MarbleBill : Form
    {
        private void btnGenerateBill_Click(object sender, EventArgs e)
        {
            sumOfGridColumn(); 
            cal();
            //validating for grid view data entry....
            if (dataGridViewBillGeneration.Rows.Count <= 1)
            {
                MessageBox.Show("Please fill atleast one product details...");

                return;
            }
            // A customer must be picked from the list only when CustId is empty.
            if (CustId == String.Empty)
            {
                if (cbCustName.Text.Trim() == "--Select--")
                {
                    MessageBox.Show("Please select customer name.");
                    cbCustName.Focus();
                    return;
                }
            }

            if (cbBillType.SelectedItem.ToString() == "CHEQUE")
            {
                 if (txtcheque.Text=="")
                {
                    MessageBox.Show("Please enter bank and cheque details.");
                    txtcheque.Select();
                    return;
                }
            }

            if (Convert.ToDouble(txtSubTotal.Text.Trim()) <= 0.0)
            {
                MessageBox.Show("Your FinalAmount is zero");
                return;
            }
            //generate bill....
            DialogResult YesNo_objeResult = MessageBox.Show("Are you sure you want to save and print bill?\nPress Yes to save and print.\nPress No to save.\nPress Cancel to return.", "Save And Print Bill?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            // Cancel matches neither branch, so nothing is saved.
            if (YesNo_objeResult.ToString() == "Yes")
            {
                 btnSaveOnlyCliked = false;
                BillFlag = "ORIGINAL COPY";
                generateBill();
            }
            else if (YesNo_objeResult.ToString() == "No")
            {
                // BillFlag is not set here, so it keeps its earlier value.
                btnSaveOnlyCliked = true;
                generateBill();
            }
        }

        public void nextSrno()
        {
            // ISNULL makes an empty table yield 0. With a stored maximum of 40 and srCount at 1,
            // SRN becomes "41" and srCount becomes 2. The next call then gives "42" if the maximum
            // is unchanged.
            SRN = objCU.getvalue("Select ISNULL( MAX(SERIALNO),0) FROM PRODUCTDTLS");
            SRN = Convert.ToString(Convert.ToDouble(SRN) + srCount);
            srCount++;

        }
       
    }
}
