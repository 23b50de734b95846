/*
 * Runs ProcessMonitorService on its own over copies of default entries, calling checks by hand, to
 * test when a start error is reported and when entries are restarted.
 */
using System.Collections.Generic;
using System.IO;
using ProcessMonitor.Models;
using ProcessMonitor.Services;
using Xunit;

namespace ProcessMonitor.Tests
{
    /// <summary>The monitor service's rules, on default entries, with checks run by hand.</summary>
    public class MonitorRulesTests : FormTest
    {
        /// <summary>
        /// A fresh list each call, so changes made here never touch the form's configuration.
        /// </summary>
        private static List<ServerProcess> Defaults()
        {
            return new ConfigurationService().GetDefaultConfiguration().ServerProcesses;
        }

        [Fact]
        public void AMissingFileOrFolderIsReportedOnceAndNotRetriedUntilAStartClearsIt()
        {
            var missingFile = Defaults()[9];
            var missingFolder = Defaults()[1];
            missingFolder.WorkingDirectory = Path.Combine(BaseDir, "Nowhere");
            // An interval of 3600 s keeps the timer from firing during the test.
            var monitor = new ProcessMonitorService(new List<ServerProcess> { missingFile, missingFolder }, 3600);
            var errors = new List<string>();
            monitor.ProcessError += (sender, e) => errors.Add(e.Process.Name);

            monitor.StartMonitoring();
            monitor.CheckAllProcesses();
            Assert.Equal(new[] { "Guild_Server", "LoginSvr" }, errors);

            missingFolder.WorkingDirectory = Path.Combine(BaseDir, "LoginSvr");
            // A corrected folder is not retried by a check; only StartProcess clears the error and
            // starts it.
            monitor.CheckAllProcesses();
            Assert.False(missingFolder.IsRunning);
            monitor.StartProcess(missingFolder);
            Assert.True(missingFolder.IsRunning);
            monitor.StopMonitoring();
        }

        [Fact]
        public void AutoRestartHappensOnlyWhileMonitoringAndOnlyForAutoRestartEntries()
        {
            var restarting = Defaults()[1];
            var notRestarting = Defaults()[2];
            notRestarting.AutoRestart = false;
            var monitor = new ProcessMonitorService(new List<ServerProcess> { restarting, notRestarting }, 3600);

            // Without monitoring no restart happens; StartMonitoring itself starts the AutoRestart
            // entry at once.
            monitor.CheckAllProcesses();
            Assert.False(restarting.IsRunning);
            monitor.StartMonitoring();
            Assert.True(restarting.IsRunning);
            Assert.False(notRestarting.IsRunning);

            monitor.StopMonitoring();
            monitor.KillProcess(restarting);
            // After StopMonitoring a check no longer restarts the killed entry.
            monitor.CheckAllProcesses();
            Assert.False(restarting.IsRunning);
        }
    }
}
