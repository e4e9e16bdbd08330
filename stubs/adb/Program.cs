// Stand-in for AlternativeFile\adb.exe (Android Debug Bridge), so the program's device code runs without a
// device. It emulates one device whose storage is a folder: by default "device" beside this exe, or the folder
// named by the environment variable ADB_STAND_IN_DEVICE. Device paths map into it (/sdcard -> storage/emulated/0).
// It answers the command forms MobileDeployment's AdbCommand sends:
//   devices [-l], start-server, kill-server, tcpip, connect, disconnect, push, pull,
//   shell getprop | ls -l /storage | dumpsys battery | rm -r | mkdir -p | screencap -p | screenrecord | am | input
// Properties come from <device>\getprop.txt ("name=value" lines) over the defaults below; a file
// <device>\unauthorized makes the device unauthorized. Every command line is recorded in <device>\commands.log.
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
                case "kill-server":
                    return 0;
                case "tcpip":
                    Write("restarting in TCP mode port: " + (args.Length > 1 ? args[1] : "5555") + NL);
                    return 0;
                case "connect":
                    Write("connected to " + (args.Length > 1 ? args[1] : string.Empty) + NL);
                    return 0;
                case "disconnect":
                    Write("disconnected " + (args.Length > 1 ? args[1] : string.Empty) + NL);
                    return 0;
                case "push":
                    return args.Length >= 3 ? Push(args[1], args[2]) : 1;
                case "pull":
                    return args.Length >= 3 ? Pull(args[1], args[2]) : 1;
                case "shell":
                    return Shell(string.Join(" ", args.Skip(1)).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                default:
                    Write("adb: unknown command " + args[0] + NL);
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
                ["persist.sys.rfid.rate"] = string.Empty,
            };
            string file = Path.Combine(Root, "getprop.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int index = line.IndexOf('=');
                    if (index > 0)
                    {
                        props[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                    }
                }
            }
            return props;
        }

        private static int Devices(bool detail)
        {
            var props = Properties();
            string serial = props["ro.serialno"];
            Write("List of devices attached" + NL);
            if (File.Exists(Path.Combine(Root, "unauthorized")))
            {
                Write(serial.PadRight(22) + " unauthorized" + (detail ? " usb:1-1 transport_id:1" : string.Empty) + NL);
            }
            else if (detail)
            {
                Write(string.Format("{0} device product:{1} model:{2} device:{3} transport_id:1{4}", serial.PadRight(22),
                    props["ro.product.name"], props["ro.product.model"].Replace(' ', '_'), props["ro.product.device"], NL));
            }
            else
            {
                Write(serial + "\tdevice" + NL);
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

        private static void CopyDirectory(string source, string destination)
        {
            Directory.CreateDirectory(destination);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(destination, Path.GetFileName(file)), true);
            }
            foreach (string folder in Directory.GetDirectories(source))
            {
                CopyDirectory(folder, Path.Combine(destination, Path.GetFileName(folder)));
            }
        }

        private static int Push(string local, string remote)
        {
            if (!File.Exists(local) && !Directory.Exists(local))
            {
                Write(string.Format("adb: error: cannot stat '{0}': No such file or directory{1}", local, NL));
                return 1;
            }
            string target = Local(remote);
            if (remote.EndsWith("/") || Directory.Exists(target))
            {
                target = Path.Combine(target, Path.GetFileName(local.TrimEnd('\\', '/')));
            }
            if (Directory.Exists(local))
            {
                CopyDirectory(local, target);
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(local, target, true);
            }
            foreach (int percent in new[] { 0, 50, 100 })
            {
                Write(string.Format("[{0,3}%] {1}\r", percent, remote));
            }
            Write(string.Format("{0}: 1 file pushed.{1}", local, NL));
            return 0;
        }

        private static int Pull(string remote, string local)
        {
            string source = Local(remote);
            string name = Path.GetFileName(source);
            string target = Directory.Exists(local) ? Path.Combine(local, name) : local;
            if (Directory.Exists(source))
            {
                CopyDirectory(source, target);
            }
            else if (File.Exists(source))
            {
                string folder = Path.GetDirectoryName(Path.GetFullPath(target));
                Directory.CreateDirectory(folder);
                File.Copy(source, target, true);
            }
            else
            {
                Write(string.Format("adb: error: failed to stat remote object '{0}': No such file or directory{1}", remote, NL));
                return 1;
            }
            Write(string.Format("{0}: 1 file pulled.{1}", remote, NL));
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
                        Write("Current Battery Service state:" + NL + "  AC powered: false" + NL + "  USB powered: true" + NL +
                              "  Wireless powered: false" + NL + "  status: 2" + NL + "  health: 2" + NL + "  present: true" + NL +
                              "  level: 87" + NL + "  scale: 100" + NL + "  voltage: 4120" + NL + "  temperature: 280" + NL +
                              "  technology: Li-ion" + NL);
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
                    {
                        string path = Local(cmd.Last());
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path, Convert.FromBase64String(
                            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="));
                        return 0;
                    }
                case "screenrecord":
                    {
                        string path = Local(cmd.Last());
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path, new byte[0]);
                        return 0;
                    }
                case "am":
                    return ActivityManager(cmd);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// "ls -l /storage": the storage volumes, internal "emulated" and "self" plus any card folder.
        /// </summary>
        private static int List(string remote)
        {
            string path = Local(remote);
            if (!Directory.Exists(path))
            {
                Write(string.Format("ls: {0}: No such file or directory{1}", remote, NL));
                return 1;
            }
            var names = Directory.GetDirectories(path).Select(Path.GetFileName).ToList();
            if (remote.TrimEnd('/') == "/storage" && !names.Contains("self"))
            {
                names.Add("self");
            }
            names.Sort(StringComparer.Ordinal);
            Write("total " + names.Count + NL);
            foreach (string name in names)
            {
                Write(string.Format("drwxr-xr-x 4 root sdcard_rw 4096 2024-01-01 00:00 {0}{1}", name, NL));
            }
            foreach (string file in Directory.GetFiles(path).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal))
            {
                Write(string.Format("-rw-rw---- 1 root sdcard_rw 0 2024-01-01 00:00 {0}{1}", file, NL));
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
