/*
 * Checks MainForm's first display of the default entries, its three language buttons and the
 * persistence of the chosen language, and the run time and CPU columns of one started row.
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
    public class MainFormTests : FormTest
    {
        [Fact]
        public void StartListsTheDefaultEntriesAndLogsTheStart()
        {
            var grid = Field<DataGridView>("dataGridViewServers");
            // Twelve rows from the defaults, with DBServer first.
            Assert.Equal(12, grid.Rows.Count);
            Assert.Equal("DBServer", ((ServerProcess)grid.Rows[0].DataBoundItem).Name);
            Assert.Contains(Text("application_started"), Log);
        }

        /// <summary>
        /// Walks the control tree breadth first by adding children to the list being iterated, then
        /// adds the texts that sit outside it: headers, status and action cells, menu items and
        /// tooltips.
        /// </summary>
        private List<string> WindowTexts()
        {
            var texts = new List<string>();
            var controls = new List<Control> { form };
            for (int i = 0; i < controls.Count; i++)
            {
                texts.Add(controls[i].Text);
                controls.AddRange(controls[i].Controls.Cast<Control>());
            }
            var grid = Field<DataGridView>("dataGridViewServers");
            texts.AddRange(grid.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
            foreach (DataGridViewRow row in grid.Rows)
            {
                texts.Add((string)row.Cells["colStatus"].Value);
                texts.Add((string)row.Cells["colAction"].FormattedValue);
            }
            foreach (var menu in new[] { "contextMenuServers", "contextMenuLogs" })
                texts.AddRange(Field<ContextMenuStrip>(menu).Items.Cast<ToolStripItem>().Select(item => item.Text));
            foreach (var button in new[] { "btnKorean", "btnEnglish", "btnJapanese" })
                texts.Add(Field<ToolTip>("toolTip").GetToolTip(Field<Button>(button)));
            return texts;
        }

        [Fact]
        public void LanguageButtonsRelabelTheWindowAndTheChoiceComesBack()
        {
            var titles = new List<string>();
            foreach (var button in new[] { "btnKorean", "btnJapanese", "btnEnglish" })
            {
                Click(button);
                titles.Add(form.Text);
                // A text with an underscore or the bare "AutoRestart" would be a key or property
                // name left untranslated.
                Assert.DoesNotContain(WindowTexts(), text => text.Contains("_") || text == "AutoRestart");
            }
            Assert.Equal(3, titles.Distinct().Count());
            Assert.Contains("<Language>en-US</Language>", File.ReadAllText(ConfigPath));

            // Resetting the manager before reopening shows the title comes back from the saved
            // file, not from the manager's state.
            LanguageManager.Instance.CurrentLanguage = "ko-KR";
            form.Close();
            form = ShowMainForm();
            Assert.Equal(titles[2], form.Text);
        }

        [Fact]
        public void GridShowsRunTimeAndCpuOfAStartedRowAndDashesOnceKilled()
        {
            ClickCell(1, "colAction");
            WaitFor(() => Cell(1, "colRunTime") != "-");
            var runTime = Cell(1, "colRunTime");
            // Waits for the run time text to order after the first reading, showing it advances.
            WaitFor(() => string.CompareOrdinal(Cell(1, "colRunTime"), runTime) > 0);
            Assert.EndsWith("%", Cell(1, "colCpuUsage"));

            ClickCell(1, "colAction");
            // Once killed, both columns fall back to a dash.
            WaitFor(() => Cell(1, "colRunTime") == "-");
            Assert.Equal("-", Cell(1, "colCpuUsage"));
        }
    }
}
