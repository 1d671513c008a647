using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using DataAccessLayer;
using System.Data.Sql;
using System.ServiceProcess;
using EnCryptDecrypt;
using DAL;

/// <summary>
/// Static state is shared across the app: sDecrpt holds the connection string every query below
/// uses, and InsertLog reads the error fields, so they must be set before calling it.
/// </summary>
public class CommonUtility
{
    SqlCommand cmd = new SqlCommand();
    public static DataTable dt = new DataTable();
    public static string sDecrpt = "";
    public static string ErrMessg { get; set; }
    public static string StackStr { get; set; }
    public static string InnerEx { get; set; }
    public static string Date { get; set; }
    public static string Time { get; set; }
    public static int UId { get; set; }
    public static int ReKey { get; set; }

    public static string decryptconstring(string strcon)
    {
        DataAccessClass.EnsureSecurityKey();
        // Decrypts the stored connection string and caches it both here and in DataAccessClass;
        // callers must run it before any query helper, or those
        // open an empty connection string.
        sDecrpt = CryptorEngine.Decrypt(strcon, true);
        DataAccessClass.sGetString = sDecrpt;
        return sDecrpt;
    }
    /// <summary>
    /// Writes one ErrorLog row from the static ErrMessg, InnerEx, StackStr, Date, Time and UId
    /// values. Null text fields become empty strings and single quotes are doubled so the literal
    /// SQL stays well formed.
    /// </summary>
    public static void InsertLog()
    {
        DataAccessClass objdal = new DataAccessClass();
        StringBuilder st = new StringBuilder();
        // The next id is MAX(Id)+1 read in a separate query, so two concurrent loggers can compute
        // the same id.
        int id = getmaxid("Id", "ErrorLog");
        st.Append("insert into ErrorLog(id,UID,Date,Time,Message,InnerException,StackTrace) values(");
        st.Append(id.ToString() + ",");
        st.Append(UId);
        st.Append(",'");
        st.Append((Date ?? "").Replace("'", "''"));
        st.Append("'");
        st.Append(",");
        st.Append("'" + (Time ?? "").Replace("'", "''") + "'");
        st.Append(",");
        st.Append("'" + (ErrMessg ?? "").Replace("'", "''") + "',");
        st.Append("'" + (InnerEx ?? "").Replace("'", "''") + "',");
        st.Append("'" + (StackStr ?? "").Replace("'", "''") + "'");
        st.Append(")");
        objdal.InsertUpdateDeleteData(Convert.ToString(st));
    }
    public string todaysDate()
    {
        return DateTime.Now.ToString("yyyy-MM-dd");
    }
    public string todaysDateTime()
    {
        // 12-hour clock without a leading zero, for example "2024-03-05 3:07 PM".
        return DateTime.Now.ToString("yyyy-MM-dd h:mm tt");
    }
    /// <summary>
    /// Parses strDate as dd/mm/yyyy (style 103) on the server and returns it as "yyyy-mm-dd
    /// hh:mi:ss.mmm" (style 121), for example "05/03/2024" gives "2024-03-05 00:00:00.000". An
    /// unparseable date makes the server raise a conversion error.
    /// </summary>
    public string convertDateTime(string strDate)
    {

        return getvalue("select CONVERT(CHAR(23),CONVERT(DATETIME,'" + (strDate ?? "").Replace("'", "''") + "',103),121)");

    }

