/*
 * Carries the result of building a GST return package: the schema version used, whether that
 * schema was checked against the portal, the JSON file names produced, and six-field document link
 * tuples.
 */
using System;
using System.Collections.Generic;

namespace MelraRia.GSTReturns
{
    public sealed class GstBuiltPackage
    {
        public GstBuiltPackage()
        {
            // Both lists start empty and have private setters, so callers can add entries but
            // cannot replace either list.
            JsonFiles = new List<string>();
            DocumentLinks = new List<Tuple<string, string, int, string, DateTime, string>>();
        }

        public string SchemaVersion { get; set; }
        public bool PortalSchemaVerified { get; set; }
        public List<string> JsonFiles { get; private set; }
        public List<Tuple<string, string, int, string, DateTime, string>> DocumentLinks { get; private set; }
    }
}
