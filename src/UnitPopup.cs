/*
 * Shows a small borderless popup where the user picks a unit of measure for one item, then passes
 * the choice back through static fields on DataAccessClass. The constructor stores the item name.
 * The Load handler fills the combo box with UnitMaster rows that match that item's Uid. Pressing
 * Enter or Escape in the combo box sets UnitId and UnitSize, then closes the form.
 */
using DataAccessLayer;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace MelraRia
{
    public class UnitPopup : Form
    {
        private string Item;
        public UnitPopup(string ItemName)
        {
            InitializeComponent();
            Item = ItemName;
        }
        DataAccessLayer.DataAccessClass objdal = new DataAccessLayer.DataAccessClass();
        DataTable dtcombo = new DataTable();
        CommonUtility clsUti = new CommonUtility();
        private string goodsCode;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. 5' pipe
        /// becomes 5'' pipe; null passes through unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void UnitPopup_Load(object sender, EventArgs e)
        {

            this.Location = new Point(450, 380);


            if (!string.IsNullOrEmpty(Item))
            {
                // Looks up the item's unit id through ProductDtls joined to UnitMaster; that id
                // then filters which unitmaster rows feed the combo box.
                string UId = clsUti.getvalue("select pd.Uid from ProductDtls pd inner join UnitMaster um on um.Uid=pd.Uid  where Itemname=N'" + EscapeSql(Item) + "'");
                
                objdal.bindComboBoxByRetailAndWholesaleUnit(cbUom, "WholesaleUnit", "uom", "unitmaster where Uid='" + EscapeSql(UId) + "'", false);


            }
            else
            {
                objdal.bindComboBoxByRetailAndWholesaleUnit(cbUom, "WholesaleUnit", "uom", "unitmaster where Uid='0' ", false);
            }
               
          

        }

        private void cbUom_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    DataAccessLayer.DataAccessClass.UnitId = cbUom.Text;
                    // An empty selection falls back to a size of 1.
                    if (string.IsNullOrEmpty(DataAccessLayer.DataAccessClass.UnitId))
                    {
                        DataAccessLayer.DataAccessClass.UnitSize = 1;
                    }                    
                    else
                    {
                        // The size is looked up by item name alone, and isnull turns a missing
                        // size into 0.
                        DataAccessLayer.DataAccessClass.UnitSize = Convert.ToDouble(clsUti.getvalue("select isnull (size,0) as size from ProductDtls pd inner join UnitMaster um on um.Uid=pd.Uid  where Itemname=N'" + EscapeSql(Item) + "'"));
                    }
                    this.Close();  
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and Close is skipped, so the popup
                // stays open.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show(ex.Message);
            }
        }

        private IContainer components = null;
        private ComboBox cbUom;
        private Label label15;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbUom = new ComboBox();
            this.label15 = new Label();
            this.SuspendLayout();
            // 
            // cbUom
            // 
            this.cbUom.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbUom.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbUom.BackColor = Color.White;
            this.cbUom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUom.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cbUom.FormattingEnabled = true;
            this.cbUom.Location = new Point(109, 20);
            this.cbUom.Name = "cbUom";
            this.cbUom.Size = new Size(152, 39);
            this.cbUom.TabIndex = 202;
            this.cbUom.KeyDown += new KeyEventHandler(this.cbUom_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(12, 23);
            this.label15.Name = "label15";
            this.label15.Size = new Size(80, 31);
            this.label15.TabIndex = 178;
            this.label15.Text = "&UOM";
            // 
            // UnitPopup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DarkKhaki;
            this.ClientSize = new Size(284, 75);
            this.Controls.Add(this.cbUom);
            this.Controls.Add(this.label15);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "UnitPopup";
            this.Text = "RatePopup";
            this.Load += new EventHandler(this.UnitPopup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