    /// <summary>
    /// ColName and TblName are concatenated straight into the SQL, so only fixed identifiers may be
    /// passed. An empty table gives 1, because ISNULL turns the missing MAX into 0.
    /// </summary>
    public static int getmaxid(string ColName, string TblName)
    {
        int nextId = 0;

        using (SqlConnection connection = new SqlConnection(sDecrpt))
        {
            using (SqlCommand command = new SqlCommand("select IsNull(MAX (" + ColName + "),0)+1 as Id from " + TblName, connection))
            {
                connection.Open();
                SqlDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    nextId = Convert.ToInt32(reader["Id"]);
                }
                connection.Close();
                return nextId;
            }
        }
    }


    /// <summary>
    /// Returns the first column of the first row as an int; no rows or NULL give 0. The connection
    /// is not closed if the query throws.
    /// </summary>
    public int getcount(string str)
    {


        SqlConnection cnn = new SqlConnection(sDecrpt);


        SqlCommand command = new SqlCommand(str, cnn);


        cnn.Open();


        int result = Convert.ToInt32(command.ExecuteScalar());


        cnn.Close();


        return result;
    }


    /// <summary>
    /// Returns the first scalar as text, or an empty string when there are no rows or the value is
    /// NULL. p holds parameter name and value pairs, as the data layer's queries take them.
    /// </summary>
    public string getvalue(string str, params object[] p)
    {

        SqlConnection cnn = new SqlConnection(sDecrpt);
        cnn.Close();
        SqlCommand command = DataAccessClass.Command(cnn, str, p);



        cnn.Open();



        string result = Convert.ToString(command.ExecuteScalar());


        cnn.Close();


        return result;
    }

    /// <summary>
    /// Static twin of getvalue; staticMethod is never read and exists only to tell the overloads
    /// apart.
    /// </summary>
    public static string getvalue(string str, string staticMethod)
    {
        SqlConnection cnn = new SqlConnection(sDecrpt);
        cnn.Close();
        SqlCommand command = new SqlCommand(str, cnn);
        cnn.Open();
        string result = Convert.ToString(command.ExecuteScalar());
        cnn.Close();
        return result;
    }

    /// <summary>
    /// Expects "HH:MM" or similar, with the hour in positions 0-1 and minutes in 3-4; "09:45" gives
    /// "0945". Shorter input throws ArgumentOutOfRangeException.
    /// </summary>
    public string RemoveColonTm(string Time)
    {
        string Hour, Minute;
        Hour = Time.Substring(0, 2);
        Minute = Time.Substring(3, 2);
        return Hour.Trim() + Minute.Trim();

    }

    //<summary>
    //To Get server time in format hhmm (24 format) in Int.
    //</summary>
    //<returns>Integer.</returns>
    public int GetTime()
    {
        SqlConnection cnn = new SqlConnection(sDecrpt);

        // Zero-pads hour and minute to two digits each, so 9:05 on the server becomes "0905",
        // returned as the int 905.
        SqlCommand command = new SqlCommand("select " +
        "Replace(" +
        "Str(Convert(Varchar,DATEPART(HH,Getdate())),2),SPACE(1),'0')" +
        "+Replace(" +
        "Str(Convert(Varchar,DATEPART(MI,Getdate())),2),SPACE(1),'0')", cnn);


        cnn.Open();
        int result = Convert.ToInt32(Convert.ToString(command.ExecuteScalar()));
        cnn.Close();


        return result;

    }

    #region TryParse helpers
    /// <summary>
    /// Safely converts an object to double. Returns 0 if null, DBNull, or invalid format.
    /// </summary>
    public static double SafeToDouble(object value)
    {
        // Whitespace and unparseable text both yield 0, so a real 0 cannot be told apart from bad
        // input. Parsing uses the current culture.
        if (value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString()))
            return 0;
        double result;
        return double.TryParse(value.ToString().Trim(), out result) ? result : 0;
    }

    /// <summary>
    /// Safely converts an object to double with field name for error reporting.
    /// </summary>
    public static double SafeToDouble(object value, string fieldName)
    {
        if (value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString()))
            return 0;
        double result;
        string strVal = value.ToString().Trim();
        if (double.TryParse(strVal, out result))
            return result;
        // Unlike the one-argument overload, bad text throws, but empty input still returns 0
        // quietly.
        throw new FormatException($"Invalid value '{strVal}' in field '{fieldName}'. Please enter a valid number.");
    }

    /// <summary>
    /// Safely converts an object to int. Returns 0 if null, DBNull, or invalid format.
    /// </summary>
    public static int SafeToInt(object value)
    {
        if (value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString()))
            return 0;
        int result;
        return int.TryParse(value.ToString().Trim(), out result) ? result : 0;
    }

    /// <summary>
    /// Safely converts an object to int with field name for error reporting.
    /// </summary>
    public static int SafeToInt(object value, string fieldName)
    {
        if (value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString()))
            return 0;
        int result;
        string strVal = value.ToString().Trim();
        if (int.TryParse(strVal, out result))
            return result;
        throw new FormatException($"Invalid value '{strVal}' in field '{fieldName}'. Please enter a valid whole number.");
    }

    /// <summary>
    /// Checks if a string value is a valid numeric value.
    /// </summary>
    public static bool IsValidNumber(object value)
    {
        if (value == null || value == DBNull.Value || string.IsNullOrWhiteSpace(value.ToString()))
            return false;
        double result;
        return double.TryParse(value.ToString().Trim(), out result);
    }
    #endregion
}
