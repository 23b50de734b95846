/*
 * Reads and writes the monitor's settings as XML in MonitorConfig.xml inside the application's
 * base directory, and supplies a built-in default set of server processes. LoadConfiguration falls
 * back to those defaults when the file is missing, cannot be read, or lists no processes, so
 * callers always receive a configuration with at least one process. SaveConfiguration overwrites
 * the same file and reports failures by throwing.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ProcessMonitor.Models;

namespace ProcessMonitor.Services
{
    public class ConfigurationService
    {
        /// <summary>
        /// The full path is fixed at construction, and loading and saving share it.
        /// </summary>
        private readonly string _configPath;

        public ConfigurationService()
        {
            // BaseDirectory is the application's folder, not the current working directory, so the
            // file's location does not depend on where the program was started from.
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            _configPath = Path.Combine(baseDir, "MonitorConfig.xml");
        }

        /// <summary>
        /// Returns the file's configuration only when it deserializes to a non-null object with a
        /// non-null, non-empty ServerProcesses list. A missing file, a parse error or a saved empty
        /// list all yield the defaults, so an empty list never survives a save followed by a load.
        /// </summary>
        public MonitorConfiguration LoadConfiguration()
        {
            if (File.Exists(_configPath))
            {
                try
                {
                    var serializer = new XmlSerializer(typeof(MonitorConfiguration));
                    // The using block releases the file before the method returns, including on
                    // the early return of the loaded configuration.
                    using (var reader = System.Xml.XmlReader.Create(_configPath))
                    {
                        var config = (MonitorConfiguration)serializer.Deserialize(reader);
                        if (config != null && config.ServerProcesses != null && config.ServerProcesses.Count > 0)
                        {
                            return config;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error goes only to the console, and control falls through to the
                    // defaults. Nothing is rethrown.
                    Console.WriteLine(LanguageManager.Instance.GetString("ConfigLoadError") + ex.Message);
                }
            }
            
            return GetDefaultConfiguration();
        }

        /// <summary>
        /// Overwrites the whole file with indented XML. Any failure, such as a read-only folder, is
        /// rethrown as a plain Exception whose message is the localized prefix followed by the
        /// original message.
        /// </summary>
        public void SaveConfiguration(MonitorConfiguration config)
        {
            try
            {
                var serializer = new XmlSerializer(typeof(MonitorConfiguration));
                using (var writer = System.Xml.XmlWriter.Create(_configPath, new System.Xml.XmlWriterSettings { Indent = true }))
                {
                    serializer.Serialize(writer, config);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(LanguageManager.Instance.GetString("ConfigSaveError") + ex.Message);
            }
        }

        /// <summary>
        /// Builds a new object on every call, so callers may change the result freely. Paths come
        /// from the base directory: with a base of D:\App\, an entry for folder Svr and file
        /// Svr.exe gets D:\App\Svr\Svr.exe and the working directory D:\App\Svr.
        /// </summary>
        public MonitorConfiguration GetDefaultConfiguration()
        {
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // CheckIntervalSeconds is 10. The ServerProcesses = { ... } form adds to the list the
            // MonitorConfiguration instance already holds instead of assigning a new one, so that
            // property must be non-null right after construction. Twelve entries are added, each
            // with AutoRestart on.
            return new MonitorConfiguration
            {
                CheckIntervalSeconds = 10,
                ServerProcesses =
                {
                    new ServerProcess
                    {
                        // Only this first entry sets RequiresAdmin and a 10-second
                        // AdminWaitSeconds, which is within the dialog's 0 to 60 range, and it
                        // runs unminimized. The others leave those two properties at their
                        // ServerProcess defaults and run minimized. The last entry uses a fixed
                        // C:\Servers path instead of the base directory.
                        Name = "DBServer",
                        ProcessName = "DBSvr",
                        ExecutablePath = Path.Combine(baseDir, "DBServer", "DBSvr.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "DBServer"),
                        AutoRestart = true,
                        RunMinimized = false,
						 RequiresAdmin  = true,            
						AdminWaitSeconds  = 10      
                    },
                    new ServerProcess
                    {
                        Name = "LoginSvr",
                        ProcessName = "LoginSvr",
                        ExecutablePath = Path.Combine(baseDir, "LoginSvr", "LoginSvr.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "LoginSvr"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "LogSvr",
                        ProcessName = "LogSvr",
                        ExecutablePath = Path.Combine(baseDir, "LogSvr", "LogSvr.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "LogSvr"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "MapServer",
                        ProcessName = "MapSvr",
                        ExecutablePath = Path.Combine(baseDir, "MapServer", "MapSvr.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "MapServer"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "GameSvr",
                        ProcessName = "GameSvr",
                        ExecutablePath = Path.Combine(baseDir, "GameServer", "GameSvr.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "GameServer"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "MakerServer",
                        ProcessName = "MakerSvr",
                        ExecutablePath = Path.Combine(baseDir, "MakerServer", "MakerSvr.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "MakerServer"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "Manager",
                        ProcessName = "Manager",
                        ExecutablePath = Path.Combine(baseDir, "Manager", "Manager.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "Manager"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "WebSvr",
                        ProcessName = "WebSvr",
                        ExecutablePath = Path.Combine(baseDir, "WebSvr", "WebSvr.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "WebSvr"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "CertServer",
                        ProcessName = "CertServer",
                        ExecutablePath = Path.Combine(baseDir, "CertServer", "CertServer.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "CertServer"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "Guild_Server",
                        ProcessName = "GuildServer",
                        ExecutablePath = Path.Combine(baseDir, "Guild_Server", "Guild_Server.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "Guild_Server"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "ExtraServer",
                        ProcessName = "ExtraSvr",
                        ExecutablePath = Path.Combine(baseDir, "ExtraServer", "ExtraSvr.exe"),
                        WorkingDirectory = Path.Combine(baseDir, "ExtraServer"),
                        AutoRestart = true,
                        RunMinimized = true
                    },
                    new ServerProcess
                    {
                        Name = "ExternalProcess",
                        ProcessName = "ExternalProcess",
                        ExecutablePath = Path.Combine("C:\\", "Servers", "ExternalProcess", "ExternalProcess.exe"),
                        WorkingDirectory = Path.Combine("C:\\", "Servers", "ExternalProcess"),
                        AutoRestart = true,
                        RunMinimized = true
                    }
                }
            };
        }
    }
}
