/*
 * Checks the log pane's colour for each kind of line, saving it to a picked file and clearing it,
 * and the writing of log_activity.txt and removal of old log files, using files placed beside the
 * tests with their write times set back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ProcessMonitor.Tests
{
    public class LogTests : FormTest
    {
        private Color ColourOf(string line)
        {
            // Selects the first occurrence of the line and reads the colour of that selection, so
            // each line must appear in the log.
            var box = Field<RichTextBox>("rtbLogs");
            box.Select(box.Text.IndexOf(line), line.Length);
            return box.SelectionColor;
        }

        [Fact]
        public void LogColoursEachTypeClearsAndSavesToAPickedFile()
        {
            // Each step adds one kind of line beside the start line: a save success, a kill-all
            // request and the failed start of row 9, Guild_Server.
            Click("btnSaveConfig");
            ClickCell(9, "colAction");
            using (WhenShown(dialog => dialog.DialogResult = DialogResult.Yes))
                Click("btnKillAll");
            Assert.Equal(Color.FromArgb(200, 200, 200), ColourOf(Text("application_started")));
            Assert.Equal(Color.FromArgb(46, 204, 113), ColourOf(Text("config_saved_success")));
            Assert.Equal(Color.FromArgb(241, 196, 15), ColourOf(Text("kill_all_servers_requested")));
            Assert.Equal(Color.FromArgb(231, 76, 60), ColourOf(Text("path_error_start_failed", "Guild_Server", "")));

            var picked = Path.Combine(BaseDir, "picked.txt");
            File.Delete(picked);
            string offered = null;
            using (WhenShown(dialog => { offered = Field<FileDialog>(dialog, "owner").FileName; ChooseFile(dialog, picked); }))
                ClickMenu("contextMenuSaveLogs");
            // The dialog offers a default name of log_, eight digits, an underscore, six digits
            // and .txt.
            Assert.Matches(@"^log_\d{8}_\d{6}\.txt$", offered);
            Assert.Contains(Text("kill_all_servers_requested"), File.ReadAllText(picked));

            ClickMenu("contextMenuClearLogs");
            Assert.Equal("", Log);
        }

        private static string OldFile(params string[] path)
        {
            var file = Path.Combine(BaseDir, Path.Combine(path));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "old");
            // Eight days old is past the kept period, while the six-day file set below is not.
            File.SetLastWriteTime(file, DateTime.Now.AddDays(-8));
            return file;
        }

        [Fact]
        public void CheckedSaveLogsWritesLogActivityAndCleansUpOldLogs()
        {
            var activity = Path.Combine(BaseDir, "log_activity.txt");
            File.Delete(activity);
            var old = OldFile("Logs", "Server", "old.log");

            // Saving with log saving checked writes the log to log_activity.txt and runs the
            // old-file clean-up.
            Field<CheckBox>("chkEnableLogSaving").Checked = true;
            Click("btnSaveConfig");

            Assert.Contains(Text("config_saved_success"), File.ReadAllText(activity));
            Assert.False(File.Exists(old));
        }

        [Fact]
        public void CleanUpDeletesOnlyLogFilesOlderThanTheKeptDaysAndEmptiedFolders()
        {
            var activity = OldFile("log_activity.txt");
            var old = OldFile("Logs", "Api", "old.log");
            var oldText = OldFile("Logs", "Api", "old.txt");
            var recent = OldFile("Logs", "Api", "recent.log");
            File.SetLastWriteTime(recent, DateTime.Now.AddDays(-6));
            // Emptying 2020 should remove it and also GameServer/Log above it.
            var emptied = OldFile("GameServer", "Log", "2020", "old.log");

            Click("btnCleanupNow");

            Assert.False(File.Exists(activity));
            Assert.False(File.Exists(old));
            // Under Logs only .log files are removed; the old .txt stays.
            Assert.True(File.Exists(oldText));
            Assert.True(File.Exists(recent));
            Assert.False(Directory.Exists(Path.Combine(BaseDir, "GameServer", "Log")));
            Assert.Contains(Text("cleanup_now_completed"), Log);
        }
    }
}
