/*
 * Reads license rows from the ActivationDtls table and turns each into an ActivationState with
 * full, trial and expiry flags. GetCurrent takes the newest row whose Status counts as active.
 * RepairActiveRows picks one row to keep, clears Status on the other active rows, and rewrites the
 * keeper's type columns when it is full but its stored type disagrees. RepairAndGetCurrent runs
 * the repair before the read so the read sees the repaired Status. BuildState does the per-row
 * work: it decrypts the AT column, checks the product and activation key pair, and derives the
 * expiry from the activation date.
 */
using System;
using System.Data;

namespace DataAccessLayer
{
    /// <summary>
    /// Snapshot of one ActivationDtls row; a default instance, with HasActiveRow false, means no
    /// row was found or no data access object was given.
    /// </summary>
    public class ActivationState
    {
        public string ActId { get; set; }
        public string ProductKey { get; set; }
        public string ActivationKey { get; set; }
        public string ActivationType { get; set; }
        public string EncryptedActivationType { get; set; }
        public string EncryptedMacAddress { get; set; }
        public DateTime? ActivationDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public bool HasActiveRow { get; set; }
        public bool IsFull { get; set; }
        public bool IsTrial { get; set; }
        public bool IsExpired { get; set; }
        public bool HasFullActivationKeyProof { get; set; }
    }

    public static class ActivationStateHelper
    {
        /// <summary>
        /// Compared, ignoring case, with the segment DecodeActivationTypeHash extracts from the
        /// decrypted AT column.
        /// </summary>
        private const string FullActivationHash = "BA7D-E5BC-6888-294E-5884-B024-A4C8-94F1";
        private const string TrialActivationHash = "AAAA-969D-ED46-4FB8-75E8-F46A-907D-85D7";
        /// <summary>
        /// Days counted from the activation date: full rows get FullValidityDays, and every other
        /// row, trial or unmarked, gets TrialValidityDays.
        /// </summary>
        private const int FullValidityDays = 365;
        private const int TrialValidityDays = 10;

        public static ActivationState GetCurrent(DataAccessClass objdal)
        {
            if (objdal == null)
            {
                return new ActivationState();
            }

            // TOP 1 with ORDER BY ACTId DESC picks the highest ACTId among active rows, ordered by
            // the column's SQL type.
            DataTable dt = objdal.GetDataTable("SELECT TOP 1 * FROM ActivationDtls WHERE " + ActiveStatusWhereClause() + " ORDER BY ACTId DESC");
            if (dt.Rows.Count == 0)
            {
                return new ActivationState();
            }

            return BuildState(dt.Rows[0]);
        }

        public static ActivationState RepairAndGetCurrent(DataAccessClass objdal)
        {
            RepairActiveRows(objdal);
            return GetCurrent(objdal);
        }

        public static void RepairActiveRows(DataAccessClass objdal)
        {
            if (objdal == null)
            {
                return;
            }

            DataTable all = objdal.GetDataTable("SELECT * FROM ActivationDtls ORDER BY ACTId DESC");
            if (all.Rows.Count == 0)
            {
                return;
            }

            // Rows arrive newest first, so each candidate holds the first matching row; the keeper
            // is the newest valid full row, else the newest active row.
            ActivationState activeFull = null;
            ActivationState activeAny = null;
            ActivationState firstActive = null;

            foreach (DataRow row in all.Rows)
            {
                ActivationState state = BuildState(row);
                bool isActive = IsActiveStatus(DataText(row, "Status"));

                if (isActive && firstActive == null)
                {
                    firstActive = state;
                }

                if (isActive && activeAny == null && IsValidFullCandidate(state))
                {
                    activeAny = state;
                }

                if (activeFull == null && IsValidFullCandidate(state))
                {
                    activeFull = state;
                }
            }

            ActivationState keeper = activeFull ?? activeAny ?? firstActive;
            if (keeper == null || string.IsNullOrWhiteSpace(keeper.ActId))
            {
                return;
            }

            // Only a valid full keeper is forced to Status 1; a keeper that came from firstActive
            // is already active and keeps its Status.
            if (IsValidFullCandidate(keeper))
            {
                objdal.InsertUpdateDeleteData("UPDATE ActivationDtls SET Status=1 WHERE ACTId='" + SqlText(keeper.ActId) + "'");
            }

            // Leaves at most one active row. Example: row 7 is an active trial and row 5 is an
            // inactive valid full row; keeper 5 is set to 1 and row 7 to 0.
            objdal.InsertUpdateDeleteData("UPDATE ActivationDtls SET Status=0 WHERE " + ActiveStatusWhereClause() + " AND ACTId<>'" + SqlText(keeper.ActId) + "'");

            // IsFull can come from the key proof alone, so AT and ActivationType are rewritten
            // through SetActivationType to agree with it.
            if (keeper.IsFull && (string.IsNullOrWhiteSpace(keeper.ActivationType) ||
                !string.Equals(keeper.ActivationType, "FULL", StringComparison.OrdinalIgnoreCase) ||
                string.IsNullOrWhiteSpace(keeper.EncryptedActivationType)))
            {
                string fullType = objdal.SetActivationType("FULL");
                objdal.InsertUpdateDeleteData("UPDATE ActivationDtls SET at='" + SqlText(fullType) + "',ActivationType='FULL' WHERE ACTId='" + SqlText(keeper.ActId) + "'");
            }
        }

