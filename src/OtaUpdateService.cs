/*
 * Checks a signed JSON update feed, downloads and verifies a ZIP package, and hands it to a
 * PowerShell installer script before ending the running process. CheckForUpdate fetches the feed
 * over HTTPS, falling back between hosts and retrying, then checks the manifest's RSA signature
 * and path rules and compares versions. DownloadPackage then fetches the ZIP into the machine-wide
 * downloads folder and checks its SHA-256 hash and size. LaunchUpdaterAndExit records a
 * pending-update JSON file before starting the elevated script. On a later run,
 * GetPendingUpdateStatus rereads that file and deletes it when any check fails; all state lives in
 * files under the common application data folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace MelraRia
{
    /// <summary>
    /// Holds no state apart from the serializer, so every call re-reads paths and settings; FeedUrl
    /// in particular is recomputed on each access, so editing feed-url.txt between calls changes
    /// which feed and which package fallbacks are used.
    /// </summary>
    internal sealed class OtaUpdateService
    {
        /// <summary>
        /// Built-in feed; BuildDefaultPackageUrl derives its package fallback from this value, and
        /// DownloadPackageWithFallback adds that fallback only when FeedUrl equals this string
        /// exactly.
        /// </summary>
        private const string DefaultFeedUrl = "https://otaupdates.example/lorleto-updates/latest.json";
        private const string SecondaryFeedUrl = "https://www.otaupdates.example/lorleto-updates/latest.json";
        /// <summary>
        /// Attempts per candidate URL. The pause after attempt n is n seconds, so with 3 attempts
        /// one candidate adds at most 1 s + 2 s of sleeping on top of the request timeouts.
        /// </summary>
        private const int NetworkRetryCount = 3;
        /// <summary>
        /// TimeoutWebClient applies this both to getting the response and to each read of the body,
        /// so a stalled transfer fails after 30 s without data rather than after 30 s in total.
        /// </summary>
        private const int NetworkTimeoutMilliseconds = 30000;
        /// <summary>
        /// VerifyManifestSignature checks the manifest against this key, using SHA-256 over the
        /// text built by BuildSigningPayload, so only a manifest signed with the matching private
        /// key passes.
        /// </summary>
        private const string PublicKeyXml =
            "<RSAKeyValue><Modulus>1XpDSC25mKwkislBsEuY1Sy11HR75D+KIKcpLuptjPAfmwDw08dKbecM/AwFeQx6YqYRcJTg1rsSfMjwcrzyYBn+zUmycTOosz8Et2r8D8rtS89ZgRm6rm5CTVQRbUX3fOEkq0Xg0V6SWBihQZzirFed8uHSc9/qjSCIoU/QXQet8yBjXa5R0cvfxIc0TqYnR4LPzPXMzmIVKDK3khTnEUrL+iEqfX89KA7azcZZYBzhIj07CjhqMbC59d8HEqG0Ffyc6iMOI+L810IfGRkjWEYo+IhJXXG9+wODc+evrjRvpC1TPsw+t3ZEaQEo+KaNGfuVv0K9RaiqvVyG87+BTQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        /// <summary>
        /// MaxJsonLength is raised so that large manifests with long file lists still deserialize;
        /// this one instance reads the feed, the saved manifest and the pending-state file.
        /// </summary>
        private readonly JavaScriptSerializer serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        public string FeedUrl
        {
            // Resolution order is a non-blank feed-url.txt under ProgramData, then the trimmed
            // OtaUpdateFeedUrl app setting, then DefaultFeedUrl.
            get
            {
                string programDataFeedUrl = GetProgramDataFeedUrl();
                if (!string.IsNullOrWhiteSpace(programDataFeedUrl))
                {
                    return programDataFeedUrl;
                }

                string configuredUrl = System.Configuration.ConfigurationManager.AppSettings["OtaUpdateFeedUrl"];
                // The result is not checked here; a non-HTTPS value yields no candidates later,
                // and the feed download then fails without making any request.
                return string.IsNullOrWhiteSpace(configuredUrl) ? DefaultFeedUrl : configuredUrl.Trim();
            }
        }

        public string ProgramDataRoot
        {
            // Machine-wide folder shared by every Windows account on the PC, so downloads, logs
            // and pending state are visible to all users.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelraRia"); }
        }

        public string DownloadsRoot
        {
            get { return Path.Combine(ProgramDataRoot, "Updates", "Downloads"); }
        }

        public string LogsRoot
        {
            get { return Path.Combine(ProgramDataRoot, "UpdateLogs"); }
        }

        public string PendingStatePath
        {
            // One file for the whole machine, so only one pending update can be recorded at a time
            // and each launch overwrites it.
            get { return Path.Combine(ProgramDataRoot, "Updates", "pending-update.json"); }
        }

        public string CurrentVersionText
        {
            // Used for results and the User-Agent header; version comparisons elsewhere use the
            // Version object rather than this text.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public OtaUpdateCheckResult CheckForUpdate()
        {
            // The raw manifest is written into DownloadsRoot below, so that folder must exist
            // before the download.
            Directory.CreateDirectory(DownloadsRoot);
            Directory.CreateDirectory(LogsRoot);

            string json = DownloadFeedWithFallback();
            // A null result is rejected by ValidateManifest, which also checks the signature
            // before any field is trusted for versions or URLs.
            OtaLatestManifest manifest = serializer.Deserialize<OtaLatestManifest>(json);
            ValidateManifest(manifest, json);

            var localVersion = Assembly.GetExecutingAssembly().GetName().Version;
            Version remoteVersion = ParseVersion(manifest.Version, "latest update version");
            Version minSupported = string.IsNullOrWhiteSpace(manifest.MinSupportedVersion)
                ? new Version(0, 0, 0, 0)
                : ParseVersion(manifest.MinSupportedVersion, "minimum supported version");

            if (localVersion < minSupported)
            {
                return new OtaUpdateCheckResult
                {
                    IsAvailable = false,
                    CurrentVersion = localVersion.ToString(),
                    Manifest = manifest,
                    Message = "This installation is too old for direct OTA update. Please run technician update once."
                };
            }

            bool available = remoteVersion > localVersion;
            string localManifestPath = Path.Combine(DownloadsRoot, "latest-" + SafeVersion(manifest.Version) + ".json");
            // Written even when no update is available, overwriting any earlier copy for the same
            // version.
            File.WriteAllText(localManifestPath, json, Encoding.UTF8);

            return new OtaUpdateCheckResult
            {
                IsAvailable = available,
                CurrentVersion = localVersion.ToString(),
                Manifest = manifest,
                LocalManifestPath = localManifestPath,
                Message = available ? "Update available." : "You already have the latest version."
            };
        }

        /// <summary>
        /// Only the feed in use is tried; the default feed has two candidates, the bare host and the
        /// www host. Each gets NetworkRetryCount attempts with 1 s and then 2 s pauses, giving up
        /// to 6 tries. Only WebException leads to a retry; any other error ends the check at once.
        /// </summary>
        private string DownloadFeedWithFallback()
        {
            // Collects one line per failed attempt so that the final exception lists every URL
            // tried and the reason each failed.
            var attempts = new List<string>();
            // If FeedUrl is not an absolute HTTPS URL, this list is empty, both loops are skipped
            // and the exception below is thrown without any network attempt.
            var candidates = GetSecureUrlCandidates(FeedUrl);

            foreach (string candidate in candidates)
            {
                for (int attempt = 1; attempt <= NetworkRetryCount; attempt++)
                {
                    try
                    {
                        LogNetwork("Feed", "Trying " + candidate + " (attempt " + attempt + " of " + NetworkRetryCount + ").");
                        // Non-WebException errors, such as the HTTPS check inside DownloadString,
                        // are not caught here and end the whole check.
                        string json = DownloadString(candidate);
                        LogNetwork("Feed", "Successfully downloaded update feed from " + candidate + ".");
                        return json;
                    }
                    catch (WebException ex)
                    {
                        string message = FormatDownloadFailure(candidate, ex);
                        attempts.Add("Attempt " + attempt + ": " + message);
                        LogNetwork("Feed", message);
                        if (attempt < NetworkRetryCount)
                        {
                            // The pause grows with the attempt: 1 s after the first failure, 2 s
                            // after the second, and none after the last, so the next candidate
                            // starts at once.
                            System.Threading.Thread.Sleep(1000 * attempt);
                        }
                    }
                }
            }

            // Reached only when every attempt on every candidate threw WebException; the collected
            // attempt lines follow the guidance text.
            throw new InvalidOperationException(
                "AccountFlow could not contact the secure update server after trying both DalleLin addresses." + Environment.NewLine +
                "Please confirm this PC can open https://otaupdates.example and https://www.otaupdates.example in a browser, then click Check for Updates again." + Environment.NewLine +
                "If only this PC fails, repair its Windows DNS/internet settings or run the latest Old Client Update from the AccountFlow download page." + Environment.NewLine +
                string.Join(Environment.NewLine, attempts.ToArray()));
        }

        /// <summary>
        /// Downloads to a fixed file name per version, then checks the hash and, when PackageSize
        /// is positive, the byte length; a size of zero or less skips only the length check. On
        /// success, the manifest is re-serialized to latest-&lt;version&gt;.json, overwriting the
        /// raw copy from CheckForUpdate, and that path is what the pending state later points at.
        /// </summary>
        public OtaUpdateCheckResult DownloadPackage(OtaLatestManifest manifest)
        {
            if (manifest == null) throw new ArgumentNullException("manifest");
            // Rejects a manifest whose PackageUrl is not absolute HTTPS before anything is written
            // to disk.
            ValidatePackageUrl(manifest.PackageUrl);

            Directory.CreateDirectory(DownloadsRoot);
            // Probing write access first gives a clear permission message instead of a confusing
            // download failure later.
            VerifyDownloadsFolderWritable();

            string packageFileName = "LorleTo_OTA_Update_" + SafeVersion(manifest.Version) + ".zip";
            string packagePath = Path.Combine(DownloadsRoot, packageFileName);
            DownloadPackageWithFallback(manifest, packagePath);
            // A hash mismatch throws and leaves the file where it is; the size check runs only
            // after the hash has passed.
            VerifyFileHash(packagePath, manifest.PackageSha256, "downloaded OTA package");
            if (manifest.PackageSize > 0 && new FileInfo(packagePath).Length != manifest.PackageSize)
            {
                throw new InvalidOperationException("Downloaded OTA package size verification failed.");
            }

            string localManifestPath = Path.Combine(DownloadsRoot, "latest-" + SafeVersion(manifest.Version) + ".json");
            // The saved copy still carries ManifestSignature, so ValidateManifest can verify it
            // again when a pending update is retried later.
            File.WriteAllText(localManifestPath, serializer.Serialize(manifest), Encoding.UTF8);

            return new OtaUpdateCheckResult
            {
                IsAvailable = true,
                CurrentVersion = CurrentVersionText,
                Manifest = manifest,
                LocalPackagePath = packagePath,
                LocalManifestPath = localManifestPath,
                Message = "Update package downloaded and verified."
            };
        }

        /// <summary>
        /// Candidates are the manifest's PackageUrl and its host twin, then a URL derived from
        /// DefaultFeedUrl and its twin when the built-in feed is used. Unlike the feed, any exception triggers a retry.
        /// </summary>
        private void DownloadPackageWithFallback(OtaLatestManifest manifest, string packagePath)
        {
            // Candidates come in order: PackageUrl, its host twin, then the derived default URL
            // and its twin. AddUnique drops repeats, so there are at most four candidates and
            // twelve attempts.
            var attempts = new List<string>();
            var candidates = new List<string>();
            AddSecureUrlCandidates(candidates, manifest.PackageUrl);
            string derivedPackageUrl = FeedUrl == DefaultFeedUrl ? BuildDefaultPackageUrl(manifest.Version) : null;
            AddSecureUrlCandidates(candidates, derivedPackageUrl);

            foreach (string candidate in candidates)
            {
                for (int attempt = 1; attempt <= NetworkRetryCount; attempt++)
                {
                    try
                    {
                        LogNetwork("Package", "Trying " + candidate + " (attempt " + attempt + " of " + NetworkRetryCount + ").");
                        DownloadPackageFile(candidate, packagePath);
                        LogNetwork("Package", "Successfully downloaded OTA package from " + candidate + ".");
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any exception counts as a failed attempt here, including IO errors and
                        // the empty-file check in DownloadPackageFile.
                        string message = "Attempt " + attempt + ": " + FormatDownloadFailure(candidate, ex);
                        attempts.Add(message);
                        LogNetwork("Package", message);
                        // Both the final file and the temporary file are removed, so a failed or
                        // partial download never remains under the package name for the next
                        // attempt or for VerifyFileHash.
                        TryDeleteFile(packagePath);
                        TryDeleteFile(packagePath + ".download");
                        if (attempt < NetworkRetryCount)
                        {
                            System.Threading.Thread.Sleep(1000 * attempt);
                        }
                    }
                }
            }

            // Thrown only after every candidate has failed NetworkRetryCount times; the message
            // ends with the folder whose permissions should be checked.
            throw new InvalidOperationException(
                "OTA package download failed. LorleTo could read the update feed, but could not download the ZIP package." + Environment.NewLine +
                string.Join(Environment.NewLine, attempts.ToArray()) + Environment.NewLine +
                "If this happens on only one client PC, check antivirus/firewall/proxy, internet stability, and write permission for: " + DownloadsRoot);
        }

        /// <summary>
        /// Writes to &lt;package&gt;.download first and moves it into place only after the transfer
        /// has produced a non-empty file, so packagePath holds either nothing or a finished
        /// download.
        /// </summary>
        private void DownloadPackageFile(string url, string packagePath)
        {
            ValidatePackageUrl(url);
            string tempPath = packagePath + ".download";
            // Clears a temp file left over from an earlier interrupted run before WebClient writes
            // a new one.
            TryDeleteFile(tempPath);

            using (WebClient client = CreateWebClient())
            {
                client.DownloadFile(url, tempPath);
            }

            if (!File.Exists(tempPath) || new FileInfo(tempPath).Length == 0)
            {
                throw new IOException("Downloaded file is missing or empty.");
            }

            // File.Move does not overwrite an existing file, so an older package under the same
            // name must be deleted first.
            if (File.Exists(packagePath))
            {
                File.Delete(packagePath);
            }
            File.Move(tempPath, packagePath);
        }

        /// <summary>
        /// Returns null for a blank version, and AddSecureUrlCandidates ignores null, so no
        /// fallback is added in that case.
        /// </summary>
        private static string BuildDefaultPackageUrl(string version)
        {
            if (string.IsNullOrWhiteSpace(version)) return null;
            Uri feed;
            if (!Uri.TryCreate(DefaultFeedUrl, UriKind.Absolute, out feed)) return null;
            string safeVersion = SafeVersion(version);
            // Resolving "." against the feed URL drops latest.json and keeps its folder; Packages/
            // plus the package file name for the cleaned version is then appended under that
            // folder.
            return new Uri(new Uri(feed, "."), "Packages/LorleTo_OTA_Update_" + safeVersion + ".zip").ToString();
        }

        /// <summary>
        /// Writes a randomly named probe file; the finally block removes it whether or not the
        /// write succeeded, and a write error is rethrown wrapped with the folder path.
        /// </summary>
        private void VerifyDownloadsFolderWritable()
        {
            string probePath = Path.Combine(DownloadsRoot, ".write-test-" + Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                File.WriteAllText(probePath, "ok", Encoding.UTF8);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "LorleTo cannot write OTA downloads to: " + DownloadsRoot +
                    ". Run as a Windows user with ProgramData write permission or ask technician to repair permissions.", ex);
            }
            finally
            {
                TryDeleteFile(probePath);
            }
        }

        /// <summary>
        /// Builds one log line per failure. For a 404 without an inner exception, the result is
        /// "URL: &lt;url&gt; -&gt; WebException: ProtocolError HTTP 404 Not Found Message: ...";
        /// other exceptions give their type name, message and inner message.
        /// </summary>
        private static string FormatDownloadFailure(string url, Exception ex)
        {
            var sb = new StringBuilder();
            sb.Append("URL: ").Append(url).Append(" -> ");

            WebException web = ex as WebException;
            if (web != null)
            {
                sb.Append("WebException: ").Append(web.Status);
                HttpWebResponse response = web.Response as HttpWebResponse;
                if (response != null)
                {
                    sb.Append(" HTTP ").Append((int)response.StatusCode).Append(" ").Append(response.StatusDescription);
                }
                // The inner exception's message usually names the DNS or TLS problem, so it takes
                // precedence over the outer message.
                if (web.InnerException != null)
                {
                    sb.Append(" Inner: ").Append(web.InnerException.Message);
                }
                else if (!string.IsNullOrWhiteSpace(web.Message))
                {
                    sb.Append(" Message: ").Append(web.Message);
                }
                return sb.ToString();
            }

            sb.Append(ex.GetType().Name).Append(": ").Append(ex.Message);
            if (ex.InnerException != null)
            {
                sb.Append(" Inner: ").Append(ex.InnerException.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Swallows every error, so cleanup in catch and finally blocks cannot replace the failure
        /// being reported.
        /// </summary>
        private static void TryDeleteFile(string path)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch
            {
                // Best effort only.
            }
        }

        /// <summary>
        /// Needs a result that carries a manifest and a local package path, as DownloadPackage and
        /// LaunchPendingUpdateAndExit produce. The pending state is written before the process
        /// starts, so a later run can offer a retry, and it is deleted again if the start throws.
        /// After a successful start, this process ends with exit code 0, so the method never
        /// returns normally.
        /// </summary>
        public void LaunchUpdaterAndExit(OtaUpdateCheckResult result, Form owner)
        {
            if (result == null || result.Manifest == null || string.IsNullOrWhiteSpace(result.LocalPackagePath))
            {
                throw new InvalidOperationException("Update package is not ready.");
            }

            // The script is looked for in the Tools subfolder of the application folder first,
            // then in the application folder itself.
            string toolRoot = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tools");
            string updaterScript = Path.Combine(toolRoot, "Install-OtaUpdate.ps1");
            if (!File.Exists(updaterScript))
            {
                updaterScript = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Install-OtaUpdate.ps1");
            }
            if (!File.Exists(updaterScript))
            {
                throw new FileNotFoundException("OTA updater script was not found. Reinstall or run a technician update once.", updaterScript);
            }

            // Version 2.1.0 gives ota-update-2.1.0-<yyyyMMdd-HHmmss>.log in local time, so
            // repeated launches do not share a log file.
            string logPath = Path.Combine(LogsRoot, "ota-update-" + SafeVersion(result.Manifest.Version) + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".log");
            int parentPid = Process.GetCurrentProcess().Id;
            string pendingStatePath = WritePendingUpdateState(result, logPath);

            // Every path goes through Quote. The target folder's trailing separator is trimmed
            // because, under standard Windows argument parsing, a backslash just before the
            // closing quote would escape it.
            string arguments =
                "-NoProfile -ExecutionPolicy Bypass -WindowStyle Hidden -File " + Quote(updaterScript) +
                " -PackagePath " + Quote(result.LocalPackagePath) +
                " -TargetDir " + Quote(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)) +
                " -LogFile " + Quote(logPath) +
                " -ParentProcessId " + parentPid +
                " -PendingStatePath " + Quote(pendingStatePath);

            // Windows PowerShell is started from the system folder regardless of PATH. The runas
            // verb with UseShellExecute requests elevation, so declining the prompt makes
            // Process.Start throw.
            var startInfo = new ProcessStartInfo
            {
                FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), @"WindowsPowerShell\v1.0\powershell.exe"),
                Arguments = arguments,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                Verb = "runas",
                UseShellExecute = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };

            try
            {
                Process.Start(startInfo);
            }
            catch
            {
                // Removes the pending state just written, so a cancelled launch does not cause a
                // retry prompt on the next start, then rethrows the original error.
                ClearPendingUpdateState();
                throw;
            }

            if (owner != null)
            {
                owner.Hide();
            }

            // ToList takes a snapshot of the open forms before hiding them; Environment.Exit then
            // ends the process immediately rather than through normal form closing.
            Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Hide());
            Environment.Exit(0);
        }

        /// <summary>
        /// Returns true only when the pending state passed every check; pending can still be
        /// non-null on false, holding what was read before the state was found stale.
        /// </summary>
        public bool TryGetPendingUpdate(out OtaPendingUpdate pending)
        {
            OtaPendingUpdateStatus status = GetPendingUpdateStatus();
            pending = status.Pending;
            return status.ShouldPrompt;
        }

        /// <summary>
        /// Checks the pending file in a fixed order: present, has a version, newer than this
        /// installation, package and manifest files exist, manifest valid with the same version,
        /// then package hash and size. A failed check deletes the file and reports
        /// ClearedStaleState. Thrown errors, such as a hash mismatch or unparsable version text,
        /// reach the catch and are handled the same way.
        /// </summary>
        public OtaPendingUpdateStatus GetPendingUpdateStatus()
        {
            var status = new OtaPendingUpdateStatus { ShouldPrompt = false, ClearedStaleState = false, Message = string.Empty };
            try
            {
                if (!File.Exists(PendingStatePath))
                {
                    status.Message = "No pending OTA update state was found.";
                    return status;
                }

                string json = File.ReadAllText(PendingStatePath, Encoding.UTF8);
                OtaPendingUpdate pending = serializer.Deserialize<OtaPendingUpdate>(json);
                status.Pending = pending;

                if (pending == null || string.IsNullOrWhiteSpace(pending.Version))
                {
                    ClearPendingUpdateState();
                    status.ClearedStaleState = true;
                    status.Message = "Stale pending update state was cleared because it was incomplete.";
                    return status;
                }

                Version targetVersion = ParseVersion(pending.Version, "pending update version");
                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                if (targetVersion <= currentVersion)
                {
                    ClearPendingUpdateState();
                    status.ClearedStaleState = true;
                    status.Message = "Pending update state was cleared because this installation is already version " + currentVersion + ".";
                    return status;
                }

                if (string.IsNullOrWhiteSpace(pending.PackagePath) || !File.Exists(pending.PackagePath))
                {
                    ClearPendingUpdateState();
                    status.ClearedStaleState = true;
                    status.Message = "Pending update package is missing. The stale pending state was cleared. Please use Update Now to download the update again.";
                    return status;
                }

                if (string.IsNullOrWhiteSpace(pending.ManifestPath) || !File.Exists(pending.ManifestPath))
                {
                    ClearPendingUpdateState();
                    status.ClearedStaleState = true;
                    status.Message = "Pending update manifest is missing. The stale pending state was cleared. Please use Update Now to download the update again.";
                    return status;
                }

                // The saved manifest is validated again, signature included, so an edited local
                // copy is rejected.
                string manifestJson = File.ReadAllText(pending.ManifestPath, Encoding.UTF8);
                OtaLatestManifest manifest = serializer.Deserialize<OtaLatestManifest>(manifestJson);
                ValidateManifest(manifest, string.Empty);
                if (!string.Equals(manifest.Version, pending.Version, StringComparison.OrdinalIgnoreCase))
                {
                    ClearPendingUpdateState();
                    status.ClearedStaleState = true;
                    status.Message = "Pending update manifest version does not match the pending update state. The stale pending state was cleared.";
                    return status;
                }

                // Throws on a mismatch rather than returning a status; the catch below then clears
                // the state.
                VerifyFileHash(pending.PackagePath, manifest.PackageSha256, "pending OTA package");
                if (manifest.PackageSize > 0 && new FileInfo(pending.PackagePath).Length != manifest.PackageSize)
                {
                    ClearPendingUpdateState();
                    status.ClearedStaleState = true;
                    status.Message = "Pending update package size is invalid. The stale pending state was cleared. Please download the update again.";
                    return status;
                }

                status.Pending = pending;
                status.ShouldPrompt = true;
                status.Message = "Previous update to version " + pending.Version + " did not complete.";
                return status;
            }
            catch (Exception ex)
            {
                // Any unexpected error also deletes the state file, so one broken file does not
                // prompt on every start.
                ClearPendingUpdateState();
                status.ShouldPrompt = false;
                status.ClearedStaleState = true;
                status.Message = "Pending update state was invalid and has been cleared. " + ex.Message;
                return status;
            }
        }

        /// <summary>
        /// Repeats the manifest, package, hash and size checks against the files on disk, then
        /// hands off to LaunchUpdaterAndExit, which rewrites the pending file with a new log path.
        /// Missing files and a wrong size clear the state before throwing; a failed signature or
        /// hash check throws without clearing it.
        /// </summary>
        public void LaunchPendingUpdateAndExit(OtaPendingUpdate pending, Form owner)
        {
            if (pending == null) throw new ArgumentNullException("pending");

            OtaLatestManifest manifest = null;
            if (!string.IsNullOrWhiteSpace(pending.ManifestPath) && File.Exists(pending.ManifestPath))
            {
                manifest = serializer.Deserialize<OtaLatestManifest>(File.ReadAllText(pending.ManifestPath, Encoding.UTF8));
            }
            if (manifest == null)
            {
                ClearPendingUpdateState();
                throw new FileNotFoundException("Pending OTA manifest is missing. The stale pending state was cleared. Please download the update again.", pending.ManifestPath ?? string.Empty);
            }
            ValidateManifest(manifest, string.Empty);
            if (string.IsNullOrWhiteSpace(pending.PackagePath) || !File.Exists(pending.PackagePath))
            {
                ClearPendingUpdateState();
                throw new FileNotFoundException("Pending OTA package is missing. The stale pending state was cleared. Please download the update again.", pending.PackagePath ?? string.Empty);
            }
            VerifyFileHash(pending.PackagePath, manifest.PackageSha256, "pending OTA package");
            if (manifest.PackageSize > 0 && new FileInfo(pending.PackagePath).Length != manifest.PackageSize)
            {
                ClearPendingUpdateState();
                throw new InvalidOperationException("Pending OTA package size verification failed. The stale pending state was cleared. Please download the update again.");
            }

            OtaUpdateCheckResult result = new OtaUpdateCheckResult
            {
                IsAvailable = true,
                CurrentVersion = CurrentVersionText,
                Manifest = manifest,
                LocalPackagePath = pending.PackagePath,
                LocalManifestPath = pending.ManifestPath,
                Message = "Retrying pending update."
            };

            LaunchUpdaterAndExit(result, owner);
        }

        /// <summary>
        /// Creates the folder first so Explorer can open it even before any log has been written.
        /// </summary>
        public void OpenLogsFolder()
        {
            Directory.CreateDirectory(LogsRoot);
            Process.Start("explorer.exe", LogsRoot);
        }

        /// <summary>
        /// Writes the record that GetPendingUpdateStatus reads later; CreatedUtc uses the
        /// round-trip "o" format, and the returned path is passed to the script.
        /// </summary>
        private string WritePendingUpdateState(OtaUpdateCheckResult result, string logPath)
        {
            // Creates the Updates folder in case nothing has been downloaded on this machine yet.
            Directory.CreateDirectory(Path.GetDirectoryName(PendingStatePath));
            var pending = new OtaPendingUpdate
            {
                Product = "MelraRia",
                Version = result.Manifest.Version,
                PackagePath = result.LocalPackagePath,
                ManifestPath = result.LocalManifestPath,
                TargetDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar),
                LogPath = logPath,
                CreatedUtc = DateTime.UtcNow.ToString("o"),
                Status = "PendingInstall"
            };
            File.WriteAllText(PendingStatePath, serializer.Serialize(pending), Encoding.UTF8);
            return PendingStatePath;
        }

        private void ClearPendingUpdateState()
        {
            try
            {
                if (File.Exists(PendingStatePath))
                {
                    File.Delete(PendingStatePath);
                }
            }
            catch
            {
                // Best effort cleanup only.
            }
        }

        /// <summary>
        /// Rejects non-HTTPS URLs before any request is made; the body comes back as text decoded
        /// by WebClient.
        /// </summary>
        private string DownloadString(string url)
        {
            ValidatePackageUrl(url);
            using (var client = CreateWebClient())
            {
                return client.DownloadString(url);
            }
        }

        private WebClient CreateWebClient()
        {
            // Sets the process-wide protocol to TLS 1.2 on every call, which also affects other
            // connections that this process later opens through ServicePointManager.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new TimeoutWebClient(NetworkTimeoutMilliseconds);
            // The header ends with the running version, for example /2.0.5.0.
            client.Headers[HttpRequestHeader.UserAgent] = "LorleTo-OTA/" + CurrentVersionText;
            return client;
        }

        /// <summary>
        /// Each URL expands to itself plus its host twin, with duplicates dropped; malformed and
        /// non-HTTPS URLs are skipped without an error.
        /// </summary>
        private static IEnumerable<string> GetSecureUrlCandidates(params string[] urls)
        {
            var candidates = new List<string>();
            foreach (string url in urls)
            {
                AddSecureUrlCandidates(candidates, url);
            }
            return candidates;
        }

        /// <summary>
        /// Keeps only absolute HTTPS URLs. For either of the two update hosts, the same URL with
        /// the other host is added right after it, so a bare-host URL gives [bare, www] and a www
        /// URL gives [www, bare]; any other host gives one entry.
        /// </summary>
        private static void AddSecureUrlCandidates(ICollection<string> candidates, string url)
        {
            if (candidates == null || string.IsNullOrWhiteSpace(url)) return;
            Uri uri;
            if (!Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri)) return;
            if (uri.Scheme != Uri.UriSchemeHttps) return;

            AddUnique(candidates, uri.ToString());

            if (string.Equals(uri.Host, "otaupdates.example", StringComparison.OrdinalIgnoreCase))
            {
                // UriBuilder keeps the scheme, port, path and query and replaces only the host.
                var alt = new UriBuilder(uri) { Host = "www.otaupdates.example" };
                AddUnique(candidates, alt.Uri.ToString());
            }
            else if (string.Equals(uri.Host, "www.otaupdates.example", StringComparison.OrdinalIgnoreCase))
            {
                var alt = new UriBuilder(uri) { Host = "otaupdates.example" };
                AddUnique(candidates, alt.Uri.ToString());
            }
        }

        /// <summary>
        /// The duplicate check ignores case, so URLs that differ only in letter case count as one
        /// entry.
        /// </summary>
        private static void AddUnique(ICollection<string> values, string value)
        {
            if (!values.Any(existing => string.Equals(existing, value, StringComparison.OrdinalIgnoreCase)))
            {
                values.Add(value);
            }
        }

        /// <summary>
        /// Appends to one file per local day, ota-network-&lt;yyyyMMdd&gt;.log, with invariant
        /// millisecond timestamps; every error is swallowed.
        /// </summary>
        private void LogNetwork(string category, string message)
        {
            try
            {
                Directory.CreateDirectory(LogsRoot);
                string logPath = Path.Combine(LogsRoot, "ota-network-" + DateTime.Now.ToString("yyyyMMdd") + ".log");
                File.AppendAllText(logPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " [" + category + "] " + message + Environment.NewLine, Encoding.UTF8);
            }
            catch
            {
                // Logging must never block updates.
            }
        }

        /// <summary>
        /// WebClient has no timeout setting of its own, so this subclass applies one to each
        /// request it creates.
        /// </summary>
        private sealed class TimeoutWebClient : WebClient
        {
            private readonly int timeoutMilliseconds;

            public TimeoutWebClient(int timeoutMilliseconds)
            {
                this.timeoutMilliseconds = timeoutMilliseconds;
            }

            protected override WebRequest GetWebRequest(Uri address)
            {
                WebRequest request = base.GetWebRequest(address);
                // Timeout limits the wait for the response; ReadWriteTimeout limits each read of
                // the body stream.
                request.Timeout = timeoutMilliseconds;
                var httpRequest = request as HttpWebRequest;
                if (httpRequest != null)
                {
                    httpRequest.ReadWriteTimeout = timeoutMilliseconds;
                    // Gzip and deflate responses are decompressed as they arrive, so the hash
                    // check sees the uncompressed package bytes.
                    httpRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                    httpRequest.KeepAlive = true;
                }
                return request;
            }
        }

        /// <summary>
        /// Returns null when the file is missing, blank or unreadable, so FeedUrl falls through to
        /// the app setting; the content is trimmed first.
        /// </summary>
        private string GetProgramDataFeedUrl()
        {
            try
            {
                string path = Path.Combine(ProgramDataRoot, "Updates", "feed-url.txt");
                if (!File.Exists(path)) return null;
                string url = File.ReadAllText(path, Encoding.UTF8).Trim();
                return string.IsNullOrWhiteSpace(url) ? null : url;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Checks the required fields, then every payload and delete path, then the signature last;
        /// a correctly signed manifest still fails if it names a protected or unsafe path.
        /// </summary>
        private void ValidateManifest(OtaLatestManifest manifest, string originalJson)
        {
            if (manifest == null) throw new InvalidOperationException("OTA manifest is empty or invalid.");
            if (string.IsNullOrWhiteSpace(manifest.Version)) throw new InvalidOperationException("OTA manifest version is missing.");
            if (string.IsNullOrWhiteSpace(manifest.PackageUrl)) throw new InvalidOperationException("OTA package URL is missing.");
            if (string.IsNullOrWhiteSpace(manifest.PackageSha256)) throw new InvalidOperationException("OTA package hash is missing.");
            if (string.IsNullOrWhiteSpace(manifest.ManifestSignature)) throw new InvalidOperationException("OTA manifest signature is missing.");
            // An empty file list is rejected, while DeletePaths may be null.
            if (manifest.Files == null || manifest.Files.Count == 0) throw new InvalidOperationException("OTA manifest file list is missing.");

            foreach (OtaPayloadFile file in manifest.Files)
            {
                ValidateRelativePath(file.Path);
                if (IsProtectedPath(file.Path)) throw new InvalidOperationException("OTA manifest contains protected file: " + file.Path);
                if (string.IsNullOrWhiteSpace(file.Sha256)) throw new InvalidOperationException("OTA manifest file hash is missing: " + file.Path);
            }

            if (manifest.DeletePaths != null)
            {
                foreach (string delete in manifest.DeletePaths)
                {
                    ValidateRelativePath(delete);
                    if (IsProtectedPath(delete)) throw new InvalidOperationException("OTA manifest tries to delete protected file: " + delete);
                }
            }

            VerifyManifestSignature(manifest);
        }

        /// <summary>
        /// Rebuilds the canonical text from the deserialized fields and checks its PKCS#1 SHA-256
        /// signature; changing any listed field after signing, the package hash included, fails
        /// verification. A non-Base64 signature throws FormatException.
        /// </summary>
        private void VerifyManifestSignature(OtaLatestManifest manifest)
        {
            string signature = manifest.ManifestSignature;
            byte[] data = Encoding.UTF8.GetBytes(BuildSigningPayload(manifest));
            byte[] signatureBytes = Convert.FromBase64String(signature);

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(PublicKeyXml);
                bool ok = rsa.VerifyData(data, CryptoConfig.MapNameToOID("SHA256"), signatureBytes);
                if (!ok) throw new InvalidOperationException("OTA manifest signature verification failed.");
            }
        }

        /// <summary>
        /// The signer's text must match this byte for byte. Each line ends with Environment.NewLine
        /// from AppendLine, hashes are upper-cased, backslashes become forward slashes, and files
        /// and deletes are sorted case-insensitively so their order in the JSON does not matter. A
        /// null field prints as nothing after '='.
        /// </summary>
        private static string BuildSigningPayload(OtaLatestManifest manifest)
        {
            var sb = new StringBuilder();
            sb.AppendLine("Product=" + manifest.Product);
            sb.AppendLine("Version=" + manifest.Version);
            sb.AppendLine("MinSupportedVersion=" + manifest.MinSupportedVersion);
            sb.AppendLine("CreatedUtc=" + manifest.CreatedUtc);
            sb.AppendLine("ReleaseDate=" + manifest.ReleaseDate);
            sb.AppendLine("PackageUrl=" + manifest.PackageUrl);
            sb.AppendLine("PackageSize=" + manifest.PackageSize.ToString(CultureInfo.InvariantCulture));
            sb.AppendLine("PackageSha256=" + (manifest.PackageSha256 ?? string.Empty).ToUpperInvariant());
            foreach (OtaPayloadFile file in (manifest.Files ?? new List<OtaPayloadFile>()).OrderBy(f => f.Path, StringComparer.OrdinalIgnoreCase))
            {
                // Path bin\app.dll, length 1024, hash abc1… and no action give
                // "File=bin/app.dll|1024|ABC1…|replace".
                sb.AppendLine("File=" + file.Path.Replace('\\', '/') + "|" + file.Length.ToString(CultureInfo.InvariantCulture) + "|" + (file.Sha256 ?? string.Empty).ToUpperInvariant() + "|" + (file.Action ?? "replace"));
            }
            foreach (string delete in (manifest.DeletePaths ?? new List<string>()).OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
            {
                sb.AppendLine("Delete=" + delete.Replace('\\', '/'));
            }
            return sb.ToString();
        }

        private static void VerifyFileHash(string path, string expectedSha256, string label)
        {
            using (SHA256 sha = SHA256.Create())
            using (FileStream stream = File.OpenRead(path))
            {
                // BitConverter yields upper-case hex with dashes, which are removed here. The
                // comparison ignores case so a lower-case manifest hash still matches; a null
                // expected hash never matches and throws.
                string actual = BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "");
                if (!string.Equals(actual, expectedSha256, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException(label + " hash verification failed.");
                }
            }
        }

        private static Version ParseVersion(string versionText, string label)
        {
            Version version;
            // TryParse needs two to four numeric parts, so "2" or "2.1-beta" throw with the label
            // in the message.
            if (!Version.TryParse(versionText, out version)) throw new InvalidOperationException("Invalid " + label + ": " + versionText);
            return version;
        }

        private static void ValidatePackageUrl(string url)
        {
            Uri uri;
            // Used for the feed, the manifest's package URL and every candidate; relative and
            // non-HTTPS URLs throw.
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.Scheme != Uri.UriSchemeHttps)
            {
                throw new InvalidOperationException("OTA update URL must be HTTPS.");
            }
        }

        private static void ValidateRelativePath(string relativePath)
        {
            // Rejects blank, rooted, invalid-character and parent-referencing paths; the ".." test
            // is on the raw text, so a name such as notes..txt is rejected too.
            if (string.IsNullOrWhiteSpace(relativePath) || Path.IsPathRooted(relativePath) || relativePath.Contains("..") || relativePath.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                throw new InvalidOperationException("Unsafe OTA path: " + relativePath);
            }
        }

        /// <summary>
        /// Lower-cases the path, turns forward slashes into backslashes and trims a leading one.
        /// The config file and .mdf/.ldf files are protected anywhere. After that, a path inside a
        /// nested node_modules folder is exempt from the remaining rules:
        /// "tools/node_modules/x/session.js" returns false, while "tools/session.js" returns true
        /// through the "\session" test.
        /// </summary>
        internal static bool IsProtectedPath(string relativePath)
        {
            string normalized = relativePath.Replace('/', '\\').TrimStart('\\').ToLowerInvariant();
            string fileName = Path.GetFileName(normalized).ToLowerInvariant();

            if (fileName == "melraria.exe.config" || fileName.EndsWith(".mdf") || fileName.EndsWith(".ldf")) return true;
            if (normalized.Contains("\\node_modules\\")) return false;
            if (fileName == "license" || fileName == "licence" || fileName.EndsWith(".lic") || fileName.StartsWith("activation")) return true;
            // These prefix tests only match top-level folders, so "updates/x" is protected but
            // "sub/updates/x" is not.
            if (normalized.StartsWith("updates\\") || normalized.StartsWith("updatelogs\\") || normalized.StartsWith("updatebackups\\")) return true;
            if (normalized.StartsWith("whatsappsessions\\") || normalized.Contains("\\auth_info") || normalized.Contains("\\session")) return true;
            if (normalized.StartsWith("database\\") || normalized.StartsWith("backup\\") || normalized.StartsWith("backups\\")) return true;
            return false;
        }

        private static string SafeVersion(string version)
        {
            // Keeps only letters, digits, '.', '-' and '_'; null gives "unknown", and "2.1.0 rc/1"
            // becomes "2.1.0rc1".
            return new string((version ?? "unknown").Where(c => char.IsLetterOrDigit(c) || c == '.' || c == '-' || c == '_').ToArray());
        }

        private static string Quote(string value)
        {
            // Escapes embedded double quotes with a backslash and wraps the whole value in double
            // quotes.
            return "\"" + value.Replace("\"", "\\\"") + "\"";
        }
    }
}
