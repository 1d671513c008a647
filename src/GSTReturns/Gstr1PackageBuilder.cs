/*
 * Turns validated GST return data into one or more JSON payload strings, plus one document link
 * for each invoice and each credit/debit note. Build rejects missing or blocked data, then
 * SplitInvoices cuts the invoices into batches by line count. AddSizeSafeParts keeps halving any
 * batch whose serialized JSON is over the byte cap. Each payload is a dictionary tree from
 * BuildRoot, filled by the per-section builders. The note, advance, e-commerce and document-issue
 * sections go only into the earliest part. BuildSingle serializes twice so each payload can carry
 * a hash of its own hash-free form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;

namespace MelraRia.GSTReturns
{
    /// <summary>
    /// Holds no state besides the repository reference. Every section builder classifies invoices
    /// and resolves place of supply again through that repository rather than caching the results.
    /// </summary>
    public sealed class Gstr1PackageBuilder : IGstr1PackageBuilder
    {
        /// <summary>
        /// SplitInvoices counts each invoice as at least one line, so an invoice with no lines
        /// still takes one slot. Example: invoices of 5000 and 4500 lines land in separate batches,
        /// because 9500 is over 9000.
        /// </summary>
        private const int MaximumLineItemsPerFile = 9000;
        /// <summary>
        /// 4.5 × 1024 × 1024 = 4,718,592. It is compared with the UTF-8 byte count of the finished
        /// JSON, embedded hash included, not with its character count.
        /// </summary>
        private const int MaximumBytesPerFile = 4718592; // 4.5 MiB

        /// <summary>
        /// Used for the schema-verification lookup and passed to every classifier and
        /// place-of-supply call.
        /// </summary>
        private readonly GstReturnRepository repository;

        public Gstr1PackageBuilder(GstReturnRepository repository)
        {
            this.repository = repository;
        }

        /// <summary>
        /// Returns the JSON parts in the order they were produced, with the whole-return sections
        /// in the first part. It also adds one document link per invoice and per note, whichever
        /// part the document ended up in. Throws ArgumentException for missing data, request or
        /// taxpayer. Throws InvalidOperationException when blockers exist or a single part cannot
        /// fit under the byte cap.
        /// </summary>
        public GstBuiltPackage Build(GstReturnData data)
        {
            // Request and Taxpayer are dereferenced throughout the builders. Checking them here
            // gives a clear argument error instead of a later null dereference deep inside a
            // section builder.
            if (data == null || data.Request == null || data.Taxpayer == null)
            {
                throw new ArgumentException("Validated GST return data is required.");
            }

            // Stops before any JSON is built, so a blocked return never yields partial output.
            if (data.HasBlockers)
            {
                throw new InvalidOperationException(
                    "GST return contains validation blockers. Resolve them before generating JSON.");
            }

            // The schema version comes from the request. The repository supplies the verified flag
            // for that version, and the flag is copied onto the output below.
            IGstSchemaProfile schemaProfile = new GstLocalSchemaProfile(
                data.Request.SchemaVersion,
                repository.IsSchemaPortalVerified(data.Request.SchemaVersion));

            GstBuiltPackage output = new GstBuiltPackage();
            output.SchemaVersion = schemaProfile.Version;
            output.PortalSchemaVerified = schemaProfile.PortalVerified;

            // SplitInvoices returns at least one batch even for an empty invoice list. So the loop
            // below emits at least one part carrying the whole-return sections, unless a size
            // error is thrown.
            List<List<GstInvoice>> invoiceBatches = SplitInvoices(data.Invoices);
            for (int batchIndex = 0; batchIndex < invoiceBatches.Count; batchIndex++)
            {
                // Only batch 0 gets includeNonInvoiceSections, because those sections are built
                // from the whole return rather than from the batch. Later batches carry only
                // invoice-derived sections, so nothing is written twice.
                AddSizeSafeParts(
                    data,
                    invoiceBatches[batchIndex],
                    batchIndex == 0,
                    schemaProfile,
                    output.JsonFiles);
            }

            // Links cover every invoice, including those with no taxable line that the b2b and
            // b2cl builders filter out.
            foreach (GstInvoice voucher in data.Invoices)
            {
                // Uses the same classifier as the section builders and adds an A suffix for
                // amendments. Example: B2B becomes B2BA, mirroring the b2b and b2ba payload keys.
                string returnSection = GstReturnClassifier.ClassifyInvoice(voucher, data.Taxpayer, repository);
                if (IsAmendment(voucher))
                {
                    returnSection += "A";
                }

                // Tuple fields are section, document kind, id, number, date and content hash. The
                // hash comes from HashDocument, so it changes when any field that method reads
                // changes.
                output.DocumentLinks.Add(Tuple.Create(
                    returnSection,
                    "SALE",
                    voucher.BillId,
                    voucher.BillNumber,
                    voucher.BillDate,
                    HashDocument(voucher)));
            }

            foreach (GstCreditDebitNote note in data.CreditDebitNotes)
            {
                // Uses the same GSTIN-validity test as BuildCdnr and BuildCdnur, so a note's link
                // section agrees with the array the note is written to.
                string returnSection = GstSafe.IsValidGstin(note.CustomerGstin) ? "CDNR" : "CDNUR";
                if (IsAmendment(note))
                {
                    returnSection += "A";
                }

                output.DocumentLinks.Add(Tuple.Create(returnSection,
                    "SALE_NOTE",
                    note.NoteId,
                    note.NoteNumber,
                    note.NoteDate,
                    HashNote(note)));
            }

            return output;
        }

        /// <summary>
        /// Recursively halves an invoice list until every serialized part fits under
        /// MaximumBytesPerFile, appending parts to output in invoice order. Example: a batch that
        /// serializes to 6 MB splits into invoices [0, n/2) and [n/2, n). If the first half is
        /// still too big, it is split again before the second half is tried.
        /// </summary>
        private void AddSizeSafeParts(
            GstReturnData source,
            List<GstInvoice> invoices,
            bool includeNonInvoiceSections,
            IGstSchemaProfile schemaProfile,
            ICollection<string> output)
        {
            // Size is measured on the final hash-bearing JSON, so the check covers exactly the
            // string that is stored.
            string singleJson = BuildSingle(source, invoices, includeNonInvoiceSections, schemaProfile);
            int byteCount = Encoding.UTF8.GetByteCount(singleJson);
            if (byteCount <= MaximumBytesPerFile)
            {
                output.Add(singleJson);
                return;
            }

            // One invoice, or none, cannot be split further. The message differs because, when the
            // whole-return sections are attached, those sections may be what pushes the size over.
            if (invoices.Count <= 1)
            {
                throw new InvalidOperationException(includeNonInvoiceSections
                    ? "The GST non-invoice sections plus one invoice exceed 4.5 MB. Split advances/notes or prepare a smaller reviewed return package."
                    : "One invoice exceeds the 4.5 MB GST package limit and cannot be split across files. Review its item count/details.");
            }

            // Example: 7 invoices split into 3 and 4. The left half keeps
            // includeNonInvoiceSections so the whole-return sections stay in the earliest part.
            // The right half always drops them, so they are never written twice.
            int middle = invoices.Count / 2;
            AddSizeSafeParts(source, invoices.Take(middle).ToList(), includeNonInvoiceSections, schemaProfile, output);
            AddSizeSafeParts(source, invoices.Skip(middle).ToList(), false, schemaProfile, output);
        }

        /// <summary>
        /// Two passes. The first root has no hash key at all, and its JSON is hashed by the schema
        /// profile. The second root adds a hash key holding that value. Every section is rebuilt on
        /// the second pass, so the builders must give the same output for the same input for the
        /// hash to match the emitted content.
        /// </summary>
        private string BuildSingle(
            GstReturnData source,
            List<GstInvoice> invoices,
            bool includeNonInvoiceSections,
            IGstSchemaProfile schemaProfile)
        {
            string withoutHash = Serialize(BuildRoot(source, invoices, includeNonInvoiceSections, schemaProfile, false, string.Empty));
            string hash = schemaProfile.CreatePayloadHash(withoutHash);
            return Serialize(BuildRoot(source, invoices, includeNonInvoiceSections, schemaProfile, true, hash));
        }

        /// <summary>
        /// Empty sections are left out rather than written as empty arrays. For IFF returns only
        /// b2b, b2ba, cdnr, cdnra, eco and the header keys can appear. The nil and hsn summaries
        /// are not even computed for IFF.
        /// </summary>
        private Dictionary<string, object> BuildRoot(
            GstReturnData source,
            List<GstInvoice> invoices,
            bool includeNonInvoiceSections,
            IGstSchemaProfile schemaProfile,
            bool includeHash,
            string hash)
        {
            // For IFF, the b2cl, b2cs, export and amendment counterparts are still built below but
            // are never added to the root.
            bool isIff = source.Request.ReturnKind == GstReturnKind.Iff;
            Dictionary<string, object> root = new Dictionary<string, object>();
            root.Add("gstin", GstSafe.NormalizeGstin(source.Taxpayer.Gstin));
            root.Add("fp", source.Request.ReturnPeriod);
            root.Add("version", schemaProfile.Version);
            if (includeHash)
            {
                // Only reached on the second pass of BuildSingle; a null hash is written as an
                // empty string.
                root.Add("hash", hash ?? string.Empty);
            }

            // Every builder here sees only this part's invoices. So rows keyed by pos and rate, as
            // in b2cs or nil, can appear in several parts when invoices sharing a key fall into
            // different batches.
            var b2b = BuildB2B(source, invoices);
            var b2cl = BuildB2CL(source, invoices);
            var b2cs = BuildB2CS(source, invoices);
            var exports = BuildExports(source, invoices);
            var b2ba = BuildB2BA(source, invoices);
            var b2cla = BuildB2CLA(source, invoices);
            var b2csa = BuildB2CSA(source, invoices);
            var exportAmendments = BuildExportAmendments(source, invoices);
            // nil and hsn are null, not empty, when skipped or when they have no rows, which is
            // why they are tested for null below instead of Count.
            var nil = isIff ? null : BuildNil(source, invoices);
            // Notes feed the HSN summary only in the part that carries the other note sections, so
            // each note is summed into hsn exactly once across all parts.
            var hsn = isIff ? null : BuildHsn(source, invoices, includeNonInvoiceSections ? source.CreditDebitNotes : new List<GstCreditDebitNote>());

            if (b2b.Count > 0)
            {
                root.Add("b2b", b2b);
            }
            if (!isIff && b2cl.Count > 0)
            {
                root.Add("b2cl", b2cl);
            }
            if (!isIff && b2cs.Count > 0)
            {
                root.Add("b2cs", b2cs);
            }
            if (!isIff && exports.Count > 0)
            {
                root.Add("exp", exports);
            }
            if (b2ba.Count > 0)
            {
                root.Add("b2ba", b2ba);
            }
            if (!isIff && b2cla.Count > 0)
            {
                root.Add("b2cla", b2cla);
            }
            if (!isIff && b2csa.Count > 0)
            {
                root.Add("b2csa", b2csa);
            }
            if (!isIff && exportAmendments.Count > 0)
            {
                root.Add("expa", exportAmendments);
            }
            if (nil != null)
            {
                root.Add("nil", nil);
            }

            // Note, advance and ecommerce sections come from the whole return data, not from this
            // batch's invoices, so they must appear in only one file. The ecommerce builder takes
            // every invoice in the return, so all ecommerce invoices are reported in this file.
            if (includeNonInvoiceSections)
            {
                var cdnr = BuildCdnr(source);
                var cdnur = BuildCdnur(source);
                var cdnra = BuildCdnra(source);
                var cdnura = BuildCdnura(source);
                // The same advances list is split on IsAdjustment, so each advance lands in
                // exactly one of at or atadj.
                var advances = BuildAdvances(source, false);
                var adjustments = BuildAdvances(source, true);
                var eco = BuildEcommerce(source, source.Invoices);

                if (cdnr.Count > 0)
                {
                    root.Add("cdnr", cdnr);
                }
                if (!isIff && cdnur.Count > 0)
                {
                    root.Add("cdnur", cdnur);
                }
                if (cdnra.Count > 0)
                {
                    root.Add("cdnra", cdnra);
                }
                if (!isIff && cdnura.Count > 0)
                {
                    root.Add("cdnura", cdnura);
                }
                if (!isIff && advances.Count > 0)
                {
                    root.Add("at", advances);
                }
                if (!isIff && adjustments.Count > 0)
                {
                    root.Add("atadj", adjustments);
                }
                if (eco.Count > 0)
                {
                    root.Add("eco", eco);
                }
            }

            if (hsn != null)
            {
                root.Add("hsn", hsn);
            }
            // Document series are whole-return data too, so they are written only with the other
            // non-invoice sections, and never for IFF.
            if (!isIff && includeNonInvoiceSections && source.DocumentSeries.Count > 0)
            {
                root.Add("doc_issue", BuildDocumentIssue(source.DocumentSeries));
            }

            return root;
        }

        /// <summary>
        /// Takes non-amended invoices classified B2B that have at least one taxable line and groups
        /// them by normalized customer GSTIN, ignoring case. Groups follow the order in which each
        /// GSTIN first appears in the input.
        /// </summary>
        private List<object> BuildB2B(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<object> output = new List<object>();
            foreach (var group in invoices
                .Where(invoice => GstReturnClassifier.ClassifyInvoice(invoice, source.Taxpayer, repository) == "B2B"
                    && !IsAmendment(invoice)
                    && invoice.Lines.Exists(IsTaxableLine))
                .GroupBy(invoice => GstSafe.NormalizeGstin(invoice.CustomerGstin),
                    StringComparer.OrdinalIgnoreCase))
            {
                Dictionary<string, object> recipient = new Dictionary<string, object>();
                recipient.Add("ctin", group.Key);
                List<object> docs = new List<object>();
                // Within a recipient, invoices are ordered by bill date, then by bill number as a
                // string.
                foreach (GstInvoice invoice in group.OrderBy(i => i.BillDate).ThenBy(i => i.BillNumber))
                {
                    // omitPos is false: B2B entries carry their own pos, whereas in B2CL the pos
                    // is the group key.
                    docs.Add(BuildInvoiceObject(source, invoice, false));
                }

                recipient.Add("inv", docs);
                output.Add(recipient);
            }

            return output;
        }

        /// <summary>
        /// Groups non-amended B2CL invoices that have a taxable line by resolved place of supply.
        /// That value becomes each group's pos, which is why the per-invoice objects omit it.
        /// </summary>
        private List<object> BuildB2CL(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<object> output = new List<object>();
            foreach (var group in invoices
                .Where(invoice => !IsAmendment(invoice)
                    && GstReturnClassifier.ClassifyInvoice(invoice, source.Taxpayer, repository) == "B2CL"
                    && invoice.Lines.Exists(IsTaxableLine))
                .GroupBy(invoice => GstReturnClassifier.ResolvePlaceOfSupply(invoice, source.Taxpayer, repository)))
            {
                Dictionary<string, object> place = new Dictionary<string, object>();
                place.Add("pos", group.Key);
                List<object> docs = new List<object>();
                foreach (GstInvoice invoice in group.OrderBy(i => i.BillDate).ThenBy(i => i.BillNumber))
                {
                    docs.Add(BuildInvoiceObject(source, invoice, true));
                }

                place.Add("inv", docs);
                output.Add(place);
            }

            return output;
        }

        /// <summary>
        /// Unlike BuildB2B, no taxable-line filter is applied, so an amended invoice whose lines
        /// are all non-taxable still appears, with an empty itms list.
        /// </summary>
        private List<object> BuildB2BA(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<object> output = new List<object>();
            foreach (var group in invoices
                .Where(invoice => IsAmendment(invoice)
                    && GstReturnClassifier.ClassifyInvoice(invoice, source.Taxpayer, repository) == "B2B")
                .GroupBy(invoice => GstSafe.NormalizeGstin(invoice.CustomerGstin), StringComparer.OrdinalIgnoreCase))
            {
                Dictionary<string, object> recipient = new Dictionary<string, object>();
                recipient.Add("ctin", group.Key);
                List<object> docs = new List<object>();
                foreach (GstInvoice invoice in group.OrderBy(i => i.BillDate).ThenBy(i => i.BillNumber))
                {
                    // BuildInvoiceAmendmentObject reads OriginalDocumentDate.Value, so each
                    // invoice reaching here needs that date. IsAmendment alone also accepts just
                    // an original period or number.
                    docs.Add(BuildInvoiceAmendmentObject(source, invoice, false));
                }
                recipient.Add("inv", docs);
                output.Add(recipient);
            }
            return output;
        }

        private List<object> BuildB2CLA(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<object> output = new List<object>();
            foreach (var group in invoices
                .Where(invoice => IsAmendment(invoice)
                    && GstReturnClassifier.ClassifyInvoice(invoice, source.Taxpayer, repository) == "B2CL")
                .GroupBy(invoice => GstReturnClassifier.ResolvePlaceOfSupply(invoice, source.Taxpayer, repository)))
            {
                Dictionary<string, object> place = new Dictionary<string, object>();
                place.Add("pos", group.Key);
                place.Add("inv", group.OrderBy(i => i.BillDate).ThenBy(i => i.BillNumber)
                    .Select(i => (object)BuildInvoiceAmendmentObject(source, i, true)).ToList());
                output.Add(place);
            }
            return output;
        }

        /// <summary>
        /// Sums taxable lines of amended B2CS invoices into one row per original period, place of
        /// supply, rate and supply direction. Example: two intra-state 18% lines in one period and
        /// pos, with tax 90 and 36, give one row with Cgst 63 and Sgst 63.
        /// </summary>
        private List<object> BuildB2CSA(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<B2csaAccumulator> rows = new List<B2csaAccumulator>();
            foreach (GstInvoice invoice in invoices.Where(value => IsAmendment(value)
                && GstReturnClassifier.ClassifyInvoice(value, source.Taxpayer, repository) == "B2CS"))
            {
                // Pos and direction are resolved once per invoice and apply to all of its lines.
                string pos = GstReturnClassifier.ResolvePlaceOfSupply(invoice, source.Taxpayer, repository);
                bool interState = GstSafe.IsInterState(source.Taxpayer.StateCode, pos);
                foreach (GstInvoiceLine line in invoice.Lines.Where(IsTaxableLine))
                {
                    // Linear search over the rows built so far. Type is always OE here, so it is
                    // not part of the key.
                    B2csaAccumulator row = rows.Find(candidate => candidate.OriginalPeriod == invoice.Metadata.OriginalPeriod
                        && candidate.Pos == pos && candidate.Rate == line.GstRate && candidate.InterState == interState);
                    if (row == null)
                    {
                        row = new B2csaAccumulator
                        {
                            OriginalPeriod = invoice.Metadata.OriginalPeriod,
                            Pos = pos,
                            Rate = line.GstRate,
                            InterState = interState,
                            Type = "OE"
                        };
                        rows.Add(row);
                    }
                    row.Taxable += line.TaxableValue;
                    // Intra-state tax is halved into central and state totals per line. Money is
                    // applied only once, to each finished total at output time.
                    if (interState) row.Igst += line.GstAmount;
                    else { row.Cgst += line.GstAmount / 2m; row.Sgst += line.GstAmount / 2m; }
                    row.Cess += line.CessAmount;
                }
            }

            List<object> output = new List<object>();
            // Rows are ordered by original period, pos and rate. The sort is stable, so rows that
            // differ only by direction keep their insertion order.
            foreach (B2csaAccumulator row in rows.OrderBy(v => v.OriginalPeriod).ThenBy(v => v.Pos).ThenBy(v => v.Rate))
            {
                Dictionary<string, object> line = new Dictionary<string, object>();
                line.Add("omon", row.OriginalPeriod);
                line.Add("sply_ty", row.InterState ? "INTER" : "INTRA");
                line.Add("typ", row.Type);
                line.Add("pos", row.Pos);
                line.Add("rt", Number(row.Rate));
                line.Add("txval", Money(row.Taxable));
                if (row.InterState)
                {
                    line.Add("iamt", Money(row.Igst));
                }
                else
                {
                    line.Add("camt", Money(row.Cgst));
                    line.Add("samt", Money(row.Sgst));
                }
                line.Add("csamt", Money(row.Cess));
                output.Add(line);
            }
            return output;
        }

        /// <summary>
        /// Groups amended export invoices by resolved export type. Unlike the B2B amendments,
        /// invoices inside a group keep their input order.
        /// </summary>
        private List<object> BuildExportAmendments(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<object> output = new List<object>();
            foreach (var group in invoices.Where(invoice => IsAmendment(invoice)
                    && GstReturnClassifier.ClassifyInvoice(invoice, source.Taxpayer, repository) == "EXP")
                .GroupBy(invoice => ResolveExportType(invoice)))
            {
                Dictionary<string, object> exportType = new Dictionary<string, object>();
                exportType.Add("exp_typ", group.Key);
                exportType.Add("inv", group.Select(i => (object)BuildExportAmendmentObject(source, i)).ToList());
                output.Add(exportType);
            }
            return output;
        }

        /// <summary>
        /// Writes summary rows, not per-invoice entries: taxable lines of non-amended B2CS invoices
        /// are summed per pos, rate and direction. Example: an inter-state line worth 1000 with tax
        /// 180 adds 1000 to txval and 180 to iamt, and nothing to camt or samt.
        /// </summary>
        private List<object> BuildB2CS(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<B2csAccumulator> rows = new List<B2csAccumulator>();
            foreach (GstInvoice invoice in invoices.Where(value =>
                !IsAmendment(value)
                && GstReturnClassifier.ClassifyInvoice(value, source.Taxpayer, repository) == "B2CS"))
            {
                string pos = GstReturnClassifier.ResolvePlaceOfSupply(invoice, source.Taxpayer, repository);
                bool interState = GstSafe.IsInterState(source.Taxpayer.StateCode, pos);
                foreach (GstInvoiceLine line in invoice.Lines.Where(IsTaxableLine))
                {
                    // Every row is created with Type OE, so the Type test never rules out a
                    // candidate. In effect the key is pos, rate and direction.
                    B2csAccumulator row = rows.Find(value => value.Pos == pos
                        && value.Rate == line.GstRate
                        && value.InterState == interState
                        && value.Type == "OE");
                    if (row == null)
                    {
                        row = new B2csAccumulator
                        {
                            Pos = pos,
                            Rate = line.GstRate,
                            InterState = interState,
                            Type = "OE"
                        };
                        rows.Add(row);
                    }
                    row.Taxable += line.TaxableValue;
                    if (interState)
                    {
                        row.Igst += line.GstAmount;
                    }
                    else
                    {
                        row.Cgst += line.GstAmount / 2m;
                        row.Sgst += line.GstAmount / 2m;
                    }
                    row.Cess += line.CessAmount;
                }
            }

            List<object> output = new List<object>();
            // The sort is stable, so rows that share pos and rate but differ in direction keep the
            // order in which they were first created.
            foreach (B2csAccumulator row in rows.OrderBy(a => a.Pos).ThenBy(a => a.Rate))
            {
                Dictionary<string, object> line = new Dictionary<string, object>();
                line.Add("sply_ty", row.InterState ? "INTER" : "INTRA");
                line.Add("rt", Number(row.Rate));
                line.Add("typ", row.Type);
                line.Add("pos", row.Pos);
                line.Add("txval", Money(row.Taxable));
                if (row.InterState)
                {
                    line.Add("iamt", Money(row.Igst));
                }
                else
                {
                    line.Add("camt", Money(row.Cgst));
                    line.Add("samt", Money(row.Sgst));
                }
                line.Add("csamt", Money(row.Cess));
                output.Add(line);
            }

            return output;
        }

        /// <summary>
        /// Non-amended export invoices are grouped by export type and kept in input order inside
        /// each group. The shipping-bill fields sbpcode, sbnum and sbdt are added only when
        /// present.
        /// </summary>
        private List<object> BuildExports(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<object> output = new List<object>();
            foreach (var group in invoices
                .Where(invoice => !IsAmendment(invoice)
                    && GstReturnClassifier.ClassifyInvoice(invoice, source.Taxpayer, repository) == "EXP")
                .GroupBy(invoice => ResolveExportType(invoice)))
            {
                Dictionary<string, object> exportType = new Dictionary<string, object>();
                exportType.Add("exp_typ", group.Key);
                List<object> docs = new List<object>();
                foreach (GstInvoice invoice in group)
                {
                    Dictionary<string, object> doc = new Dictionary<string, object>();
                    doc.Add("inum", invoice.BillNumber);
                    doc.Add("idt", Date(invoice.BillDate));
                    doc.Add("val", Money(invoice.InvoiceValue));
                    if (!string.IsNullOrWhiteSpace(invoice.Metadata.PortCode))
                    {
                        doc.Add("sbpcode", invoice.Metadata.PortCode);
                    }
                    if (!string.IsNullOrWhiteSpace(invoice.Metadata.ShippingBillNumber))
                    {
                        doc.Add("sbnum", invoice.Metadata.ShippingBillNumber);
                    }
                    if (invoice.Metadata.ShippingBillDate.HasValue)
                    {
                        doc.Add("sbdt", Date(invoice.Metadata.ShippingBillDate.Value));
                    }
                    // export set to true makes BuildItemArray treat every line as inter-state,
                    // whatever the pos, so export items carry iamt only.
                    doc.Add("itms", BuildItemArray(source, invoice, true));
                    docs.Add(doc);
                }

                exportType.Add("inv", docs);
                output.Add(exportType);
            }

            return output;
        }

        /// <summary>
        /// Sums every non-TAXABLE line of every invoice in the part, amended or not, into at most
        /// four buckets keyed by direction and registration. NIL and EXEMPT have their own columns;
        /// any other value, null included, counts as non-GST. Example: an unregistered out-of-state
        /// line gives INTRB2C.
        /// </summary>
        private Dictionary<string, object> BuildNil(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            Dictionary<string, NilAccumulator> totals = new Dictionary<string, NilAccumulator>(StringComparer.OrdinalIgnoreCase);
            foreach (GstInvoice invoice in invoices)
            {
                string pos = GstReturnClassifier.ResolvePlaceOfSupply(
                    invoice, source.Taxpayer, repository);
                // The prefix is INTR or INTRA, and B2B or B2C is appended directly, giving
                // INTRB2B, INTRB2C, INTRAB2B or INTRAB2C.
                string supplyType = (GstSafe.IsInterState(source.Taxpayer.StateCode, pos)
                    ? "INTR" : "INTRA") + (invoice.IsRegistered ? "B2B" : "B2C");
                foreach (GstInvoiceLine line in invoice.Lines.Where(value => !IsTaxableLine(value)))
                {
                    NilAccumulator total;
                    if (!totals.TryGetValue(supplyType, out total))
                    {
                        total = new NilAccumulator { SupplyType = supplyType };
                        totals.Add(supplyType, total);
                    }
                    if (string.Equals(line.Taxability, "NIL", StringComparison.OrdinalIgnoreCase))
                        total.Nil += line.TaxableValue;
                    else if (string.Equals(line.Taxability, "EXEMPT", StringComparison.OrdinalIgnoreCase))
                        total.Exempt += line.TaxableValue;
                    else
                        total.NonGst += line.TaxableValue;
                }
            }
            // Returning null rather than an empty object makes BuildRoot leave out the nil key.
            if (totals.Count == 0) return null;

            List<object> rows = new List<object>();
            foreach (NilAccumulator total in totals.Values.OrderBy(v => v.SupplyType))
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("sply_ty", total.SupplyType);
                row.Add("nil_amt", Money(total.Nil));
                row.Add("expt_amt", Money(total.Exempt));
                row.Add("ngsup_amt", Money(total.NonGst));
                rows.Add(row);
            }
            return new Dictionary<string, object> { { "inv", rows } };
        }

        /// <summary>
        /// Takes non-amended notes whose customer GSTIN validates, grouped by normalized GSTIN
        /// ignoring case. Notes keep their input order within a group.
        /// </summary>
        private List<object> BuildCdnr(GstReturnData source)
        {
            List<object> output = new List<object>();
            foreach (var group in source.CreditDebitNotes
                .Where(note => !IsAmendment(note) && GstSafe.IsValidGstin(note.CustomerGstin))
                .GroupBy(note => GstSafe.NormalizeGstin(note.CustomerGstin), StringComparer.OrdinalIgnoreCase))
            {
                Dictionary<string, object> recipient = new Dictionary<string, object>();
                recipient.Add("ctin", group.Key);
                List<object> notes = new List<object>();
                foreach (GstCreditDebitNote note in group)
                {
                    // registered set to true makes BuildNoteObject add inv_typ, which the
                    // unregistered sections leave out.
                    notes.Add(BuildNoteObject(source, note, true));
                }
                recipient.Add("nt", notes);
                output.Add(recipient);
            }

            return output;
        }

        /// <summary>
        /// Non-amended notes without a valid customer GSTIN, written as a flat list rather than
        /// grouped by recipient.
        /// </summary>
        private List<object> BuildCdnur(GstReturnData source)
        {
            List<object> output = new List<object>();
            foreach (GstCreditDebitNote note in source.CreditDebitNotes.Where(value => !IsAmendment(value) && !GstSafe.IsValidGstin(value.CustomerGstin)))
            {
                Dictionary<string, object> cdnObject = BuildNoteObject(source, note, false);
                // typ is added after the common note fields and is derived from the supply
                // category and the note's StateType.
                cdnObject.Add("typ", ResolveUnregisteredNoteType(note));
                output.Add(cdnObject);
            }

            return output;
        }

        private List<object> BuildCdnra(GstReturnData source)
        {
            List<object> output = new List<object>();
            foreach (var group in source.CreditDebitNotes
                .Where(note => IsAmendment(note) && GstSafe.IsValidGstin(note.CustomerGstin))
                .GroupBy(note => GstSafe.NormalizeGstin(note.CustomerGstin), StringComparer.OrdinalIgnoreCase))
            {
                Dictionary<string, object> recipient = new Dictionary<string, object>();
                recipient.Add("ctin", group.Key);
                recipient.Add("nt", group.Select(n => (object)BuildNoteAmendmentObject(source, n, true)).ToList());
                output.Add(recipient);
            }
            return output;
        }

        private List<object> BuildCdnura(GstReturnData source)
        {
            List<object> output = new List<object>();
            foreach (GstCreditDebitNote note in source.CreditDebitNotes.Where(value => IsAmendment(value) && !GstSafe.IsValidGstin(value.CustomerGstin)))
            {
                Dictionary<string, object> cdnObject = BuildNoteAmendmentObject(source, note, false);
                cdnObject.Add("typ", ResolveUnregisteredNoteType(note));
                output.Add(cdnObject);
            }
            return output;
        }

        private Dictionary<string, object> BuildNoteObject(GstReturnData source, GstCreditDebitNote note, bool registered)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("ntty", note.IsCredit ? "C" : "D");
            obj.Add("nt_num", note.NoteNumber);
            obj.Add("nt_dt", Date(note.NoteDate));
            obj.Add("p_gst", "N");
            obj.Add("rsn", NormalizeReason(note.Reason));
            obj.Add("val", Money(note.NoteValue));
            obj.Add("pos", ResolveNotePos(source, note));
            obj.Add("rchrg", note.Metadata != null && note.Metadata.ReverseCharge ? "Y" : "N");
            if (registered)
            {
                obj.Add("inv_typ", ResolveInvoiceType(note.Metadata));
            }
            obj.Add("itms", BuildNoteItems(source, note));
            return obj;
        }

        /// <summary>
        /// Reads Metadata and OriginalDocumentDate.Value directly, so amended notes need both.
        /// BuildNoteObject never writes ont_num or ont_dt, so merging its keys cannot make
        /// Dictionary.Add throw on a duplicate.
        /// </summary>
        private Dictionary<string, object> BuildNoteAmendmentObject(GstReturnData source, GstCreditDebitNote note, bool registered)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("ont_num", note.Metadata.OriginalDocumentNumber);
            obj.Add("ont_dt", Date(note.Metadata.OriginalDocumentDate.Value));
            foreach (KeyValuePair<string, object> value in BuildNoteObject(source, note, registered))
            {
                obj.Add(value.Key, value.Value);
            }
            return obj;
        }

        /// <summary>
        /// Takes direction from the note's StateType containing OUT, not from a resolved pos as
        /// invoices do. StateType must therefore be non-null. Taxable lines are grouped by rate in
        /// ascending order and numbered from 1.
        /// </summary>
        private List<object> BuildNoteItems(GstReturnData source, GstCreditDebitNote note)
        {
            bool interState = note.StateType.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) >= 0;
            var groups = note.Lines
                .Where(IsTaxableLine)
                .GroupBy(l => l.GstRate)
                .OrderBy(g => g.Key);

            List<object> itms = new List<object>();
            int num = 1;
            foreach (var group in groups)
            {
                // Tax is summed per rate before it is halved, so a rate group's camt and samt are
                // each half of the group total.
                decimal tax = group.Sum(l => l.GstAmount);
                Dictionary<string, object> item = new Dictionary<string, object>();
                item.Add("txval", Money(group.Sum(l => l.TaxableValue)));
                item.Add("rt", Number(group.Key));
                if (interState)
                {
                    item.Add("iamt", Money(tax));
                }
                else
                {
                    item.Add("camt", Money(tax / 2m));
                    item.Add("samt", Money(tax / 2m));
                }
                item.Add("csamt", Money(group.Sum(l => l.CessAmount)));

                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("num", num++);
                row.Add("itm_det", item);
                itms.Add(row);
            }

            // Fallback for a positive-value note with no taxable lines: the whole note value
            // becomes one zero-rate item with no tax-amount keys. Example: a note worth 250 with
            // only exempt lines gives txval 250 and rt 0. Zero or negative values give an empty
            // list.
            if (itms.Count == 0 && note.NoteValue > 0m)
            {
                Dictionary<string, object> item = new Dictionary<string, object>();
                item.Add("txval", Money(note.NoteValue));
                item.Add("rt", 0m);
                item.Add("csamt", 0m);
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("num", 1);
                row.Add("itm_det", item);
                itms.Add(row);
            }

            return itms;
        }

        /// <summary>
        /// Groups the chosen kind of advances by their stored place-of-supply code, then by rate.
        /// The IGST, CGST and SGST columns are summed from stored amounts rather than split from
        /// one tax figure, so all three are always written.
        /// </summary>
        private List<object> BuildAdvances(GstReturnData source, bool adjustments)
        {
            List<object> output = new List<object>();
            foreach (var posGroup in source.Advances
                .Where(a => a.IsAdjustment == adjustments)
                .GroupBy(a => a.PlaceOfSupplyCode))
            {
                Dictionary<string, object> node = new Dictionary<string, object>();
                node.Add("pos", posGroup.Key);
                // Direction comes from comparing the taxpayer's state code with this group's pos
                // code.
                node.Add("sply_ty", GstSafe.IsInterState(source.Taxpayer.StateCode, posGroup.Key) ? "INTER" : "INTRA");
                List<object> rows = new List<object>();
                foreach (var rateGroup in posGroup.GroupBy(a => a.GstRate))
                {
                    Dictionary<string, object> row = new Dictionary<string, object>();
                    row.Add("rt", Number(rateGroup.Key));
                    row.Add("ad_amt", Money(rateGroup.Sum(a => a.TaxableValue)));
                    row.Add("iamt", Money(rateGroup.Sum(a => a.IgstAmount)));
                    row.Add("camt", Money(rateGroup.Sum(a => a.CgstAmount)));
                    row.Add("samt", Money(rateGroup.Sum(a => a.SgstAmount)));
                    row.Add("csamt", Money(rateGroup.Sum(a => a.CessAmount)));
                    rows.Add(row);
                }

                node.Add("itms", rows);
                output.Add(node);
            }

            return output;
        }

        /// <summary>
        /// Takes invoices flagged Section9_5 from the list it is given, which BuildRoot passes as
        /// the whole return. Groups them by normalized e-commerce GSTIN, then by resolved pos, and
        /// writes one row per pair. An inter-state pos puts tax into iamt; an intra-state pos
        /// splits it evenly into camt and samt.
        /// </summary>
        private List<object> BuildEcommerce(GstReturnData source, IEnumerable<GstInvoice> invoices)
        {
            List<object> output = new List<object>();
            foreach (var ecommerceGroup in invoices
                .Where(i => i.Metadata != null && i.Metadata.Section9_5)
                .GroupBy(i => GstSafe.NormalizeGstin(i.Metadata.EcommerceGstin), StringComparer.OrdinalIgnoreCase))
            {
                string supplierGstin = ecommerceGroup.Key;
                foreach (var posGroup in ecommerceGroup.GroupBy(i => GstReturnClassifier.ResolvePlaceOfSupply(i, source.Taxpayer, repository)))
                {
                    Dictionary<string, object> row = new Dictionary<string, object>();
                    row.Add("etin", supplierGstin);
                    row.Add("pos", posGroup.Key);
                    row.Add("sply_ty", GstSafe.IsInterState(source.Taxpayer.StateCode, posGroup.Key) ? "INTER" : "INTRA");
                    row.Add("txval", Money(posGroup.Sum(i => i.Lines.Where(IsTaxableLine).Sum(l => l.TaxableValue))));
                    row.Add("iamt", Money(posGroup.Sum(i => i.Lines.Sum(l => GstSafe.IsInterState(source.Taxpayer.StateCode, posGroup.Key) ? l.GstAmount : 0m))));
                    row.Add("camt", Money(posGroup.Sum(i => i.Lines.Sum(l => GstSafe.IsInterState(source.Taxpayer.StateCode, posGroup.Key) ? 0m : l.GstAmount / 2m))));
                    row.Add("samt", Money(posGroup.Sum(i => i.Lines.Sum(l => GstSafe.IsInterState(source.Taxpayer.StateCode, posGroup.Key) ? 0m : l.GstAmount / 2m))));
                    row.Add("csamt", Money(posGroup.Sum(i => i.Lines.Sum(l => l.CessAmount))));
                    output.Add(row);
                }
            }
            return output;
        }

        /// <summary>
        /// Summarizes every line of every invoice in the part, plus the given notes, into separate
        /// B2B and B2C tables keyed by HSN/SAC, unit and rate. Credit notes subtract and debit
        /// notes add. Returns null when both tables are empty, so BuildRoot leaves out hsn.
        /// </summary>
        private Dictionary<string, object> BuildHsn(
            GstReturnData source,
            IEnumerable<GstInvoice> invoices,
            IEnumerable<GstCreditDebitNote> notes)
        {
            List<HsnAccumulator> b2bRows = new List<HsnAccumulator>();
            List<HsnAccumulator> b2cRows = new List<HsnAccumulator>();

            foreach (GstInvoice invoice in invoices)
            {
                // For invoices, registration comes from IsRegistered and direction from the
                // resolved pos.
                bool registered = invoice.IsRegistered;
                string pos = GstReturnClassifier.ResolvePlaceOfSupply(invoice, source.Taxpayer, repository);
                bool interState = GstSafe.IsInterState(source.Taxpayer.StateCode, pos);
                foreach (GstInvoiceLine line in invoice.Lines)
                {
                    AddHsn(registered ? b2bRows : b2cRows, line, interState, 1m);
                }
            }

            foreach (GstCreditDebitNote note in notes)
            {
                // For notes, registration is GSTIN validity and direction is the StateType OUT
                // test, matching how BuildCdnr and BuildNoteItems treat notes.
                bool registered = GstSafe.IsValidGstin(note.CustomerGstin);
                bool interState = note.StateType.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) >= 0;
                // Example: a credit-note line with taxable value 500 and quantity 2 lowers the
                // matching row's Taxable by 500 and its Quantity by 2.
                decimal sign = note.IsCredit ? -1m : 1m;
                foreach (GstInvoiceLine line in note.Lines)
                {
                    AddHsn(registered ? b2bRows : b2cRows, line, interState, sign);
                }
            }

            if (b2bRows.Count == 0 && b2cRows.Count == 0)
            {
                return null;
            }

            Dictionary<string, object> root = new Dictionary<string, object>();
            if (b2bRows.Count > 0)
            {
                root.Add("hsn_b2b", HsnRows(b2bRows));
            }
            if (b2cRows.Count > 0)
            {
                root.Add("hsn_b2c", HsnRows(b2cRows));
            }
            return root;
        }

        /// <summary>
        /// Finds a row by HSN and unit ignoring case, plus an exact rate match, with a linear
        /// search. The first line seen for a key supplies the stored description and the casing of
        /// HSN and unit.
        /// </summary>
        private static void AddHsn(
            List<HsnAccumulator> target,
            GstInvoiceLine line,
            bool interState,
            decimal sign)
        {
            HsnAccumulator row = target.Find(value =>
                string.Equals(value.Hsn, line.HsnSac, StringComparison.OrdinalIgnoreCase)
                && string.Equals(value.Uqc, line.Uqc, StringComparison.OrdinalIgnoreCase)
                && value.Rate == line.GstRate);
            if (row == null)
            {
                row = new HsnAccumulator
                {
                    Hsn = line.HsnSac,
                    Uqc = line.Uqc,
                    Rate = line.GstRate,
                    Description = line.Description
                };
                target.Add(row);
            }
            row.Quantity += sign * line.Quantity;
            row.Taxable += sign * line.TaxableValue;
            if (interState)
            {
                row.Igst += sign * line.GstAmount;
            }
            else
            {
                // This evaluates as (sign × GstAmount) / 2. Example: a credit line with tax 36
                // adds -18 to both Cgst and Sgst.
                row.Cgst += sign * line.GstAmount / 2m;
                row.Sgst += sign * line.GstAmount / 2m;
            }
            row.Cess += sign * line.CessAmount;
        }

        /// <summary>
        /// Sorts rows by HSN, then rate, and numbers them from 1 after sorting. Every tax column is
        /// written even when zero, because a row may hold both inter- and intra-state totals.
        /// </summary>
        private static List<object> HsnRows(IEnumerable<HsnAccumulator> rows)
        {
            List<object> output = new List<object>();
            int number = 1;
            foreach (HsnAccumulator accumulator in rows.OrderBy(r => r.Hsn).ThenBy(r => r.Rate))
            {
                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("num", number++);
                row.Add("hsn_sc", accumulator.Hsn);
                row.Add("desc", accumulator.Description ?? string.Empty);
                row.Add("uqc", accumulator.Uqc);
                row.Add("qty", Quantity(accumulator.Quantity));
                row.Add("rt", Number(accumulator.Rate));
                row.Add("txval", Money(accumulator.Taxable));
                row.Add("iamt", Money(accumulator.Igst));
                row.Add("samt", Money(accumulator.Sgst));
                row.Add("camt", Money(accumulator.Cgst));
                row.Add("csamt", Money(accumulator.Cess));
                output.Add(row);
            }

            return output;
        }

        /// <summary>
        /// Groups series by document type in order of first appearance. doc_num counts the groups
        /// across the section, while num restarts at 1 inside each group. The count fields are
        /// copied as stored.
        /// </summary>
        private Dictionary<string, object> BuildDocumentIssue(IEnumerable<GstDocumentSeries> series)
        {
            List<object> docDetails = new List<object>();
            int detailNumber = 1;
            foreach (var typeGroup in series.GroupBy(s => s.DocumentType))
            {
                Dictionary<string, object> detail = new Dictionary<string, object>();
                detail.Add("doc_num", detailNumber++);
                detail.Add("doc_typ", typeGroup.Key);
                List<object> docs = new List<object>();
                int docNumber = 1;
                foreach (GstDocumentSeries item in typeGroup)
                {
                    Dictionary<string, object> doc = new Dictionary<string, object>();
                    doc.Add("num", docNumber++);
                    doc.Add("from", item.FromNumber);
                    doc.Add("to", item.ToNumber);
                    doc.Add("totnum", item.TotalIssued);
                    doc.Add("cancel", item.Cancelled);
                    doc.Add("net_issue", item.NetIssued);
                    docs.Add(doc);
                }

                detail.Add("docs", docs);
                docDetails.Add(detail);
            }

            return new Dictionary<string, object> { { "doc_det", docDetails } };
        }

        /// <summary>
        /// With null Metadata, rchrg is N, inv_typ is R and no etin is written. etin appears only
        /// when an e-commerce GSTIN is non-blank.
        /// </summary>
        private Dictionary<string, object> BuildInvoiceObject(GstReturnData source, GstInvoice invoice, bool omitPos)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("inum", invoice.BillNumber);
            obj.Add("idt", Date(invoice.BillDate));
            obj.Add("val", Money(invoice.InvoiceValue));
            if (!omitPos)
            {
                obj.Add("pos", GstReturnClassifier.ResolvePlaceOfSupply(invoice, source.Taxpayer, repository));
            }
            obj.Add("rchrg", invoice.Metadata != null && invoice.Metadata.ReverseCharge ? "Y" : "N");
            obj.Add("inv_typ", ResolveInvoiceType(invoice.Metadata));
            if (invoice.Metadata != null && !string.IsNullOrWhiteSpace(invoice.Metadata.EcommerceGstin))
            {
                obj.Add("etin", invoice.Metadata.EcommerceGstin);
            }
            obj.Add("itms", BuildItemArray(source, invoice, false));
            return obj;
        }

        /// <summary>
        /// Reads Metadata and OriginalDocumentDate.Value without null checks, so the amended
        /// invoice needs both. The base keys are merged after oinum and oidt, and
        /// BuildInvoiceObject never writes those two keys.
        /// </summary>
        private Dictionary<string, object> BuildInvoiceAmendmentObject(GstReturnData source, GstInvoice invoice, bool omitPos)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("oinum", invoice.Metadata.OriginalDocumentNumber);
            obj.Add("oidt", Date(invoice.Metadata.OriginalDocumentDate.Value));
            foreach (KeyValuePair<string, object> value in BuildInvoiceObject(source, invoice, omitPos))
            {
                obj.Add(value.Key, value.Value);
            }
            return obj;
        }

        /// <summary>
        /// Builds the export amendment entry field by field rather than reusing BuildInvoiceObject,
        /// so it has no pos, rchrg, inv_typ or etin keys.
        /// </summary>
        private Dictionary<string, object> BuildExportAmendmentObject(GstReturnData source, GstInvoice invoice)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj.Add("oinum", invoice.Metadata.OriginalDocumentNumber);
            obj.Add("oidt", Date(invoice.Metadata.OriginalDocumentDate.Value));
            obj.Add("inum", invoice.BillNumber);
            obj.Add("idt", Date(invoice.BillDate));
            obj.Add("val", Money(invoice.InvoiceValue));
            if (!string.IsNullOrWhiteSpace(invoice.Metadata.PortCode)) obj.Add("sbpcode", invoice.Metadata.PortCode);
            if (!string.IsNullOrWhiteSpace(invoice.Metadata.ShippingBillNumber)) obj.Add("sbnum", invoice.Metadata.ShippingBillNumber);
            if (invoice.Metadata.ShippingBillDate.HasValue) obj.Add("sbdt", Date(invoice.Metadata.ShippingBillDate.Value));
            obj.Add("itms", BuildItemArray(source, invoice, true));
            return obj;
        }

        /// <summary>
        /// Collapses an invoice's taxable lines into one item per distinct rate, in ascending order
        /// and numbered from 1. Example: lines at 5%, 18% and 18% give num 1 for 5% and num 2 for
        /// the summed 18% lines.
        /// </summary>
        private List<object> BuildItemArray(GstReturnData source, GstInvoice invoice, bool export)
        {
            string pos = GstReturnClassifier.ResolvePlaceOfSupply(invoice, source.Taxpayer, repository);
            // Exports are always inter-state here; otherwise direction follows the taxpayer's
            // state compared with the resolved pos.
            bool interState = export || GstSafe.IsInterState(source.Taxpayer.StateCode, pos);
            var groups = invoice.Lines
                .Where(IsTaxableLine)
                .GroupBy(l => l.GstRate)
                .OrderBy(g => g.Key);

            List<object> itms = new List<object>();
            int num = 1;
            foreach (var group in groups)
            {
                decimal taxAmount = group.Sum(l => l.GstAmount);
                Dictionary<string, object> item = new Dictionary<string, object>();
                item.Add("txval", Money(group.Sum(l => l.TaxableValue)));
                item.Add("rt", Number(group.Key));
                if (interState)
                {
                    item.Add("iamt", Money(taxAmount));
                }
                else
                {
                    item.Add("camt", Money(taxAmount / 2m));
                    item.Add("samt", Money(taxAmount / 2m));
                }
                item.Add("csamt", Money(group.Sum(l => l.CessAmount)));

                Dictionary<string, object> row = new Dictionary<string, object>();
                row.Add("num", num++);
                row.Add("itm_det", item);
                itms.Add(row);
            }

            return itms;
        }

        /// <summary>
        /// Packs invoices greedily in input order. An invoice starts a new batch only when the
        /// current batch is non-empty and adding its lines would pass the limit. So an invoice with
        /// more than 9000 lines gets a batch of its own instead of being rejected here.
        /// </summary>
        private static List<List<GstInvoice>> SplitInvoices(IList<GstInvoice> invoices)
        {
            List<List<GstInvoice>> batches = new List<List<GstInvoice>>();
            List<GstInvoice> current = new List<GstInvoice>();
            int currentLines = 0;
            foreach (GstInvoice invoice in invoices)
            {
                // Example: with 8995 lines already in the batch, a 10-line invoice would make 9005
                // and starts a new batch, while a 5-line invoice makes exactly 9000 and stays.
                int lines = Math.Max(1, invoice.Lines.Count);
                if (current.Count > 0 && currentLines + lines > MaximumLineItemsPerFile)
                {
                    batches.Add(current);
                    current = new List<GstInvoice>();
                    currentLines = 0;
                }
                current.Add(invoice);
                currentLines += lines;
            }
            // The batches.Count == 0 test adds one empty batch for an empty invoice list, so Build
            // still emits a part with the whole-return sections.
            if (current.Count > 0 || batches.Count == 0)
            {
                batches.Add(current);
            }
            return batches;
        }

        /// <summary>
        /// MaxJsonLength is raised so the serializer's default length limit cannot throw for a part
        /// that is still under the byte cap. The byte check in AddSizeSafeParts is the only size
        /// limit.
        /// </summary>
        private static string Serialize(object value)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            serializer.MaxJsonLength = int.MaxValue;
            serializer.RecursionLimit = 200;
            return serializer.Serialize(value);
        }

        /// <summary>
        /// Joins bill number, invariant date, value and each line's name, quantity, taxable value,
        /// rate and tax with pipes, then hashes the result with GstSafe.Sha256Text. Fields not
        /// listed, such as HSN or customer GSTIN, do not affect the hash.
        /// </summary>
        private static string HashDocument(GstInvoice invoice)
        {
            StringBuilder basis = new StringBuilder();
            basis.Append(invoice.BillNumber).Append('|')
                .Append(invoice.BillDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture)).Append('|')
                .Append(invoice.InvoiceValue.ToString(CultureInfo.InvariantCulture));
            foreach (GstInvoiceLine line in invoice.Lines)
            {
                basis.Append('|').Append(line.ItemName)
                    .Append('|').Append(line.Quantity.ToString(CultureInfo.InvariantCulture))
                    .Append('|').Append(line.TaxableValue.ToString(CultureInfo.InvariantCulture))
                    .Append('|').Append(line.GstRate.ToString(CultureInfo.InvariantCulture))
                    .Append('|').Append(line.GstAmount.ToString(CultureInfo.InvariantCulture));
            }

            return GstSafe.Sha256Text(basis.ToString());
        }

        /// <summary>
        /// Covers the note number, date and value, plus each line's name, taxable value and tax.
        /// Quantity and rate are not included.
        /// </summary>
        private static string HashNote(GstCreditDebitNote note)
        {
            StringBuilder basis = new StringBuilder();
            basis.Append(note.NoteNumber).Append('|')
                .Append(note.NoteDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture)).Append('|')
                .Append(note.NoteValue.ToString(CultureInfo.InvariantCulture));
            foreach (GstInvoiceLine line in note.Lines)
            {
                basis.Append('|').Append(line.ItemName).Append('|')
                    .Append(line.TaxableValue).Append('|').Append(line.GstAmount);
            }

            return GstSafe.Sha256Text(basis.ToString());
        }

        /// <summary>
        /// Case-insensitive after ToUpperInvariant: SEZWP gives SEWP, SEZWOP gives SEWOP, DE or
        /// DEEMED_EXPORT give DE. Anything else gives R, including null metadata or a null
        /// category.
        /// </summary>
        private static string ResolveInvoiceType(GstDocumentMetadata metadata)
        {
            string category = metadata == null ? string.Empty : (metadata.SupplyCategory ?? string.Empty).ToUpperInvariant();
            if (category == "SEZWP") return "SEWP";
            if (category == "SEZWOP") return "SEWOP";
            if (category == "DE" || category == "DEEMED_EXPORT") return "DE";
            return "R";
        }

        /// <summary>
        /// Missing metadata or a blank export type defaults to WOPAY. Any other value is
        /// upper-cased and used as the group key without further checks.
        /// </summary>
        private static string ResolveExportType(GstInvoice invoice)
        {
            string exportType = invoice.Metadata == null ? string.Empty : invoice.Metadata.ExportType;
            return string.IsNullOrWhiteSpace(exportType) ? "WOPAY" : exportType.ToUpperInvariant();
        }

        /// <summary>
        /// A category starting with EXP, after upper-casing, maps to EXPWP whatever the direction.
        /// Otherwise a StateType without OUT gives B2CS and one with OUT gives B2CL.
        /// </summary>
        private static string ResolveUnregisteredNoteType(GstCreditDebitNote note)
        {
            string category = note.Metadata == null ? string.Empty : (note.Metadata.SupplyCategory ?? string.Empty).ToUpperInvariant();
            if (category.StartsWith("EXP", StringComparison.Ordinal)) return "EXPWP";
            return note.StateType.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) < 0 ? "B2CS" : "B2CL";
        }

        /// <summary>
        /// Tries three sources in turn: the metadata's place-of-supply code, then the state code
        /// from the customer GSTIN, then the taxpayer's own state when StateType lacks OUT. If none
        /// applies, it returns an empty string.
        /// </summary>
        private static string ResolveNotePos(GstReturnData source, GstCreditDebitNote note)
        {
            if (note.Metadata != null && !string.IsNullOrWhiteSpace(note.Metadata.PlaceOfSupplyCode))
            {
                return note.Metadata.PlaceOfSupplyCode;
            }

            string customerState = GstSafe.StateCodeFromGstin(note.CustomerGstin);
            if (!string.IsNullOrEmpty(customerState))
            {
                return customerState;
            }

            return note.StateType.IndexOf("OUT", StringComparison.OrdinalIgnoreCase) < 0
                ? source.Taxpayer.StateCode : string.Empty;
        }

        /// <summary>
        /// A null or blank reason becomes Others; any other reason is written trimmed.
        /// </summary>
        private static string NormalizeReason(string value)
        {
            string reason = (value ?? string.Empty).Trim();
            return reason.Length == 0 ? "Others" : reason;
        }

        /// <summary>
        /// Only a case-insensitive TAXABLE counts. Null, NIL, EXEMPT or any other value keeps a
        /// line out of item arrays and sends it to the nil summary instead.
        /// </summary>
        private static bool IsTaxableLine(GstInvoiceLine line)
        {
            return string.Equals(line.Taxability, "TAXABLE", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Any one of original period, original number or original date marks the invoice as an
        /// amendment. A null invoice or null metadata counts as an original.
        /// </summary>
        private static bool IsAmendment(GstInvoice invoice)
        {
            return invoice != null && invoice.Metadata != null && (!string.IsNullOrWhiteSpace(invoice.Metadata.OriginalPeriod)
                || !string.IsNullOrWhiteSpace(invoice.Metadata.OriginalDocumentNumber)
                || invoice.Metadata.OriginalDocumentDate.HasValue);
        }

        /// <summary>
        /// Same rule as the invoice overload, applied to notes; it decides the cdnr or cdnra split
        /// and the A suffix on note links.
        /// </summary>
        private static bool IsAmendment(GstCreditDebitNote note)
        {
            return note != null && note.Metadata != null && (!string.IsNullOrWhiteSpace(note.Metadata.OriginalPeriod)
                || !string.IsNullOrWhiteSpace(note.Metadata.OriginalDocumentNumber)
                || note.Metadata.OriginalDocumentDate.HasValue);
        }

        /// <summary>
        /// Two-digit day and month and a four-digit year, joined by dashes. The invariant culture
        /// keeps digits and calendar the same whatever the thread culture.
        /// </summary>
        private static string Date(DateTime value)
        {
            return value.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
        }

        private static decimal Money(decimal value)
        {
            return GstSafe.Money(value);
        }

        private static decimal Quantity(decimal value)
        {
            return GstSafe.Quantity(value);
        }

        /// <summary>
        /// Rounds rates to three decimals with halves going away from zero. Example: 12.3455
        /// becomes 12.346 and -0.0005 becomes -0.001.
        /// </summary>
        private static decimal Number(decimal value)
        {
            return Math.Round(value, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Running totals for one b2cs row. Pos, Rate, InterState and Type are set when the row is
        /// created; only the amount fields change afterwards.
        /// </summary>
        private sealed class B2csAccumulator
        {
            public string Pos;
            public decimal Rate;
            public bool InterState;
            public string Type;
            public decimal Taxable;
            public decimal Igst;
            public decimal Cgst;
            public decimal Sgst;
            public decimal Cess;
        }

        /// <summary>
        /// Same as the b2cs accumulator, plus OriginalPeriod, which is part of the lookup key and
        /// sets the output row's omon.
        /// </summary>
        private sealed class B2csaAccumulator
        {
            public string OriginalPeriod;
            public string Pos;
            public decimal Rate;
            public bool InterState;
            public string Type;
            public decimal Taxable;
            public decimal Igst;
            public decimal Cgst;
            public decimal Sgst;
            public decimal Cess;
        }

        /// <summary>
        /// Totals for one nil-section supply type. Each non-taxable line adds its taxable value to
        /// exactly one of Nil, Exempt or NonGst.
        /// </summary>
        private sealed class NilAccumulator
        {
            public string SupplyType;
            public decimal Nil;
            public decimal Exempt;
            public decimal NonGst;
        }

        /// <summary>
        /// Quantity and amounts are signed sums, so credit notes can bring a row to zero or below.
        /// Igst, Cgst and Sgst can all be non-zero when lines of both directions share a key.
        /// </summary>
        private sealed class HsnAccumulator
        {
            public string Hsn;
            public string Uqc;
            public string Description;
            public decimal Rate;
            public decimal Quantity;
            public decimal Taxable;
            public decimal Igst;
            public decimal Cgst;
            public decimal Sgst;
            public decimal Cess;
        }
    }
}
