/*
 * Contract for asynchronously delivering a finished BugReport to a notification target.
 */
using System.Threading.Tasks;
using Cyvatra.Libraries.CSharp.Abstractions.Reports.Models;

namespace Cyvatra.Libraries.CSharp.Abstractions.Reports
{
    public interface IBugReportNotificator
    {
        Task SendBugReport(BugReport report);
    }
}
