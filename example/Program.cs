/*
 * Main tries to parse each command-line argument as an int and prints the number when it succeeds.
 * When parsing throws, the exception goes through ConsoleBugReporter in two steps:
 * ProcessExceptionAsync builds a BugReport, then SendBugReport writes it as one console line. The
 * loop then continues with the next argument.
 */
using System;
using System.Threading.Tasks;
using Cyvatra.Libraries.CSharp.Abstractions.Reports;
using Cyvatra.Libraries.CSharp.Abstractions.Reports.Models;

namespace Cyvatra.Libraries.CSharp.Abstractions.Example
{
    /// <summary>
    /// A caller's part: builds reports from exceptions and sends them to the console.
    /// </summary>
    public class ConsoleBugReporter : IBugReporter, IBugReportNotificator
    {
        public BugReport ProcessException(string tag, Exception exception, string description = "")
        {
            return new BugReport(tag, exception, description);
        }

        public Task<BugReport> ProcessExceptionAsync(string tag, Exception exception, string description = "")
        {
            // Wraps the synchronous result in an already-completed task, so awaiting it in Main
            // finishes at once without yielding.
            return Task.FromResult(ProcessException(tag, exception, description));
        }

        public Task SendBugReport(BugReport report)
        {
            Console.WriteLine($"[{report.Tag}] {report.Type} {report.ExceptionName}: {report.Message} (in {report.Method})");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Parses each argument as an int and reports each one that fails.
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var reporter = new ConsoleBugReporter();
            foreach (var arg in args)
            {
                try
                {
                    // int.Parse throws FormatException for non-numeric text and OverflowException
                    // for values outside the Int32 range, and both reach the catch below.
                    Console.WriteLine($"\"{arg}\" is the number {int.Parse(arg)}");
                }
                catch (Exception exception)
                {
                    // The description quotes the failing argument so the printed line shows which
                    // input caused the report.
                    var report = await reporter.ProcessExceptionAsync("parse", exception, $"argument \"{arg}\"");
                    await reporter.SendBugReport(report);
                }
            }
        }
    }
}
