/*
 * Runs the main window of a process watcher. It loads a saved configuration and binds its
 * server-process list to a grid. It hands that list to a ProcessMonitorService, whose log, status,
 * path-mismatch and error events are marshalled onto the UI thread. A one-second timer samples CPU
 * and memory for running entries and repaints the status column. Path checks resolve a running
 * instance's real executable through several lookups in turn; mismatches are batched, written back
 * into the entries and saved. Log lines go to a coloured text box and, if enabled, to a file whose
 * writes trigger age-based cleanup of log folders.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProcessMonitor.Models;
using ProcessMonitor.Services;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;

namespace ProcessMonitor
{
    /// <summary>
    /// Every handler here runs on the UI thread: the refresh and mismatch timers are Windows Forms
    /// timers, and service events are forwarded with Invoke. The form owns the live configuration,
    /// the grid bound to it and the snapshot used to detect unsaved edits.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Created in Form1_Load and used for the initial load and for every save. It is null
        /// before Load runs, which is why ChangeLanguage checks it before saving.
        /// </summary>
        private ConfigurationService configService;
        /// <summary>
        /// Built in Form1_Load from config.ServerProcesses and the check interval. The start/stop
        /// buttons, the row actions and the path checks all go through it, so it must exist before
        /// any of those run.
        /// </summary>
        private ProcessMonitorService processMonitorService;
        /// <summary>
        /// The live configuration. Grid actions, the interval box, language buttons and automatic
        /// path fixes all edit it, and this object is what gets written when saving.
        /// </summary>
        private MonitorConfiguration config;
        private MonitorConfiguration lastSavedConfig; // 마지막으로 저장된 설정을 추적하는 변수
        /// <summary>
        /// Wraps config.ServerProcesses for the grid; after entries change or are added or removed,
        /// ResetBindings(false) makes the grid re-read every bound value.
        /// </summary>
        private BindingSource processBindingSource;
        /// <summary>
        /// Ticks every 1000 ms on the UI thread and drives RefreshTimer_Tick; Form1_FormClosing
        /// stops and disposes it.
        /// </summary>
        private Timer refreshTimer;
        /// <summary>
        /// Previous CPU sample for each process name, read and overwritten by
        /// GetCpuUsageForProcess; nothing here removes entries, so a name keeps its last sample
        /// after the process stops.
        /// </summary>
        private Dictionary<string, CpuUsageInfo> processCpuUsage;
        private Timer mismatchNotificationTimer; // 불일치 알림을 하나로 묶기 위한 타이머
        private List<ProcessPathMismatchEventArgs> pendingMismatches = new List<ProcessPathMismatchEventArgs>(); // 대기 중인 불일치 목록
        /// <summary>
        /// Set for the duration of CheckAndCleanLogs so that the log lines it writes, which come
        /// back through SaveLogMessageToFile, do not start a second cleanup inside the first.
        /// </summary>
        private bool isCleaningLogs;
        private Font runningStatusFont, stoppedStatusFont; // 상태 셀 글꼴 (한 번만 생성)

        /// <summary>
        /// Designer container; the two context menus and the tooltip are created with it as owner,
        /// so Dispose releases them together.
        /// </summary>
        private IContainer components;
        private Panel panelTop;
        private GroupBox grpServerConfig;
        private Button btnStartMonitoring;
        private Button btnStopMonitoring;
        private Panel panelMain;
        private SplitContainer splitContainer;
        private GroupBox grpServers;
        private DataGridView dataGridViewServers;
        private GroupBox grpLogOptions;
        private RichTextBox rtbLogs;
        private Button btnKillAll;
        private Button btnStartAll;
        private NumericUpDown numIntervalSeconds;
        private Label lblInterval;
        private Button btnSaveConfig;
        private CheckBox chkEnableLogSaving;
        private Button btnAddProcess;
        private Button btnDelete;
        private Button btnKorean;
        private Button btnEnglish;
        private Button btnJapanese;
        private ToolTip toolTip;
        private Label lblRetentionDays;
        private NumericUpDown numRetentionDays;
        private Button btnCleanupNow;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colRunTime;
        private DataGridViewTextBoxColumn colCpuUsage;
        private DataGridViewTextBoxColumn colExecutablePath;
        private DataGridViewCheckBoxColumn colAutoRestart;
        private DataGridViewButtonColumn colAction;
        private ContextMenuStrip contextMenuServers;
        private ToolStripMenuItem contextMenuStart;
        private ToolStripMenuItem contextMenuKill;
        private ToolStripSeparator contextMenuSeparator;
        private ToolStripMenuItem contextMenuEdit;
        private ContextMenuStrip contextMenuLogs;
        private ToolStripMenuItem contextMenuClearLogs;
        private ToolStripMenuItem contextMenuSaveLogs;

        // CPU 사용량 계산을 위한 정보 저장 클래스
        private class CpuUsageInfo
        {
            /// <summary>
            /// Wall-clock time of the previous sample; the gap to the next sample is the
            /// denominator of the usage ratio.
            /// </summary>
            public DateTime LastUpdateTime { get; set; }
            /// <summary>
            /// Process.TotalProcessorTime at the previous sample, summed over all cores, so the
            /// next sample's difference is CPU seconds consumed in between.
            /// </summary>
            public TimeSpan LastCpuTime { get; set; }
        }

        // 프로세스 구조체
        [StructLayout(LayoutKind.Sequential)]
        private struct PROCESSENTRY32
        {
            /// <summary>
            /// Must hold the marshalled size of this struct before Process32First is called, as
            /// GetProcessPathViaWin32Api does, or the Win32 call rejects the entry.
            /// </summary>
            public uint dwSize;
            public uint cntUsage;
            public uint th32ProcessID;
            public IntPtr th32DefaultHeapID;
            public uint th32ModuleID;
            public uint cntThreads;
            public uint th32ParentProcessID;
            public int pcPriClassBase;
            public uint dwFlags;
            /// <summary>
            /// Marshalled as an inline 260-character buffer; it receives only the executable's file
            /// name, not its folder, which is why callers still have to search for a full path.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szExeFile;
        }
        
        // Win32 API 함수들
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateToolhelp32Snapshot(uint dwFlags, uint th32ProcessID);
        
        /// <summary>
        /// Fills the entry with the first process in the snapshot; returns false when the snapshot
        /// is empty or the call fails.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Process32First(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);
        
        /// <summary>
        /// Advances the same entry to the next process and returns false once the snapshot is
        /// exhausted, which ends the do/while scan.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Process32Next(IntPtr hSnapshot, ref PROCESSENTRY32 lppe);
        
        /// <summary>
        /// Releases the snapshot handle; called in a finally block so an early return from the scan
        /// still frees it.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hSnapshot);

        /// <summary>
        /// Only builds the controls and the CPU sample table; configuration, services and timers
        /// are created later in Form1_Load, so nothing may use them between construction and the
        /// Load event.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            
            processCpuUsage = new Dictionary<string, CpuUsageInfo>();
            
            try
            {
                // Takes the icon associated with the running executable; if that fails the message
                // goes only to the console and the window keeps its default icon.
                this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            }
            catch (Exception ex)
            {
                Console.WriteLine("아이콘 로드 실패: " + ex.Message);
            }
        }

        /// <summary>
        /// Order matters here: the configuration is loaded and snapshotted first, then the language
        /// is applied, then the grid is bound. The service is built on the same list, its events
        /// are subscribed, and the refresh timer starts. Finally an immediate status pass runs,
        /// which may already trigger path checks for running processes.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // 설정 서비스 초기화
            configService = new ConfigurationService();
            // Setting numIntervalSeconds from this object raises NumIntervalSeconds_ValueChanged
            // while processMonitorService is still null, hence that handler's null check. A stored
            // interval outside the box's 1 to 300 range makes NumericUpDown throw an
            // ArgumentOutOfRangeException.
            config = configService.LoadConfiguration();
            
            // 설정 로드 후 원본 설정 저장
            this.lastSavedConfig = CloneMonitorConfiguration(config);
            
            // 인터벌 설정
            numIntervalSeconds.Value = config.CheckIntervalSeconds;
            
            // 이전에 설정된 언어가 있으면 적용
            if (!string.IsNullOrEmpty(config.Language))
            {
                // Passes false so the language just read from disk is applied to the controls
                // without being written straight back; ChangeLanguage still appends a log line.
                ChangeLanguage(config.Language, false);
            }
            
            // 바인딩 소스 설정
            processBindingSource = new BindingSource();
            // The grid and the service share this list object, so entries edited by either side
            // appear in the grid on the next ResetBindings.
            processBindingSource.DataSource = config.ServerProcesses;
            // With auto-generation off only the designer's seven columns appear; colStatus and
            // colAction have no DataPropertyName and are filled by code instead.
            dataGridViewServers.AutoGenerateColumns = false;
            dataGridViewServers.DataSource = processBindingSource;
            
            // 프로세스 모니터 서비스 초기화
            processMonitorService = new ProcessMonitorService(
                config.ServerProcesses,
                config.CheckIntervalSeconds
            );
            
            // 이벤트 핸들러 등록
            processMonitorService.LogEntryAdded += ProcessMonitorService_LogEntryAdded;
            // Handlers are attached before the timer and the first status pass, so events raised
            // during those steps are not lost.
            processMonitorService.ProcessStatusChanged += ProcessMonitorService_ProcessStatusChanged;
            processMonitorService.ProcessPathMismatch += ProcessMonitorService_ProcessPathMismatch;
            // ProcessError only produces a log line through HandleProcessPathError; it does not
            // change the grid.
            processMonitorService.ProcessError += ProcessMonitorService_ProcessError;
            
            // 리프레시 타이머 초기화
            refreshTimer = new Timer();
            // A one-second period means CPU figures cover about one second of work; see
            // GetCpuUsageForProcess for how the ratio is taken.
            refreshTimer.Interval = 1000; // 1초마다 그리드 업데이트
            refreshTimer.Tick += RefreshTimer_Tick;
            // The first tick comes one interval later; until then the grid shows whatever
            // UpdateProcessStatus below writes.
            refreshTimer.Start();
            
            // 프로세스 상태 업데이트
            UpdateProcessStatus();
            
            // 초기 로그 메시지
            LogMessage(LanguageManager.Instance.GetString("application_started"), LogType.Info);
            
            // Passes false at load; QueuePathMismatch reads the parameterless overload to choose
            // between showing a mismatch at once and collecting mismatches for two seconds.
            AlertSettings.ImmediateMismatchAlert(false);
        }

        /// <summary>
        /// Makes a deep enough copy that later edits to config cannot reach the snapshot: the outer
        /// object and every ServerProcess are new instances, while strings and value fields are
        /// copied across.
        /// </summary>
        private MonitorConfiguration CloneMonitorConfiguration(MonitorConfiguration original)
        {
            var clone = new MonitorConfiguration
            {
                CheckIntervalSeconds = original.CheckIntervalSeconds,
                Language = original.Language,
                ServerProcesses = new List<ServerProcess>()
            };

            // Entries are copied in list order; HasConfigurationChanged compares by index, so the
            // order of this copy has to match the source.
            foreach (var process in original.ServerProcesses)
            {
                clone.ServerProcesses.Add(new ServerProcess
                {
                    Name = process.Name,
                    ProcessName = process.ProcessName,
                    ExecutablePath = process.ExecutablePath,
                    WorkingDirectory = process.WorkingDirectory,
                    AutoRestart = process.AutoRestart,
                    RunMinimized = process.RunMinimized,
                    RequiresAdmin = process.RequiresAdmin,
                    AdminWaitSeconds = process.AdminWaitSeconds,
                    IsRunning = process.IsRunning, // 상태 추적용이므로 복사만 함
                    CpuUsage = process.CpuUsage,   // 상태 추적용이므로 복사만 함
                    MemoryUsage = process.MemoryUsage // 상태 추적용이므로 복사만 함
                });
            }

            // An empty source list gives an empty clone, which compares equal to an empty live
            // list.
            return clone;
        }

        /// <summary>
        /// Returns true as soon as the interval, the entry count or any saved field of an entry at
        /// the same index differs. Language and the runtime fields (IsRunning, CpuUsage,
        /// MemoryUsage) are not compared. Swapping two otherwise identical entries counts as a
        /// change.
        /// </summary>
        private bool HasConfigurationChanged()
        {
            // Before Form1_Load has run both are null, so closing that early never asks to save.
            if (lastSavedConfig == null || config == null)
                return false;

            // 기본 설정 변경 확인
            if (lastSavedConfig.CheckIntervalSeconds != config.CheckIntervalSeconds)
                return true;

            // 프로세스 설정 변경 확인
            if (lastSavedConfig.ServerProcesses.Count != config.ServerProcesses.Count)
                return true;

            // 각 프로세스 설정 변경 확인
            for (int i = 0; i < lastSavedConfig.ServerProcesses.Count; i++)
            {
                // Safe to index the live list with the same i because the counts were found equal
                // just above.
                var original = lastSavedConfig.ServerProcesses[i];
                var current = config.ServerProcesses[i];

                // Strings are compared with != as ordinal, case-sensitive equality; an entry whose
                // only difference is the case of its path therefore counts as changed.
                if (original.Name != current.Name ||
                    original.ProcessName != current.ProcessName ||
                    original.ExecutablePath != current.ExecutablePath ||
                    original.WorkingDirectory != current.WorkingDirectory ||
                    original.AutoRestart != current.AutoRestart ||
                    original.RunMinimized != current.RunMinimized ||
                    original.RequiresAdmin != current.RequiresAdmin ||
                    original.AdminWaitSeconds != current.AdminWaitSeconds)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Three steps per tick. It samples CPU and memory for running entries, re-reads all
        /// bindings, and then rewrites the unbound status cell of every row. The scroll position is
        /// saved first and restored last because ResetBindings can move the grid back to the top.
        /// </summary>
        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // 실행 중인 프로세스의 CPU 사용량 및 메모리 소비율 업데이트
            int scrollPosition = dataGridViewServers.FirstDisplayedScrollingRowIndex; // 현재 스크롤 위치 저장
            
            foreach (DataGridViewRow row in dataGridViewServers.Rows)
            {
                // Stopped entries keep their previous figures here; only UpdateProcessStatus and
                // ShowPendingMismatches set CpuUsage to zero.
                if (row.DataBoundItem is ServerProcess process && process.IsRunning)
                {
                    process.CpuUsage = GetCpuUsageForProcess(process.ProcessName);
                    process.MemoryUsage = GetMemoryUsageForProcess(process.ProcessName);
                }
            }
            
            // 그리드 데이터 업데이트
            processBindingSource.ResetBindings(false);
            
            // 모든 행에 대해 스타일 업데이트
            foreach (DataGridViewRow row in dataGridViewServers.Rows)
            {
                // Runs after ResetBindings because colStatus has no bound property; its text and
                // colours exist only as cell values written here.
                if (row.DataBoundItem is ServerProcess process)
                {
                    UpdateProcessRowStyle(row, process);
                }
            }
            
            // 스크롤 위치 복원
            if (scrollPosition >= 0 && scrollPosition < dataGridViewServers.Rows.Count)
            {
                // Restored only if that row index still exists, since entries may have been
                // deleted since the position was saved.
                dataGridViewServers.FirstDisplayedScrollingRowIndex = scrollPosition;
            }
        }

        // 창이 닫히기 전에 설정 확인 및 저장
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 설정이 변경되었는지 확인
            if (HasConfigurationChanged())
            {
                // 한국어/영어 메시지 처리
                LanguageManager lm = LanguageManager.Instance;
                // Yes saves and lets the window close, No closes without saving, Cancel keeps the
                // window open. Passing the form as owner keeps the box on top of it.
                DialogResult result = MessageBox.Show(
                    this, // 명시적으로 부모 폼 지정
                    lm.GetString("config_save_prompt"),
                    lm.GetString("title"),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);
                
                // A failed save is only logged; the window still closes, so those edits are lost.
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        configService.SaveConfiguration(config);
                        LogMessage(lm.GetString("config_saved_success"), LogType.Success);
                    }
                    catch (Exception ex)
                    {
                        LogMessage(lm.GetString("config_save_failed", ex.Message), LogType.Error);
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    // Returning here leaves the monitor and the refresh timer running, since the
                    // window stays open.
                    e.Cancel = true; // 창 닫기 취소
                    return;
                }
            }
            
            // 모니터링 중지
            if (processMonitorService != null)
            {
                // Stops the service's checks before the form's controls go away, so no further
                // events try to reach the closing window.
                processMonitorService.StopMonitoring();
            }
            
            // 타이머 중지
            if (refreshTimer != null)
            {
                // Disposed along with stopping; if the close is cancelled earlier this line is
                // never reached, so the timer survives a cancelled close.
                refreshTimer.Stop();
                refreshTimer.Dispose();
            }
        }

        // 이벤트 핸들러: 로그 항목이 추가될 때
        private void ProcessMonitorService_LogEntryAdded(object sender, LogEntryEventArgs e)
        {
            // The service may raise this from a worker thread; Invoke waits until the UI thread
            // has appended the line, so the raising thread is held until then.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => LogMessage(e.LogEntry)));
                return;
            }
            
            LogMessage(e.LogEntry);
        }

        // 이벤트 핸들러: 프로세스 상태가 변경될 때
        private void ProcessMonitorService_ProcessStatusChanged(object sender, ServerProcessEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Only the affected row's status cell is restyled here; bound columns catch up on
                // the next refresh tick.
                this.Invoke(new Action(() => UpdateProcessRow(e.Process)));
                return;
            }
            
            // 해당 프로세스 행만 갱신
            UpdateProcessRow(e.Process);
        }

        // 경로 불일치 알림 이벤트 핸들러 (여러 개를 하나로 묶음)
        private void ProcessMonitorService_ProcessPathMismatch(object sender, ProcessPathMismatchEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Queued on the UI thread so the pending list and the batching timer are only
                // touched there.
                this.Invoke(new Action(() => QueuePathMismatch(e)));
                return;
            }
            
            QueuePathMismatch(e);
        }

        // 불일치 항목을 대기 목록에 추가하고 알림 예약
        private void QueuePathMismatch(ProcessPathMismatchEventArgs e)
        {
            // 대기 중인 불일치 목록에 추가
            pendingMismatches.Add(e);
            
            // 즉시 알림 모드이면 바로 표시
            if (AlertSettings.ImmediateMismatchAlert())
            {
                // Immediate mode calls the tick handler directly. That handler also disposes a
                // batching timer started earlier, so every mismatch queued so far is shown at
                // once.
                MismatchNotificationTimer_Tick(null, null);
                return;
            }
            
            // 2초 동안 들어온 불일치를 모아서 표시
            if (mismatchNotificationTimer == null)
            {
                // Created only when no window is open, so the first mismatch opens a two-second
                // window and later ones just join the list. For example, reports at 0.0 s and 1.5
                // s appear together at about 2.0 s.
                mismatchNotificationTimer = new Timer();
                mismatchNotificationTimer.Interval = 2000;
                mismatchNotificationTimer.Tick += MismatchNotificationTimer_Tick;
                mismatchNotificationTimer.Start();
            }
        }

        // 지연된 불일치 알림 표시
        private void MismatchNotificationTimer_Tick(object sender, EventArgs e)
        {
            // The batching timer is one-shot in effect: it is stopped, disposed and cleared on its
            // first tick, so the next mismatch opens a fresh window.
            if (mismatchNotificationTimer != null)
            {
                mismatchNotificationTimer.Stop();
                mismatchNotificationTimer.Dispose();
                mismatchNotificationTimer = null;
            }
            
            // Also guards the direct call from immediate mode when nothing is queued.
            if (pendingMismatches.Count > 0)
            {
                ShowPendingMismatches();
            }
        }
        
        // 대기 중인 불일치 알림 표시
        private void ShowPendingMismatches()
        {
            // Within one batch several reports for the same Name collapse to the first one
            // received; later actual paths for that name in the batch are dropped.
            if (pendingMismatches.Count == 0)
                return;
                
            // 중복된 프로세스 처리 (같은 프로세스 이름에 대한 경로 불일치는 하나로 처리)
            var groupedMismatches = pendingMismatches
                .GroupBy(p => p.Process.Name)
                .Select(g => g.First()) // 같은 프로세스의 첫 번째 항목만 사용
                .ToList();
            
            // 한국어/영어 메시지 처리
            LanguageManager lm = LanguageManager.Instance;
            
            // 한 번에 표시할 메시지 생성
            string message = lm.GetString("process_path_mismatch_detected") + Environment.NewLine;
            // Each entry is formatted with the name, the configured path and the found path, in
            // that order, so the message resource must accept three placeholders.
            foreach (var mismatch in groupedMismatches)
            {
                message += string.Format(lm.GetString("process_path_mismatch_error") + Environment.NewLine,
                    mismatch.Process.Name,
                    mismatch.Process.ExecutablePath,
                    mismatch.ActualPath);
            }
            // All of the batch goes into one warning line, written before any entry is changed, so
            // it still shows the old configured paths.
            message += lm.GetString("process_path_mismatch_fixed");
            
            // 로그 메시지 생성 - 여러 프로세스 정보가 함께 표시됨
            LogMessage(message, LogType.Warning);
            
            // 서버 설정 업데이트
            foreach (var mismatch in groupedMismatches)
            {
                // 실행 경로 업데이트
                mismatch.Process.ExecutablePath = mismatch.ActualPath;
                // The working directory follows the new executable's folder. For an actual path
                // like C:\Srv\Bin\a.exe it becomes C:\Srv\Bin.
                mismatch.Process.WorkingDirectory = Path.GetDirectoryName(mismatch.ActualPath);
                
                // 업데이트 로그 메시지
                LogMessage(string.Format(lm.GetString("path_auto_update_log"),
                    mismatch.Process.Name, 
                    mismatch.ActualPath), 
                    LogType.Info);
            }
            
            // 그리드 업데이트
            processBindingSource.ResetBindings(false);
            
            // 설정 즉시 저장
            try
            {
                // The corrected paths are saved immediately, without waiting for the Save button
                // or the close prompt.
                configService.SaveConfiguration(config);
                LogMessage(lm.GetString("config_saved_success"), LogType.Success);
            }
            catch (Exception ex)
            {
                LogMessage(lm.GetString("config_save_failed", ex.Message), LogType.Error);
            }
            
            // 대기 목록 초기화
            pendingMismatches.Clear();
            
            // 프로세스 상태 즉시 변경을 위한 강제 실행
            foreach (DataGridViewRow row in dataGridViewServers.Rows)
            {
                // Cleared before this loop, so a check triggered from here starts a fresh batch.
                // Each row's running flag and CPU figure are recomputed and its status cell
                // repainted, so the grid reflects the new paths without waiting for a tick.
                if (row.DataBoundItem is ServerProcess process)
                {
                    // 프로세스 상태 강제 업데이트
                    process.IsRunning = IsProcessRunning(process.ProcessName, process.ExecutablePath);
                    
                    // 실행 중인 경우에만 CPU 사용량 업데이트
                    if (process.IsRunning)
                    {
                        process.CpuUsage = GetCpuUsageForProcess(process.ProcessName);
                    }
                    else
                    {
                        process.CpuUsage = 0;
                    }
                    
                    // UI 행 스타일 업데이트
                    UpdateProcessRowStyle(row, process);
                }
            }
        }

        // 이벤트 핸들러: 프로세스 오류가 발생할 때
        private void ProcessMonitorService_ProcessError(object sender, ProcessErrorEventArgs e)
        {
            // Marshalled like the other service events; only a red log line results.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => HandleProcessPathError(e)));
                return;
            }
            
            // 경로 오류 로그 표시
            HandleProcessPathError(e);
        }

        // 프로세스 경로 오류 처리
        private void HandleProcessPathError(ProcessErrorEventArgs e)
        {
            // 한국어/영어 메시지 처리
            string errorMessage = string.Format(
                LanguageManager.Instance.GetString("path_error_start_failed"),
                e.Process.Name, e.ErrorMessage);
                
            LogMessage(errorMessage, LogType.Error);
        }

        // 로그 항목을 색상과 함께 표시
        private void LogMessage(LogEntry entry)
        {
            // Maps the entry's type to a colour: green for success, yellow for warning, red for
            // error, and the box's default grey for anything else, including Info.
            Color color;
            switch (entry.Type)
            {
                case LogType.Success:
                    color = Color.FromArgb(46, 204, 113);
                    break;
                case LogType.Warning:
                    color = Color.FromArgb(241, 196, 15);
                    break;
                case LogType.Error:
                    color = Color.FromArgb(231, 76, 60);
                    break;
                default:
                    color = Color.FromArgb(200, 200, 200);
                    break;
            }
            
            // Puts an empty selection at the end so that SelectionColor applies to the text
            // appended next and not to existing lines.
            rtbLogs.SelectionStart = rtbLogs.TextLength;
            rtbLogs.SelectionLength = 0;
            rtbLogs.SelectionColor = color;
            rtbLogs.AppendText(entry.FormattedMessage + Environment.NewLine);
            rtbLogs.SelectionColor = rtbLogs.ForeColor;
            rtbLogs.ScrollToCaret();
            
            // 1000줄을 넘으면 앞의 100줄 제거
            if (rtbLogs.Lines.Length > 1000)
            {
                // The lines are cut from the box itself, so the remaining lines keep their colours.
                rtbLogs.Select(0, rtbLogs.GetFirstCharIndexFromLine(100));
                // Once the box passes 1000 lines, the first 100 are deleted in one step. A long
                // session therefore keeps roughly the last 900 to 1000 lines on screen.
                rtbLogs.SelectedText = string.Empty;
            }
            
            // Every line shown is also offered to the file writer. That writer may itself log
            // through this method during cleanup, which isCleaningLogs keeps from recursing.
            SaveLogMessageToFile(entry.FormattedMessage);
        }

        // 메시지와 유형으로 로그 기록
        private void LogMessage(string message, LogType type)
        {
            // Stamps the entry with local time at the moment of logging; the entry's
            // FormattedMessage, not this method, decides how the stamp is printed.
            LogEntry entry = new LogEntry();
            entry.Timestamp = DateTime.Now;
            entry.Type = type;
            entry.Message = message;
            LogMessage(entry);
        }

        // 특정 프로세스의 행 갱신
        private void UpdateProcessRow(ServerProcess process)
        {
            // Finds the row by the entry's position in config.ServerProcesses. This relies on the
            // grid rows being in list order, as they are with the unsorted binding source. An
            // entry not in the list gives -1 and is ignored.
            int index = config.ServerProcesses.IndexOf(process);
            if (index >= 0 && index < dataGridViewServers.Rows.Count)
            {
                DataGridViewRow row = dataGridViewServers.Rows[index];
                UpdateProcessRowStyle(row, process);
            }
        }

        // 상태 셀의 텍스트와 스타일 업데이트
        private void UpdateProcessRowStyle(DataGridViewRow row, ServerProcess process)
        {
            // Writes the status text from the current language and colours it green and bold when
            // running, red and regular when stopped; running rows return early.
            DataGridViewCell statusCell = row.Cells[colStatus.Index];
            LanguageManager lm = LanguageManager.Instance;
            
            if (process.IsRunning)
            {
                statusCell.Value = lm.GetString("status_running");
                statusCell.Style.ForeColor = Color.FromArgb(46, 204, 113);
                // Each font is created once, since this runs for every row every second from the
                // refresh timer.
                statusCell.Style.Font = runningStatusFont ?? (runningStatusFont = new Font(dataGridViewServers.Font, FontStyle.Bold));
                return;
            }
            
            statusCell.Value = lm.GetString("status_stopped");
            statusCell.Style.ForeColor = Color.FromArgb(231, 76, 60);
            // Both fonts are derived from the grid's font at first use, so a later change to the
            // grid font is not picked up by status cells.
            statusCell.Style.Font = stoppedStatusFont ?? (stoppedStatusFont = new Font(dataGridViewServers.Font, FontStyle.Regular));
        }

        // 모든 프로세스의 실행 상태 확인
        private void UpdateProcessStatus()
        {
            // Used once at load: for each bound row it sets IsRunning, resets CPU to zero for
            // stopped entries, and runs a path check for running ones before restyling the row.
            foreach (DataGridViewRow row in dataGridViewServers.Rows)
            {
                if (row.DataBoundItem is ServerProcess process)
                {
                    // The executable path argument does not affect the result; being running is
                    // decided by process name alone.
                    process.IsRunning = IsProcessRunning(process.ProcessName, process.ExecutablePath);
                    
                    if (process.IsRunning)
                    {
                        process.CpuUsage = GetCpuUsageForProcess(process.ProcessName);
                        // Only running entries are path-checked, since the check needs live
                        // instances to read a real path from.
                        CheckProcessPath(process);
                    }
                    else
                    {
                        process.CpuUsage = 0;
                    }
                    
                    UpdateProcessRowStyle(row, process);
                }
            }
        }

        // 실행 중인 프로세스의 실제 경로와 설정된 경로 비교
        private void CheckProcessPath(ServerProcess server)
        {
            // For every live instance with the entry's process name, it tries to find the real
            // executable path. The first path that differs from the configured one, ignoring case,
            // is logged and handed to processMonitorService.CheckProcessPath, and the scan stops
            // there. A summary line follows. Any unexpected error ends up in the outer catch as
            // one error line.
            LanguageManager lm = LanguageManager.Instance;
            
            try
            {
                // Every instance returned is disposed in the loop's finally, including ones
                // skipped with continue.
                Process[] processes = Process.GetProcessesByName(server.ProcessName);
                string actualPath = string.Empty;
                bool mismatchFound = false;
                bool pathFound = false;
                
                // The check is verbose by design: each attempt and result becomes an Info line in
                // the log box and, when saving is on, in the file.
                LogMessage(lm.GetString("path_check_started", server.Name, server.ExecutablePath), LogType.Info);
                LogMessage(lm.GetString("process_instance_count", processes.Length), LogType.Info);
                
                // actualPath and pathFound carry over between iterations. An instance whose
                // lookups all fail continues without resetting pathFound set by an earlier
                // instance.
                foreach (Process process in processes)
                {
                    try
                    {
                        // WMI → MainModule → tasklist → Win32 API 순서로 시도
                        actualPath = GetProcessPathViaWmi(process.Id);
                        // Each fallback overwrites the key only when it is actually tried. The key
                        // that remains names the lookup that produced the path, for example
                        // path_found_tasklist when WMI and MainModule both returned empty.
                        string foundMessageKey = "path_found_wmi";
                        
                        if (string.IsNullOrEmpty(actualPath))
                        {
                            actualPath = GetProcessPathViaMainModule(process.Id);
                            foundMessageKey = "path_found_main_module";
                        }
                        
                        if (string.IsNullOrEmpty(actualPath))
                        {
                            actualPath = GetProcessPathViaTasklist(process.Id);
                            foundMessageKey = "path_found_tasklist";
                        }
                        
                        if (string.IsNullOrEmpty(actualPath))
                        {
                            actualPath = GetProcessPathViaWin32Api(process.Id);
                            foundMessageKey = "path_found_win32";
                        }
                        
                        // A path counts as found as soon as any lookup returns text. It is not
                        // checked to exist on disk before the comparison below.
                        if (!string.IsNullOrEmpty(actualPath))
                        {
                            pathFound = true;
                            LogMessage(lm.GetString(foundMessageKey, server.Name, actualPath), LogType.Info);
                        }
                        else
                        {
                            // 설정된 경로 기준으로 상위 폴더에서 실행 파일 검색
                            try
                            {
                                string configuredPath = server.ExecutablePath;
                                if (!string.IsNullOrEmpty(configuredPath))
                                {
                                    // Climbs three levels from the configured file. For
                                    // C:\Game\Srv\Bin\a.exe the levels are C:\Game\Srv\Bin, then
                                    // C:\Game\Srv, then C:\Game, which becomes the search root. A
                                    // path with fewer levels yields null here, and the search
                                    // below then throws into the catch.
                                    string searchRoot = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(configuredPath)));
                                    LogMessage(lm.GetString("path_search_root", searchRoot), LogType.Info);
                                    
                                    string expectedPath = Path.Combine(searchRoot, "Bin", server.ProcessName + ".exe");
                                    LogMessage(lm.GetString("path_expected", expectedPath), LogType.Info);
                                    
                                    // Searches the whole tree under the root for the process's
                                    // file name and takes the first hit in whatever order the file
                                    // system returns. The expected Bin path above is only logged,
                                    // not preferred.
                                    string[] candidates = Directory.GetFiles(searchRoot, server.ProcessName + ".exe", SearchOption.AllDirectories);
                                    if (candidates.Length != 0)
                                    {
                                        actualPath = candidates[0];
                                        pathFound = true;
                                        LogMessage(lm.GetString("path_found_by_search", actualPath), LogType.Info);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogMessage(lm.GetString("path_error_log", ex.Message), LogType.Error);
                            }
                            
                            if (string.IsNullOrEmpty(actualPath))
                            {
                                LogMessage(lm.GetString("process_path_not_found", server.Name), LogType.Error);
                                LogMessage(lm.GetString("path_check_hint"), LogType.Warning);
                                // Skips the comparison for this instance; the finally block still
                                // disposes it before the next iteration.
                                continue;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogMessage(lm.GetString("process_path_check_failed", server.Name, ex.Message), LogType.Error);
                        // A failure in one instance is logged and the loop moves to the next; the
                        // instance is still disposed by the finally block.
                        continue;
                    }
                    finally
                    {
                        try
                        {
                            // Dispose errors are swallowed so a failing dispose cannot interrupt
                            // the scan of the remaining instances.
                            process.Dispose();
                        }
                        catch { }
                    }
                    
                    // Compared only once the instance has been disposed, since the comparison
                    // needs nothing from the process object.
                    if (pathFound && !string.IsNullOrEmpty(actualPath))
                    {
                        // Ignores case, so C:\Srv\A.exe and c:\srv\a.exe are treated as the same
                        // path.
                        if (!string.Equals(actualPath, server.ExecutablePath, StringComparison.OrdinalIgnoreCase))
                        {
                            LogMessage(lm.GetString("path_mismatch_log", server.Name, server.ExecutablePath, actualPath), LogType.Warning);
                            mismatchFound = true;
                            // Reports the entry and its real path to the service and stops
                            // scanning. Further instances, possibly at other paths, are not
                            // examined in this pass.
                            processMonitorService.CheckProcessPath(server, actualPath);
                            break;
                        }
                        
                        LogMessage(lm.GetString("path_match_log", server.Name, actualPath), LogType.Info);
                    }
                }
                
                // Three outcomes: no mismatch with at least one path found logs success; no
                // instances logs not-found; instances present but no path resolved logs a warning.
                // A mismatch produces no summary line.
                if (!mismatchFound && processes.Length != 0 && pathFound)
                {
                    LogMessage(lm.GetString("path_check_ok", server.Name), LogType.Info);
                }
                else if (processes.Length == 0)
                {
                    LogMessage(lm.GetString("process_path_not_found", server.Name), LogType.Info);
                }
                else if (!pathFound && processes.Length != 0)
                {
                    LogMessage(lm.GetString("path_check_unresolved", server.Name), LogType.Warning);
                }
            }
            catch (Exception ex)
            {
                LogMessage(lm.GetString("path_check_error", server.Name, ex.Message), LogType.Error);
            }
        }

        // WMI를 사용하여 프로세스 경로 찾기
        private string GetProcessPathViaWmi(int processId)
        {
            // 한국어/영어 메시지 처리
            LanguageManager lm = LanguageManager.Instance;
            
            // Asks WMI for the process by id. If ExecutablePath is empty, it falls back to the
            // first token of the command line. Any WMI failure returns an empty string so the
            // caller moves to the next lookup.
            try
            {
                LogMessage(string.Format(lm.GetString("wmi_query_start"), processId), LogType.Info);
                
                // processId is an int, so the interpolated filter can only contain digits.
                string queryString = $"SELECT ExecutablePath, Name, CommandLine FROM Win32_Process WHERE ProcessId = {processId}";
                
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(queryString))
                using (ManagementObjectCollection processes = searcher.Get())
                {
                    LogMessage(string.Format(lm.GetString("wmi_query_result_count"), processes.Count), LogType.Info);
                
                    // Only one object should match a process id; the loop returns on the first
                    // usable result and continues past results with neither a path nor a usable
                    // command line.
                    foreach (ManagementObject process in processes)
                    {
                        // 실행 경로 불러오기
                        string executablePath = process["ExecutablePath"] as string;
                        LogMessage(string.Format(lm.GetString("executable_path"), executablePath), LogType.Info);
                    
                        // 실행 경로가 없는 경우 다른 방법 시도
                        if (string.IsNullOrEmpty(executablePath))
                        {
                            // 커맨드 라인에서 경로 파싱 시도
                            string commandLine = process["CommandLine"] as string;
                            LogMessage(string.Format(lm.GetString("command_line"), commandLine), LogType.Info);
                        
                            if (!string.IsNullOrEmpty(commandLine))
                            {
                                // 커맨드 라인에서 exe 경로 추출 시도
                                if (commandLine.StartsWith("\""))
                                {
                                    // A quoted command line yields the text between the first pair
                                    // of quotes. For "C:\Srv\a b.exe" -port 1 that is C:\Srv\a
                                    // b.exe, spaces included.
                                    int endIndex = commandLine.IndexOf("\"", 1);
                                    if (endIndex > 0)
                                    {
                                        executablePath = commandLine.Substring(1, endIndex - 1);
                                        LogMessage(string.Format(lm.GetString("executable_path_from_cmdline"), executablePath), LogType.Info);
                                        return executablePath;
                                    }
                                }
                                else
                                {
                                    // 스페이스가 있을 수 있으므로 첫 번째 스페이스까지만 추출
                                    int spaceIndex = commandLine.IndexOf(" ");
                                    // An unquoted line is cut at the first space. C:\Srv\a.exe
                                    // -port 1 gives C:\Srv\a.exe, but an unquoted path that
                                    // contains a space is cut short. A line with no space is
                                    // returned whole.
                                    if (spaceIndex > 0)
                                    {
                                        executablePath = commandLine.Substring(0, spaceIndex);
                                        LogMessage(string.Format(lm.GetString("executable_path_from_cmdline"), executablePath), LogType.Info);
                                        return executablePath;
                                    }
                                    else
                                    {
                                        executablePath = commandLine;
                                        LogMessage(string.Format(lm.GetString("executable_path_from_cmdline"), executablePath), LogType.Info);
                                        return executablePath;
                                    }
                                }
                            }
                        
                            // 경로를 얻지 못하면 다음 결과 확인
                            continue;
                        }
                    
                        // Reached only with a non-empty ExecutablePath, which is returned as WMI
                        // reported it.
                        return executablePath ?? string.Empty;
                    }
                
                    // Logged when the query matched nothing or every result lacked both a path and
                    // a usable command line.
                    LogMessage(lm.GetString("no_wmi_results"), LogType.Warning);
                }
            }
            catch (Exception ex)
            {
                LogMessage(string.Format(lm.GetString("wmi_query_failed"), ex.Message), LogType.Error);
            }
            
            return string.Empty;
        }

        // 메인 모듈 정보로 프로세스 경로 가져오기
        private string GetProcessPathViaMainModule(int processId)
        {
            // 한국어/영어 메시지 처리
            LanguageManager lm = LanguageManager.Instance;
            
            // MainModule throws when access to the process is refused or when the process and this
            // program differ in bitness. The exception is logged and an empty string lets the
            // caller try tasklist.
            try
            {
                // 모듈 정보를 통한 경로 찾기
                return Process.GetProcessById(processId).MainModule.FileName;
            }
            catch (Exception ex)
            {
                LogMessage(string.Format(lm.GetString("path_error_log"), ex.Message), LogType.Error);
            }
            
            return string.Empty;
        }

        // tasklist 결과의 실행 파일 이름으로 전체 경로 찾기
        private string GetProcessPathViaTasklist(int processId)
        {
            LanguageManager lm = LanguageManager.Instance;
            
            try
            {
                // Runs tasklist hidden, filtered to one process id, in CSV form, and reads the
                // image name from its output; only the name is learned, so the full path comes
                // from GetFullExePath.
                using (Process tasklist = new Process())
                {
                    tasklist.StartInfo.FileName = "tasklist";
                    // With the id 1234 the arguments become /FI "PID eq 1234" /FO CSV. The output
                    // is a quoted header row followed by one quoted data row per match.
                    tasklist.StartInfo.Arguments = string.Format("/FI \"PID eq {0}\" /FO CSV", processId);
                    tasklist.StartInfo.UseShellExecute = false;
                    tasklist.StartInfo.RedirectStandardOutput = true;
                    tasklist.StartInfo.CreateNoWindow = true;
                    tasklist.Start();
                
                    // The output is read to the end before WaitForExit, so a full redirected pipe
                    // cannot leave both processes waiting on each other.
                    string output = tasklist.StandardOutput.ReadToEnd();
                    tasklist.WaitForExit();
                
                    string[] lines = output.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    if (lines.Length > 1)
                    {
                        // The first field is the image name. "a.exe","1234",... gives "a.exe", and
                        // the quotes are removed on the next line.
                        string[] fields = lines[1].Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        if (fields.Length != 0)
                        {
                            string exeName = fields[0].Replace("\"", string.Empty);
                            // Because this searches only standard folders and PATH, an executable
                            // elsewhere on disk is not found and an empty string is returned.
                            return GetFullExePath(exeName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage(lm.GetString("tasklist_query_failed", ex.Message), LogType.Error);
            }
            
            return string.Empty;
        }

        // Win32 API를 사용하여 프로세스 경로 찾기
        private string GetProcessPathViaWin32Api(int processId)
        {
            // 한국어/영어 메시지 처리
            LanguageManager lm = LanguageManager.Instance;
            
            try
            {
                // Takes one snapshot of all processes and scans it for the id. The entry only
                // carries a file name, so this ends, like the tasklist route, in GetFullExePath.
                IntPtr handle = CreateToolhelp32Snapshot(0x00000002, 0); // TH32CS_SNAPPROCESS
                
                if (handle == new IntPtr(-1)) // INVALID_HANDLE_VALUE
                {
                    LogMessage(string.Format(lm.GetString("win32_snapshot_failed"), Marshal.GetLastWin32Error()), LogType.Error);
                    return string.Empty;
                }
                
                try
                {
                    PROCESSENTRY32 processEntry = new PROCESSENTRY32();
                    // Set on the struct before the first call; without the correct size
                    // Process32First fails and the scan finds nothing.
                    processEntry.dwSize = (uint)Marshal.SizeOf(typeof(PROCESSENTRY32));
                    
                    if (Process32First(handle, ref processEntry))
                    {
                        do
                        {
                            // The id is compared as unsigned against the int argument; valid
                            // process ids fit in both.
                            if (processEntry.th32ProcessID == processId)
                            {
                                return GetFullExePath(processEntry.szExeFile);
                            }
                        }
                        while (Process32Next(handle, ref processEntry));
                    }
                }
                finally
                {
                    // Runs on every exit from the try, including the return from inside the scan,
                    // so the snapshot handle is always closed.
                    CloseHandle(handle);
                }
            }
            catch (Exception ex)
            {
                LogMessage(string.Format(lm.GetString("win32_api_query_failed"), ex.Message), LogType.Error);
            }
            
            return string.Empty;
        }

        // 전체 경로 찾기 도우미 메서드
        private string GetFullExePath(string exeName)
        {
            // Tries each candidate folder in order and returns the first existing file. The order
            // is Program Files, Program Files (x86), roaming and local application data, the
            // system folders, then each PATH entry.
            try
            {
                // Each item may hold one folder or, for the PATH item, many. Turning PATH's
                // semicolons into commas lets the same comma split below handle both.
                foreach (string path in new[] {
                    // 자주 사용되는 경로들과 환경 변수 PATH 확인
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    Environment.GetFolderPath(Environment.SpecialFolder.System),
                    Environment.GetFolderPath(Environment.SpecialFolder.SystemX86),
                    Environment.GetEnvironmentVariable("PATH").Replace(";", ",")
                })
                {
                    // Special folders can come back empty on some systems; those items are
                    // skipped.
                    if (!string.IsNullOrEmpty(path))
                    {
                        foreach (string dir in path.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            try
                            {
                                string fullPath = Path.Combine(dir, exeName);
                                // Appends .exe when the name lacks it, so a bare name such as a
                                // becomes a.exe before the existence test.
                                if (!fullPath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                                {
                                    fullPath += ".exe";
                                }
                                
                                if (File.Exists(fullPath))
                                {
                                    // An error on one candidate, such as an invalid character in a
                                    // PATH entry, is swallowed and the next candidate is tried. If
                                    // PATH is undefined, the Replace call throws into the outer
                                    // catch and nothing is found.
                                    return fullPath;
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage(string.Format(LanguageManager.Instance.GetString("path_error_log"), ex.Message), LogType.Error);
            }
            
            return string.Empty;
        }

        // 프로세스 실행 중인지 확인
        private bool IsProcessRunning(string processName, string executablePath = null)
        {
            // Running means at least one process with this name exists. Any exception counts as
            // not running.
            try
            {
                Process[] processes = Process.GetProcessesByName(processName);
                
                // DorroLiaServer 특수 처리
                if (processName.Equals("DorroLiaServer", StringComparison.OrdinalIgnoreCase))
                {
                    if (processes.Length == 0)
                    {
                        // For one hard-coded process name, a second name is tried when the first
                        // has no instances. The entry counts as running if either is found.
                        processes = Process.GetProcessesByName("DorroLia");
                        if (processes.Length == 0)
                        {
                            return false; // DorroLiaServer와 DorroLia 모두 실행 중이지 않음
                        }
                    }
                }
                
                // The arrays obtained here are not disposed in this method.
                return processes.Length > 0;
            }
            catch
            {
                return false;
            }
        }
        
        // 프로세스 CPU 사용량 가져오기
        private float GetCpuUsageForProcess(string processName)
        {
            // Starts as an empty array so the finally block can dispose whatever was obtained even
            // when GetProcessesByName throws.
            Process[] processes = new Process[0];
            try
            {
                processes = Process.GetProcessesByName(processName);
                if (processes.Length > 0)
                {
                    // Only the first instance is sampled, and the sample table is keyed by name.
                    // With several instances of one name, consecutive ticks may compare different
                    // processes.
                    Process process = processes[0];
                    
                    // 최신 프로세스 정보 가져오기
                    process.Refresh();
                    
                    // 현재 시간과 CPU 시간
                    DateTime now = DateTime.Now;
                    // Refresh just above makes this a current reading rather than one cached when
                    // the Process object was created.
                    TimeSpan cpuNow = process.TotalProcessorTime;
                    
                    // 이전 측정값이 있는 경우 차이 계산
                    if (processCpuUsage.ContainsKey(processName))
                    {
                        CpuUsageInfo info = processCpuUsage[processName];
                        
                        // 경과 시간 (초)
                        double elapsedSeconds = (now - info.LastUpdateTime).TotalSeconds;
                        
                        // CPU 시간 차이 (초)
                        double cpuDifference = (cpuNow - info.LastCpuTime).TotalSeconds;
                        
                        // Usage is CPU seconds over wall seconds divided by the core count.
                        // Example: 3.0 s of CPU against 2.0 s before, 2 s apart on 4 cores, gives
                        // (1.0 / 2) * 100 / 4 = 12.5%.
                        if (elapsedSeconds > 0)
                        {
                            // 실제 CPU 사용률 계산: CPU 시간 차이 / (경과 시간 * 프로세서 코어 수) * 100
                            float cpuUsage = (float)((cpuDifference / elapsedSeconds) * 100 / Environment.ProcessorCount);
                            
                            // 새 값 저장
                            info.LastUpdateTime = now;
                            info.LastCpuTime = cpuNow;
                            
                            // Capped at 100 so a jump in measured CPU time cannot show more than
                            // full use. A negative difference, as when a new process reuses the
                            // name with a smaller total, is not clamped.
                            return Math.Min(100, cpuUsage);
                        }
                    }
                    
                    // 처음 측정하는 경우
                    // The first reading for a name has nothing to compare with, so it only stores
                    // the baseline and reports 0; a real value appears from the next call on.
                    processCpuUsage[processName] = new CpuUsageInfo
                    {
                        LastUpdateTime = now,
                        LastCpuTime = cpuNow
                    };
                    
                    // 초기 측정값 반환
                    return 0.0f;
                }

                return 0.0f;
            }
            catch
            {
                return 0.0f;
            }
            finally
            {
                // Every instance returned is disposed, not only the one sampled.
                foreach (Process process in processes) process.Dispose();
            }
        }

        // 프로세스 메모리 사용량 가져오기
        private long GetMemoryUsageForProcess(string processName)
        {
            // Same pattern as the CPU sampler: the first instance by name, refreshed and then
            // read, with all instances disposed afterwards and zero on any failure or when none is
            // running.
            Process[] processes = new Process[0];
            try
            {
                processes = Process.GetProcessesByName(processName);
                if (processes.Length > 0)
                {
                    // Reports the working set in bytes; the conversion for display is left to the
                    // model's properties.
                    Process process = processes[0];
                    
                    // 최신 프로세스 정보 가져오기
                    process.Refresh();
                    
                    // 메모리 사용량 (바이트 단위)
                    return process.WorkingSet64;
                }

                return 0;
            }
            catch
            {
                return 0;
            }
            finally
            {
                foreach (Process process in processes) process.Dispose();
            }
        }

        // 모니터링 시작 버튼 클릭
        private void BtnStartMonitoring_Click(object sender, EventArgs e)
        {
            // 프로세스 모니터링 시작
            processMonitorService.StartMonitoring();
            // Exactly one of the two buttons is enabled at a time, which keeps the service from
            // being started twice from the UI.
            btnStartMonitoring.Enabled = false;
            btnStopMonitoring.Enabled = true;
            LogMessage(LanguageManager.Instance.GetString("monitoring_started"), LogType.Success);
        }

        // 모니터링 중지 버튼 클릭
        private void BtnStopMonitoring_Click(object sender, EventArgs e)
        {
            // 프로세스 모니터링 중지
            processMonitorService.StopMonitoring();
            // Stopping the service leaves the refresh timer running, so CPU, memory and status
            // keep updating in the grid.
            btnStartMonitoring.Enabled = true;
            btnStopMonitoring.Enabled = false;
            LogMessage(LanguageManager.Instance.GetString("monitoring_stopped"), LogType.Warning);
        }

        // 모든 서버 시작 버튼 클릭
        private void BtnStartAll_Click(object sender, EventArgs e)
        {
            LogMessage(LanguageManager.Instance.GetString("start_all_servers_requested"), LogType.Info);
            
            // Skips entries flagged running, so the outcome depends on how recent IsRunning is;
            // starting itself is left to the service.
            foreach (var process in config.ServerProcesses)
            {
                if (!process.IsRunning)
                {
                    processMonitorService.StartProcess(process);
                }
            }
        }

        // 모든 서버 종료 버튼 클릭
        private void BtnKillAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(LanguageManager.Instance.GetString("kill_all_servers_confirm"),
                LanguageManager.Instance.GetString("kill_all_servers_title"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                LogMessage(LanguageManager.Instance.GetString("kill_all_servers_requested"), LogType.Warning);
                
                // Only entries currently flagged running are passed to KillProcess, after the
                // confirmation dialog.
                foreach (var process in config.ServerProcesses)
                {
                    if (process.IsRunning)
                    {
                        processMonitorService.KillProcess(process);
                    }
                }
            }
        }

        // 상태 확인 인터벌 변경
        private void NumIntervalSeconds_ValueChanged(object sender, EventArgs e)
        {
            // Copied into config at once, so HasConfigurationChanged sees the new interval even
            // before it is saved.
            int newInterval = (int)numIntervalSeconds.Value;
            config.CheckIntervalSeconds = newInterval;
            
            if (processMonitorService != null)
            {
                // Skipped during Form1_Load, when the box is filled before the service exists.
                processMonitorService.UpdateCheckInterval(newInterval);
            }
        }

        // 설정 저장 버튼 클릭
        private void BtnSaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // The snapshot is refreshed only after a successful save. If saving throws, the
                // old snapshot stays and closing will still ask to save.
                configService.SaveConfiguration(config);
                
                // 설정 저장 후 현재 설정을 다시 저장된 설정으로 업데이트
                lastSavedConfig = CloneMonitorConfiguration(config);
                
                LogMessage(LanguageManager.Instance.GetString("config_saved_success"), LogType.Success);
            }
            catch (Exception ex)
            {
                LogMessage(LanguageManager.Instance.GetString("config_save_failed", ex.Message), LogType.Error);
            }
        }

        // 데이터 그리드 뷰 셀 클릭 (버튼 셀 처리)
        private void DataGridViewServers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (row index -1) and clicks outside the action column.
            if (e.RowIndex < 0 || e.ColumnIndex != colAction.Index)
                return;
            
            // The button toggles by the current flag, stopping a running entry and starting a
            // stopped one; the change shows on the next refresh or status event.
            var process = dataGridViewServers.Rows[e.RowIndex].DataBoundItem as ServerProcess;
            if (process != null)
            {
                if (process.IsRunning)
                {
                    processMonitorService.KillProcess(process);
                }
                else
                {
                    processMonitorService.StartProcess(process);
                }
            }
        }

        // 마우스 우클릭 시 행 선택
        private void DataGridViewServers_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Selects the row under a right-click before the context menu opens, because the menu
            // handlers act on SelectedRows[0] and MultiSelect is off.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                // 기존 선택 항목 해제하고 클릭한 행을 선택
                dataGridViewServers.ClearSelection();
                dataGridViewServers.Rows[e.RowIndex].Selected = true;
            }
        }

        // 데이터 그리드 뷰 셀 서식 지정
        private void DataGridViewServers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 작업 버튼 텍스트 업데이트
            if (e.ColumnIndex == colAction.Index && e.RowIndex >= 0)
            {
                // Runs for every action cell painted, including on each refresh, so the button
                // text and tooltip follow IsRunning without extra code.
                var process = dataGridViewServers.Rows[e.RowIndex].DataBoundItem as ServerProcess;
                if (process != null)
                {
                    // 한국어/영어 메시지 처리
                    LanguageManager lm = LanguageManager.Instance;
                    
                    // Shows the kill label for running entries and the start label for stopped
                    // ones, in the current language.
                    e.Value = process.IsRunning ? lm.GetString("action_kill_button") : lm.GetString("action_start_button");
                    
                    // 셀 값에 맞춰 툴팁을 동적으로 설정
                    dataGridViewServers.Rows[e.RowIndex].Cells[colAction.Index].ToolTipText = 
                        process.IsRunning ? lm.GetString("action_kill_tooltip") : lm.GetString("action_start_tooltip");
                }
            }
        }
        
        // Start selected item in context menu
        private void ContextMenuStartProcess_Click(object sender, EventArgs e)
        {
            // Acts only on a stopped entry; choosing Start on a running one does nothing.
            if (dataGridViewServers.SelectedRows.Count > 0)
            {
                var process = dataGridViewServers.SelectedRows[0].DataBoundItem as ServerProcess;
                if (process != null && !process.IsRunning)
                {
                    processMonitorService.StartProcess(process);
                }
            }
        }
        
        // Kill selected item in context menu
        private void ContextMenuKillProcess_Click(object sender, EventArgs e)
        {
            // Acts only on an entry flagged running; choosing Kill on a stopped one does nothing.
            if (dataGridViewServers.SelectedRows.Count > 0)
            {
                var process = dataGridViewServers.SelectedRows[0].DataBoundItem as ServerProcess;
                if (process != null && process.IsRunning)
                {
                    processMonitorService.KillProcess(process);
                }
            }
        }
        
        // Edit selected item in context menu
        private void ContextMenuEditProcess_Click(object sender, EventArgs e)
        {
            if (dataGridViewServers.SelectedRows.Count > 0)
            {
                // The dialog receives the same object that sits in config.ServerProcesses, and
                // after OK the bindings are re-read. Any edits it made show up in the grid and
                // count as unsaved changes.
                var process = dataGridViewServers.SelectedRows[0].DataBoundItem as ServerProcess;
                if (process != null)
                {
                    // 프로세스 설정 폼 열기
                    using (var configForm = new ProcessConfigForm(process))
                    {
                        // On Cancel nothing is refreshed or logged.
                        if (configForm.ShowDialog() == DialogResult.OK)
                        {
                            // 변경사항 적용
                            processBindingSource.ResetBindings(false);
                            LogMessage(LanguageManager.Instance.GetString("process_config_updated", process.Name), 
                                LogType.Info);
                        }
                    }
                }
            }
        }

        // 로그 지우기 버튼 클릭
        private void BtnClearLogs_Click(object sender, EventArgs e)
        {
            // Clears only the on-screen text; lines already appended to the activity file stay
            // there.
            rtbLogs.Clear();
        }

        // 로그 저장 버튼 클릭
        private void BtnSaveLogs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = LanguageManager.Instance.GetString("save_logs_filter");
            // The current time is passed as argument {0} to the localised file-name pattern, which
            // decides how it is formatted.
            saveDialog.FileName = string.Format(LanguageManager.Instance.GetString("log_file_name"), DateTime.Now);
            
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Writes the plain text of the box, so colours are lost and lines trimmed
                    // earlier by LogMessage are not included.
                    File.WriteAllText(saveDialog.FileName, rtbLogs.Text);
                    LogMessage(LanguageManager.Instance.GetString("logs_saved_success", saveDialog.FileName), LogType.Success);
                }
                catch (Exception ex)
                {
                    LogMessage(LanguageManager.Instance.GetString("logs_save_failed", ex.Message), LogType.Error);
                }
            }
        }

        // 프로세스 추가 버튼 클릭
        private void BtnAddProcess_Click(object sender, EventArgs e)
        {
            // 새 프로세스 객체 생성
            var newProcess = new ServerProcess();
            
            // 프로세스 설정 폼 열기
            using (var configForm = new ProcessConfigForm(newProcess))
            {
                // The new entry joins the list only on OK; a cancelled dialog discards the object.
                if (configForm.ShowDialog() == DialogResult.OK)
                {
                    // 프로세스 목록에 추가
                    config.ServerProcesses.Add(newProcess);
                    
                    // 바인딩 갱신
                    processBindingSource.ResetBindings(false);
                    
                    LogMessage(LanguageManager.Instance.GetString("process_added", newProcess.Name), 
                        LogType.Success);
                }
            }
        }

        // 프로세스 삭제 버튼 클릭
        private void BtnDeleteProcess_Click(object sender, EventArgs e)
        {
            // Uses the single selected row; with nothing selected an information box is shown
            // instead.
            if (dataGridViewServers.SelectedRows.Count > 0)
            {
                // 선택된 행에서 프로세스 얻기
                var process = dataGridViewServers.SelectedRows[0].DataBoundItem as ServerProcess;
                if (process != null)
                {
                    // 삭제 확인
                    if (MessageBox.Show(LanguageManager.Instance.GetString("delete_process_confirm", process.Name),
                        LanguageManager.Instance.GetString("kill_all_servers_title"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // 프로세스가 실행 중이면 종료
                        if (process.IsRunning)
                        {
                            // A running entry is stopped before it leaves the list, so it is not
                            // left running without a row in the grid.
                            processMonitorService.KillProcess(process);
                        }
                        
                        // 프로세스 목록에서 제거
                        config.ServerProcesses.Remove(process);
                        
                        // 바인딩 갱신
                        processBindingSource.ResetBindings(false);
                        
                        LogMessage(LanguageManager.Instance.GetString("process_deleted", process.Name), 
                            LogType.Warning);
                    }
                }
            }
            else
            {
                // Shown when no row is selected.
                MessageBox.Show(LanguageManager.Instance.GetString("no_process_selected"), 
                    LanguageManager.Instance.GetString("title"),
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
            }
        }

        #region Log Cleanup Feature
        
        // 로그 메시지를 파일에 저장
        private void SaveLogMessageToFile(string message)
        {
            // File logging follows the checkbox, which starts unchecked and is not stored in the
            // configuration.
            if (chkEnableLogSaving.Checked)
            {
                try
                {
                    // Opens, appends one line and closes the file next to the program on every
                    // call, so each line reaches disk as soon as it is logged.
                    using (StreamWriter sw = File.AppendText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log_activity.txt")))
                    {
                        sw.WriteLine(message);
                    }
                    
                    // 로그 정리 (로그 메시지가 기록될 때마다 체크)
                    CheckAndCleanLogs();
                }
                catch (Exception ex)
                {
                    // 로그 저장 실패 시 콘솔에만 표시
                    Console.WriteLine("로그 저장 실패: " + ex.Message);
                }
            }
        }
        
        // 로그 파일 정리 확인 및 실행
        private void CheckAndCleanLogs()
        {
            // 정리 중 기록되는 로그로 인해 다시 정리가 시작되지 않도록 함
            if (isCleaningLogs)
                return;
            
            // Set before any logging in this method. Every line logged below passes back through
            // SaveLogMessageToFile into this method, which returns at once while the flag is true.
            isCleaningLogs = true;
            try
            {
                // 사용자가 입력한 보관 일수
                int daysToKeep = (int)numRetentionDays.Value;
                
                // The retention comes from numRetentionDays, 1 to 365 with 7 by default. The
                // cutoff is now minus that many days.
                LogMessage(LanguageManager.Instance.GetString("log_check_started", daysToKeep), LogType.Info);
                
                // 로그 파일 경로 (루트에 직접 있는 로그 파일)
                string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log_activity.txt");
                
                if (File.Exists(logFile))
                {
                    // The whole activity file is judged by its last write time. With 7 days kept,
                    // a file last written 8 days ago is deleted, while one written 6 days ago
                    // stays.
                    FileInfo logFileInfo = new FileInfo(logFile);
                    
                    // 파일이 만료되었으면 삭제
                    if (logFileInfo.LastWriteTime < DateTime.Now.AddDays(-daysToKeep))
                    {
                        // Logging the result right after deleting recreates the file with that
                        // line when saving is on, since SaveLogMessageToFile appends to it.
                        File.Delete(logFile);
                        LogMessage(LanguageManager.Instance.GetString("log_file_cleaned"), LogType.Info);
                    }
                    else
                    {
                        LogMessage(LanguageManager.Instance.GetString("log_file_not_expired"), LogType.Info);
                    }
                }
                else
                {
                    LogMessage(LanguageManager.Instance.GetString("no_log_files_to_clean"), LogType.Info);
                }
                
                // 서버 로그 폴더 정리
                CleanupOldLogFiles(daysToKeep);
                
                LogMessage(LanguageManager.Instance.GetString("log_check_completed"), LogType.Info);
            }
            catch (Exception ex)
            {
                string errorMsg = LanguageManager.Instance.GetString("log_cleanup_error", ex.Message);
                Console.WriteLine(errorMsg);
                LogMessage(errorMsg, LogType.Error);
            }
            finally
            {
                // Cleared in finally so a failed cleanup does not block every later one.
                isCleaningLogs = false;
            }
        }

        // 서버 로그 폴더에서 보관 기간이 지난 파일 삭제
        private void CleanupOldLogFiles(int daysToKeep)
        {
            try
            {
                // The log folders are located from the first configured entry; with no entries or
                // no path, cleanup stops with a warning.
                string serverPath = GetDorroLiaServerPath();
                if (string.IsNullOrEmpty(serverPath))
                {
                    LogMessage(LanguageManager.Instance.GetString("server_path_not_found"), LogType.Warning);
                    return;
                }
                
                LogMessage(LanguageManager.Instance.GetString("log_cleanup_root", serverPath), LogType.Info);
                
                // 검사할 로그 폴더 목록
                string[] logFolders = new string[] {
                    Path.Combine(serverPath, "GameServer", "Log"),
                    Path.Combine(serverPath, "LoginServer", "Log"),
                    Path.Combine(serverPath, "GateServer", "Log"),
                    Path.Combine(serverPath, "Logs"),
                    Path.Combine(serverPath, "Logs", "Backups"),
                    Path.Combine(serverPath, "Logs", "System"),
                    Path.Combine(serverPath, "Logs", "Api"),
                    Path.Combine(serverPath, "Logs", "Server"),
                    Path.Combine(serverPath, "Logs", "Database"),
                    Path.Combine(serverPath, "Logs", "Error"),
                    Path.Combine(serverPath, "DBServer", "Logs"),
                    Path.Combine(serverPath, "WebServer", "Logs"),
                    Path.Combine(serverPath, "ChatServer", "Logs"),
                    Path.Combine(serverPath, "BattleServer", "Logs"),
                    Path.Combine(serverPath, "Tools", "Logs"),
                    Path.Combine(serverPath, "Api", "Logs"),
                    Path.Combine(serverPath, "GameServer", "Logs"),
                    Path.Combine(serverPath, "LoginServer", "Logs"),
                    Path.Combine(serverPath, "GateServer", "Logs")
                };
                
                // Counts how many of the listed folders exist and how many files were removed in
                // total, for the summary line.
                int totalDeleted = 0;
                int foldersFound = 0;
                
                // Some listed folders sit inside others, such as Logs and its subfolders. Because
                // each search is recursive, a nested folder is scanned again, but files deleted in
                // the earlier pass are already gone.
                foreach (string folder in logFolders)
                {
                    if (Directory.Exists(folder))
                    {
                        foldersFound++;
                        LogMessage(LanguageManager.Instance.GetString("log_folder_checking", folder), LogType.Info);
                        
                        try
                        {
                            // Only files ending in .log are considered, in this folder and all
                            // folders below it.
                            string[] files = Directory.GetFiles(folder, "*.log", SearchOption.AllDirectories);
                            int deletedInFolder = 0;
                            
                            foreach (string file in files)
                            {
                                try
                                {
                                    FileInfo fileInfo = new FileInfo(file);
                                    // Each file is judged by its own last write time against the
                                    // same cutoff. A locked file fails alone, is logged, and the
                                    // loop continues.
                                    if (fileInfo.LastWriteTime < DateTime.Now.AddDays(-daysToKeep))
                                    {
                                        File.Delete(file);
                                        LogMessage(LanguageManager.Instance.GetString("log_file_deleted", file), LogType.Info);
                                        deletedInFolder++;
                                        totalDeleted++;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    string errorMsg = LanguageManager.Instance.GetString("log_file_delete_error", file, ex.Message);
                                    Console.WriteLine(errorMsg);
                                    LogMessage(errorMsg, LogType.Error);
                                }
                            }
                            
                            if (deletedInFolder > 0)
                            {
                                LogMessage(LanguageManager.Instance.GetString("log_folder_cleaned", folder, deletedInFolder), LogType.Info);
                            }
                            else
                            {
                                LogMessage(LanguageManager.Instance.GetString("log_folder_no_expired", folder), LogType.Info);
                            }
                            
                            // After the files are gone, empty folders are removed, and that can
                            // include the listed folder itself.
                            CleanupEmptyDirectories(folder);
                        }
                        catch (Exception ex)
                        {
                            string errorMsg = LanguageManager.Instance.GetString("log_folder_error", ex.Message);
                            Console.WriteLine(errorMsg);
                            LogMessage(errorMsg, LogType.Error);
                        }
                        // Skips the not-found line, which is written only for listed folders that
                        // do not exist.
                        continue;
                    }
                    
                    LogMessage(LanguageManager.Instance.GetString("log_folder_not_found", folder), LogType.Info);
                }
                
                // 필요한 로그 폴더 다시 생성
                InitializeLogsFolder(serverPath);
                
                // InitializeLogsFolder has just recreated the standard folders that the
                // empty-folder sweep may have removed, so the expected layout is back before this
                // summary.
                LogMessage(LanguageManager.Instance.GetString("log_cleanup_summary", foldersFound, totalDeleted), LogType.Info);
            }
            catch (Exception ex)
            {
                string errorMsg = LanguageManager.Instance.GetString("log_cleanup_error", ex.Message);
                Console.WriteLine(errorMsg);
                LogMessage(errorMsg, LogType.Error);
            }
        }
        
        // 첫 번째 프로세스의 실행 경로에서 DorroLiaServer 경로 결정
        private string GetDorroLiaServerPath()
        {
            // Only the first entry's path is used; other entries may point elsewhere without
            // affecting where logs are cleaned.
            if (config.ServerProcesses.Count > 0)
            {
                // Depends on list order, so reordering or deleting entries can change which folder
                // tree gets cleaned.
                string exePath = config.ServerProcesses[0].ExecutablePath;
                
                if (!string.IsNullOrEmpty(exePath))
                {
                    // For a root-level file such as C:\a.exe this gives C:\. For a path with no
                    // folder part it gives null or an empty string, and the method returns empty.
                    string exeDir = Path.GetDirectoryName(exePath);
                    
                    if (!string.IsNullOrEmpty(exeDir))
                    {
                        // 상위 폴더로 올라가며 DorroLiaServer 폴더 찾기
                        for (DirectoryInfo currentDir = new DirectoryInfo(exeDir); currentDir != null; currentDir = currentDir.Parent)
                        {
                            // Walks from the executable's folder up to the drive root and returns
                            // the first folder whose name starts with the hard-coded prefix,
                            // ignoring case.
                            if (currentDir.Name.Equals("DorroLiaServer", StringComparison.OrdinalIgnoreCase) || 
                                currentDir.Name.StartsWith("DorroLia", StringComparison.OrdinalIgnoreCase))
                            {
                                return currentDir.FullName;
                            }
                        }
                        
                        // 찾지 못한 경우, 실행 폴더의 상위 폴더 반환
                        return Path.GetDirectoryName(exeDir);
                    }
                }
            }
            
            // Also reached when the first entry has no executable path; the caller then logs a
            // warning and skips cleanup.
            return string.Empty;
        }
        
        // 비어 있는 디렉토리 정리
        private void CleanupEmptyDirectories(string rootDirectory)
        {
            // Works depth first: subfolders are emptied and removed before their parent is tested,
            // so a chain of empty folders disappears in one call.
            try
            {
                if (Directory.Exists(rootDirectory))
                {
                    // 하위 폴더 정리
                    foreach (string subDir in Directory.GetDirectories(rootDirectory))
                    {
                        // Each recursive call catches its own errors, so one locked subfolder does
                        // not stop the rest.
                        CleanupEmptyDirectories(subDir); // 재귀적으로 정리
                    }
                    
                    // 비어 있는 폴더면 삭제
                    if (Directory.GetFiles(rootDirectory).Length == 0 && Directory.GetDirectories(rootDirectory).Length == 0)
                    {
                        // Called without the recursive flag, so it can only succeed on a folder
                        // that really is empty.
                        Directory.Delete(rootDirectory);
                        LogMessage(LanguageManager.Instance.GetString("empty_folder_deleted", rootDirectory), LogType.Info);
                    }
                }
            }
            catch (Exception ex)
            {
                string errorMsg = LanguageManager.Instance.GetString("log_cleanup_error", ex.Message);
                Console.WriteLine(errorMsg);
                LogMessage(errorMsg, LogType.Error);
            }
        }
        
        // Logs 폴더 초기화
        private void InitializeLogsFolder(string basePath)
        {
            // Creates any missing folder from a fixed list below the server root. CreateDirectory
            // also creates missing parents, so Logs is restored before its subfolders.
            try
            {
                // 필요한 폴더 목록
                string[] logFolders = new string[] {
                    Path.Combine(basePath, "Logs"),
                    Path.Combine(basePath, "Logs", "Backups"),
                    Path.Combine(basePath, "Logs", "System"),
                    Path.Combine(basePath, "Logs", "Api"),
                    Path.Combine(basePath, "Logs", "Server"),
                    Path.Combine(basePath, "Logs", "Database"),
                    Path.Combine(basePath, "Logs", "Error"),
                    Path.Combine(basePath, "ChatServer", "Logs"),
                    Path.Combine(basePath, "WebServer", "Logs")
                };
                
                int foldersCreated = 0;
                
                foreach (string folder in logFolders)
                {
                    // Folders already present are left as they are, with only a log line for each.
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                        LogMessage(LanguageManager.Instance.GetString("folder_created", folder), LogType.Info);
                        foldersCreated++;
                    }
                    else
                    {
                        LogMessage(LanguageManager.Instance.GetString("folder_already_exists", folder), LogType.Info);
                    }
                }
                
                if (foldersCreated > 0)
                {
                    LogMessage(LanguageManager.Instance.GetString("logs_folder_initialized", foldersCreated), LogType.Info);
                }
                else
                {
                    LogMessage(LanguageManager.Instance.GetString("all_required_folders_exist"), LogType.Info);
                }
            }
            catch (Exception ex)
            {
                string errorMsg = LanguageManager.Instance.GetString("log_cleanup_error", ex.Message);
                Console.WriteLine(errorMsg);
                LogMessage(errorMsg, LogType.Error);
            }
        }

        // 지금 정리 버튼 클릭
        private void BtnCleanupNow_Click(object sender, EventArgs e)
        {
            // The button ignores the checkbox and runs a cleanup directly, unless one is already
            // in progress.
            CheckAndCleanLogs();
            LogMessage(LanguageManager.Instance.GetString("cleanup_now_completed"), LogType.Info);
        }

        // 언어 변경 버튼 클릭
        private void BtnKorean_Click(object sender, EventArgs e)
        {
            // Language codes are passed as culture names; the same string is stored in
            // config.Language and re-applied at the next load.
            ChangeLanguage("ko-KR");
        }
        
        private void BtnEnglish_Click(object sender, EventArgs e)
        {
            ChangeLanguage("en-US");
        }
        
        private void BtnJapanese_Click(object sender, EventArgs e)
        {
            ChangeLanguage("ja-JP");
        }
        
        // 언어 변경 처리
        private void ChangeLanguage(string language, bool saveToConfig = true)
        {
            // 언어 변경
            LanguageManager.Instance.CurrentLanguage = language;
            // The singleton's language is switched first, so every GetString below returns text in
            // the new language.
            LanguageManager langManager = LanguageManager.Instance;
            
            // 창 제목 변경
            this.Text = langManager.GetString("title");
            
            // 서버 설정 그룹
            grpServerConfig.Text = langManager.GetString("server_group");
            lblInterval.Text = langManager.GetString("check_interval_label");
            
            // 버튼
            btnStartMonitoring.Text = langManager.GetString("start_monitoring");
            btnStopMonitoring.Text = langManager.GetString("stop_monitoring");
            btnStartAll.Text = langManager.GetString("start_all_button");
            btnKillAll.Text = langManager.GetString("kill_all_button");
            btnSaveConfig.Text = langManager.GetString("save_config_button");
            btnAddProcess.Text = langManager.GetString("add_process_button");
            btnDelete.Text = langManager.GetString("delete_process_button");
            
            // 그룹 박스
            grpServers.Text = langManager.GetString("server_list_group");
            grpLogOptions.Text = langManager.GetString("log_options_group");
            
            // 데이터 그리드 컬럼
            colName.HeaderText = langManager.GetString("name_column");
            colStatus.HeaderText = langManager.GetString("status_column");
            colRunTime.HeaderText = langManager.GetString("runtime_column");
            colCpuUsage.HeaderText = langManager.GetString("cpu_column");
            colExecutablePath.HeaderText = langManager.GetString("executable_path_column");
            // Grid cells are not refreshed here; status text and action labels switch language on
            // the next refresh tick or repaint.
            colAutoRestart.HeaderText = langManager.GetString("AutoRestart");
            colAction.HeaderText = langManager.GetString("action_column");
            
            // 컨텍스트 메뉴 업데이트
            contextMenuStart.Text = langManager.GetString("action_start_button");
            contextMenuKill.Text = langManager.GetString("action_kill_button");
            contextMenuEdit.Text = langManager.GetString("edit_items");
            
            // 로그 메뉴 업데이트
            contextMenuClearLogs.Text = langManager.GetString("clear_logs");
            contextMenuSaveLogs.Text = langManager.GetString("save_logs");
            
            // 로그 옵션
            lblRetentionDays.Text = langManager.GetString("log_retention_label");
            chkEnableLogSaving.Text = langManager.GetString("enable_log_saving");
            btnCleanupNow.Text = langManager.GetString("cleanup_now");
            
            // 툴팁 업데이트
            toolTip.SetToolTip(btnKorean, langManager.GetString("korean_language_tooltip"));
            toolTip.SetToolTip(btnEnglish, langManager.GetString("english_language_tooltip"));
            toolTip.SetToolTip(btnJapanese, langManager.GetString("japanese_language_tooltip"));
            
            // 언어 설정 저장
            if (saveToConfig && config != null && configService != null)
            {
                // Writes the language into the live configuration and saves immediately.
                // HasConfigurationChanged does not compare language, so this change never triggers
                // the close prompt.
                config.Language = language;
                // 설정 저장
                try
                {
                    // A failed save is ignored without a log line; the language still applies for
                    // this session.
                    configService.SaveConfiguration(config);
                }
                catch
                {
                    // 저장 실패는 무시
                }
            }
            
            // 로그 기록
            LogMessage(langManager.GetString("language_changed_success", language), LogType.Info);
        }
        #endregion

        /// <summary>
        /// Releases the designer container and its components before the base class disposes the
        /// window and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A top panel holds the monitoring, process and language buttons and
        /// the interval box. Below, a horizontal split has the server grid on top and the log group
        /// underneath, where the retention options sit above the read-only log box. It also wires
        /// every handler, including Load and FormClosing, so Form1_Load runs once the window is
        /// first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            this.panelTop = new Panel();
            this.grpServerConfig = new GroupBox();
            this.btnSaveConfig = new Button();
            this.chkEnableLogSaving = new CheckBox();
            this.btnAddProcess = new Button();
            this.btnDelete = new Button();
            this.btnKorean = new Button();
            this.btnEnglish = new Button();
            this.btnJapanese = new Button();
            this.numIntervalSeconds = new NumericUpDown();
            this.lblInterval = new Label();
            this.btnKillAll = new Button();
            this.btnStartAll = new Button();
            this.btnStopMonitoring = new Button();
            this.btnStartMonitoring = new Button();
            this.panelMain = new Panel();
            this.splitContainer = new SplitContainer();
            this.grpServers = new GroupBox();
            this.dataGridViewServers = new DataGridView();
            this.colName = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.colRunTime = new DataGridViewTextBoxColumn();
            this.colCpuUsage = new DataGridViewTextBoxColumn();
            this.colExecutablePath = new DataGridViewTextBoxColumn();
            this.colAutoRestart = new DataGridViewCheckBoxColumn();
            this.colAction = new DataGridViewButtonColumn();
            this.contextMenuServers = new ContextMenuStrip(this.components);
            this.contextMenuStart = new ToolStripMenuItem();
            this.contextMenuKill = new ToolStripMenuItem();
            this.contextMenuSeparator = new ToolStripSeparator();
            this.contextMenuEdit = new ToolStripMenuItem();
            this.grpLogOptions = new GroupBox();
            this.rtbLogs = new RichTextBox();
            this.contextMenuLogs = new ContextMenuStrip(this.components);
            this.contextMenuClearLogs = new ToolStripMenuItem();
            this.contextMenuSaveLogs = new ToolStripMenuItem();
            this.lblRetentionDays = new Label();
            this.numRetentionDays = new NumericUpDown();
            this.btnCleanupNow = new Button();
            this.panelTop.SuspendLayout();
            this.grpServerConfig.SuspendLayout();
            ((ISupportInitialize)this.numIntervalSeconds).BeginInit();
            this.panelMain.SuspendLayout();
            ((ISupportInitialize)this.splitContainer).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.grpServers.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewServers).BeginInit();
            this.contextMenuServers.SuspendLayout();
            this.grpLogOptions.SuspendLayout();
            this.contextMenuLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.grpServerConfig);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Margin = new Padding(2, 3, 2, 3);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new Padding(8, 8, 8, 8);
            this.panelTop.Size = new Size(933, 85);
            this.panelTop.TabIndex = 0;
            // 
            // grpServerConfig
            // 
            this.grpServerConfig.Controls.Add(this.btnSaveConfig);
            this.grpServerConfig.Controls.Add(this.btnAddProcess);
            this.grpServerConfig.Controls.Add(this.btnDelete);
            this.grpServerConfig.Controls.Add(this.btnKorean);
            this.grpServerConfig.Controls.Add(this.btnEnglish);
            this.grpServerConfig.Controls.Add(this.btnJapanese);
            this.grpServerConfig.Controls.Add(this.numIntervalSeconds);
            this.grpServerConfig.Controls.Add(this.lblInterval);
            this.grpServerConfig.Controls.Add(this.btnKillAll);
            this.grpServerConfig.Controls.Add(this.btnStartAll);
            this.grpServerConfig.Controls.Add(this.btnStopMonitoring);
            this.grpServerConfig.Controls.Add(this.btnStartMonitoring);
            this.grpServerConfig.Dock = DockStyle.Fill;
            this.grpServerConfig.Location = new Point(8, 8);
            this.grpServerConfig.Margin = new Padding(2, 3, 2, 3);
            this.grpServerConfig.Name = "grpServerConfig";
            this.grpServerConfig.Padding = new Padding(2, 3, 2, 3);
            this.grpServerConfig.Size = new Size(948, 69);
            this.grpServerConfig.TabIndex = 0;
            this.grpServerConfig.TabStop = false;
            this.grpServerConfig.Text = "Server Settings";
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.BackColor = Color.FromArgb(52, 152, 219);
            this.btnSaveConfig.FlatStyle = FlatStyle.Flat;
            this.btnSaveConfig.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnSaveConfig.ForeColor = Color.White;
            this.btnSaveConfig.Location = new Point(638, 21);
            this.btnSaveConfig.Margin = new Padding(2, 3, 2, 3);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new Size(78, 34);
            this.btnSaveConfig.TabIndex = 8;
            this.btnSaveConfig.Text = "Save";
            this.btnSaveConfig.UseVisualStyleBackColor = false;
            this.btnSaveConfig.Click += new EventHandler(this.BtnSaveConfig_Click);
            // 
            // chkEnableLogSaving
            // 
            this.chkEnableLogSaving.AutoSize = true;
            this.chkEnableLogSaving.Location = new Point(8, 30);
            this.chkEnableLogSaving.Margin = new Padding(2, 3, 2, 3);
            this.chkEnableLogSaving.Name = "chkEnableLogSaving";
            this.chkEnableLogSaving.Size = new Size(88, 21);
            this.chkEnableLogSaving.TabIndex = 1;
            this.chkEnableLogSaving.Text = "Save logs";
            this.chkEnableLogSaving.UseVisualStyleBackColor = true;
            // 
            // lblRetentionDays
            // 
            this.lblRetentionDays.AutoSize = true;
            this.lblRetentionDays.Location = new Point(130, 32);
            this.lblRetentionDays.Margin = new Padding(2, 0, 2, 0);
            this.lblRetentionDays.Name = "lblRetentionDays";
            this.lblRetentionDays.Size = new Size(80, 17);
            this.lblRetentionDays.TabIndex = 2;
            this.lblRetentionDays.Text = "Keep (days):";
            // 
            // numRetentionDays
            // 
            this.numRetentionDays.Location = new Point(210, 29);
            this.numRetentionDays.Margin = new Padding(2, 3, 2, 3);
            this.numRetentionDays.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numRetentionDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRetentionDays.Name = "numRetentionDays";
            this.numRetentionDays.Size = new Size(60, 23);
            this.numRetentionDays.TabIndex = 3;
            this.numRetentionDays.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // btnCleanupNow
            // 
            this.btnCleanupNow.BackColor = Color.FromArgb(231, 76, 60);
            this.btnCleanupNow.FlatStyle = FlatStyle.Flat;
            this.btnCleanupNow.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnCleanupNow.ForeColor = Color.White;
            this.btnCleanupNow.Location = new Point(275, 28);
            this.btnCleanupNow.Margin = new Padding(2, 3, 2, 3);
            this.btnCleanupNow.Name = "btnCleanupNow";
            this.btnCleanupNow.Size = new Size(80, 25);
            this.btnCleanupNow.TabIndex = 4;
            this.btnCleanupNow.Text = "Clean up";
            this.btnCleanupNow.UseVisualStyleBackColor = false;
            this.btnCleanupNow.Click += new EventHandler(this.BtnCleanupNow_Click);
            // 
            // btnAddProcess
            // 
            this.btnAddProcess.BackColor = Color.FromArgb(46, 204, 113);
            this.btnAddProcess.FlatStyle = FlatStyle.Flat;
            this.btnAddProcess.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnAddProcess.ForeColor = Color.White;
            this.btnAddProcess.Location = new Point(486, 21);
            this.btnAddProcess.Margin = new Padding(2, 3, 2, 3);
            this.btnAddProcess.Name = "btnAddProcess";
            this.btnAddProcess.Size = new Size(70, 34);
            this.btnAddProcess.TabIndex = 6;
            this.btnAddProcess.Text = "Add";
            this.btnAddProcess.UseVisualStyleBackColor = false;
            this.btnAddProcess.Click += new EventHandler(this.BtnAddProcess_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(231, 76, 60);
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(562, 21);
            this.btnDelete.Margin = new Padding(2, 3, 2, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(70, 34);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.BtnDeleteProcess_Click);
            // 
            // btnKorean
            // 
            this.btnKorean.BackColor = Color.FromArgb(231, 76, 60);
            this.btnKorean.FlatStyle = FlatStyle.Standard;
            this.btnKorean.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnKorean.ForeColor = Color.White;
            this.btnKorean.Location = new Point(820, 21);
            this.btnKorean.Margin = new Padding(2, 3, 2, 3);
            this.btnKorean.Name = "btnKorean";
            this.btnKorean.Size = new Size(36, 30);
            this.btnKorean.TabIndex = 10;
            this.btnKorean.Text = "KR";
            this.btnKorean.UseVisualStyleBackColor = false;
            this.btnKorean.Click += new EventHandler(this.BtnKorean_Click);
            // 
            // btnEnglish
            // 
            this.btnEnglish.BackColor = Color.FromArgb(46, 204, 113);
            this.btnEnglish.FlatStyle = FlatStyle.Standard;
            this.btnEnglish.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnEnglish.ForeColor = Color.White;
            this.btnEnglish.Location = new Point(862, 21);
            this.btnEnglish.Margin = new Padding(2, 3, 2, 3);
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.Size = new Size(36, 30);
            this.btnEnglish.TabIndex = 11;
            this.btnEnglish.Text = "US";
            this.btnEnglish.UseVisualStyleBackColor = false;
            this.btnEnglish.Click += new EventHandler(this.BtnEnglish_Click);
            // 
            // btnJapanese
            // 
            this.btnJapanese.BackColor = Color.FromArgb(241, 196, 15);
            this.btnJapanese.FlatStyle = FlatStyle.Standard;
            this.btnJapanese.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnJapanese.ForeColor = Color.White;
            this.btnJapanese.Location = new Point(904, 21);
            this.btnJapanese.Margin = new Padding(2, 3, 2, 3);
            this.btnJapanese.Name = "btnJapanese";
            this.btnJapanese.Size = new Size(36, 30);
            this.btnJapanese.TabIndex = 12;
            this.btnJapanese.Text = "JP";
            this.btnJapanese.UseVisualStyleBackColor = false;
            this.btnJapanese.Click += new EventHandler(this.BtnJapanese_Click);
            // 
            // toolTip
            // 
            this.toolTip = new ToolTip(this.components);
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 500;
            this.toolTip.ShowAlways = true;
            this.toolTip.SetToolTip(this.btnKorean, "Korean");
            this.toolTip.SetToolTip(this.btnEnglish, "English");
            this.toolTip.SetToolTip(this.btnJapanese, "Japanese");
            // 
            // numIntervalSeconds
            // 
            this.numIntervalSeconds.Location = new Point(412, 28);
            this.numIntervalSeconds.Margin = new Padding(2, 3, 2, 3);
            this.numIntervalSeconds.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numIntervalSeconds.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numIntervalSeconds.Name = "numIntervalSeconds";
            this.numIntervalSeconds.Size = new Size(62, 23);
            this.numIntervalSeconds.TabIndex = 5;
            this.numIntervalSeconds.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numIntervalSeconds.ValueChanged += new EventHandler(this.NumIntervalSeconds_ValueChanged);
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new Point(327, 30);
            this.lblInterval.Margin = new Padding(2, 0, 2, 0);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new Size(79, 17);
            this.lblInterval.TabIndex = 4;
            this.lblInterval.Text = "Interval (s):";
            // 
            // btnKillAll
            // 
            this.btnKillAll.BackColor = Color.FromArgb(231, 76, 60);
            this.btnKillAll.FlatStyle = FlatStyle.Flat;
            this.btnKillAll.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnKillAll.ForeColor = Color.White;
            this.btnKillAll.Location = new Point(241, 21);
            this.btnKillAll.Margin = new Padding(2, 3, 2, 3);
            this.btnKillAll.Name = "btnKillAll";
            this.btnKillAll.Size = new Size(70, 34);
            this.btnKillAll.TabIndex = 3;
            this.btnKillAll.Text = "Kill All";
            this.btnKillAll.UseVisualStyleBackColor = false;
            this.btnKillAll.Click += new EventHandler(this.BtnKillAll_Click);
            // 
            // btnStartAll
            // 
            this.btnStartAll.BackColor = Color.FromArgb(46, 204, 113);
            this.btnStartAll.FlatStyle = FlatStyle.Flat;
            this.btnStartAll.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnStartAll.ForeColor = Color.White;
            this.btnStartAll.Location = new Point(163, 21);
            this.btnStartAll.Margin = new Padding(2, 3, 2, 3);
            this.btnStartAll.Name = "btnStartAll";
            this.btnStartAll.Size = new Size(70, 34);
            this.btnStartAll.TabIndex = 2;
            this.btnStartAll.Text = "Start All";
            this.btnStartAll.UseVisualStyleBackColor = false;
            this.btnStartAll.Click += new EventHandler(this.BtnStartAll_Click);
            // 
            // btnStopMonitoring
            // 
            this.btnStopMonitoring.BackColor = Color.FromArgb(149, 165, 166);
            this.btnStopMonitoring.Enabled = false;
            this.btnStopMonitoring.FlatStyle = FlatStyle.Flat;
            this.btnStopMonitoring.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnStopMonitoring.ForeColor = Color.White;
            this.btnStopMonitoring.Location = new Point(86, 21);
            this.btnStopMonitoring.Margin = new Padding(2, 3, 2, 3);
            this.btnStopMonitoring.Name = "btnStopMonitoring";
            this.btnStopMonitoring.Size = new Size(70, 34);
            this.btnStopMonitoring.TabIndex = 1;
            this.btnStopMonitoring.Text = "Stop";
            this.btnStopMonitoring.UseVisualStyleBackColor = false;
            this.btnStopMonitoring.Click += new EventHandler(this.BtnStopMonitoring_Click);
            // 
            // btnStartMonitoring
            // 
            this.btnStartMonitoring.BackColor = Color.FromArgb(149, 165, 166);
            this.btnStartMonitoring.FlatStyle = FlatStyle.Flat;
            this.btnStartMonitoring.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            this.btnStartMonitoring.ForeColor = Color.White;
            this.btnStartMonitoring.Location = new Point(8, 21);
            this.btnStartMonitoring.Margin = new Padding(2, 3, 2, 3);
            this.btnStartMonitoring.Name = "btnStartMonitoring";
            this.btnStartMonitoring.Size = new Size(70, 34);
            this.btnStartMonitoring.TabIndex = 0;
            this.btnStartMonitoring.Text = "Start";
            this.btnStartMonitoring.UseVisualStyleBackColor = false;
            this.btnStartMonitoring.Click += new EventHandler(this.BtnStartMonitoring_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.splitContainer);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 85);
            this.panelMain.Margin = new Padding(2, 3, 2, 3);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new Padding(8, 8, 8, 8);
            this.panelMain.Size = new Size(964, 553);
            this.panelMain.TabIndex = 1;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(8, 8);
            this.splitContainer.Margin = new Padding(2, 3, 2, 3);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.grpServers);
            this.splitContainer.Panel2.Controls.Add(this.grpLogOptions);
            this.splitContainer.Size = new Size(948, 537);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.SplitterWidth = 3;
            this.splitContainer.TabIndex = 0;
            // 
            // grpServers
            // 
            this.grpServers.Controls.Add(this.dataGridViewServers);
            this.grpServers.Dock = DockStyle.Fill;
            this.grpServers.Location = new Point(0, 0);
            this.grpServers.Margin = new Padding(2, 3, 2, 3);
            this.grpServers.Name = "grpServers";
            this.grpServers.Padding = new Padding(2, 3, 2, 3);
            this.grpServers.Size = new Size(948, 298);
            this.grpServers.TabIndex = 0;
            this.grpServers.TabStop = false;
            this.grpServers.Text = "Servers";
            // 
            // dataGridViewServers
            // 
            this.dataGridViewServers.AllowUserToAddRows = false;
            this.dataGridViewServers.AllowUserToDeleteRows = false;
            this.dataGridViewServers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewServers.BackgroundColor = Color.White;
            this.dataGridViewServers.BorderStyle = BorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Segoe UI", 9F);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewServers.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGridViewServers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewServers.Columns.AddRange(new DataGridViewColumn[] {
                this.colName,
                this.colStatus,
                this.colRunTime,
                this.colCpuUsage,
                this.colExecutablePath,
                this.colAutoRestart,
                this.colAction});
            this.dataGridViewServers.ContextMenuStrip = this.contextMenuServers;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Segoe UI", 9F);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.FromArgb(52, 152, 219);
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewServers.DefaultCellStyle = cellStyle;
            this.dataGridViewServers.Dock = DockStyle.Fill;
            this.dataGridViewServers.Location = new Point(2, 19);
            this.dataGridViewServers.Margin = new Padding(2, 3, 2, 3);
            this.dataGridViewServers.MultiSelect = false;
            this.dataGridViewServers.Name = "dataGridViewServers";
            this.dataGridViewServers.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Segoe UI", 9F);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewServers.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridViewServers.RowHeadersVisible = false;
            this.dataGridViewServers.RowHeadersWidth = 51;
            this.dataGridViewServers.RowTemplate.Height = 35;
            this.dataGridViewServers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewServers.Size = new Size(944, 276);
            this.dataGridViewServers.TabIndex = 0;
            this.dataGridViewServers.CellClick += new DataGridViewCellEventHandler(this.DataGridViewServers_CellClick);
            this.dataGridViewServers.CellMouseDown += new DataGridViewCellMouseEventHandler(this.DataGridViewServers_CellMouseDown);
            this.dataGridViewServers.CellFormatting += new DataGridViewCellFormattingEventHandler(this.DataGridViewServers_CellFormatting);
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.FillWeight = 15F;
            this.colName.HeaderText = "Name";
            this.colName.MinimumWidth = 6;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colStatus
            // 
            this.colStatus.FillWeight = 12F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.MinimumWidth = 6;
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // colRunTime
            // 
            this.colRunTime.DataPropertyName = "RunTime";
            this.colRunTime.FillWeight = 10F;
            this.colRunTime.HeaderText = "runtime_column";
            this.colRunTime.MinimumWidth = 6;
            this.colRunTime.Name = "colRunTime";
            this.colRunTime.ReadOnly = true;
            this.colRunTime.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 
            // colCpuUsage
            // 
            this.colCpuUsage.DataPropertyName = "CpuUsageDisplay";
            this.colCpuUsage.FillWeight = 12F;
            this.colCpuUsage.HeaderText = "cpu_column";
            this.colCpuUsage.MinimumWidth = 6;
            this.colCpuUsage.Name = "colCpuUsage";
            this.colCpuUsage.ReadOnly = true;
            this.colCpuUsage.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 
            // colExecutablePath
            // 
            this.colExecutablePath.DataPropertyName = "ExecutablePath";
            this.colExecutablePath.FillWeight = 45F;
            this.colExecutablePath.HeaderText = "Executable Path";
            this.colExecutablePath.MinimumWidth = 6;
            this.colExecutablePath.Name = "colExecutablePath";
            this.colExecutablePath.ReadOnly = true;
            // 
            // colAutoRestart
            // 
            this.colAutoRestart.DataPropertyName = "AutoRestart";
            this.colAutoRestart.FillWeight = 10F;
            this.colAutoRestart.HeaderText = "Auto Restart";
            this.colAutoRestart.MinimumWidth = 6;
            this.colAutoRestart.Name = "colAutoRestart";
            this.colAutoRestart.ReadOnly = true;
            // 
            // colAction
            // 
            this.colAction.FillWeight = 13F;
            this.colAction.HeaderText = "Action";
            this.colAction.MinimumWidth = 6;
            this.colAction.Name = "colAction";
            this.colAction.ReadOnly = true;
            this.colAction.Text = "Start";
            this.colAction.UseColumnTextForButtonValue = true;
            // 
            // contextMenuServers
            // 
            this.contextMenuServers.ImageScalingSize = new Size(20, 20);
            this.contextMenuServers.Items.AddRange(new ToolStripItem[] {
                this.contextMenuStart,
                this.contextMenuKill,
                this.contextMenuSeparator,
                this.contextMenuEdit});
            this.contextMenuServers.Name = "contextMenuServers";
            this.contextMenuServers.Size = new Size(125, 76);
            // 
            // contextMenuStart
            // 
            this.contextMenuStart.Name = "contextMenuStart";
            this.contextMenuStart.Size = new Size(124, 22);
            this.contextMenuStart.Text = "Start";
            this.contextMenuStart.Click += new EventHandler(this.ContextMenuStartProcess_Click);
            // 
            // contextMenuKill
            // 
            this.contextMenuKill.Name = "contextMenuKill";
            this.contextMenuKill.Size = new Size(124, 22);
            this.contextMenuKill.Text = "Kill";
            this.contextMenuKill.Click += new EventHandler(this.ContextMenuKillProcess_Click);
            // 
            // contextMenuSeparator
            // 
            this.contextMenuSeparator.Name = "contextMenuSeparator";
            this.contextMenuSeparator.Size = new Size(121, 6);
            // 
            // contextMenuEdit
            // 
            this.contextMenuEdit.Name = "contextMenuEdit";
            this.contextMenuEdit.Size = new Size(124, 22);
            this.contextMenuEdit.Text = "Edit";
            this.contextMenuEdit.Click += new EventHandler(this.ContextMenuEditProcess_Click);
            // 
            // grpLogOptions
            // 
            this.grpLogOptions.Controls.Add(this.chkEnableLogSaving);
            this.grpLogOptions.Controls.Add(this.lblRetentionDays);
            this.grpLogOptions.Controls.Add(this.numRetentionDays);
            this.grpLogOptions.Controls.Add(this.btnCleanupNow);
            this.grpLogOptions.Controls.Add(this.rtbLogs);
            this.grpLogOptions.Dock = DockStyle.Fill;
            this.grpLogOptions.Location = new Point(0, 0);
            this.grpLogOptions.Margin = new Padding(2, 3, 2, 3);
            this.grpLogOptions.Name = "grpLogOptions";
            this.grpLogOptions.Padding = new Padding(2, 3, 2, 3);
            this.grpLogOptions.TabIndex = 0;
            this.grpLogOptions.TabStop = false;
            this.grpLogOptions.Text = "Logs";
            // 
            // rtbLogs
            // 
            this.rtbLogs.BackColor = Color.FromArgb(30, 30, 30);
            this.rtbLogs.BorderStyle = BorderStyle.None;
            this.rtbLogs.ContextMenuStrip = this.contextMenuLogs;
            this.rtbLogs.Dock = DockStyle.None;
            this.rtbLogs.Font = new Font("Consolas", 10F);
            this.rtbLogs.ForeColor = Color.FromArgb(200, 200, 200);
            this.rtbLogs.Location = new Point(2, 70);
            this.rtbLogs.Margin = new Padding(2, 3, 2, 3);
            this.rtbLogs.Name = "rtbLogs";
            this.rtbLogs.ReadOnly = true;
            this.rtbLogs.Size = new Size(944, 270);
            this.rtbLogs.TabIndex = 0;
            this.rtbLogs.Text = "";
            // 
            // contextMenuLogs
            // 
            this.contextMenuLogs.ImageScalingSize = new Size(20, 20);
            this.contextMenuLogs.Items.AddRange(new ToolStripItem[] {
                this.contextMenuClearLogs,
                this.contextMenuSaveLogs});
            this.contextMenuLogs.Name = "contextMenuLogs";
            this.contextMenuLogs.Size = new Size(125, 48);
            // 
            // contextMenuClearLogs
            // 
            this.contextMenuClearLogs.Name = "contextMenuClearLogs";
            this.contextMenuClearLogs.Size = new Size(124, 22);
            this.contextMenuClearLogs.Text = "Clear";
            this.contextMenuClearLogs.Click += new EventHandler(this.BtnClearLogs_Click);
            // 
            // contextMenuSaveLogs
            // 
            this.contextMenuSaveLogs.Name = "contextMenuSaveLogs";
            this.contextMenuSaveLogs.Size = new Size(124, 22);
            this.contextMenuSaveLogs.Text = "Save";
            this.contextMenuSaveLogs.Click += new EventHandler(this.BtnSaveLogs_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(964, 638);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTop);
            this.Font = new Font("Segoe UI", 9F);
            this.Margin = new Padding(2, 3, 2, 3);
            this.MinimumSize = new Size(781, 516);
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Process Monitor";
            this.MaximizeBox = false;
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new EventHandler(this.Form1_Load);
            this.panelTop.ResumeLayout(false);
            this.grpServerConfig.ResumeLayout(false);
            this.grpServerConfig.PerformLayout();
            ((ISupportInitialize)this.numIntervalSeconds).EndInit();
            ((ISupportInitialize)this.numRetentionDays).EndInit();
            this.panelMain.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.grpServers.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridViewServers).EndInit();
            this.contextMenuServers.ResumeLayout(false);
            this.grpLogOptions.ResumeLayout(false);
            this.contextMenuLogs.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
