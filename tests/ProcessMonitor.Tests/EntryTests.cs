/*
 * Drives MainForm's entry list through its own controls: adding, the editor's blank-field checks,
 * editing, deleting, the check interval, saving and loading the configuration file. Each test
 * starts from the twelve default entries, since FormTest deletes MonitorConfig.xml before showing
 * the form. A modal dialog blocks the click that opens it, so each answer is armed with WhenShown
 * before that click and runs inside the dialog's own message loop.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProcessMonitor.Models;
using ProcessMonitor.Services;
using Xunit;

namespace ProcessMonitor.Tests
{
    public class EntryTests : FormTest
    {
        [Fact]
        public void AddBrowsesForTheExecutableAndAddsTheEntry()
        {
            var exe = Path.Combine(BaseDir, "GameServer", "GameSvr.exe");
            // The editor is modal, so Click only returns after this callback has pressed Save and
            // the editor has closed.
            using (WhenShown(editor =>
            {
                Field<TextBox>(editor, "txtName").Text = "Game 2";
                // The file dialog opens from inside the editor, so its own timer is armed within
                // the editor's callback before Browse is pressed.
                using (WhenShown(dialog => ChooseFile(dialog, exe)))
                    Field<Button>(editor, "btnBrowseExe").PerformClick();
                Field<Button>(editor, "btnSave").PerformClick();
            }))
                Click("btnAddProcess");

            var added = Config.ServerProcesses.Last();
            // Twelve defaults plus the one just added make 13 rows.
            Assert.Equal(13, Grid.Rows.Count);
            // From the one chosen path the test expects the process name as the file name without
            // extension ("GameSvr") and the working directory as the file's folder.
            Assert.Equal(new[] { "Game 2", "GameSvr", exe, Path.GetDirectoryName(exe) },
                new[] { added.Name, added.ProcessName, added.ExecutablePath, added.WorkingDirectory });
            Assert.Contains(Text("process_added", "Game 2"), Log);
        }

        [Fact]
        public void EditorRefusesEachBlankFieldWithItsMessageAndCancelKeepsTheEntry()
        {
            var messages = new List<string>();
            using (WhenShown(editor =>
            {
                // Each pass blanks one box with a single space, so whitespace alone counts as
                // empty, presses Save, records the refusal and restores the box, leaving exactly
                // one blank field per attempt; answering OK closes only the message box.
                foreach (var box in new[] { "txtName", "txtProcessName", "txtExecutablePath", "txtWorkingDir" })
                {
                    var kept = Field<TextBox>(editor, box).Text;
                    Field<TextBox>(editor, box).Text = " ";
                    using (WhenShown(message => { messages.Add(MessageOf(message)); message.DialogResult = DialogResult.OK; }))
                        Field<Button>(editor, "btnSave").PerformClick();
                    Field<TextBox>(editor, box).Text = kept;
                }
                Field<TextBox>(editor, "txtName").Text = "Changed";
                // Cancel must drop the Name change made just above, which the check on entry 0
                // confirms.
                Field<Button>(editor, "btnCancel").PerformClick();
            }))
                ClickMenu("contextMenuEdit");

            Assert.Equal(new[] { Text("MsgProcessNameRequired"), Text("MsgRequiredProcessName"), Text("MsgSelectExecutable"), Text("MsgSelectWorkingDir") }, messages);
            Assert.Equal("DBServer", Config.ServerProcesses[0].Name);
        }

        [Fact]
        public void EditOpensTheSelectedEntryAndSavesTheChange()
        {
            string shown = null;
            // Row 1 holds the LoginSvr entry, whose executable path the editor should show.
            Grid.Rows[1].Selected = true;
            using (WhenShown(editor =>
            {
                shown = Field<TextBox>(editor, "txtExecutablePath").Text;
                Field<TextBox>(editor, "txtName").Text = "Login 2";
                Field<Button>(editor, "btnSave").PerformClick();
            }))
                ClickMenu("contextMenuEdit");

            Assert.Equal(Path.Combine(BaseDir, "LoginSvr", "LoginSvr.exe"), shown);
            Assert.Equal("Login 2", Cell(1, "colName"));
            Assert.Contains(Text("process_config_updated", "Login 2"), Log);
        }

        [Fact]
        public void DeleteAsksThenKillsTheRunningEntryAndRemovesIt()
        {
            // Clicking the Action cell starts LoginSvr first, so the delete has a running process
            // to end.
            ClickCell(1, "colAction");
            Grid.Rows[1].Selected = true;
            string question = null;
            using (WhenShown(dialog => { question = MessageOf(dialog); dialog.DialogResult = DialogResult.Yes; }))
                Click("btnDelete");

            Assert.Equal(Text("delete_process_confirm", "LoginSvr"), question);
            Assert.Equal(11, Grid.Rows.Count);
            Assert.DoesNotContain(Config.ServerProcesses, entry => entry.Name == "LoginSvr");
            Assert.Empty(System.Diagnostics.Process.GetProcessesByName("LoginSvr"));
        }

        [Fact]
        public void DeleteWithNoRowSelectedShowsItsMessage()
        {
            // With nothing selected, Delete only shows a message and all 12 rows stay.
            Grid.ClearSelection();
            string message = null;
            using (WhenShown(dialog => { message = MessageOf(dialog); dialog.DialogResult = DialogResult.OK; }))
                Click("btnDelete");

            Assert.Equal(Text("no_process_selected"), message);
            Assert.Equal(12, Grid.Rows.Count);
        }

        [Fact]
        public void IntervalChangeReachesTheConfigurationAndTheMonitor()
        {
            // Setting Value raises the control's change event at once; 3 seconds must reach the
            // monitor's timer as 3000 ms.
            Field<NumericUpDown>("numIntervalSeconds").Value = 3;

            Assert.Equal(3, Config.CheckIntervalSeconds);
            var monitor = Field<ProcessMonitorService>("processMonitorService");
            Assert.Equal(3000, Field<System.Timers.Timer>(monitor, "_checkTimer").Interval);
        }

        [Fact]
        public void SaveWritesTheListAndClosingWithChangesAsksFirst()
        {
            // Changed on the model directly; Save must serialise the bool in lowercase XML form.
            Config.ServerProcesses[1].AutoRestart = false;
            Click("btnSaveConfig");
            Assert.Contains("<AutoRestart>false</AutoRestart>", File.ReadAllText(ConfigPath));

            // The interval change is unsaved, so closing asks first; Cancel keeps the form open,
            // and Yes saves before closing.
            Field<NumericUpDown>("numIntervalSeconds").Value = 5;
            string question = null;
            using (WhenShown(dialog => { question = MessageOf(dialog); dialog.DialogResult = DialogResult.Cancel; }))
                form.Close();
            Assert.Equal(Text("config_save_prompt"), question);
            Assert.False(form.IsDisposed);

            using (WhenShown(dialog => dialog.DialogResult = DialogResult.Yes))
                form.Close();
            Assert.Contains("<CheckIntervalSeconds>5</CheckIntervalSeconds>", File.ReadAllText(ConfigPath));
        }

        [Fact]
        public void ASavedListLoadsBackAndAMissingBrokenOrEmptyFileGivesTheDefaults()
        {
            // ConfigurationService is used without the form and reads and writes the same
            // MonitorConfig.xml beside the tests.
            var service = new ConfigurationService();
            var saved = new MonitorConfiguration { CheckIntervalSeconds = 4 };
            saved.ServerProcesses.Add(new ServerProcess { Name = "Only" });
            service.SaveConfiguration(saved);
            var loaded = service.LoadConfiguration();
            Assert.Equal(4, loaded.CheckIntervalSeconds);
            Assert.Equal("Only", loaded.ServerProcesses.Single().Name);

            // Malformed XML and a root element with no entries both fall back to the twelve
            // defaults, as does a missing file below.
            foreach (var text in new[] { "<broken", "<MonitorConfiguration />" })
            {
                File.WriteAllText(ConfigPath, text);
                Assert.Equal(12, service.LoadConfiguration().ServerProcesses.Count);
            }
            File.Delete(ConfigPath);
            Assert.Equal(12, service.LoadConfiguration().ServerProcesses.Count);
        }
    }
}
