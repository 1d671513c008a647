/*
 * Assigns an invoice to a return section code (EXP, B2B, ECO, B2CL or B2CS) by checking rules in a
 * fixed order where the first match wins. Place of supply is worked out only for unregistered,
 * non-export, non-ECO invoices.
 */
using System;

namespace MelraRia.GSTReturns
{
    internal static class GstReturnClassifier
    {
        public static string ClassifyInvoice(GstInvoice invoice, GstTaxpayerProfile taxpayer, GstReturnRepository repository)
        {
            // Missing metadata or category becomes an empty string, which matches none of the
            // supply rules below.
            string supply = (invoice.Metadata == null ? string.Empty : invoice.Metadata.SupplyCategory ?? string.Empty)
                .Trim()
                .ToUpperInvariant();

            // Export and SEZ checks run before the registration check, so an export to a
            // registered customer is still EXP.
            if (supply.StartsWith("EXP", StringComparison.Ordinal) || supply == "EXPORT")
                return "EXP";
            if (supply.StartsWith("SEZ", StringComparison.Ordinal) || supply == "DE" || supply == "DEEMED_EXPORT")
                return "B2B";
            if (invoice.Metadata != null && invoice.Metadata.Section9_5)
                return "ECO";

            if (invoice.IsRegistered)
                return "B2B";

            var placeOfSupply = ResolvePlaceOfSupply(invoice, taxpayer, repository);
            bool interState = GstSafe.IsInterState(taxpayer == null ? string.Empty : taxpayer.StateCode, placeOfSupply);
            // The B2CL limit is 100000 for bills on or after the cutover date in the code and
            // 250000 before it. For example, an inter-state bill of 150000 is B2CL after the
            // cutover and B2CS before it.
            decimal threshold = invoice.BillDate.Date >= new DateTime(2024, 8, 1) ? 100000m : 250000m;
            return interState && invoice.InvoiceValue > threshold ? "B2CL" : "B2CS";
        }

        /// <summary>
        /// Looks for the state in this order: the explicit metadata code, the state prefix of the
        /// customer GSTIN, a repository lookup by state name, and then the state-type text.
        /// </summary>
        public static string ResolvePlaceOfSupply(GstInvoice invoice, GstTaxpayerProfile taxpayer, GstReturnRepository repository)
        {
            if (invoice.Metadata != null && !string.IsNullOrWhiteSpace(invoice.Metadata.PlaceOfSupplyCode))
                return invoice.Metadata.PlaceOfSupplyCode.Trim();

            var customerState = GstSafe.StateCodeFromGstin(invoice.CustomerGstin);
            if (!string.IsNullOrEmpty(customerState))
                return customerState;

            if (!string.IsNullOrWhiteSpace(invoice.StateName))
            {
                var fromName = repository.GetStateCodeByName(invoice.StateName);
                if (!string.IsNullOrEmpty(fromName))
                    return fromName;
            }

            // Text holding "IN" but neither "OUT" nor "INTER" counts as intra-state, so the
            // taxpayer's own state is used.
            if (invoice.StateType.IndexOf("IN", StringComparison.OrdinalIgnoreCase) >= 0 &&
                invoice.StateType.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) < 0 &&
                invoice.StateType.IndexOf("INTER", StringComparison.OrdinalIgnoreCase) < 0)
                return taxpayer == null ? string.Empty : taxpayer.StateCode;

            // An empty string means no source gave a state.
            return string.Empty;
        }
    }
}
