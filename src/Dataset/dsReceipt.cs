// Typed dataset for receipts (BillLedgerRptWithoutGST fills its "dtReceipt" table from a query).
using System.Data;

namespace MelraRia.Dataset
{
    public class dsReceipt : DataSet
    {
        public dsReceipt()
        {
            DataSetName = "dsReceipt";
        }
    }
}
