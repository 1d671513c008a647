namespace MelraRia
{
    /// <summary>
    /// Typed data set named by BillRptWithoutGST (field dsQuo, unused getQuoData); no member of it is used.
    /// </summary>
    public class GSTsales : System.Data.DataSet
    {
    }
}
