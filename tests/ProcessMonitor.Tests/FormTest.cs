using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ProcessMonitor.Models;
using ProcessMonitor.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProcessMonitor.Tests
{
    /// <summary>
    /// Shows a MainForm with no MonitorConfig.xml beside it, so it loads the default entries,
    /// whose stand-in servers the build installs beside the tests.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        protected static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        protected static readonly string ConfigPath = Path.Combine(BaseDir, "MonitorConfig.xml");
        protected MainForm form;

        protected FormTest()
        {
            File.Delete(ConfigPath);
            form = ShowMainForm();
        }

        public void Dispose()
        {
            if (!form.IsDisposed)
                using (WhenShown(dialog => dialog.DialogResult = DialogResult.No))
                    form.Close();
            foreach (var entry in new ConfigurationService().GetDefaultConfiguration().ServerProcesses)
                foreach (var process in Process.GetProcessesByName(entry.ProcessName))
                {
                    process.Kill();
                    process.WaitForExit();
                }
        }

        protected static MainForm ShowMainForm()
        {
            var mainForm = new MainForm();
            mainForm.Show();
            Application.DoEvents();
            return mainForm;
        }

        protected static T Field<T>(object owner, string name)
        {
            var type = owner.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        protected T Field<T>(string name)
        {
            return Field<T>(form, name);
        }

        protected MonitorConfiguration Config
        {
            get { return Field<MonitorConfiguration>("config"); }
        }

        protected ServerProcess Entry(string name)
        {
            return Config.ServerProcesses.Single(entry => entry.Name == name);
        }

        protected void Click(string button)
        {
            Field<Button>(button).PerformClick();
            Application.DoEvents();
        }

        protected void ClickMenu(string item)
        {
            Field<ToolStripMenuItem>(item).PerformClick();
            Application.DoEvents();
        }

        protected DataGridView Grid
        {
            get { return Field<DataGridView>("dataGridViewServers"); }
        }

        /// <summary>Raises the grid's CellClick as a click on that cell does.</summary>
        protected void ClickCell(int row, string column)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid, new object[] { new DataGridViewCellEventArgs(Grid.Columns[column].Index, row) });
            Application.DoEvents();
        }

        protected string Cell(int row, string column)
        {
            return Grid.Rows[row].Cells[column].FormattedValue as string;
        }

        protected string Log
        {
            get { return Field<RichTextBox>("rtbLogs").Text; }
        }

        protected static string Text(string key, params object[] args)
        {
            return LanguageManager.Instance.GetString(key, args);
        }

        /// <summary>
        /// Acts on the next modal dialog (a message box, the editor or a file dialog) once it shows.
        /// Disposing the returned timer stops waiting.
        /// </summary>
        protected static IDisposable WhenShown(Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>The text of a message box that WhenShown met.</summary>
        protected static string MessageOf(Form messageBox)
        {
            return Field<string>(messageBox, "msgbox_text");
        }

        /// <summary>Answers a file dialog as typing a path into its name box and pressing Open or Save does.</summary>
        protected static void ChooseFile(Form dialog, string path)
        {
            var fileDialog = Field<FileDialog>(dialog, "owner");
            Field<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
            Field<Button>(fileDialog, "openSaveButton").PerformClick();
        }

        /// <summary>Lets the window run until the condition holds, at most 20 s.</summary>
        protected static void WaitFor(Func<bool> condition)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!condition() && stopwatch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }
    }
}
