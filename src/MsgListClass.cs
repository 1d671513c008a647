/*
 * Holds fixed user-facing message text as static fields, one of them built from the financial-year
 * start and end dates kept by the data access layer.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace MelraRia
{
    public class MsgListClass
    {

      #region "Messages"

      internal static string somethingWentWrong = "Something went wrong. Try again.";
      internal static string updated = "Record updated successfully.";
      internal static string notUpdated = "Record not updated.";
      internal static string saved = "Record saved successfully.";
      internal static string notSaved = "Record not saved.";
      internal static string notFound = "Record not found.";
      internal static string pleaseFill = "Please fill all the details.";
      internal static string billCancel = "Bill Canceled successfully.";
      internal static string selectRecord = "Please select a record.";
      /// <summary>
      /// Built once when the class is initialized, so later changes to those dates do not update
      /// it; for example, years 2023 and 2024 give "You can only view reports in 2023 - 2024
      /// financial year."
      /// </summary>
      internal static string previousYear = "You can only view reports in " + DataAccessLayer.DataAccessClass._startdt.Year.ToString() + " - " + DataAccessLayer.DataAccessClass._enddt.Year.ToString() + "  financial year.";

      internal static string alreadyExist = "Record already exist.";
      internal static string checkBirtdate = "Check date of birth.";
    #endregion

    }

}
