/*
 * Plain data classes for online updates: a release manifest with its payload file list and paths
 * to delete, the result of checking for an update, and a pending update with its status. Every
 * property has a public getter and setter, and none of the classes has any behavior.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace MelraRia
{
    internal sealed class OtaLatestManifest
    {
        public string Product { get; set; }
        public string Version { get; set; }
        public string MinSupportedVersion { get; set; }
        public string CreatedUtc { get; set; }
        public string ReleaseDate { get; set; }
        public string ReleaseNotes { get; set; }
        public string PackageUrl { get; set; }
        /// <summary>
        /// Sizes are long, so lengths beyond the int range fit.
        /// </summary>
        public long PackageSize { get; set; }
        public string PackageSha256 { get; set; }
        public string ManifestSignature { get; set; }
        /// <summary>
        /// Files and DeletePaths start null; code reading them must allow for a null list.
        /// </summary>
        public List<OtaPayloadFile> Files { get; set; }
        public List<string> DeletePaths { get; set; }
    }

    internal sealed class OtaPayloadFile
    {
        public string Path { get; set; }
        public long Length { get; set; }
        public string Sha256 { get; set; }
        public string Action { get; set; }
    }

    internal sealed class OtaUpdateCheckResult
    {
        public bool IsAvailable { get; set; }
        public string CurrentVersion { get; set; }
        public OtaLatestManifest Manifest { get; set; }
        public string LocalPackagePath { get; set; }
        public string LocalManifestPath { get; set; }
        public string Message { get; set; }
    }

    internal sealed class OtaPendingUpdate
    {
        public string Product { get; set; }
        public string Version { get; set; }
        public string PackagePath { get; set; }
        public string ManifestPath { get; set; }
        public string TargetDir { get; set; }
        public string LogPath { get; set; }
        public string CreatedUtc { get; set; }
        /// <summary>
        /// Status is a free string; no set of values is fixed in these classes.
        /// </summary>
        public string Status { get; set; }
    }

    internal sealed class OtaPendingUpdateStatus
    {
        public bool ShouldPrompt { get; set; }
        public bool ClearedStaleState { get; set; }
        public string Message { get; set; }
        public OtaPendingUpdate Pending { get; set; }
    }
}
