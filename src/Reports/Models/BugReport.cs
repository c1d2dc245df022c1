/*
 * Captures an exception's details as a report record with placeholder defaults and a UTC creation
 * stamp.
 */
using System;

namespace Cyvatra.Libraries.CSharp.Abstractions.Reports.Models
{
    public class BugReport
    {
        public string Tag { get; set; }
        public string Description { get; set; }
        public string ExceptionName { get; set; }
        public string StackTrace { get; set; }
        public BugReportType Type { get; set; }
        public string SourceSystem { get; set; }
        public string Message { get; set; }
        public string Method { get; set; }
        public string HelpLink { get; set; }
        public DateTimeOffset CreatedAt { get; set; }

        public BugReport()
        {
            Tag = "Unknown";
            ExceptionName = "Unknown exception";
            StackTrace = string.Empty;
            Description = string.Empty;
            Type = BugReportType.Server;
            SourceSystem = "Unknown system.";
            Message = "Empty message.";
            Method = "Unknown method.";           
            HelpLink = "Uknown.";
            CreatedAt = DateTimeOffset.UtcNow;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so Type stays Server and CreatedAt keeps
        /// its UTC stamp; only the text fields are overwritten.
        /// </summary>
        public BugReport(string tag, Exception exception, string description = "")
            : this()
        {
            this.Tag = tag;
            this.Description = description ?? string.Empty;
            // A null exception yields empty strings here, not the placeholder texts, because each
            // null-conditional chain falls back to string.Empty.
            this.ExceptionName = exception?.GetType().Name ?? string.Empty;
            this.StackTrace = exception?.StackTrace ?? string.Empty;
            this.SourceSystem = exception?.Source ?? string.Empty;
            this.Message = exception?.Message ?? string.Empty;
            // TargetSite can be null even when the exception is not, so it gets its own
            // null-conditional.
            this.Method = exception?.TargetSite?.ToString() ?? string.Empty;
            this.HelpLink = exception?.HelpLink ?? string.Empty;
        }
    }
}
