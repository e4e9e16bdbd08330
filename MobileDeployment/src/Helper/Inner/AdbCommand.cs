/*
 * Drives Android devices and APK files by launching the adb and aapt executables from a relative
 * folder as child processes with redirected output. The synchronous helpers either go through cmd
 * /c, so a command line can carry pipes, or start adb directly; they wait up to ADB_EVENT_TIMEOUT
 * and kill a process that has not exited by then. Most device actions (broadcasts, activity start
 * and stop, folder changes, status pulls) only format an argument string for ExecuteAdbCmd. The
 * async methods share ExecuteAdbCommandAsync, which hands back output or error text as a string
 * instead of throwing. Dispose stops the adb server once.
 */
using AdcProductLib;
using Serilog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;


namespace MobileDeployment.Helper.Inner
{
    public class AdbCommand
    {
        /// <summary>
        /// Milliseconds passed to WaitForExit, so 6000 gives a 6 second limit before TryKillProcess
        /// is called.
        /// </summary>
        private const int ADB_EVENT_TIMEOUT = 6000;
        /// <summary>
        /// Relative paths resolve against the process's current working directory, not the
        /// executable's folder, so the File.Exists checks depend on where the program was started.
        /// </summary>
        private const string ExecuteFile = @".\AlternativeFile\adb.exe";
        private const string ExecuteFile2 = @".\AlternativeFile\aapt.exe";

        /// <summary>
        /// Set on the first Dispose call so that kill-server is sent at most once.
        /// </summary>
        private bool _disposed;

        public AdbCommand()
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            // The flag is set before the adb call, so a repeated call returns early even if
            // kill-server fails or times out.
            _disposed = true;
            // Only an explicit dispose (disposing true) talks to adb; the false path only sets the
            // flag.
            if (disposing)
            {
                ExecuteAdbCmd("kill-server");
            }
        }

