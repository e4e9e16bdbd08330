// Stand-in for AlternativeFile\adb.exe (Android Debug Bridge), so the program's device code runs without a
// device. It emulates one device whose storage is a folder: by default "device" beside this exe, or the folder
// named by the environment variable ADB_STAND_IN_DEVICE. Device paths map into it (/sdcard -> storage/emulated/0).
// It answers the command forms MobileDeployment's AdbCommand and ConnectManager send:
//   devices [-l], start-server, kill-server, tcpip, connect, disconnect, push, pull,
//   shell getprop | ls -l /storage | dumpsys battery | rm -r | mkdir -p | screencap -p | screenrecord | am | input
// The device's state is files in its folder: getprop.txt ("name=value" lines) over the defaults below,
// battery.txt ("key: value" lines, as dumpsys prints them) over the defaults below, screen.png and screen.mp4 (what
// screencap and screenrecord take; without them they fail), tcpip (the port "tcpip" opened), connected (the addresses
// "connect" joined, listed by "devices"), and a file "unauthorized" making the device unauthorized.
// Every command line is recorded in <device>\commands.log.
// An "am broadcast -a <package>.<Command>" copies the files under <device>\agent\<Command>\ into /sdcard/ADC/,
// the way the ADC client on a device answers its Get... commands.
// Put in place: build this project and copy its output (adb.exe and the files beside it) into the
// AlternativeFile folder of the program's working directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AdbStandIn
{
    public static class Program
    {
        private const string NL = "\r\n";

        private static string Root;

        public static int Main(string[] args)
        {
            Root = Environment.GetEnvironmentVariable("ADB_STAND_IN_DEVICE");
            if (string.IsNullOrEmpty(Root))
            {
                Root = Path.Combine(AppContext.BaseDirectory, "device");
            }
            Directory.CreateDirectory(Local("/storage/emulated/0"));
            Directory.CreateDirectory(Local("/storage/self"));
            File.AppendAllText(Path.Combine(Root, "commands.log"), string.Join(" ", args) + NL);

            if (args.Length == 0)
            {
                return 1;
            }

            switch (args[0])
            {
                case "devices":
                    return Devices(args.Contains("-l"));
                case "start-server":
                    return 0;
                case "kill-server":
                    // The network connections live in the server, so they end with it.
                    File.Delete(Path.Combine(Root, "connected"));
                    return 0;
                case "tcpip":
                    File.WriteAllText(Path.Combine(Root, "tcpip"), args.Length > 1 ? args[1] : "5555");
                    Write("restarting in TCP mode port: " + (args.Length > 1 ? args[1] : "5555") + NL);
                    return 0;
                case "connect":
                    return args.Length > 1 ? Connect(args[1]) : 1;
                case "disconnect":
                    return args.Length > 1 ? Disconnect(args[1]) : 1;
                case "push":
                    return args.Length >= 3 ? Push(args[1], args[2]) : 1;
                case "pull":
                    return args.Length >= 3 ? Pull(args[1], args[2]) : 1;
                case "shell":
                    return Shell(string.Join(" ", args.Skip(1)).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                default:
                    Console.Error.Write("adb: unknown command " + args[0] + NL);
                    return 1;
            }
        }

        private static void Write(string text)
        {
            Console.Out.Write(text);
            Console.Out.Flush();
        }

        private static Dictionary<string, string> Properties()
        {
            var props = new Dictionary<string, string>
            {
                ["ro.product.model"] = "RS35",
                ["ro.product.name"] = "RS35",
                ["ro.product.device"] = "RS35",
                ["ro.product.manufacturer"] = "TalvaVel",
                ["ro.build.version.release"] = "11",
                ["ro.custom.version.release"] = "RS35_11_0001",
                ["ro.serialno"] = "RS35EMU000000001",
                ["sys.device.id"] = "RS35EMU000000001",
            };
            return State(props, "getprop.txt", '=');
        }

        private static Dictionary<string, string> Battery()
        {
            var battery = new Dictionary<string, string>
            {
                ["AC powered"] = "false",
                ["USB powered"] = "true",
                ["level"] = "100",
            };
            return State(battery, "battery.txt", ':');
        }

        /// <summary>
        /// The values of a state file of the device ("name{separator}value" lines) over the defaults.
        /// </summary>
        private static Dictionary<string, string> State(Dictionary<string, string> values, string name, char separator)
        {
            string file = Path.Combine(Root, name);
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int index = line.IndexOf(separator);
                    if (index > 0)
                    {
                        values[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                    }
                }
            }
            return values;
        }

        private static List<string> Connected()
        {
            string file = Path.Combine(Root, "connected");
            return File.Exists(file) ? File.ReadAllLines(file).Where(l => l.Length > 0).ToList() : new List<string>();
        }

        /// <summary>
        /// Joins the device over the network when "tcpip" opened the port the address names.
        /// </summary>
        private static int Connect(string address)
        {
            string port = Path.Combine(Root, "tcpip");
            if (!address.Contains(':'))
            {
                address += ":5555";
            }
            if (!File.Exists(port) || File.ReadAllText(port).Trim() != address.Substring(address.LastIndexOf(':') + 1))
            {
                Write(string.Format("failed to connect to '{0}': Connection refused{1}", address, NL));
                return 1;
            }
            var connected = Connected();
            if (connected.Contains(address))
            {
                Write("already connected to " + address + NL);
                return 0;
            }
            connected.Add(address);
            File.WriteAllLines(Path.Combine(Root, "connected"), connected);
            Write("connected to " + address + NL);
            return 0;
        }

        private static int Disconnect(string address)
        {
            var connected = Connected();
            if (!connected.Remove(address))
            {
                Console.Error.WriteLine(string.Format("error: no such device '{0}'", address));
                return 1;
            }
            File.WriteAllLines(Path.Combine(Root, "connected"), connected);
            Write("disconnected " + address + NL);
            return 0;
        }

        private static int Devices(bool detail)
        {
            var props = Properties();
            var serials = new List<string> { props["ro.serialno"] };
            serials.AddRange(Connected());
            bool unauthorized = File.Exists(Path.Combine(Root, "unauthorized"));
            Write("List of devices attached" + NL);
            for (int i = 0; i < serials.Count; i++)
            {
                if (!detail)
                {
                    Write(serials[i] + "\t" + (unauthorized ? "unauthorized" : "device") + NL);
                }
                else if (unauthorized)
                {
                    Write(string.Format("{0} unauthorized transport_id:{1}{2}", serials[i].PadRight(22), i + 1, NL));
                }
                else
                {
                    Write(string.Format("{0} device product:{1} model:{2} device:{3} transport_id:{4}{5}", serials[i].PadRight(22),
                        props["ro.product.name"], props["ro.product.model"].Replace(' ', '_'), props["ro.product.device"], i + 1, NL));
                }
            }
            Write(NL);
            return 0;
        }

        /// <summary>
        /// Device path to the folder that stands for it; /sdcard and /mnt/sdcard are storage/emulated/0.
        /// </summary>
        private static string Local(string remote)
        {
            string path = remote.Replace('\\', '/').Trim();
            foreach (string alias in new[] { "/sdcard", "/mnt/sdcard" })
            {
                if (path == alias || path.StartsWith(alias + "/"))
                {
                    path = "/storage/emulated/0" + path.Substring(alias.Length);
                }
            }
            string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return Path.Combine(new[] { Root }.Concat(parts).ToArray());
        }

        /// <summary>
        /// Copies a folder tree and returns the number of files copied.
        /// </summary>
        private static int CopyDirectory(string source, string destination)
        {
            Directory.CreateDirectory(destination);
            int count = 0;
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(destination, Path.GetFileName(file)), true);
                count++;
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                count += CopyDirectory(folder, Path.Combine(destination, Path.GetFileName(folder)));
            }
            return count;
        }

        /// <summary>
        /// Copies one file in blocks, writing "[ nn%] name" after each block as adb redraws its progress line.
        /// </summary>
        private static void CopyWithProgress(string source, string destination, string name)
        {
            using (var input = File.OpenRead(source))
            using (var output = File.Create(destination))
            {
                var buffer = new byte[64 * 1024];
                long done = 0;
                int read;
                Write(string.Format("[{0,3}%] {1}\r", 0, name));
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    done += read;
                    Write(string.Format("[{0,3}%] {1}\r", done * 100 / input.Length, name));
                }
            }
        }

        private static int Push(string local, string remote)
        {
            if (!File.Exists(local) && !Directory.Exists(local))
            {
                Console.Error.Write(string.Format("adb: error: cannot stat '{0}': No such file or directory{1}", local, NL));
                return 1;
            }
            string target = Local(remote);
            if (remote.EndsWith("/") || Directory.Exists(target))
            {
                target = Path.Combine(target, Path.GetFileName(local.TrimEnd('\\', '/')));
            }
            int count;
            if (Directory.Exists(local))
            {
                count = CopyDirectory(local, target);
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                CopyWithProgress(local, target, remote);
                count = 1;
            }
            Write(string.Format("{0}: {1} file{2} pushed.{3}", local, count, count == 1 ? string.Empty : "s", NL));
            return 0;
        }

        private static int Pull(string remote, string local)
        {
            string source = Local(remote);
            string name = Path.GetFileName(source);
            string target = Directory.Exists(local) ? Path.Combine(local, name) : local;
            int count = 1;
            if (Directory.Exists(source))
            {
                count = CopyDirectory(source, target);
            }
            else if (File.Exists(source))
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(target));
                Directory.CreateDirectory(folder);
                File.Copy(source, target, true);
            }
            else
            {
                Console.Error.Write(string.Format("adb: error: failed to stat remote object '{0}': No such file or directory{1}", remote, NL));
                return 1;
            }
            Write(string.Format("{0}: {1} file{2} pulled.{3}", remote, count, count == 1 ? string.Empty : "s", NL));
            return 0;
        }

        private static int Shell(string[] cmd)
        {
            if (cmd.Length == 0)
            {
                return 0;
            }
            switch (cmd[0])
            {
                case "getprop":
                    {
                        var props = Properties();
                        if (cmd.Length > 1)
                        {
                            props.TryGetValue(cmd[1], out string value);
                            Write((value ?? string.Empty) + NL);
                        }
                        else
                        {
                            foreach (var pair in props)
                            {
                                Write(string.Format("[{0}]: [{1}]{2}", pair.Key, pair.Value, NL));
                            }
                        }
                        return 0;
                    }
                case "ls":
                    return List(cmd.Last());
                case "dumpsys":
                    if (cmd.Length > 1 && cmd[1] == "battery")
                    {
                        Write("Current Battery Service state:" + NL);
                        foreach (var pair in Battery())
                        {
                            Write(string.Format("  {0}: {1}{2}", pair.Key, pair.Value, NL));
                        }
                    }
                    return 0;
                case "rm":
                    {
                        string path = Local(cmd.Last());
                        if (Directory.Exists(path))
                        {
                            Directory.Delete(path, true);
                        }
                        else if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                        return 0;
                    }
                case "mkdir":
                    Directory.CreateDirectory(Local(cmd.Last()));
                    return 0;
                case "screencap":
                    return Screen("screen.png", cmd.Last());
                case "screenrecord":
                    return Screen("screen.mp4", cmd.Last());
                case "am":
                    return ActivityManager(cmd);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The device's screen (a file of its state) saved at the device path; a device without one has no display.
        /// </summary>
        private static int Screen(string state, string remote)
        {
            string screen = Path.Combine(Root, state);
            if (!File.Exists(screen))
            {
                Console.Error.WriteLine("Error: no display");
                return 1;
            }
            string path = Local(remote);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(screen, path, true);
            return 0;
        }

        /// <summary>
        /// "ls -l /storage": the storage volumes, internal "emulated" and "self" plus any card folder.
        /// </summary>
        private static int List(string remote)
        {
            string path = Local(remote);
            if (!Directory.Exists(path))
            {
                Console.Error.Write(string.Format("ls: {0}: No such file or directory{1}", remote, NL));
                return 1;
            }
            var folders = new DirectoryInfo(path).GetDirectories().OrderBy(d => d.Name, StringComparer.Ordinal).ToList();
            var files = new DirectoryInfo(path).GetFiles().OrderBy(f => f.Name, StringComparer.Ordinal).ToList();
            Write("total " + (folders.Count + files.Count) + NL);
            foreach (var folder in folders)
            {
                Write(string.Format("drwxr-xr-x 4 root sdcard_rw 4096 {0:yyyy-MM-dd HH:mm} {1}{2}", folder.LastWriteTime, folder.Name, NL));
            }
            foreach (var file in files)
            {
                Write(string.Format("-rw-rw---- 1 root sdcard_rw {0} {1:yyyy-MM-dd HH:mm} {2}{3}", file.Length, file.LastWriteTime, file.Name, NL));
            }
            return 0;
        }

        private static int ActivityManager(string[] cmd)
        {
            if (cmd.Length >= 4 && cmd[1] == "broadcast" && cmd[2] == "-a")
            {
                string action = cmd[3];
                Write(string.Format("Broadcasting: Intent {{ act={0} flg=0x400000 }}{1}", action, NL));
                string agent = Path.Combine(Root, "agent", action.Substring(action.LastIndexOf('.') + 1));
                if (Directory.Exists(agent))
                {
                    CopyDirectory(agent, Local("/sdcard/ADC"));
                }
                Write("Broadcast completed: result=0" + NL);
            }
            else if (cmd.Length >= 4 && cmd[1] == "start" && cmd[2] == "-n")
            {
                Write(string.Format("Starting: Intent {{ cmp={0} }}{1}", cmd[3], NL));
            }
            return 0;
        }
    }
}
