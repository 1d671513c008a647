// The parts of the typed dataset dsBillGenerate that Dataset/dsBillGenerate.Designer.cs uses but does not declare.
using System;
using System.Data;

namespace MelraRia.Dataset
{
    public partial class dsBillGenerate
    {
        /// <summary>
        /// Names the dataset and adds its single table, named "Bill" by BillDataTable, so it is
        /// reachable as Tables["Bill"].
        /// </summary>
        public dsBillGenerate()
        {
            DataSetName = "dsBillGenerate";
            Tables.Add(new BillDataTable());
        }

        /// <summary>
        /// Signature shared by the four row events of BillDataTable; the argument carries the row
        /// and its DataRowAction.
        /// </summary>
        public delegate void BillRowChangeEventHandler(object sender, BillRowChangeEvent e);

        public partial class BillDataTable
        {
            /// <summary>
            /// One private DataColumn field per column, each named "column" followed by the
            /// column's name, so only the table's own code can reach the columns through them.
            /// </summary>
            private DataColumn columnBillid, columnCustname, columnContno, columnCustadd, columnEmail,
                columnGstinnumber, columnTotalbillamt, columnRefdtls, columnBilldiscount, columnFinalbillamt,
                columnBillpaid, columnBilldue, columnBankName, columnChequekdtls, columnOtherCharges,
                columnRoundOffValue, columnNxtServieDt, columnBilldate, columnPartno, columnVehicleNo,
                columnDriverName, columnTransPay, columnRemark, columnItemname, columnHSN, columnqty, columnUOM,
                columnPricePerUnit, columntotal, columndiscount, columntaxableAmt, columnGSTrate, columnGSTamt,
                columnBillId, columnTotalAmt, columnDiscountPer, columnIsOriginialCopy, columnOpenBal,
                columnStateName, columnDiscountper, columnDiscountamt, columnTNC, columnBillNo, columnTotalPending,
                columnOpeningBal, columnPerPendingAmt, columnvalpen, columnBillConfigId, columnBillNoIntial,
                columnBankDetails, columnOpeningBalance, columnPendingAmt, columnPrePendingAmt, columnBillDiscount1,
                columnPaymentTerms, columnBuyerOrderNo, columnOrderDate, columnDispatchedThrough, columnDestination,
                columnItemDesc, columnStateType, columnLogo, columnDiscountSlab, columnVoucherNo, columnVdate,
                columnTotalBillGstSlab, columnTotalBillGstAmt, columnField1Label, columnField1Value,
                columnField2Label, columnField2Value, columnField3Label, columnField3Value, columnField4Label,
                columnField4Value, columnField5Label, columnField5Value, columnField6Label, columnField7Value,
                columnField6Value, columnAddServiceInBill, columnVehcNo, columnRelid, columnBillType,
                columnPField1Value, columnPField2Value, columnPField3Value, columnPField4Value, columnPField5Value,
                columnPField6Value, columnUnitQty, columnCField1Value, columnMRP, columnBillFlag,
                columnCalculationFieldValue, columnOtherPlusTot, columnsize, columnHeight, columnWidth,
                columnPaymentMode, columnBatchNo, columnVehicleName, columnVehicalNo, columnChalanNo, columnPONo,
                columnChalanDt, columnCessGstAmt;

            /// <summary>
            /// The name is set before initialisation; between BeginInit and EndInit, DataTable
            /// holds back work such as constraint checks until InitClass has finished setting the
            /// table up.
            /// </summary>
            public BillDataTable()
            {
                TableName = "Bill";
                BeginInit();
                InitClass();
                EndInit();
            }

            /// <summary>
            /// Paired before-and-after events for changes and deletions; each handler receives a
            /// BillRowChangeEvent.
            /// </summary>
            public event BillRowChangeEventHandler BillRowChanging;
            public event BillRowChangeEventHandler BillRowChanged;
            public event BillRowChangeEventHandler BillRowDeleting;
            public event BillRowChangeEventHandler BillRowDeleted;
        }

        /// <summary>
        /// DataRow has no public constructor: rows are built from the DataRowBuilder that the table
        /// supplies, and the internal constructor keeps creation inside this assembly.
        /// </summary>
        public class BillRow : DataRow
        {
            internal BillRow(DataRowBuilder rb) : base(rb)
            {
            }
        }

        public class BillRowChangeEvent : EventArgs
        {
            /// <summary>
            /// Row and Action have private setters, so they stay fixed after construction.
            /// </summary>
            public BillRowChangeEvent(BillRow row, DataRowAction action)
            {
                Row = row;
                Action = action;
            }

            public BillRow Row { get; private set; }
            public DataRowAction Action { get; private set; }
        }
    }
}
