using System;

namespace ProcessMonitor.Models
{
    public class ServerProcess
    {
        /// <summary>
        /// Name is what the UI shows, and ProcessName is what is matched against running processes,
        /// so the two can differ.
        /// </summary>
        public string Name { get; set; }                // 화면에 표시될 이름
        public string ProcessName { get; set; }         // 실제 프로세스 이름
        public string ExecutablePath { get; set; }      // 실행 파일 경로
        public string WorkingDirectory { get; set; }    // 작업 디렉토리
        public bool IsRunning { get; set; }             // 실행 중 여부
        public bool AutoRestart { get; set; }           // 자동 재시작 여부
        /// <summary>
        /// Null means the program has not been started yet.
        /// </summary>
        public DateTime? LastStartTime { get; set; }    // 마지막 시작 시간
        public int RestartCount { get; set; }           // 재시작 횟수
        public bool RunMinimized { get; set; }          // 최소화 상태로 실행 여부
        public bool RequiresAdmin { get; set; }         // 관리자 권한 요구 여부
        /// <summary>
        /// Only meaningful when RequiresAdmin is true. It is the wait in seconds after an elevated
        /// launch.
        /// </summary>
        public int AdminWaitSeconds { get; set; }       // 관리자 권한 실행 후 대기 시간(초)
        
        // 추가 모니터링 정보
        public float CpuUsage { get; set; }            // CPU 사용률
        public long MemoryUsage { get; set; }           // 메모리 사용량 (바이트)
        public string CpuUsageDisplay 
        {
            get 
            {
                // A stopped program shows "-" even if CpuUsage still holds its last sample.
                if (!IsRunning)
                    return "-";
                    
                // F1 keeps one decimal place, for example 12.345 becomes "12.3%". The decimal
                // separator follows the current culture.
                return $"{CpuUsage:F1}%";
            }
        }
        
        public string RunTime
        {
            get
            {
                // A stopped program, or one with no recorded start, shows "-".
                if (!IsRunning || !LastStartTime.HasValue)
                    return "-";

                // Whole seconds since the start, for example "00:03:07", or "1.02:03:04" past a day.
                return TimeSpan.FromSeconds(Math.Floor((DateTime.Now - LastStartTime.Value).TotalSeconds)).ToString();
            }
        }

        public string MemoryUsageDisplay 
        {
            get 
            {
                // A stopped program shows "-" even if MemoryUsage still holds its last value.
                if (!IsRunning)
                    return "-";
                    
                // MB 단위로 변환
                long mbUsage = MemoryUsage / (1024 * 1024);
                // Integer division truncates. For example, 1,572,864 bytes shows as "1 MB", and
                // anything under 1,048,576 bytes shows as "0 MB".
                return $"{mbUsage} MB";
            }
        }
        public string LastError { get; set; }           // 마지막 실행 또는 감지 오류 메시지

        /// <summary>
        /// Strings start empty, not null, so display and comparison code can use them without null
        /// checks. New entries default to auto-restart on and minimized launch.
        /// </summary>
        public ServerProcess()
        {
            Name = string.Empty;
            ProcessName = string.Empty;
            ExecutablePath = string.Empty;
            WorkingDirectory = string.Empty;
            AutoRestart = true;
            RunMinimized = true;
            RequiresAdmin = false;
            // Default wait of 10 seconds after an elevated launch.
            AdminWaitSeconds = 10; // 기본 10초 대기
            LastError = string.Empty;
        }
    }
    
    public class ServerProcessEventArgs : EventArgs
    {
        public ServerProcess Process { get; set; }

        public ServerProcessEventArgs(ServerProcess process)
        {
            Process = process;
        }
    }
    
    // 실행 파일 경로 불일치 이벤트 인자
    public class ProcessPathMismatchEventArgs : EventArgs
    {
        public ServerProcess Process { get; set; }
        /// <summary>
        /// The path the running process was actually found at, which differs from
        /// Process.ExecutablePath.
        /// </summary>
        public string ActualPath { get; set; }
        
        public ProcessPathMismatchEventArgs(ServerProcess process, string actualPath)
        {
            Process = process;
            ActualPath = actualPath;
        }
    }
}