        // 强制结束不响应的进程
        private static void TryKillProcess(Process proc)
        {
            // Kill can throw if the process exits between the HasExited check and the call; any
            // exception is ignored so the caller can still return its result.
            try
            {
                if (!proc.HasExited)
                {
                    proc.Kill(); 
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// execute command line
        /// </summary>
        public int ExecuteAdbCmd(string strCmd)
        {
            // Result codes are -1 for an empty command, -2 when adb.exe is missing and -3 when
            // starting fails. Otherwise the result is 1 if the process exited within the timeout
            // and 0 if it was killed. adb's own exit code is not looked at.
            if (string.IsNullOrEmpty(strCmd))
                return -1;

            if (!System.IO.File.Exists(ExecuteFile))
            {
                return -2;
            }

            try
            {
                // Runs through cmd /c, so the shell parses the command text; arguments with spaces
                // must be quoted by the caller, as CreateDeviceFolder and GetClientStatus do.
                ProcessStartInfo StartInfo = new ProcessStartInfo("cmd", string.Format("/c {0} {1}", ExecuteFile, strCmd))
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                using (Process proc = new Process())
                {
                    proc.StartInfo = StartInfo;
                    proc.Start();

                    bool exited = proc.WaitForExit(ADB_EVENT_TIMEOUT);
                    if (!exited)
                    {
                        TryKillProcess(proc);
                    }

                    // Convert.ToInt32 maps true to 1 and false to 0, e.g. a command that hangs
                    // past 6000 ms is killed and reports 0.
                    return Convert.ToInt32(exited);
                }
            }
            catch (Exception ex)
            {
                Log.Error("[ProcessStartInfo] " + ex.Message);
                return -3;
            }
        }

        /// <summary>
        /// Returns null when adb.exe is missing or an exception is thrown, and a possibly empty
        /// list otherwise.
        /// </summary>
        public List<DeviceStatus> ListAndroidDevice()
        {
            if (!System.IO.File.Exists(ExecuteFile))
            {
                Log.Error("No executable file");
                return null;
            }

            try
            {
                ProcessStartInfo StartInfo = new ProcessStartInfo("cmd", string.Format("/c {0} devices -l", ExecuteFile))
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                using (Process proc = new Process())
                {
                    proc.StartInfo = StartInfo;
                    proc.Start();

                    List<DeviceStatus> devices = new List<DeviceStatus>();

                    // Output is read to the end before the wait below, so that timeout only starts
                    // counting once adb has closed its output.
                    var sr = proc.StandardOutput;

                    if (sr != null)
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (!string.IsNullOrEmpty(line))
                            {
                                Log.Fatal("Device=> " + line);
                                // Skips the "List of devices attached" header that adb prints
                                // first.
                                if (!line.Contains("devices attached"))
                                {
                                    int nIndex = line.IndexOf("unauthorized");
                                    // nIndex > 0 requires a serial before the status word, so a
                                    // line that starts with "unauthorized" adds nothing.
                                    if (nIndex > 0)
                                    {
                                        // Takes the text before the status word and trims the
                                        // separator padding.
                                        string strBrand = line.Substring(0, nIndex).Trim();   // take off space and tab
                                        DeviceStatus device = new DeviceStatus
                                        {
                                            Name = strBrand,
                                            Model = string.Empty,
                                            Authorized = false
                                        };
                                        devices.Add(device);
                                    }
                                    else if (nIndex < 0)
                                    {
                                        // Any line without "unauthorized" is searched for
                                        // "device", and the text before it becomes Name; a line
                                        // with neither word adds nothing.
                                        nIndex = line.IndexOf("device");
                                        if (nIndex > 0)
                                        {
                                            string strBrand = line.Substring(0, nIndex).Trim();
                                            // Skips the 6 letters of "device" plus one separator.
                                            // For "ABC123  device product:p1 model:M2 device:d3"
                                            // the rest is "product:p1 model:M2 device:d3", which
                                            // splits on spaces and colons into product, p1, model,
                                            // M2 and so on, so index 3 gives Model "M2". Fewer
                                            // than four pieces throws, and the catch below turns
                                            // the whole call into null.
                                            string strDataAfterDevice = line.Substring(nIndex + 7, line.Length - nIndex - 7);
                                            char[] charSeparators = new char[] { ' ', ':' };
                                            string[] strTemp = strDataAfterDevice.Split(charSeparators);
                                            DeviceStatus device = new DeviceStatus
                                            {
                                                Name = strBrand,
                                                Model = strTemp[3],
                                                Authorized = true
                                            };

                                            devices.Add(device);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The process has normally closed its output by now; one that lingers past the
                    // timeout is killed.
                    if (!proc.WaitForExit(ADB_EVENT_TIMEOUT))
                    {
                        TryKillProcess(proc);
                    }

                    return devices;
                }
            }
            catch (Exception ex)
            {
                Log.Error("[ListAndroidDevice] " + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// send command to device
        /// </summary>
        public void SendCommand(string command)
        {
            // The broadcast action is one of two fixed prefixes, chosen by
            // ProductCoreHelper.GetOperationType, with command appended after it.
            if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.ValderiaWave)
                ExecuteAdbCmd(string.Format("shell am broadcast -a com.densowave.adcclient.{0}", command));
            else
                ExecuteAdbCmd(string.Format("shell am broadcast -a sw.programme.adcclient.{0}", command));
        }

        /// <summary>
        /// start specific activity for dev
        /// </summary>
        public void SendCommand2(string packageName, string activityClass)
        {
            // The package and the activity class give "am start -n package/class".
            ExecuteAdbCmd(string.Format("shell am start -n {0}/{1}", packageName, activityClass));
        }

        /// <summary>
        /// close client app
        /// </summary>
        public void SendCloseActivity(string package)
        {
            // force-stop takes a bare package name, which is appended unquoted.
            ExecuteAdbCmd("shell am force-stop " + package);
        }

        public void SendStartActivity(string package)
        {
            // am start -n needs a package/class component, so package must already include the
            // activity class, unlike SendCommand2, which joins the two parts itself.
            ExecuteAdbCmd("shell am start -n " + package);
        }

        public void ClearDeviceFolder(int type)
        {
            // Types 0, 1 and 2 select the Settings, AppInfo and Log folders under /sdcard/ADC, and
            // any other value does nothing. rm -r removes the folder itself, not only its
            // contents.
            switch (type)
            {
                case 0:
                    ExecuteAdbCmd("shell rm -r /sdcard/ADC/Settings");
                    break;
                case 1:
                    ExecuteAdbCmd("shell rm -r /sdcard/ADC/AppInfo");
                    break;
                case 2:
                    ExecuteAdbCmd("shell rm -r /sdcard/ADC/Log");
                    break;
            }
        }

        public void CreateDeviceFolder(string path)
        {
            // mkdir -p creates missing parent folders and does not fail when the folder exists;
            // the quotes keep a path with spaces together as one argument.
            ExecuteAdbCmd(string.Format("shell mkdir -p \"{0}\"", path));
        }

        public bool GetClientStatus(string path)
        {
            // The pull result is not checked; if nothing arrives, the existence check below yields
            // false.
            ExecuteAdbCmd(string.Format("pull /sdcard/ADC/Status/status \"{0}\"", path));
            // The remote file is named "status" but is looked up as "Status"; Windows file names
            // are not case-sensitive by default, so when path is a folder the pulled file is
            // found.
            string filePath = System.IO.Path.Combine(path, "Status");
            if (System.IO.File.Exists(filePath))
            {
                string content = System.IO.File.ReadAllText(filePath);
                // The comparison is exact and untrimmed: only content "1" reports busy, so "1"
                // followed by a newline counts as normal.
                if (content.Equals("1"))
                {
                    Log.Fatal("Client busy");
                    return true;
                }
                else
                {
                    Log.Fatal("Client normal");
                    return false;
                }
            }
            else
                return false;
        }

        public bool GetFileFromDevice(string SourcePath, string DestinationPath)
        {
            // Only the destination is quoted; SourcePath is passed as written.
            string Arguments = string.Format("pull {0} \"{1}\"", SourcePath, DestinationPath);

            try
            {
                // adb is started directly rather than through cmd, so no shell parsing applies to
                // Arguments.
                ProcessStartInfo StartInfo = new ProcessStartInfo
                {
                    FileName = ExecuteFile,
                    Arguments = Arguments,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };

                using (Process proc = new Process())
                {
                    proc.StartInfo = StartInfo;
                    proc.Start();

                    // ReadToEnd returns only when adb closes its output, so the timeout below only
                    // limits the wait after that.
                    string strString = proc.StandardOutput.ReadToEnd();

                    // 等待退出 2025-05-20
                    if (!proc.WaitForExit(ADB_EVENT_TIMEOUT))
                    {
                        TryKillProcess(proc);
                    }

                    // Success is judged from standard output text alone: any lowercase "error"
                    // gives false. Standard error is not redirected here, and the exit code is
                    // ignored.
                    if (strString.Contains("error"))
                    {
                        Log.Fatal(strString);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error("[GetFileFromDevice] " + ex.Message);
                return false;
            }
        }

        public void SendFileToDevice(string SourcePath, string DestinationPath, Action<int> progressCallback)
        {
            // Both paths are quoted, so names with spaces stay single arguments.
            string Arguments = "push \"" + SourcePath + "\" \"" + DestinationPath + "\"";

            try
            {
                ProcessStartInfo StartInfo = new ProcessStartInfo
                {
                    FileName = ExecuteFile,
                    Arguments = Arguments,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };


                using (Process proc = new Process { StartInfo = StartInfo })
                {
                    proc.Start();

                    // 异步读取输出
                    // Both streams are read on background tasks, with or without a callback, so
                    // neither pipe fills and blocks the push.
                    Task[] readers = new Task[]
                    {
                        Task.Run(() => ReadStreamWithCarriageReturn(proc.StandardOutput, progressCallback)),
                        Task.Run(() => ReadStreamWithCarriageReturn(proc.StandardError, progressCallback))
                    };

                    // Waits for the push to finish and for the reader tasks to drain both streams
                    // before the process is disposed.
                    proc.WaitForExit();
                    // Neither wait has a time limit, unlike the other helpers, so this call lasts
                    // as long as the push does.
                    Task.WaitAll(readers);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so callers get no failure signal beyond the progress
                // they may or may not have received.
                Log.Error("[SendFileToDevice] " + ex.Message);
            }
        }

        /// <summary>
        /// 实现流式读取，支持诸如 Android 中的进度百分比 [xx%] 的输出
        /// </summary>
        private void ReadStreamWithCarriageReturn(StreamReader reader, Action<int> progressCallback)
        {
            var buffer = new StringBuilder();
            int c;
            // Either '\r' or '\n' ends a line, so "\r\n" produces an empty second line that the
            // IsNullOrEmpty check drops. Text after the last line break at end of stream is never
            // processed.
            while ((c = reader.Read()) != -1)
            {
                char ch = (char)c;

                if (ch == '\r' || ch == '\n')
                {
                    string line = buffer.ToString().Trim();
                    buffer.Clear();

                    if (!string.IsNullOrEmpty(line))
                    {
                        Trace.WriteLine("[Stream] " + line);

                        // Matches a bracketed percentage with optional leading spaces, e.g. "[
                        // 42%] /sdcard/a.apk" calls progressCallback(42). Lines without such a
                        // match are only traced.
                        var match = Regex.Match(line, @"\[\s*(\d+)%\]");
                        if (match.Success && int.TryParse(match.Groups[1].Value, out int progress))
                        {
                            // Both reader tasks can reach this on thread-pool threads, so the
                            // callback runs off the caller's thread and may be called from two
                            // threads.
                            progressCallback?.Invoke(progress);
                        }
                    }
                }
                else
                {
                    buffer.Append(ch);
                }
            }
        }

        /// <summary>
        /// Returns trimmed standard output, null when adb.exe is missing and an empty string on an
        /// exception, so callers must handle both null and empty.
        /// </summary>
        public string ExecuteAdbCmdResponse(string command)
        {
            if (!System.IO.File.Exists(ExecuteFile))
            {
                Log.Error("No executable file");
                return null;
            }

            try
            {
                ProcessStartInfo StartInfo = new ProcessStartInfo("cmd", string.Format("/c {0} {1}", ExecuteFile, command))
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                using (Process proc = new Process())
                {
                    proc.StartInfo = StartInfo;
                    proc.Start();

                    // Standard error is not redirected, so adb's error text is not part of the
                    // returned string.
                    string output = proc.StandardOutput.ReadToEnd().Trim();

                    if (!proc.WaitForExit(ADB_EVENT_TIMEOUT))
                    {
                        TryKillProcess(proc);
                    }

                    return output;
                }
            }
            catch (Exception ex)
            {
                Log.Error("[ExecuteAdbCmdResponse] " + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns an empty list when aapt.exe is missing, no package line is found or an exception
        /// comes first. Otherwise it returns two entries cut from the second and fourth
        /// space-separated tokens of the package line.
        /// </summary>
        public List<string> ExecuteAaptCmd(string path)
        {
            List<string> list = new List<string>();

            if (!System.IO.File.Exists(ExecuteFile2))
                return list;

            // Runs through cmd so the two findstr pipes apply: -n prefixes each badging line with
            // its number, and the second filter keeps lines containing "1:", such as the numbered
            // first line.
            string command = String.Format(@"dump badging  ""{0} "" | findstr -n ""package: name"" | findstr ""1:"" ", path);

            try
            {

                ProcessStartInfo StartInfo = new ProcessStartInfo("cmd", string.Format("/c {0} {1}", ExecuteFile2, command))
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };


                using (Process proc = new Process())
                {
                    proc.StartInfo = StartInfo;
                    proc.Start();

                    var sr = proc.StandardOutput;

                    if (sr != null)
                    {
                        string line;
                        bool bFind = false;
                        while (((line = sr.ReadLine()) != null))
                        {
                            if (!string.IsNullOrEmpty(line))
                            {
                                // bFind keeps only the first matching line; later lines are still
                                // read, which drains the pipe before the wait.
                                if (!bFind)
                                {
                                    String[] arrayList = line.Split(' ');
                                    if (arrayList != null)
                                    {
                                        // For a first line such as 1:package: name='com.ex'
                                        // versionCode='3' versionName='1.0', the space split gives
                                        // "1:package:", then name='com.ex', versionCode='3' and
                                        // versionName='1.0'.
                                        if (arrayList[0].CompareTo("1:package:") == 0)
                                        {
                                            bFind = true;

                                            int length = 0;
                                            Log.Information(arrayList[1]);

                                            length = arrayList[1].Length;
                                            // Drops the 6-character prefix name=' and the closing
                                            // quote: name='com.ex' has length 13, so Substring(6,
                                            // 6) gives com.ex.
                                            string subStrPackageName = arrayList[1].Substring(6, length - 7);
                                            list.Add(subStrPackageName);

                                            Log.Information(arrayList[2]);
                                            Log.Information(arrayList[3]);

                                            length = arrayList[3].Length;
                                            // Drops the first 13 characters and the last one:
                                            // versionName='1.0' has length 17, so Substring(13, 3)
                                            // gives 1.0.
                                            string subStrLanchAction = arrayList[3].Substring(13, length - 14);
                                            list.Add(subStrLanchAction);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // 等待退出 2025-05-20
                    if (!proc.WaitForExit(ADB_EVENT_TIMEOUT))
                    {
                        TryKillProcess(proc);
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                // An exception after the first Add leaves one entry in the list, and that partial
                // list is what gets returned.
                Log.Error("[ExecuteAaptCmd] " + ex.Message);
                return list;
            }
        }

        public delegate void ReadCallBack(string value);

        /// <summary>
        /// 执行ADB命令（异步）
        /// </summary>
        /// <param name="arguments">ADB命令参数</param>
        /// <returns>命令输出字符串</returns>
        public async Task<string> ExecuteAdbCommandAsync(string arguments)
        {
            Trace.WriteLine("[ExecuteAdbCommandAsync] " + arguments);

            // The work runs on a thread-pool thread, and every exception becomes an "Exception:
            // ..." string, so the returned task completes with text rather than faulting.
            return await Task.Run(() =>
            {
                try
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo
                    {
                        FileName = ExecuteFile,
                        Arguments = arguments,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                    };

                    using (Process process = new Process { StartInfo = startInfo })
                    {
                        StringBuilder outputBuilder = new StringBuilder();
                        StringBuilder errorBuilder = new StringBuilder();

                        // Both handlers run on other threads while the process runs; empty lines
                        // are dropped from either stream.
                        process.OutputDataReceived += (sender, e) =>
                        {
                            if (!string.IsNullOrEmpty(e.Data))
                                outputBuilder.AppendLine(e.Data);
                        };

                        process.ErrorDataReceived += (sender, e) =>
                        {
                            if (!string.IsNullOrEmpty(e.Data))
                                errorBuilder.AppendLine(e.Data);
                        };

                        process.Start();
                        process.BeginOutputReadLine();
                        process.BeginErrorReadLine();
                        // The parameterless WaitForExit also waits for the asynchronous readers to
                        // reach end of stream, so both builders are complete below. There is no
                        // time limit.
                        process.WaitForExit();

                        // Exit code 0 returns the trimmed output; any other code returns the
                        // trimmed standard error wrapped as "Error: ... (Exit Code: n)".
                        if (process.ExitCode == 0)
                        {
                            string output = outputBuilder.ToString().Trim();
                            Log.Information("[ExecuteAdbCommandAsync] ExitCode = 0 " + output);
                            return output;
                        }
                        else
                        {
                            string error = errorBuilder.ToString().Trim();

                            Log.Error("[ExecuteAdbCommandAsync] " + error);
                            return $"Error: {error} (Exit Code: {process.ExitCode})";
                        }
                    }
                }
                catch (Exception ex)
                {
                    return $"Exception: {ex.Message}";
                }
            });
        }


        /// <summary>
        /// 连接Wi-Fi调试（异步）
        /// </summary>
        public async Task<string> ConnectAdbWifiDebug(string ipAddress, int port = 5555)
        {
            // 1）启动ADB连接操作
            // 1.1 tcpip 5555 
            await ExecuteAdbCommandAsync("tcpip 5555");

            // The tcpip result is not checked. Thread.Sleep blocks whichever thread the method
            // resumed on for 200 ms instead of yielding it.
            System.Threading.Thread.Sleep(200);

            // 1.2 connect IP:port
            string output = await ExecuteAdbCommandAsync($"connect {ipAddress}:{port}");

            System.Threading.Thread.Sleep(200);


            // Only adb's "connected to" or "already connected to" reply yields "true".
            if (string.IsNullOrEmpty(output)
                || !(output.StartsWith("connected to") || output.StartsWith("already connected to")))
            {
                // Error and exception texts from ExecuteAdbCommandAsync start with "Error:" or
                // "Exception:", so they also give "false".
                return "false";
            }

            // Callers get the text "true" or "false", not a bool.
            return "true";
        }


        /// <summary>
        /// 断开Wi-Fi调试（异步）
        /// </summary>
        public async Task<string> DisconnectAdbWifiDebug(string ipAddress, int port = 5555)
        {
            // Returns adb's raw reply, or the error text built by ExecuteAdbCommandAsync; nothing
            // is parsed here.
            return await ExecuteAdbCommandAsync($"disconnect {ipAddress}:{port}");
        }


        public async Task<string> ListDevices()
        {
            // Unlike ListAndroidDevice, this passes no -l and returns the raw text unparsed.
            return await ExecuteAdbCommandAsync("devices");
        }

        public async Task<string> StartAdbServer()
        {
            return await ExecuteAdbCommandAsync("start-server");
        }


    }
}
