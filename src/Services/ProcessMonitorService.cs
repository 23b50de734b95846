/*
 * Watches a configured list of server processes and restarts stopped ones whose AutoRestart is
 * set, reporting everything through events rather than returning results. A System.Timers.Timer
 * calls CheckAllProcesses on each tick, and StartMonitoring calls it once right away. Each pass
 * runs CheckProcess on every entry: it finds a running instance by name, compares its file path
 * with the configured one, updates IsRunning and then either reports the change or retries a
 * start. ServerProcess.IsRunning and LastError persist between passes, and LastError suppresses
 * repeated messages. Log lines, status changes, errors and path mismatches are raised as events on
 * whichever thread did the work.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using System.Threading;
using ProcessMonitor.Models;
using System.Timers;

namespace ProcessMonitor.Services
{
    public class ProcessMonitorService
    {
        /// <summary>
        /// Holds the caller's list by reference, so entries added to or changed in that list are
        /// seen by later passes.
        /// </summary>
        private readonly List<ServerProcess> _processes;
        private readonly System.Timers.Timer _checkTimer;
        /// <summary>
        /// Gates the auto-restart paths in CheckProcess as well as Start/StopMonitoring. A process
        /// reported stopped while this is false is logged but not restarted.
        /// </summary>
        private bool _isMonitoring;
        /// <summary>
        /// Serialises StartMonitoring and StopMonitoring only. Check passes use _checkLock instead.
        /// </summary>
        private readonly object _lock = new object();
        private readonly object _checkLock = new object();

        public event EventHandler<LogEntryEventArgs> LogEntryAdded;
        public event EventHandler<ServerProcessEventArgs> ProcessStatusChanged;
        public event EventHandler<ProcessErrorEventArgs> ProcessError;
        public bool IsMonitoring => _isMonitoring;

        /// <summary>
        /// The interval is given in seconds and converted to milliseconds, so 30 becomes 30000. The
        /// timer is created stopped, and no pass runs until StartMonitoring.
        /// </summary>
        public ProcessMonitorService(List<ServerProcess> processes, int checkIntervalSeconds)
        {
            _processes = processes;
            _checkTimer = new System.Timers.Timer(checkIntervalSeconds * 1000);
            _checkTimer.Elapsed += OnTimerElapsed;
            // AutoReset keeps the timer firing on every interval instead of only once.
            _checkTimer.AutoReset = true;
        }

        public void StartMonitoring()
        {
            if (_isMonitoring) return;

            lock (_lock)
            {
                _isMonitoring = true;
                _checkTimer.Start();
                AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓좲()), Models.LogType.Info);
                // Runs a first pass on the calling thread while still inside _lock, so monitoring
                // does not wait a full interval before the first check.
                CheckAllProcesses();
            }
        }

        public void StopMonitoring()
        {
            if (!_isMonitoring) return;

            lock (_lock)
            {
                _isMonitoring = false;
                _checkTimer.Stop();
                AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓줟()), Models.LogType.Info);
            }
        }

        /// <summary>
        /// Takes effect on the live timer whether or not monitoring is running. The value must be
        /// positive, because System.Timers.Timer rejects an interval of zero or less with an
        /// ArgumentException.
        /// </summary>
        public void UpdateCheckInterval(int seconds)
        {
            _checkTimer.Interval = seconds * 1000;
            AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓죔(), seconds), Models.LogType.Info);
        }

        /// <summary>
        /// Raised on a thread-pool thread, so every event fired during a timed pass reaches
        /// subscribers on that thread.
        /// </summary>
        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            CheckAllProcesses();
        }

        /// <summary>
        /// A pass that begins while another is still running (an admin wait, say) is skipped, so two
        /// passes never both see a process stopped and start it twice. Skipping does not wait, so a
        /// pass that waits for the UI thread cannot deadlock with one on it.
        /// </summary>
        public void CheckAllProcesses()
        {
            if (!Monitor.TryEnter(_checkLock)) return;
            try
            {
                foreach (var process in _processes)
                {
                    try
                    {
                        // An exception from one entry is logged against that entry's name, and the
                        // loop goes on, so one bad configuration does not stop the others from
                        // being checked.
                        CheckProcess(process);
                    }
                    catch (Exception ex)
                    {
                        AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓죋(), process.Name, ex.Message), Models.LogType.Error, process.Name);
                    }
                }
            }
            finally
            {
                Monitor.Exit(_checkLock);
            }
        }

        /// <summary>
        /// Raises the mismatch event for whatever path it is given, without comparing it to the
        /// configured one.
        /// </summary>
        public void CheckProcessPath(ServerProcess process, string actualPath)
        {
            OnProcessPathMismatch(new ProcessPathMismatchEventArgs(process, actualPath));
        }

        public event EventHandler<ProcessPathMismatchEventArgs> ProcessPathMismatch;

        /// <summary>
        /// Runs once per configured process in each pass (a tick or StartMonitoring). Order matters:
        /// running state is read before any update, a change is logged and reported and the method
        /// returns, and only an unchanged stopped state reaches the retry branch below, so one pass
        /// never starts the same process twice.
        /// </summary>
        private void CheckProcess(ServerProcess process)
        {
            var wasRunning = process.IsRunning;
            // Counts as running whenever any instance with this name exists. GetMatchingProcess
            // falls back to the first instance when none has the expected path, so a path mismatch
            // never makes a process count as stopped.
            var isRunning = GetMatchingProcess(process.ProcessName, process.ExecutablePath) != null;
            
            if (isRunning)
            {
                try
                {
                    // A second lookup by name: each instance is checked separately, because one
                    // executable name can run from several folders.
                    var processes = Process.GetProcessesByName(process.ProcessName);
                    bool pathMismatch = false;
                    string actualPath = string.Empty;

                    foreach (var proc in processes)
                    {
                        try
                        {
                            actualPath = GetProcessPath(proc);
                            // An empty path, meaning it could not be read, is not treated as a
                            // mismatch. The first readable path that differs ends the scan, and
                            // actualPath keeps that value for the event.
                            if (!string.IsNullOrEmpty(actualPath) && !string.Equals(actualPath, process.ExecutablePath, StringComparison.OrdinalIgnoreCase))
                            {
                                pathMismatch = true;
                                break;
                            }
                        }
                        catch { /* ignored */ }
                    }
                    // Releases the handles from this lookup whether or not a mismatch was found.
                    foreach (var proc in processes) proc.Dispose();

                    if (pathMismatch && !string.IsNullOrEmpty(actualPath))
                    {
                        // Notify UI about path mismatch
                        OnProcessPathMismatch(new ProcessPathMismatchEventArgs(process, actualPath));
                    }
                }
                catch (Exception ex)
                {
                    var error = LanguageManager.Instance.GetString(Localization.j.줓죌(), ex.Message);
                    // The same message is logged once and then suppressed until LastError changes.
                    // This keeps a failure that repeats on every tick from filling the log.
                    if (error != process.LastError)
                    {
                        AddLogEntry(error, Models.LogType.Error, process.Name);
                        process.LastError = error;
                    }
                }
            }
            
            // 상태가 변경된 경우 로그 기록
            if (isRunning != wasRunning)
            {
                // Updated before the log and the status event, so subscribers read the new state.
                process.IsRunning = isRunning;
                
                if (isRunning)
                {
                    AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓죟(), process.Name), Models.LogType.Success, process.Name);
                    if (!string.IsNullOrEmpty(process.LastError))
                    {
                        // Seeing the process running clears a stored start error. This lets the
                        // retry branch further down run again if the process later stops.
                        process.LastError = string.Empty;
                    }
                }
                else
                {
                    AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓좫(), process.Name), Models.LogType.Warning, process.Name);

                    // 자동 재시작 설정이 되어 있고 모니터링 중일 때만 자동 재시작 시도
                    if (process.AutoRestart && IsMonitoring)
                    {
                        // The running-to-stopped transition restarts without looking at LastError,
                        // unlike the later branch.
                        StartProcessInternal(process);
                    }
                }

                OnProcessStatusChanged(new ServerProcessEventArgs(process));
                // Returning here makes sure a pass that just reported a change does not also reach
                // the retry branch.
                return;
            }
            
            // 프로세스가 실행 중이지 않고 자동 재시작이 활성화된 경우 (상태 변경 없어도 검사)
            if (!isRunning && process.AutoRestart && IsMonitoring)
            {
                // 오류가 없는 경우에만 재시작 시도
                if (string.IsNullOrEmpty(process.LastError))
                {
                    // A failed start stores a message in LastError, which blocks this branch. For
                    // example, a missing executable is reported once and then not retried on later
                    // ticks until the error is cleared by seeing the process run.
                    StartProcessInternal(process);
                }
            }
        }

        protected virtual void OnProcessPathMismatch(ProcessPathMismatchEventArgs e)
        {
            ProcessPathMismatch?.Invoke(this, e);
        }

        /// <summary>
        /// Reads the path through a WMI query built from the process Id. The MainModule fallback is
        /// tried only when the query throws, not when it returns no usable path. The method returns
        /// an empty string when neither source gives a path.
        /// </summary>
        private string GetProcessPath(Process process)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher(string.Format(Localization.j.줓좶(), process.Id)))
                using (var objects = searcher.Get())
                {
                    foreach (ManagementObject obj in objects)
                    {
                        var path = obj[Localization.j.죄()] as string;
                        if (!string.IsNullOrEmpty(path))
                            return path;
                    }
                }
            }
            catch
            {
                // WMI 접근 실패 시 Process.MainModule.FileName 시도 (관리자 권한 필요할 수 있음)
                try
                {
                    return process.MainModule.FileName;
                }
                catch { }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns null when no instance exists or the lookup throws. Otherwise it returns an
        /// instance whose path matches expectedPath when one does, and the first instance when none
        /// does.
        /// </summary>
        private Process GetMatchingProcess(string processName, string expectedPath = null)
        {
            try
            {
                var processes = Process.GetProcessesByName(processName);
                if (processes.Length == 0)
                {
                    // 특수 케이스 처리
                    if (processName.Equals(Localization.j.좩(), StringComparison.OrdinalIgnoreCase))
                    {
                        processes = Process.GetProcessesByName(Localization.j.좭());
                        if (processes.Length == 0)
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }

                // 경로가 지정된 경우 경로가 일치하는 첫 번째 프로세스 반환
                var firstProcess = processes[0];
                
                if (!string.IsNullOrEmpty(expectedPath))
                {
                    foreach (var proc in processes)
                    {
                        try
                        {
                            var path = GetProcessPath(proc);
                            if (!string.IsNullOrEmpty(path) && string.Equals(path, expectedPath, StringComparison.OrdinalIgnoreCase))
                            {
                                return proc;
                            }
                        }
                        catch { /* ignored */ }
                    }
                    return firstProcess;
                }
                
                return firstProcess;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Called from a pass (holding _checkLock) and from StartProcess (not holding it). Each
        /// failure path reports only when its message differs from LastError and then stores it, so
        /// the same failure raises ProcessError once.
        /// </summary>
        private void StartProcessInternal(ServerProcess process)
        {
            try
            {
                if (!System.IO.File.Exists(process.ExecutablePath))
                {
                    var errorMsg = LanguageManager.Instance.GetString(Localization.j.줓죵(), process.ExecutablePath);
                    if (errorMsg != process.LastError)
                    {
                        AddLogEntry(errorMsg, Models.LogType.Error, process.Name);
                        OnProcessError(new ProcessErrorEventArgs(process, errorMsg));
                        process.LastError = errorMsg;
                    }
                    return;
                }

                if (!System.IO.Directory.Exists(process.WorkingDirectory))
                {
                    var errorMsg = LanguageManager.Instance.GetString(Localization.j.줓좩(), process.WorkingDirectory);
                    if (errorMsg != process.LastError)
                    {
                        AddLogEntry(errorMsg, Models.LogType.Error, process.Name);
                        OnProcessError(new ProcessErrorEventArgs(process, errorMsg));
                        process.LastError = errorMsg;
                    }
                    return;
                }

                // 시작 시도 전 오류 초기화 (필요 시 다시 설정됨)
                if (!string.IsNullOrEmpty(process.LastError))
                {
                    // Cleared before the launch so a stale message cannot suppress a new,
                    // identical one raised by this attempt.
                    process.LastError = string.Empty;
                }

                AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓좭(), process.Name), Models.LogType.Info, process.Name);

                var psi = new ProcessStartInfo
                {
                    FileName = process.ExecutablePath,
                    WorkingDirectory = process.WorkingDirectory,
                    UseShellExecute = true,
                    CreateNoWindow = false
                };

                // 최소화된 상태로 시작 설정
                if (process.RunMinimized)
                {
                    psi.WindowStyle = ProcessWindowStyle.Minimized;
                }

                // May return null even without an exception. That case goes to the not-started
                // branch below.
                var proc = Process.Start(psi);

                if (proc != null)
                {
                    process.LastStartTime = DateTime.Now;
                    process.RestartCount++;
                    // Setting this now makes the next pass see the process as previously running,
                    // so if it has already exited, that pass logs the transition instead of
                    // silently retrying.
                    process.IsRunning = true;

                    AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓좳(), process.Name, proc.Id), Models.LogType.Success, process.Name);

                    // 관리자 권한이 필요한 경우 대기 처리
                    if (process.RequiresAdmin && process.AdminWaitSeconds > 0)
                    {
                        AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓준(), process.AdminWaitSeconds), Models.LogType.Info, process.Name);
                        // Blocks the current thread for the whole wait. During a pass this holds
                        // _checkLock, so timer ticks in that time are skipped.
                        Thread.Sleep(process.AdminWaitSeconds * 1000);
                    }

                    // 실행 후 경로 확인
                    try
                    {
                        // Reading the module of an elevated process can throw. The resulting
                        // message is stored in LastError, which keeps CheckProcess's retry branch
                        // from starting this entry again until the process is seen running.
                        var actualPath = proc.MainModule.FileName;
                        if (!string.Equals(actualPath, process.ExecutablePath, StringComparison.OrdinalIgnoreCase))
                        {
                            OnProcessPathMismatch(new ProcessPathMismatchEventArgs(process, actualPath));
                        }
                    }
                    catch (Exception ex)
                    {
                        var error = LanguageManager.Instance.GetString(Localization.j.줓죌(), ex.Message);
                        if (error != process.LastError)
                        {
                            AddLogEntry(error, Models.LogType.Error, process.Name);
                            process.LastError = error;
                        }
                    }

                    // Raised only on a successful launch. The failure paths raise ProcessError
                    // instead.
                    OnProcessStatusChanged(new ServerProcessEventArgs(process));
                }
                else
                {
                    var errorMsg = LanguageManager.Instance.GetString(Localization.j.줓주(), process.Name);
                    if (errorMsg != process.LastError)
                    {
                        AddLogEntry(errorMsg, Models.LogType.Error, process.Name);
                        OnProcessError(new ProcessErrorEventArgs(process, errorMsg));
                        process.LastError = errorMsg;
                    }
                }
            }
            catch (Exception ex)
            {
                var errorMsg = LanguageManager.Instance.GetString(Localization.j.줓죲(), process.Name, ex.Message);
                if (errorMsg != process.LastError)
                {
                    AddLogEntry(errorMsg, Models.LogType.Error, process.Name);
                    OnProcessError(new ProcessErrorEventArgs(process, errorMsg));
                    process.LastError = errorMsg;
                }
            }
        }

        /// <summary>
        /// Kills every instance with the configured name, whatever its path, and waits up to 5
        /// seconds for each to exit. If AutoRestart is set and monitoring is on, the next pass
        /// finds it stopped with no state change and starts it again when LastError is empty.
        /// </summary>
        public void KillProcess(ServerProcess serverProcess)
        {
            try
            {
                var processes = Process.GetProcessesByName(serverProcess.ProcessName);
                foreach (var proc in processes)
                {
                    // An instance that has already exited or refuses the kill is reported, and the
                    // loop goes on to the others.
                    try
                    {
                        proc.Kill();
                        proc.WaitForExit(5000);
                        AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓죖(), serverProcess.Name, proc.Id), Models.LogType.Info, serverProcess.Name);
                    }
                    catch (Exception ex)
                    {
                        AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓죨(), serverProcess.Name, ex.Message), Models.LogType.Error, serverProcess.Name);
                    }
                }

                // Marked stopped even if some kills failed. This line is skipped only when the
                // lookup by name itself throws.
                serverProcess.IsRunning = false;
                OnProcessStatusChanged(new ServerProcessEventArgs(serverProcess));
            }
            catch (Exception ex)
            {
                AddLogEntry(LanguageManager.Instance.GetString(Localization.j.줓죨(), serverProcess.Name, ex.Message), Models.LogType.Error, serverProcess.Name);
            }
        }

        /// <summary>
        /// Starts immediately whether or not monitoring is on, and does not take _checkLock, so it
        /// can overlap a pass that is in progress.
        /// </summary>
        public void StartProcess(ServerProcess serverProcess)
        {
            StartProcessInternal(serverProcess);
        }

        private void AddLogEntry(string message, Models.LogType logType, string processName)
        {
            var entry = new LogEntry
            {
                Timestamp = DateTime.Now,
                Type = logType,
                Message = message,
                ProcessName = processName ?? string.Empty
            };

            OnLogEntryAdded(new LogEntryEventArgs(entry));
        }

        private void AddLogEntry(string message, Models.LogType logType)
        {
            AddLogEntry(message, logType, null);
        }

        protected virtual void OnLogEntryAdded(LogEntryEventArgs e)
        {
            // Handlers run synchronously on the caller's thread, so a slow subscriber delays the
            // rest of the pass.
            LogEntryAdded?.Invoke(this, e);
        }

        protected virtual void OnProcessStatusChanged(ServerProcessEventArgs e)
        {
            ProcessStatusChanged?.Invoke(this, e);
        }

        protected virtual void OnProcessError(ProcessErrorEventArgs e)
        {
            ProcessError?.Invoke(this, e);
        }
    }
}
