/*
 * Two xUnit facts check how BugReport fills its fields. The first uses an exception that was
 * really thrown, so it carries a stack trace and a target method. The second covers the
 * parameterless defaults, all-null arguments and an exception that was never thrown.
 */
using System;
using Cyvatra.Libraries.CSharp.Abstractions.Reports.Models;
using Xunit;

namespace Cyvatra.Libraries.CSharp.Abstractions.Tests
{
    /// <summary>
    /// Checks how a BugReport is filled from its arguments, or left with its defaults.
    /// </summary>
    public class BugReportTests
    {
        /// <summary>
        /// Throws from a named method so the caught exception records a stack trace and target
        /// site, and the test expects Method to read "Void Fail()". Renaming this method or
        /// changing its signature breaks that assertion.
        /// </summary>
        private static void Fail()
        {
            throw new InvalidOperationException("boom") { HelpLink = "https://help.invalid/boom" };
        }

        [Fact]
        public void ReportOfAThrownExceptionHoldsItsDetails()
        {
            Exception exception = null;
            try { Fail(); } catch (InvalidOperationException e) { exception = e; }
            // Taken after the catch and before construction, so the InRange check below brackets
            // the moment CreatedAt is set.
            var before = DateTimeOffset.UtcNow;

            var report = new BugReport("orders", exception, "while saving");

            Assert.Equal("orders", report.Tag);
            Assert.Equal("while saving", report.Description);
            Assert.Equal("InvalidOperationException", report.ExceptionName);
            Assert.Equal(exception.StackTrace, report.StackTrace);
            // Expected to match the name of this test assembly, where both Fail and the
            // constructor call live.
            Assert.Equal(typeof(BugReportTests).Assembly.GetName().Name, report.SourceSystem);
            Assert.Equal("boom", report.Message);
            Assert.Equal("Void Fail()", report.Method);
            Assert.Equal("https://help.invalid/boom", report.HelpLink);
            Assert.Equal(BugReportType.Server, report.Type);
            // A zero offset means CreatedAt is recorded in UTC.
            Assert.Equal(TimeSpan.Zero, report.CreatedAt.Offset);
            Assert.InRange(report.CreatedAt, before, DateTimeOffset.UtcNow);
        }

        [Fact]
        public void ReportWithoutExceptionDetailsHasDefaultsOrEmptyFields()
        {
            var defaults = new BugReport();
            Assert.Equal(
                new[] { "Unknown", "", "Unknown exception", "", "Unknown system.", "Empty message.", "Unknown method.", "Uknown." },
                new[] { defaults.Tag, defaults.Description, defaults.ExceptionName, defaults.StackTrace, defaults.SourceSystem, defaults.Message, defaults.Method, defaults.HelpLink });
            Assert.Equal(BugReportType.Server, defaults.Type);

            // With null for every argument no placeholders appear: Tag stays null, while the other
            // text fields become empty strings.
            var blank = new BugReport(null, null, null);
            Assert.Null(blank.Tag);
            Assert.All(
                new[] { blank.Description, blank.ExceptionName, blank.StackTrace, blank.SourceSystem, blank.Message, blank.Method, blank.HelpLink },
                field => Assert.Equal(string.Empty, field));

            // An exception that is created but never thrown has no stack trace or target site, so
            // StackTrace and Method come out empty.
            var unthrown = new BugReport("parse", new FormatException("bad input"));
            Assert.Equal("FormatException", unthrown.ExceptionName);
            Assert.Equal("bad input", unthrown.Message);
            Assert.Equal(string.Empty, unthrown.StackTrace);
            Assert.Equal(string.Empty, unthrown.Method);
        }
    }
}