        public static bool IsFullActivation(ActivationState state)
        {
            return state != null && state.HasActiveRow && state.IsFull && !state.IsExpired;
        }

        private static ActivationState BuildState(DataRow row)
        {
            ActivationState state = new ActivationState();
            if (row == null)
            {
                return state;
            }

            state.HasActiveRow = true;
            state.ActId = DataText(row, "ACTId");
            state.ProductKey = DataText(row, "ProductKey");
            state.ActivationKey = DataText(row, "ActivationKey");
            state.ActivationType = DataText(row, "ActivationType");
            state.EncryptedActivationType = DataText(row, "AT");
            state.EncryptedMacAddress = DataText(row, "addr");
            state.ActivationDate = ParseDate(DataText(row, "ActivationDate"));

            // An empty, undecryptable or malformed AT yields an empty type, so such a row can only
            // be full through the key proof, or trial through its ActivationType text.
            string type = DecodeActivationTypeHash(state.EncryptedActivationType);
            state.HasFullActivationKeyProof = HasFullActivationKeyProof(state.ProductKey, state.ActivationKey);
            state.IsFull = string.Equals(type, FullActivationHash, StringComparison.OrdinalIgnoreCase)
                || state.HasFullActivationKeyProof;
            state.IsTrial = !state.IsFull && (string.Equals(type, TrialActivationHash, StringComparison.OrdinalIgnoreCase)
                || string.Equals(state.ActivationType, "TRAIL", StringComparison.OrdinalIgnoreCase)
                || string.Equals(state.ActivationType, "TRIAL", StringComparison.OrdinalIgnoreCase));

            // Example: a trial activated on day D expires on D+10 and counts as expired from that
            // day on, because the test is >=. A row with no parsable date never expires here, but
            // it also fails IsValidFullCandidate.
            if (state.ActivationDate.HasValue)
            {
                int validityDays = state.IsFull ? FullValidityDays : TrialValidityDays;
                state.ExpiryDate = state.ActivationDate.Value.Date.AddDays(validityDays);
                state.IsExpired = DateTime.Now.Date >= state.ExpiryDate.Value.Date;
            }

            return state;
        }

        private static string DecodeActivationTypeHash(string encryptedActivationType)
        {
            if (string.IsNullOrWhiteSpace(encryptedActivationType))
            {
                return "";
            }

            try
            {
                DataAccessClass.EnsureSecurityKey();
                string plain = EnCryptDecrypt.CryptorEngine.Decrypt(encryptedActivationType, true);
                // The type is the text between the first "+" and the first "/"; if "/" is absent
                // or precedes "+", or decryption throws, an empty string is returned.
                int plusIndex = plain.IndexOf("+", StringComparison.Ordinal);
                int slashIndex = plain.IndexOf("/", StringComparison.Ordinal);
                if (plusIndex >= 0 && slashIndex > plusIndex)
                {
                    return plain.Substring(plusIndex + 1, slashIndex - plusIndex - 1);
                }
            }
            catch
            {
            }

            return "";
        }

        private static DateTime? ParseDate(string value)
        {
            DateTime parsed;
            // TryParse uses the current culture; the time part is dropped.
            if (DateTime.TryParse(value, out parsed))
            {
                return parsed.Date;
            }

            return null;
        }

        /// <summary>
        /// A missing table, a missing column and DBNull all read as an empty string; other values
        /// are trimmed.
        /// </summary>
        private static string DataText(DataRow row, string columnName)
        {
            if (row.Table == null || !row.Table.Columns.Contains(columnName) || row[columnName] == DBNull.Value)
            {
                return "";
            }

            return Convert.ToString(row[columnName]).Trim();
        }

        private static string ActiveStatusWhereClause()
        {
            // Converting Status to nvarchar lets bit and text columns both match, and ISNULL turns
            // NULL into '0', so NULL rows are inactive. IsActiveStatus applies the in-memory form
            // of the same test.
            return "ISNULL(CONVERT(nvarchar(20),Status),'0') IN ('1','True','true')";
        }

        private static bool IsValidFullCandidate(ActivationState state)
        {
            return state != null && state.HasActiveRow && state.IsFull && state.ActivationDate.HasValue && !state.IsExpired;
        }

        /// <summary>
        /// Proof holds when Activate.GetHash of the trimmed product key equals the trimmed
        /// activation key, ignoring case; any exception counts as no proof.
        /// </summary>
        private static bool HasFullActivationKeyProof(string productKey, string activationKey)
        {
            if (string.IsNullOrWhiteSpace(productKey) || string.IsNullOrWhiteSpace(activationKey))
            {
                return false;
            }

            try
            {
                ActivationDtls.Activate act = new ActivationDtls.Activate();
                return string.Equals(act.GetHash(productKey.Trim()), activationKey.Trim(), StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private static bool IsActiveStatus(string status)
        {
            return string.Equals(status, "1", StringComparison.OrdinalIgnoreCase)
                || string.Equals(status, "True", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
    }
}
