/*
 * Shows a fixed-size dialog that edits one ServerProcess. The load handler copies the object's
 * fields into the controls, and the two browse buttons fill the path fields and can also fill
 * blank fields next to them. The save handler checks the text fields and then writes every control
 * value back into the same object. The object changes only on a successful save: cancel and the
 * early returns from the checks leave it as it was. DialogResult is set to OK after a save and to
 * Cancel by the cancel button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProcessMonitor.Models;
using ProcessMonitor.Services;

namespace ProcessMonitor
{
    public class ProcessConfigForm : Form
    {
        /// <summary>
        /// The object being edited. It is read in the load handler and written only in
        /// btnSave_Click.
        /// </summary>
        private readonly ServerProcess _process;
        private System.ComponentModel.IContainer components;
        private TextBox txtName;
        private Label lblName;
        private Label lblProcessName;
        private TextBox txtProcessName;
        private Label lblPath;
        private TextBox txtExecutablePath;
        private Button btnBrowseExe;
        private Label lblWorkingDir;
        private TextBox txtWorkingDir;
        private Button btnBrowseDir;
        private CheckBox chkAutoRestart;
        private CheckBox chkRunMinimized;
        private Button btnSave;
        private Button btnCancel;
        private CheckBox chkRequiresAdmin;
        private Label lblAdminWait;
        private NumericUpDown numAdminWait;

        /// <summary>
        /// The process is stored before InitializeComponent runs. The controls are filled later,
        /// when the Load event fires, not here.
        /// </summary>
        public ProcessConfigForm(ServerProcess process)
        {
            _process = process;
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent. numAdminWait accepts only 0 to 60,
        /// so an AdminWaitSeconds outside that range makes the Value assignment throw.
        /// </summary>
        private void ProcessConfigForm_Load(object sender, EventArgs e)
        {
            txtName.Text = _process.Name;
            txtProcessName.Text = _process.ProcessName;
            txtExecutablePath.Text = _process.ExecutablePath;
            txtWorkingDir.Text = _process.WorkingDirectory;
            chkAutoRestart.Checked = _process.AutoRestart;
            chkRunMinimized.Checked = _process.RunMinimized;
            chkRequiresAdmin.Checked = _process.RequiresAdmin;
            numAdminWait.Value = _process.AdminWaitSeconds;
        }

        private void btnBrowseExe_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The filter text alternates description and pattern, which gives two entries:
                // executables (*.exe) and all files (*.*), each with a localized description.
                dialog.Filter = LanguageManager.Instance.GetString("FileDialogExeFilter") + "|*.exe|" + LanguageManager.Instance.GetString("FileDialogAllFilter") + "|*.*";
                dialog.Title = LanguageManager.Instance.GetString("SelectExecutableFile");

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtExecutablePath.Text = dialog.FileName;

                    // 작업 디렉토리가 비어있으면 exe 파일의 디렉토리로 자동 설정
                    string directory = System.IO.Path.GetDirectoryName(dialog.FileName);
                    // Only a blank working directory is filled, so a directory the user already
                    // entered is kept. Example: picking C:\Apps\Tool\Tool.exe sets C:\Apps\Tool.
                    if (!string.IsNullOrEmpty(directory) && string.IsNullOrEmpty(txtWorkingDir.Text))
                    {
                        txtWorkingDir.Text = directory;
                    }

                    // 프로세스 이름이 비어있으면 파일 이름 설정
                    if (string.IsNullOrEmpty(txtProcessName.Text))
                    {
                        // Only a blank process name is filled, using the file name without its
                        // extension: C:\Apps\Tool\Tool.exe gives Tool.
                        txtProcessName.Text = System.IO.Path.GetFileNameWithoutExtension(dialog.FileName);
                    }
                }
            }
        }

        private void btnBrowseDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = LanguageManager.Instance.GetString("SelectWorkingDirectory");

                // The browser starts in the current working directory only when that text names an
                // existing folder. Otherwise the dialog uses its own default start location.
                if (!string.IsNullOrEmpty(txtWorkingDir.Text) && System.IO.Directory.Exists(txtWorkingDir.Text))
                {
                    dialog.SelectedPath = txtWorkingDir.Text;
                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtWorkingDir.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Checks run in this order: display name, process name, executable path, working
        /// directory. The first blank or whitespace-only field shows a warning and stops the save.
        /// Only the two name fields get focus back, and no path is checked on disk.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                MessageBox.Show(LanguageManager.Instance.GetString("MsgProcessNameRequired"), LanguageManager.Instance.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(txtProcessName.Text))
            {
                MessageBox.Show(LanguageManager.Instance.GetString("MsgRequiredProcessName"), LanguageManager.Instance.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtProcessName.Focus();
                return;
            }

            if (string.IsNullOrWhiteSpace(txtExecutablePath.Text))
            {
                MessageBox.Show(LanguageManager.Instance.GetString("MsgSelectExecutable"), LanguageManager.Instance.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtWorkingDir.Text))
            {
                MessageBox.Show(LanguageManager.Instance.GetString("MsgSelectWorkingDir"), LanguageManager.Instance.GetString("Information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Text fields are trimmed before storing, so "  Tool " is saved as "Tool".
            _process.Name = txtName.Text.Trim();
            _process.ProcessName = txtProcessName.Text.Trim();
            _process.ExecutablePath = txtExecutablePath.Text.Trim();
            _process.WorkingDirectory = txtWorkingDir.Text.Trim();
            _process.AutoRestart = chkAutoRestart.Checked;
            _process.RunMinimized = chkRunMinimized.Checked;
            _process.RequiresAdmin = chkRequiresAdmin.Checked;
            // The cast loses nothing because numAdminWait shows no decimal places, so its value is
            // always a whole number from 0 to 60.
            _process.AdminWaitSeconds = (int)numAdminWait.Value;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and places every control, wires the Click handlers and the Load handler, and
        /// caps numAdminWait at 60. The check boxes and numAdminWait have no handlers, so their
        /// values are read only in btnSave_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblProcessName = new System.Windows.Forms.Label();
            this.txtProcessName = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtExecutablePath = new System.Windows.Forms.TextBox();
            this.btnBrowseExe = new System.Windows.Forms.Button();
            this.lblWorkingDir = new System.Windows.Forms.Label();
            this.txtWorkingDir = new System.Windows.Forms.TextBox();
            this.btnBrowseDir = new System.Windows.Forms.Button();
            this.chkAutoRestart = new System.Windows.Forms.CheckBox();
            this.chkRunMinimized = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkRequiresAdmin = new System.Windows.Forms.CheckBox();
            this.lblAdminWait = new System.Windows.Forms.Label();
            this.numAdminWait = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numAdminWait)).BeginInit();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(150, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 27);
            this.txtName.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(20, 23);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(84, 20);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "표시 이름:";
            // 
            // lblProcessName
            // 
            this.lblProcessName.AutoSize = true;
            this.lblProcessName.Location = new System.Drawing.Point(20, 60);
            this.lblProcessName.Name = "lblProcessName";
            this.lblProcessName.Size = new System.Drawing.Size(84, 20);
            this.lblProcessName.TabIndex = 3;
            this.lblProcessName.Text = "프로세스 명:";
            // 
            // txtProcessName
            // 
            this.txtProcessName.Location = new System.Drawing.Point(150, 57);
            this.txtProcessName.Name = "txtProcessName";
            this.txtProcessName.Size = new System.Drawing.Size(300, 27);
            this.txtProcessName.TabIndex = 2;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(20, 100);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(114, 20);
            this.lblPath.TabIndex = 5;
            this.lblPath.Text = "실행 파일 경로:";
            // 
            // txtExecutablePath
            // 
            this.txtExecutablePath.Location = new System.Drawing.Point(150, 97);
            this.txtExecutablePath.Name = "txtExecutablePath";
            this.txtExecutablePath.Size = new System.Drawing.Size(380, 27);
            this.txtExecutablePath.TabIndex = 4;
            // 
            // btnBrowseExe
            // 
            this.btnBrowseExe.Location = new System.Drawing.Point(540, 96);
            this.btnBrowseExe.Name = "btnBrowseExe";
            this.btnBrowseExe.Size = new System.Drawing.Size(80, 29);
            this.btnBrowseExe.TabIndex = 6;
            this.btnBrowseExe.Text = "찾아보기";
            this.btnBrowseExe.UseVisualStyleBackColor = true;
            this.btnBrowseExe.Click += new System.EventHandler(this.btnBrowseExe_Click);
            // 
            // lblWorkingDir
            // 
            this.lblWorkingDir.AutoSize = true;
            this.lblWorkingDir.Location = new System.Drawing.Point(20, 140);
            this.lblWorkingDir.Name = "lblWorkingDir";
            this.lblWorkingDir.Size = new System.Drawing.Size(84, 20);
            this.lblWorkingDir.TabIndex = 8;
            this.lblWorkingDir.Text = "작업 디렉토리:";
            // 
            // txtWorkingDir
            // 
            this.txtWorkingDir.Location = new System.Drawing.Point(150, 137);
            this.txtWorkingDir.Name = "txtWorkingDir";
            this.txtWorkingDir.Size = new System.Drawing.Size(380, 27);
            this.txtWorkingDir.TabIndex = 7;
            // 
            // btnBrowseDir
            // 
            this.btnBrowseDir.Location = new System.Drawing.Point(540, 136);
            this.btnBrowseDir.Name = "btnBrowseDir";
            this.btnBrowseDir.Size = new System.Drawing.Size(80, 29);
            this.btnBrowseDir.TabIndex = 9;
            this.btnBrowseDir.Text = "찾아보기";
            this.btnBrowseDir.UseVisualStyleBackColor = true;
            this.btnBrowseDir.Click += new System.EventHandler(this.btnBrowseDir_Click);
            // 
            // chkAutoRestart
            // 
            this.chkAutoRestart.AutoSize = true;
            this.chkAutoRestart.Location = new System.Drawing.Point(150, 180);
            this.chkAutoRestart.Name = "chkAutoRestart";
            this.chkAutoRestart.Size = new System.Drawing.Size(91, 24);
            this.chkAutoRestart.TabIndex = 10;
            this.chkAutoRestart.Text = "자동 재시작";
            this.chkAutoRestart.UseVisualStyleBackColor = true;
            // 
            // chkRunMinimized
            // 
            this.chkRunMinimized.AutoSize = true;
            this.chkRunMinimized.Location = new System.Drawing.Point(280, 180);
            this.chkRunMinimized.Name = "chkRunMinimized";
            this.chkRunMinimized.Size = new System.Drawing.Size(91, 24);
            this.chkRunMinimized.TabIndex = 11;
            this.chkRunMinimized.Text = "최소화 실행";
            this.chkRunMinimized.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(204)))), ((int)(((byte)(113)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(150, 270);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 40);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "저장";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(165)))), ((int)(((byte)(166)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(280, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkRequiresAdmin
            // 
            this.chkRequiresAdmin.AutoSize = true;
            this.chkRequiresAdmin.Location = new System.Drawing.Point(410, 180);
            this.chkRequiresAdmin.Name = "chkRequiresAdmin";
            this.chkRequiresAdmin.Size = new System.Drawing.Size(136, 24);
            this.chkRequiresAdmin.TabIndex = 14;
            this.chkRequiresAdmin.Text = "관리자 권한 필요";
            this.chkRequiresAdmin.UseVisualStyleBackColor = true;
            // 
            // lblAdminWait
            // 
            this.lblAdminWait.AutoSize = true;
            this.lblAdminWait.Location = new System.Drawing.Point(20, 220);
            this.lblAdminWait.Name = "lblAdminWait";
            this.lblAdminWait.Size = new System.Drawing.Size(129, 20);
            this.lblAdminWait.TabIndex = 15;
            this.lblAdminWait.Text = "관리자 대기 시간:";
            // 
            // numAdminWait
            // 
            this.numAdminWait.Location = new System.Drawing.Point(150, 218);
            this.numAdminWait.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numAdminWait.Name = "numAdminWait";
            this.numAdminWait.Size = new System.Drawing.Size(80, 27);
            this.numAdminWait.TabIndex = 16;
            // 
            // ProcessConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(650, 330);
            this.Controls.Add(this.numAdminWait);
            this.Controls.Add(this.lblAdminWait);
            this.Controls.Add(this.chkRequiresAdmin);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.chkRunMinimized);
            this.Controls.Add(this.chkAutoRestart);
            this.Controls.Add(this.btnBrowseDir);
            this.Controls.Add(this.lblWorkingDir);
            this.Controls.Add(this.txtWorkingDir);
            this.Controls.Add(this.btnBrowseExe);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtExecutablePath);
            this.Controls.Add(this.lblProcessName);
            this.Controls.Add(this.txtProcessName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "프로세스 설정";
            this.Load += new System.EventHandler(this.ProcessConfigForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAdminWait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
