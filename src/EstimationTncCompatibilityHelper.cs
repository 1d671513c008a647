/*
 * Adds a nullable Nvarchar(MAX) TNC column to Estimation and EstimationConfig where the table
 * exists but lacks it; a null data access object makes it a no-op.
 */
using DataAccessLayer;

namespace MelraRia
{
    internal static class EstimationTncCompatibilityHelper
    {
        public static void EnsureColumns(DataAccessClass objdal)
        {
            if (objdal == null) return;

            if (objdal.CheckExistingTableInDB("Estimation") && !objdal.CheckExistingColumnInTable("Estimation", "TNC"))
            {
                objdal.InsertUpdateDeleteData("ALTER TABLE Estimation ADD TNC Nvarchar(MAX) NULL");
            }

            // Runs after the add above, so Estimation.TNC ends up nullable Nvarchar(MAX) whether
            // it was just created or already existed with another type.
            if (objdal.CheckExistingTableInDB("Estimation") && objdal.CheckExistingColumnInTable("Estimation", "TNC"))
            {
                objdal.InsertUpdateDeleteData("ALTER TABLE Estimation ALTER COLUMN TNC Nvarchar(MAX) NULL");
            }

            if (objdal.CheckExistingTableInDB("EstimationConfig") && !objdal.CheckExistingColumnInTable("EstimationConfig", "TNC"))
            {
                objdal.InsertUpdateDeleteData("ALTER TABLE EstimationConfig ADD TNC Nvarchar(MAX) NULL");
            }
        }
    }
}
