/*
 * Repairs the running program's own config file when the encrypted "con" connection string or the
 * Key0 setting is blank, or the update feed setting is blank or still holds a placeholder host.
 * When only the feed is wrong, it rewrites that one setting. Otherwise it copies seed database
 * files from the program folder into a data folder and builds an encrypted LocalDB connection
 * string. It then writes the full set of settings. Every edit goes through LoadOrCreateConfig, the
 * upsert helpers and SaveConfig, then RefreshConfig so ConfigurationManager rereads the changed
 * sections. Each outcome or failure is appended to a daily log.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Xml;
using EnCryptDecrypt;

namespace MelraRia
{
    internal static class FreshInstallConfigRepairHelper
    {
        /// <summary>
        /// Base name for the .mdf and _log.ldf files, the catalog, two settings and the log folder.
        /// </summary>
        private const string DatabaseName = "MelraRia";
        private const string OtaFeedUrl = "https://updates.example/app-updates/latest.json";

        public static void EnsureFreshInstallConfig()
        {
            try
            {
                // A missing "con" entry is read as null and then treated as blank, rather than
                // throwing on the indexer.
                string encryptedConnection = Convert.ToString(ConfigurationManager.ConnectionStrings["con"] == null
                    ? null
                    : ConfigurationManager.ConnectionStrings["con"].ConnectionString);
                string encryptedSetting = Convert.ToString(ConfigurationManager.AppSettings["Key0"]);
                string currentFeed = Convert.ToString(ConfigurationManager.AppSettings["OtaUpdateFeedUrl"]);
                bool blankConnection = string.IsNullOrWhiteSpace(encryptedConnection);
                bool blankSetting = string.IsNullOrWhiteSpace(encryptedSetting);
                // The placeholder check is case-insensitive, so any casing of the host still
                // counts as unset.
                bool feedMissingOrPlaceholder = string.IsNullOrWhiteSpace(currentFeed)
                    || currentFeed.IndexOf("your-domain.com", StringComparison.OrdinalIgnoreCase) >= 0;

                // When all three values are usable, nothing is read from or written to disk.
                if (!blankConnection && !blankSetting && !feedMissingOrPlaceholder)
                {
                    return;
                }

                string configPath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                // Without a config file path there is nowhere to write the repair, so it stops
                // here.
                if (string.IsNullOrWhiteSpace(configPath))
                {
                    return;
                }

                // Both encrypted values present means only the feed triggered the repair, so only
                // that setting changes and the database files are left alone.
                if (!blankConnection && !blankSetting)
                {
                    XmlDocument workingConfig = LoadOrCreateConfig(configPath);
                    UpsertAppSetting(workingConfig, "OtaUpdateFeedUrl", OtaFeedUrl);
                    SaveConfig(workingConfig, configPath);
                    RefreshConfig();
                    WriteLog("Corrected OTA feed URL in existing config.");
                    return;
                }

                // Drive D is chosen whenever its root exists, otherwise C; CreateDirectory does
                // nothing if the folder is already there.
                string dataRoot = Directory.Exists(@"D:\")
                    ? @"D:\renroDor\DB"
                    : @"C:\renroDor\DB";
                Directory.CreateDirectory(dataRoot);

                string appFolder = AppDomain.CurrentDomain.BaseDirectory;
                string targetMdf = Path.Combine(dataRoot, DatabaseName + ".mdf");
                string targetLdf = Path.Combine(dataRoot, DatabaseName + "_log.ldf");
                // Seeds are copied only into missing targets, so an existing database is never
                // overwritten; with no seed present, nothing is copied but the connection still
                // points at the target path.
                CopySeedIfMissing(Path.Combine(appFolder, DatabaseName + ".mdf"), targetMdf);
                CopySeedIfMissing(Path.Combine(appFolder, DatabaseName + "_log.ldf"), targetLdf);

                // Points LocalDB at the copied file, e.g. D:\renroDor\DB\MelraRia.mdf when drive D
                // exists.
                string connection = "Data Source=(LocalDB)\\MSSQLLocalDB;AttachDbFileName="
                    + targetMdf
                    + ";Initial Catalog=" + DatabaseName
                    + ".mdf;Integrated Security=True;Connect Timeout=30;Encrypt=False;TrustServerCertificate=True;";
                string encryptedConnectionString = CryptorEngine.Encrypt(connection, true);
                // Key0 stores the encrypted .mdf path itself, not the connection string.
                string encryptedServerSetting = CryptorEngine.Encrypt(targetMdf, true);

                // The file is reloaded and every key is upserted, so present entries get new
                // values in place and unrelated entries in the file remain.
                XmlDocument config = LoadOrCreateConfig(configPath);
                UpsertAppSetting(config, "DatabaseName", DatabaseName);
                UpsertAppSetting(config, "SourceDatabaseName", DatabaseName);
                UpsertAppSetting(config, "SecurityKey", "123");
                UpsertAppSetting(config, "OtaUpdateFeedUrl", OtaFeedUrl);
                UpsertAppSetting(config, "ClientSettingsProvider.ServiceUri", string.Empty);
                UpsertAppSetting(config, "Key0", encryptedServerSetting);
                UpsertConnectionString(config, encryptedConnectionString);
                EnsureStartupAndSystemWeb(config);
                SaveConfig(config, configPath);
                RefreshConfig();
                WriteLog("Repaired blank fresh-install config. Database path: " + targetMdf);
            }
            catch (Exception ex)
            {
                // Any failure, including file access or XML parse errors, is only logged, so the
                // exception never reaches the caller.
                WriteLog("Fresh install config repair failed: " + ex);
            }
        }

        private static void CopySeedIfMissing(string source, string destination)
        {
            // Copy runs with overwrite false, and the existence check before it keeps it from
            // throwing on an existing destination.
            if (File.Exists(destination) || !File.Exists(source))
            {
                return;
            }

            File.Copy(source, destination, false);
        }

        private static XmlDocument LoadOrCreateConfig(string configPath)
        {
            XmlDocument doc = new XmlDocument();
            // A zero-length file is treated like a missing one, since loading it would fail for
            // lack of a root element.
            if (File.Exists(configPath) && new FileInfo(configPath).Length > 0)
            {
                doc.Load(configPath);
            }
            else
            {
                doc.LoadXml("<configuration>" +
                    "<configSections></configSections>" +
                    "<appSettings></appSettings>" +
                    "<connectionStrings></connectionStrings>" +
                    "</configuration>");
            }

            // A root not named configuration is replaced by the empty skeleton, dropping its
            // former contents.
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "configuration")
            {
                doc.LoadXml("<configuration>" +
                    "<configSections></configSections>" +
                    "<appSettings></appSettings>" +
                    "<connectionStrings></connectionStrings>" +
                    "</configuration>");
            }

            // Both sections are guaranteed here so the upsert helpers always find a parent.
            EnsureChild(doc, doc.DocumentElement, "appSettings");
            EnsureChild(doc, doc.DocumentElement, "connectionStrings");
            return doc;
        }

        private static XmlElement EnsureChild(XmlDocument doc, XmlNode parent, string name)
        {
            // The path matches direct children only; with duplicates, the first one is returned.
            XmlElement existing = parent.SelectSingleNode(name) as XmlElement;
            if (existing != null)
            {
                return existing;
            }

            XmlElement created = doc.CreateElement(name);
            parent.AppendChild(created);
            return created;
        }

        private static void UpsertAppSetting(XmlDocument doc, string key, string value)
        {
            XmlElement appSettings = EnsureChild(doc, doc.DocumentElement, "appSettings");
            // Only the first add element with this key is matched, so duplicate keys beyond it
            // keep their old values.
            XmlElement add = appSettings.SelectSingleNode("add[@key='" + key + "']") as XmlElement;
            if (add == null)
            {
                add = doc.CreateElement("add");
                add.SetAttribute("key", key);
                appSettings.AppendChild(add);
            }
            // A null value is written as an empty string, so the attribute always exists.
            add.SetAttribute("value", value ?? string.Empty);
        }

        private static void UpsertConnectionString(XmlDocument doc, string encryptedConnection)
        {
            XmlElement connectionStrings = EnsureChild(doc, doc.DocumentElement, "connectionStrings");
            XmlElement add = connectionStrings.SelectSingleNode("add[@name='con']") as XmlElement;
            if (add == null)
            {
                add = doc.CreateElement("add");
                add.SetAttribute("name", "con");
                connectionStrings.AppendChild(add);
            }
            // The provider is set on every call, overwriting whatever the existing entry had.
            add.SetAttribute("providerName", "system.data.sqlclient");
            add.SetAttribute("connectionString", encryptedConnection ?? string.Empty);
        }

        private static void EnsureStartupAndSystemWeb(XmlDocument doc)
        {
            // An existing startup element is kept as is; one is built only when absent.
            if (doc.DocumentElement.SelectSingleNode("startup") == null)
            {
                XmlElement startup = doc.CreateElement("startup");
                startup.SetAttribute("useLegacyV2RuntimeActivationPolicy", "true");
                XmlElement runtime = doc.CreateElement("supportedRuntime");
                runtime.SetAttribute("version", "v4.0");
                runtime.SetAttribute("sku", ".NETFramework,Version=v4.8");
                startup.AppendChild(runtime);
                doc.DocumentElement.AppendChild(startup);
            }

            if (doc.DocumentElement.SelectSingleNode("system.web") == null)
            {
                XmlDocumentFragment fragment = doc.CreateDocumentFragment();
                // Assigning InnerXml parses the markup into nodes, and appending the fragment
                // moves those nodes under the root.
                fragment.InnerXml = "<system.web>"
                    + "<membership defaultProvider=\"ClientAuthenticationMembershipProvider\">"
                    + "<providers><add name=\"ClientAuthenticationMembershipProvider\" "
                    + "type=\"System.Web.ClientServices.Providers.ClientFormsAuthenticationMembershipProvider, "
                    + "System.Web.Extensions, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35\" "
                    + "serviceUri=\"\" /></providers></membership>"
                    + "<roleManager defaultProvider=\"ClientRoleProvider\" enabled=\"true\">"
                    + "<providers><add name=\"ClientRoleProvider\" "
                    + "type=\"System.Web.ClientServices.Providers.ClientRoleProvider, "
                    + "System.Web.Extensions, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35\" "
                    + "serviceUri=\"\" cacheTimeout=\"86400\" /></providers></roleManager>"
                    + "</system.web>";
                doc.DocumentElement.AppendChild(fragment);
            }
        }

        private static void SaveConfig(XmlDocument doc, string configPath)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // UTF8Encoding(false) writes the file without a byte order mark.
            settings.Encoding = new UTF8Encoding(false);
            // XmlWriter.Create replaces the file's contents rather than appending to it.
            using (XmlWriter writer = XmlWriter.Create(configPath, settings))
            {
                doc.Save(writer);
            }
        }

        private static void RefreshConfig()
        {
            // Without these calls, ConfigurationManager would keep serving the cached values read
            // before the file was saved.
            ConfigurationManager.RefreshSection("appSettings");
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        private static void WriteLog(string message)
        {
            try
            {
                // Logs go to the common application data folder under MelraRia\UpdateLogs, one
                // file per day named by date, each line stamped to the millisecond.
                string folder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    DatabaseName,
                    "UpdateLogs");
                Directory.CreateDirectory(folder);
                // A failed log write is dropped, so logging from the outer catch cannot throw a
                // second exception.
                File.AppendAllText(
                    Path.Combine(folder, "fresh-install-config-repair-" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
