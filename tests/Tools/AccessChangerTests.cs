/*
 * Runs the AccessChanger tool as a child mono process and checks what it writes to the event log.
 * Mono keeps that log in files under a folder made for each test instance. The constructor points
 * this process's MONO_EVENTLOG_TYPE at the folder, so the EventLog reader in Run sees the same
 * store the child writes to. Dispose clears the variable and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Tools
{
    /// <summary>
    /// Runs AccessChanger.exe as its users do and reads its entries back through the event log,
    /// kept in files by Mono's local event log (MONO_EVENTLOG_TYPE).
    /// </summary>
    public class AccessChangerTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance. xUnit creates one instance per test, so each test reads only
        /// the entries its own run wrote.
        /// </summary>
        private readonly string logFolder = Path.Combine(Path.GetTempPath(), "evl-" + Guid.NewGuid().ToString("N"));

        public AccessChangerTests()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + logFolder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            if (Directory.Exists(logFolder)) Directory.Delete(logFolder, true);
        }

        private EventLogEntry[] Run(string arguments)
        {
            var tool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AccessChanger.exe");
            // The tool path is quoted so a base directory with spaces stays one argument;
            // arguments is appended as given, with its own quoting.
            var start = new ProcessStartInfo("mono", "\"" + tool + "\" " + arguments) { UseShellExecute = false };
            // Set on the child as well, because the child's environment decides where the tool
            // logs.
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + logFolder;
            using (var process = Process.Start(start))
            {
                // Waits at most 60000 ms, so a tool that hangs fails the test instead of blocking
                // it. Exit code 0 is expected even for argument errors, which end up only as log
                // entries.
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }
            using (var log = new EventLog("Application"))
                return log.Entries.Cast<EventLogEntry>().ToArray();
        }

        [Theory]
        [InlineData("", "Arguments not found")]
        [InlineData("someone", "Arguments not found")]
        [InlineData("someone /no/such/folder", "Directory /no/such/folder not found")]
        public void ArgumentErrorsEndAsOneErrorEntry(string arguments, string message)
        {
            // Assert.Single fails on zero or several entries, so every case must log exactly one
            // entry.
            var entry = Assert.Single(Run(arguments));
            Assert.Equal("Service Manager", entry.Source);
            Assert.Equal(EventLogEntryType.Error, entry.EntryType);
            Assert.Equal(message, entry.Message);
        }

        [Fact]
        public void FailureToChangeRulesEndsAsOneErrorEntryWithTheExceptionMessage()
        {
            // Mono has no Windows access rules: the grant throws, and its message is logged.
            var entry = Assert.Single(Run("someone \"" + Path.GetTempPath() + "\""));
            Assert.Equal(EventLogEntryType.Error, entry.EntryType);
            Assert.Equal(new PlatformNotSupportedException().Message, entry.Message);
        }
    }
}
