/*
 * Turns a tagged exception, with an optional description, into a BugReport, in synchronous and
 * asynchronous forms.
 */
using System;
using System.Threading.Tasks;
using Cyvatra.Libraries.CSharp.Abstractions.Reports.Models;

namespace Cyvatra.Libraries.CSharp.Abstractions.Reports
{
    public interface IBugReporter
    {
        BugReport ProcessException(string tag, Exception exception, string description = "");
        Task<BugReport> ProcessExceptionAsync(string tag, Exception exception, string description = "");
    }
}
