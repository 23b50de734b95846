/*
 * Runs the monitor against started processes through MainForm: timed restarts, starting and
 * killing all or one row, and detection of servers that run from another folder. Each test ends
 * with FormTest killing every default process still left.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ProcessMonitor.Tests
{
    public class ServerTests : FormTest
    {
        [Fact]
        public void MonitoringRestartsAStoppedEntryAndReportsAMissingFileOnce()
        {
            // Only these three restart on their own; Guild_Server's start fails, which the log
            // check below counts.
            foreach (var entry in Config.ServerProcesses)
                entry.AutoRestart = entry.Name == "DBServer" || entry.Name == "LoginSvr" || entry.Name == "Guild_Server";
            Entry("DBServer").AdminWaitSeconds = 3;
            // A 1 s interval, so the 2 s wait spans at least one check.
            Field<NumericUpDown>("numIntervalSeconds").Value = 1;
            Click("btnStartMonitoring");
            var ticked = DateTime.Now.AddSeconds(2);
            WaitFor(() => DateTime.Now > ticked);
            Assert.True(Entry("LoginSvr").IsRunning);

            Process.GetProcessesByName("LoginSvr").Single().Kill();
            // The wait needs both the restart count at 2 and the entry running again after this
            // kill.
            WaitFor(() => Entry("LoginSvr").RestartCount == 2 && Entry("LoginSvr").IsRunning);
            Assert.Contains("Warning: ", Log);
            Click("btnStopMonitoring");

            Assert.False(Field<Button>("btnStopMonitoring").Enabled);
            // Repeated ticks still log Guild_Server's failure only once.
            Assert.Single(Regex.Matches(Log, Regex.Escape(Text("path_error_start_failed", "Guild_Server", ""))));
            // LogSvr has AutoRestart off here, so no tick starts it.
            Assert.False(Entry("LogSvr").IsRunning);
        }

        [Fact]
        public void StartAllStartsTheInstalledServersAndKillAllEndsThemAfterYes()
        {
            Click("btnStartAll");
            // Ten of the twelve start; Guild_Server and ExternalProcess fail.
            Assert.Equal(10, Config.ServerProcesses.Count(entry => entry.IsRunning));
            Assert.Single(Process.GetProcessesByName("GameSvr"));
            Assert.Contains(Text("path_error_start_failed", "Guild_Server", ""), Log);
            Assert.Contains(Text("path_error_start_failed", "ExternalProcess", ""), Log);

            string question = null;
            using (WhenShown(dialog => { question = MessageOf(dialog); dialog.DialogResult = DialogResult.Yes; }))
                Click("btnKillAll");
            Assert.Equal(Text("kill_all_servers_confirm"), question);
            Assert.DoesNotContain(Config.ServerProcesses, entry => entry.IsRunning);
            Assert.Empty(Process.GetProcessesByName("GameSvr"));
        }

        [Fact]
        public void ActionButtonAndContextMenuStartAndKillOneRow()
        {
            Grid.Rows[1].Selected = true;
            ClickMenu("contextMenuStart");
            Assert.Single(Process.GetProcessesByName("LoginSvr"));
            ClickMenu("contextMenuKill");
            Assert.Empty(Process.GetProcessesByName("LoginSvr"));

            ClickCell(1, "colAction");
            Assert.Single(Process.GetProcessesByName("LoginSvr"));
            Assert.Equal(Text("action_kill_button"), Cell(1, "colAction"));
            ClickCell(1, "colAction");
            Assert.Empty(Process.GetProcessesByName("LoginSvr"));
            // Only the clicked row is affected; LogSvr stays stopped.
            Assert.Empty(Process.GetProcessesByName("LogSvr"));
        }

        [Fact]
        public void ServersRunningFromAnotherPathAreReportedTogetherCorrectedAndSaved()
        {
            // Copies of two servers started from Elsewhere give running processes whose paths
            // differ from the defaults.
            var elsewhere = Directory.CreateDirectory(Path.Combine(BaseDir, "Elsewhere")).FullName;
            foreach (var server in new[] { "GameServer/GameSvr.exe", "MapServer/MapSvr.exe" })
            {
                var copy = Path.Combine(elsewhere, Path.GetFileName(server));
                File.Copy(Path.Combine(BaseDir, server), copy, true);
                Process.Start(copy);
            }
            // A folder at the configuration path makes the form's save of the corrected paths
            // fail, which it logs; the finally removes it so later saves work.
            Directory.CreateDirectory(ConfigPath);
            form.Close();
            try
            {
                form = ShowMainForm();
                // The new form finds the running copy and rewrites the entry's path.
                WaitFor(() => Entry("GameSvr").ExecutablePath == Path.Combine(elsewhere, "GameSvr.exe"));
            }
            finally
            {
                Directory.Delete(ConfigPath);
            }
            Assert.Contains(Text("config_save_failed", ""), Log);

            // Closing without saving and reopening repeats the detection with no configuration
            // file, and this time the save succeeds.
            using (WhenShown(dialog => dialog.DialogResult = DialogResult.No))
                form.Close();
            form = ShowMainForm();

            WaitFor(() => Entry("GameSvr").ExecutablePath == Path.Combine(elsewhere, "GameSvr.exe"));
            Assert.Equal(elsewhere, Entry("MapServer").WorkingDirectory);
            // Both mismatches arrive in a single notice, as AlertSettings gathers them by default.
            Assert.Single(Regex.Matches(Log, Regex.Escape(Text("process_path_mismatch_detected"))));
            Assert.Contains(Path.Combine(elsewhere, "MapSvr.exe"), File.ReadAllText(ConfigPath));
        }
    }
}
