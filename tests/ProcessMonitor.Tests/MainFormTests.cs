using System;
using System.IO;
using System.Windows.Forms;
using ProcessMonitor;
using ProcessMonitor.Models;
using Xunit;

namespace ProcessMonitor.Tests
{
    public class MainFormTests : IDisposable
    {
        private readonly MainForm form;

        public MainFormTests()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MonitorConfig.xml"));
            form = new MainForm();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void StartListsTheDefaultEntriesAndLogsTheStart()
        {
            var grid = Field<DataGridView>("dataGridViewServers");
            Assert.Equal(12, grid.Rows.Count);
            Assert.Equal("DBServer", ((ServerProcess)grid.Rows[0].DataBoundItem).Name);
            Assert.Contains(ProcessMonitor.Services.LanguageManager.Instance.GetString("application_started"), Field<RichTextBox>("rtbLogs").Text);
        }
    }
}
