/*
 * Event handlers for the Bill form. Ticking or clearing the cess checkbox recalculates the bill,
 * the WhatsApp button offers to share the saved invoice, and Dispose releases the designer's
 * components. Each handler catches its own exceptions so a failure shows a message instead of
 * closing the form.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DataAccessLayer;
using EnCryptDecrypt;
using System.Diagnostics.Eventing.Reader;
using System.Media;
using System.Security.Policy;
using System.Runtime.Remoting.Messaging;
using System.Speech.Synthesis;
using System.Security.Cryptography.X509Certificates;
using static System.Windows.Forms.LinkLabel;
using System.Runtime.ExceptionServices;

namespace MelraRia
{
    public partial class Bill : Form
    {
        private void chbCessGst_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ticking or clearing the box recalculates the bill. The recalculation sets the
                // cess amount only while the box is ticked, so clearing it first sets the amount
                // to 0.
                if (this.chbCessGst.Checked == false)
                {
                    txtCessGst.Text = "0";
                }
                cal();
             
            }
            catch (Exception ex)
            {
                // Unlike the WhatsApp handler, this one only shows the message and does not record
                // the exception.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnWhatsapp_Click(object sender, EventArgs e)
        {
            try
            {
                OfferWhatsAppInvoiceShareAfterSave();
            }
            catch (Exception ex)
            {
                // The exception is recorded before the message box appears, so it is stored
                // however the user responds.
                DataAccessClass.SendExcepToDB(ex);
                MessageBox.Show("WhatsApp share failed: " + ex.Message, "WhatsApp Invoice",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void txtAddress_TextChanged(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, Dispose was called from the finalizer, so other managed
            // objects are left alone. The null check covers a form with no designer components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // This runs in both cases so the form's own resources are always released.
            base.Dispose(disposing);
        }
    }
}
