// Stand-in for Crystal Reports' shared types and report-source contract: only the names and members the program uses.
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        /// <summary>
        /// Only one member here; the real enum also names Excel, Word and other formats.
        /// </summary>
        PortableDocFormat
    }

    public enum Alignment
    {
        DefaultAlign,
        RightAlign
    }

    public enum ReportObjectKind
    {
        TextObject,
        FieldObject,
        SubreportObject
    }

    public enum VerticalDirection
    {
    }

    public class ExportOptions
    {
    }

    public class ConnectionInfo
    {
    }

    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(1);
    }
}
