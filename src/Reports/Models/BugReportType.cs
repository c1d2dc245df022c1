/*
 * Report origin; numbering starts at 1, so a zero value matches no member.
 */
namespace Cyvatra.Libraries.CSharp.Abstractions.Reports.Models
{
    public enum BugReportType
    {
        App = 1,
        Server = 2,
    }
}
