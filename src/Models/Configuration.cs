/*
 * Holds plain data for the process monitor: event arguments naming a failed ServerProcess with its
 * error text, the monitor's settings, and log entries with a time and severity. Each value sits in
 * a private field behind a read-write property, and constructors set the starting values.
 * MonitorConfiguration begins with a 10-second check interval, the language from
 * StringResources.DefaultLanguage(), and an empty process list. LogEntryEventArgs wraps one
 * LogEntry for event handlers.
 */
using System;
using System.Collections.Generic;

namespace ProcessMonitor.Models
{
    public class ProcessErrorEventArgs : EventArgs
    {
        private ServerProcess _process;
		private string _errorMessage;
        public ServerProcess Process
        {
            get { return _process; }
            set { _process = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public ProcessErrorEventArgs(ServerProcess process, string errorMessage)
        {
            Process = process;
            ErrorMessage = errorMessage;
        }
    }

    public class MonitorConfiguration
    {
        private int _checkIntervalSeconds;
        private string _language;
        private List<ServerProcess> _serverProcesses;
        public int CheckIntervalSeconds
        {
            get { return _checkIntervalSeconds; }
            set { _checkIntervalSeconds = value; }
        }

        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }

        public List<ServerProcess> ServerProcesses
        {
            get { return _serverProcesses; }
            set { _serverProcesses = value; }
        }

        public MonitorConfiguration()
        {
            // The interval is in seconds. The setter has no bounds check, so zero or negative
            // values are stored unchanged.
            CheckIntervalSeconds = 10;
            Language = ProcessMonitor.StringResources.DefaultLanguage();
            // Starts as an empty list so callers can add processes at once, though the setter
            // still accepts null.
            ServerProcesses = new List<ServerProcess>();
        }
    }

    public enum LogType
    {
        Info,
        Success,
        Warning,
        Error
    }

    public class LogEntry
    {
        private DateTime _timestamp;
        private LogType _type;
        private string _message;
        private string _processName;
        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        public LogType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string ProcessName
        {
            get { return _processName; }
            set { _processName = value; }
        }

        public string FormattedMessage
        {
            get 
            { 
                // The timestamp uses DateTime's default, culture-dependent text, and ProcessName
                // is left out; an Error entry with message "Disk full" gives "[<time>] Error: Disk
                // full".
                return $"[{Timestamp}] {Type}: {Message}"; 
            }
        }

        public LogEntry()
        {
            // Empty strings instead of null, so formatting works before anything is assigned;
            // Timestamp stays DateTime.MinValue until set.
            Message = string.Empty;
            ProcessName = string.Empty;
        }
    }
    
    public class LogEntryEventArgs : EventArgs
    {
        private LogEntry _logEntry;
        public LogEntry LogEntry
        {
            get { return _logEntry; }
            set { _logEntry = value; }
        }

        public LogEntryEventArgs(LogEntry logEntry)
        {
            this.LogEntry = logEntry;
        }
    }
}
