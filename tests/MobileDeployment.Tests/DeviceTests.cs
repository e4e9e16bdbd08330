/*
 * Round-trips the device pages' setting slots through Global. DeviceProject makes a temp root,
 * points Global at it and starts a new project for a device and Android version. Tests then fill a
 * slot's object, write it with an encryption mask, start the project over with New and read the
 * file back, so every read-back value has come from the file and not from memory. BarcodeLog runs
 * ToBarcode against a private log and parses its one AllData line into id/value pairs. The barcode
 * tests compare those pairs with what the Wi-Fi generator or a heater loop should add.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ADCtoBarcode;
using MobileDeployment.Helper.Barcode;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Xunit;

namespace MobileDeployment.Tests
{
    /// <summary>
    /// A new project made the way NewWindow makes it (Global.SetTransition + InitialModule) in a fresh temp root; the
    /// device pages' data slots are filled as their SaveData fills them and written/read through Global.
    /// </summary>
    internal sealed class DeviceProject : IDisposable
    {
        public readonly string Root = Directory.CreateTempSubdirectory("device").FullName;
        public readonly Global MDSHelper = Global.getInstance();

        public DeviceProject(string device = "RK25", string version = "11.0") => New(device, version);

        /// <summary>
        /// Tests call this again in mid-test to throw away the filled slot objects. Root does not
        /// change for the object's life, so a later New reuses the same folder and the files
        /// already written there.
        /// </summary>
        public void New(string device, string version)
        {
            // The trailing '/' makes the files land inside Root, which is where Path(index) looks
            // for them.
            MDSHelper.SetRootFolder(2001, Root + "/");
            MDSHelper.SetTransition(new Transition { ProjectName = "Device", DeviceName = device, DeviceVer = version, Identifier = string.Empty });
            // InitialModule builds each slot's default data for the device and version just set,
            // and the default-value theories check exactly that.
            MDSHelper.InitialModule();
        }

        /// <summary>
        /// Inside this class, Path hides System.IO.Path, hence the full name. It gives the file a
        /// slot is expected to be written to.
        /// </summary>
        public string Path(int index) => System.IO.Path.Combine(Root, MDSHelper.GetFilename(index));

        /// <summary>
        /// encryped is a bit mask: a slot's file is encrypted only when the mask holds that slot's
        /// bit (see the table in DeviceTests). -1 sets every bit and 0 sets none.
        /// </summary>
        public MDSErr Write(int index, long encryped) => MDSHelper.WriteSettingFile(index, new CopyInfo { SourcePath = Root, Encryped = encryped });

        public MDSErr Read(int index)
        {
            var info = new CopyInfo { OpenPath = Root };
            return MDSHelper.ReadSettingFile(index, ref info);
        }

        /// <summary>
        /// Returns the object currently in the slot, so edits made through it are what the next
        /// Write saves. After New or Read, the tests call this again to get the replacement object.
        /// </summary>
        public T Data<T>(int index) => (T)MDSHelper.GetApplicationData(index);

        public void Dispose() => Directory.Delete(Root, true);
    }

    /// <summary>
    /// DeployTests is in this same collection, so tests that drive the one Global singleton run one
    /// after another.
    /// </summary>
    [Collection("Global")]
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// A new DeviceProject per test instance gives each test its own root and an RK25 11.0
        /// project.
        /// </summary>
        private readonly DeviceProject project = new DeviceProject();

        public void Dispose() => project.Dispose();

        [Fact]
        public void WiFi_json_keeps_two_networks_and_InstallCertification_json_the_certificates()
        {
            WiFiContent wifi = project.Data<WiFiContent>(ADCFolderItem.WiFi);
            wifi.NetworkList.Add(new WiFiConfiguration { SSID = "Office", SecurityType = 3, Identity = "user", EapType = "PEAP", AdvancedOptions = true, ProxyType = 1, ProxyHostName = "proxy.local", ProxyPort = 8080 });
            wifi.NetworkList.Add(new WiFiConfiguration { SSID = "Guest", SecurityType = 2, Password = "secret" });
            // The model fills one of the two channel lists. Whichever is non-null is counted, and
            // the read-back is counted the same way.
            int channels = wifi.Advanced.ChannelList?.Count ?? wifi.Advanced.ChannelList2.Count;
            project.Data<CertificateList>(ADCFolderItem.CertList).Add(new CertificateDefinition { CertName = "ca.pem", CertFilePath = "/sdcard/ca.pem", CertType = "trust" });

            // Two bits from the theory table are OR'd into one mask; each slot reacts only to its
            // own bit, so the same mask serves both writes.
            Assert.Equal(MDSErr.NONE, project.Write(ADCFolderItem.WiFi, 64L | 262144L));
            Assert.Equal(MDSErr.NONE, project.Write(ADCFolderItem.CertList, 64L | 262144L));
            // Starting over drops the filled objects, so what Read returns must come from the two
            // files.
            project.New("RK25", "11.0");
            Assert.Equal(MDSErr.NONE, project.Read(ADCFolderItem.WiFi));
            Assert.Equal(MDSErr.NONE, project.Read(ADCFolderItem.CertList));

            wifi = project.Data<WiFiContent>(ADCFolderItem.WiFi);
            Assert.Equal(new[] { "Office", "Guest" }, wifi.NetworkList.Select(n => n.SSID));
            Assert.Equal(("PEAP", "proxy.local", 8080), (wifi.NetworkList[0].EapType, wifi.NetworkList[0].ProxyHostName, wifi.NetworkList[0].ProxyPort));
            // The plain Guest password reads back unchanged.
            Assert.Equal("secret", wifi.NetworkList[1].Password);
            Assert.Equal(channels, wifi.Advanced.ChannelList?.Count ?? wifi.Advanced.ChannelList2.Count);
            CertificateDefinition cert = Assert.Single(project.Data<CertificateList>(ADCFolderItem.CertList));
            Assert.Equal(("ca.pem", "/sdcard/ca.pem", "trust"), (cert.CertName, cert.CertFilePath, cert.CertType));
        }

        /// <summary>The advanced Wi-Fi defaults of a new project follow its model and Android version.</summary>
        [Theory]
        [InlineData("RK25", "11.0", 20, 30)]
        [InlineData("RK25", "9.0", 15, 30)]
        [InlineData("RK25", "10.0", 10, 4)]
        [InlineData("RS51", "11.0", 20, 30)]
        [InlineData("RS51", "10.0", 10, 4)]
        [InlineData("RS30", "10.0", 10, 30)]
        public void A_new_projects_advanced_WiFi_timing_follows_the_model_and_version(string device, string version, int scan, int timeout)
        {
            // Defaults come from New alone; nothing is written or read. RK25 gives different
            // values on 9.0, 10.0 and 11.0 (15/30, 10/4, 20/30), so no single version cut-off
            // decides them.
            project.New(device, version);

            WiFiAdvanced advanced = project.Data<WiFiContent>(ADCFolderItem.WiFi).Advanced;
            Assert.Equal((scan, timeout), (advanced.BackgroundScanInterval, advanced.ConnectionTimeoutValue));
        }

        /// <summary>Each device slot is encrypted when its CopyInfo bit is set (Heater.json never) and reads back either way.</summary>
        [Theory]
        [InlineData(6, 128L)]
        [InlineData(7, 64L)]
        [InlineData(8, 32L)]
        [InlineData(12, 1024L)]
        [InlineData(20, 8192L)]
        [InlineData(21, 16384L)]
        [InlineData(25, 131072L)]
        [InlineData(26, 262144L)]
        [InlineData(29, 0L)]
        public void A_device_slot_is_encrypted_only_under_its_own_bit_and_reads_back_either_way(int index, long bit)
        {
            // A file starting with '{' or '[' counts as plain JSON and any other first character
            // as encrypted. An empty file would throw on [0].
            bool Plain() => "{[".Contains(File.ReadAllText(project.Path(index))[0]);

            // -1 sets every bit, so only the row with bit 0 (slot 29) must stay plain. Either way
            // the file must read back.
            Assert.Equal(MDSErr.NONE, project.Write(index, -1L));
            Assert.Equal(bit == 0, Plain());
            Assert.Equal(MDSErr.NONE, project.Read(index));

            // ~bit sets every bit except the slot's own. A plain file here shows that no other
            // slot's bit turns this slot's encryption on.
            Assert.Equal(MDSErr.NONE, project.Write(index, ~bit));
            Assert.True(Plain());
            Assert.Equal(MDSErr.NONE, project.Read(index));
        }

        [Fact]
        public void EnterpriseSettings_json_and_Heater_json_keep_the_settings_and_the_heater_profiles()
        {
            EnterpriseDefinition enterprise = project.Data<EnterpriseDefinition>(20);
            enterprise.DozeMode = true;
            enterprise.alphatime = 800;
            enterprise.Options.Heater = true;
            enterprise.Options.HeaterMode = 2;
            HeaterProfile cold = new HeaterProfile { ProfileName = "Cold room" };
            // A negative temperature is stored to check that the sign survives the file.
            cold.Temperature.Enable = -25;
            project.Data<HeaterDefinition>(29).Profiles.Add(cold);

            // Slot 29 gets the same mask as slot 20; by the theory above, its file stays plain
            // under any mask.
            Assert.Equal(MDSErr.NONE, project.Write(20, 8192L));
            Assert.Equal(MDSErr.NONE, project.Write(29, 8192L));
            project.New("RK25", "11.0");
            Assert.Equal(MDSErr.NONE, project.Read(20));
            Assert.Equal(MDSErr.NONE, project.Read(29));

            enterprise = project.Data<EnterpriseDefinition>(20);
            Assert.Equal((true, 800, true, 2), (enterprise.DozeMode, enterprise.alphatime, enterprise.Options.Heater, enterprise.Options.HeaterMode));
            List<HeaterProfile> profiles = project.Data<HeaterDefinition>(29).Profiles;
            // The new project's Default profile stays first, with the added profile after it, and
            // Default is the active one.
            Assert.Equal(new[] { "Default", "Cold room" }, profiles.Select(p => p.ProfileName));
            Assert.Equal((true, -25), (profiles[0].IsActive, profiles[1].Temperature.Enable));
        }

        [Fact]
        public void Reading_EnterpriseSettings_json_raises_alphatime_to_500_and_a_Heater_json_without_profiles_gets_the_Default()
        {
            // Both files are written plain with values the reader changes: a low alphatime and an
            // empty profile list.
            project.Data<EnterpriseDefinition>(20).alphatime = 200;
            project.Data<HeaterDefinition>(29).Profiles.Clear();
            project.Write(20, 0L);
            project.Write(29, 0L);

            Assert.Equal(MDSErr.NONE, project.Read(20));
            Assert.Equal(MDSErr.NONE, project.Read(29));

            // A stored alphatime of 200 comes back as 500.
            Assert.Equal(500, project.Data<EnterpriseDefinition>(20).alphatime);
            // An empty profile list comes back holding a single active Default profile.
            HeaterProfile profile = Assert.Single(project.Data<HeaterDefinition>(29).Profiles);
            Assert.Equal(("Default", true), (profile.ProfileName, profile.IsActive));
        }

        [Fact]
        public void WirelessManager_json_keeps_the_radio_switches()
        {
            Wireless radios = project.Data<Wireless>(8);
            // The chained assignment turns on only Wi-Fi and NFC; the other three switches must
            // read back false.
            radios.WiFi = radios.NFC = true;

            project.Write(8, 32L);
            project.New("RK25", "11.0");
            Assert.Equal(MDSErr.NONE, project.Read(8));

            radios = project.Data<Wireless>(8);
            Assert.Equal((true, false, false, false, true), (radios.WiFi, radios.Bluetooth, radios.Cellular1, radios.Cellular2, radios.NFC));
        }

        [Fact]
        public void CellularData_json_keeps_the_APN_list()
        {
            CellularList list = project.Data<CellularList>(6);
            // The second entry sets Type and the first does not.
            list.Add(new Cellular { EntryName = "Work", AccessPoint = "internet.corp", UserName = "u1" });
            list.Add(new Cellular { EntryName = "MMS", AccessPoint = "mms.carrier", Type = "mms" });

            project.Write(6, 128L);
            project.New("RK25", "11.0");
            Assert.Equal(MDSErr.NONE, project.Read(6));

            list = project.Data<CellularList>(6);
            // The first entry, given no Type, comes back with the comma-separated default list,
            // while the explicit "mms" is kept as given.
            Assert.Equal(new[] { "Work/internet.corp/default,mms,supl,hipri,fota,cbs,xcap", "MMS/mms.carrier/mms" },
                list.Select(c => $"{c.EntryName}/{c.AccessPoint}/{c.Type}"));
            Assert.Equal("u1", list[0].UserName);
        }

        [Fact]
        public void SystemSetting_json_keeps_the_system_settings()
        {
            SystemSetting system = project.Data<SystemSetting>(12);
            system.LocaleID = "de_DE";
            system.BatteryPercentage = true;
            system.Display.DisplaySize = "Small";
            system.Display.HomeLauncher = "com.example.launcher";

            project.Write(12, 1024L);
            project.New("RK25", "11.0");
            Assert.Equal(MDSErr.NONE, project.Read(12));

            system = project.Data<SystemSetting>(12);
            Assert.Equal(("de_DE", true, "Small", "com.example.launcher"), (system.LocaleID, system.BatteryPercentage, system.Display.DisplaySize, system.Display.HomeLauncher));
        }

        /// <summary>An old SystemSetting.json stores a screen density; reading it maps the density to the model's display size.</summary>
        [Theory]
        [InlineData("RK25", 240, "Default")]
        [InlineData("RK25", 300, "Small")]
        [InlineData("RS30", 260, "Large")]
        [InlineData("RS51", 320, "Default")]
        [InlineData("RS38", 540, "Large")]
        [InlineData("9700A", 200, "Default")]
        public void Reading_a_screen_density_gives_the_models_display_size(string device, int density, string size)
        {
            // Each row starts a new project for the device, stores a screen density in its display
            // settings and writes the file plain.
            project.New(device, "11.0");
            project.Data<SystemSetting>(12).Display.ScreenDensity = density;
            project.Write(12, 0L);

            Assert.Equal(MDSErr.NONE, project.Read(12));

            SystemDisplay display = project.Data<SystemSetting>(12).Display;
            // After the read the density is gone (-1) and a size name for that model is set
            // instead. For example, RK25 gives Default at 240 and Small at 300.
            Assert.Equal((size, -1), (display.DisplaySize, display.ScreenDensity));
        }

        [Fact]
        public void SIP_json_keeps_the_keyboard_choice_of_the_models_list()
        {
            SipDefinition sip = project.Data<SipDefinition>(21);
            // The RK25 project starts with a list of six keyboards.
            Assert.Equal(6, sip.KeyboardLists.Count);
            sip.Enable = true;
            sip.Size = 2;
            sip.Keyboard1 = sip.KeyboardLists[1].PackageName;

            project.Write(21, 16384L);
            project.New("RK25", "11.0");
            Assert.Equal(MDSErr.NONE, project.Read(21));

            sip = project.Data<SipDefinition>(21);
            // Keyboard1 keeps the package name of the list's second entry.
            Assert.Equal((true, 2, "com.google.android.apps.inputmethod.zhuyin/com.google.android.apps.inputmethod.zhuyin.ZhuyinInputMethodService"), (sip.Enable, sip.Size, sip.Keyboard1));
            Assert.Equal(6, sip.KeyboardLists.Count);
        }

        [Fact]
        public void A_SIP_json_of_another_models_keyboard_list_reads_back_as_this_models_defaults()
        {
            // The file is written from RK95's defaults and then read into an RK25 project.
            project.New("RK95", "11.0");
            project.Data<SipDefinition>(21).Enable = true;
            project.Write(21, 0L);
            project.New("RK25", "11.0");

            Assert.Equal(MDSErr.NONE, project.Read(21));

            SipDefinition sip = project.Data<SipDefinition>(21);
            // The RK25 list comes back, starting with NullKeyboard, and Keyboard1 is the RK25
            // default rather than the value RK95 stored.
            Assert.Equal("NullKeyboard", sip.KeyboardLists[0].DisplayName);
            Assert.Equal(6, sip.KeyboardLists.Count);
            Assert.Equal("com.google.android.inputmethod.latin/com.android.inputmethod.latin.LatinIME", sip.Keyboard1);
        }

        [Fact]
        public void WmdsAgent_json_keeps_the_agent_ports_and_address()
        {
            WmdsAgentDefinition agent = project.Data<WmdsAgentDefinition>(25);
            agent.BroadcastServerPort = 8888;
            agent.DeploymentServerIP = "192.168.1.20";
            agent.DeploymentServerPort = 9999;

            project.Write(25, 131072L);
            project.New("RK25", "11.0");
            Assert.Equal(MDSErr.NONE, project.Read(25));

            agent = project.Data<WmdsAgentDefinition>(25);
            Assert.Equal((8888, "192.168.1.20", 9999), (agent.BroadcastServerPort, agent.DeploymentServerIP, agent.DeploymentServerPort));
        }
    }

    /// <summary>
    /// ToBarcode keeps its items private and has no decode path for its DES payload; the one place the items come out
    /// in clear is the "AllData : " line GenerateBarcode writes to the log the caller names (ProjectPage passes the
    /// project's barcode log). That log is process-wide log4net, so the barcode tests of every area run alone, in this
    /// one collection.
    /// </summary>
    [CollectionDefinition("Barcode", DisableParallelization = true)]
    public class BarcodeCollection
    {
    }

    /// <summary>
    /// Reads back, through the log, the items a ToBarcode was given.
    /// </summary>
    internal static class BarcodeLog
    {
        /// <summary>Items as (id as passed to AddItem, value) from the log line; the low byte is the 2-digit prefix AddItem puts on the value. None when the tool was given nothing.</summary>
        public static Dictionary<long, string> Items(Action<ToBarcode> add)
        {
            // Each call gets its own folder, deleted in finally even when an assert inside fails.
            string folder = Directory.CreateTempSubdirectory("barcode").FullName;
            try
            {
                // The log path is given to the constructor, so this call's AllData line goes to a
                // file no other call shares.
                var tool = new ToBarcode(Path.Combine(folder, "Barcode.log"));
                tool.Clear();
                add(tool);
                ToBarERR result = tool.GenerateBarcode(new BarcodeAttr { BarcodType = BarcodeType.TwoD, Destination = Path.Combine(folder, "Items.pdf") });
                tool.Dispose();
                var items = new Dictionary<long, string>();
                // GenerateBarcode answers ToBarERR_PARAMETER when it has no items, and that gives
                // an empty dictionary; any other result except OK fails the test.
                if (result == ToBarERR.ToBarERR_PARAMETER)
                    return items;
                Assert.Equal(ToBarERR.ToBarERR_OK, result);
                return Read(Path.Combine(folder, "Barcode.log"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The one "AllData" line (the items as "hexkey:value" joined by "!/") a ToBarcode given this log path wrote.</summary>
        public static string AllData(string logPath)
        {
            // Reads every file whose name starts with the log's file name. Single fails unless
            // exactly one line across those files splits into two parts around "AllData : ".
            return Directory.GetFiles(Path.GetDirectoryName(logPath), Path.GetFileName(logPath) + "*").SelectMany(File.ReadAllLines)
                .Select(line => line.Split("AllData : ")).Where(parts => parts.Length == 2).Select(parts => parts[1]).Single();
        }

        private static Dictionary<long, string> Read(string logPath)
        {
            var items = new Dictionary<long, string>();
            // Items are separated by "!/". Each item is split on its first colon only, so a value
            // such as a URL may itself contain colons. One key can carry several values separated
            // by "?/".
            foreach (string item in AllData(logPath).Split("!/"))
            {
                string[] keyValue = item.Split(':', 2);
                foreach (string value in keyValue[1].Split("?/"))
                {
                    // Key = hex id shifted left one byte plus the value's two-digit prefix, and
                    // the rest of the value is the text. For example, key text 6010001 with value
                    // 01Office gives 0x0601000101 → "Office". Add throws on a repeated key.
                    items.Add((Convert.ToInt64(keyValue[0], 16) << 8) + int.Parse(value.Substring(0, 2)), value.Substring(2));
                }
            }
            return items;
        }
    }

    [Collection("Barcode")]
    public class DeviceBarcodeTests
    {
        [Theory]
        [InlineData("12.0", true)]
        [InlineData("11.0", false)]
        public void An_EAP_network_with_manual_proxy_and_static_IP_gives_its_items_at_its_index(string version, bool privacy)
        {
            // The rows differ only in the project's Android version: with 12.0 a privacy item is
            // expected, with 11.0 it is not.
            using var project = new DeviceProject("RK25", version);
            var config = new WiFiConfiguration
            {
                SSID = "Office", SecurityType = 3, Identity = "user", Password = "pw", EapType = "PEAP", CaCert = "ca.pem", Domain = "corp.local",
                AdvancedOptions = true, ProxyType = 1, ProxyHostName = "proxy.local", ProxyPort = 8080, BypassProxy = "*.local", PAC = "http://pac",
                IPType = 1, Address = "10.0.0.5", Gateway = "10.0.0.1", PrefixLength = 24, DNS1 = "10.0.0.2", Privacy = 1
            };

            // The network index 1 shows up as the low byte 01 of every expected key.
            Dictionary<long, string> items = BarcodeLog.Items(tool => WifiProductBarcode.Process(ref tool, config, 1));

            // The PAC value is set in the config, but no expected item holds it.
            var expected = new Dictionary<long, string>
            {
                [0x0601000101] = "Office", [0x0601000201] = "3", [0x0601000301] = "user", [0x0601000401] = "pw", [0x0601000501] = "True",
                [0x0601001101] = "ca.pem", [0x0601001301] = "PEAP", [0x0601001601] = "corp.local",
                [0x0601000601] = "1", [0x0601000701] = "proxy.local", [0x0601000801] = "8080", [0x0601000901] = "*.local",
                [0x0601000A01] = "1", [0x0601000B01] = "10.0.0.5", [0x0601000C01] = "10.0.0.1", [0x0601000D01] = "24", [0x0601000E01] = "10.0.0.2", [0x0601000F01] = "",
            };
            if (privacy)
            {
                expected[0x0601001401] = "1";
            }
            // Both sides are sorted by key so dictionary order does not matter. The comparison
            // also fails on any extra or missing item.
            Assert.Equal(expected.OrderBy(i => i.Key), items.OrderBy(i => i.Key));
        }

        [Fact]
        public void A_plain_network_gives_only_SSID_security_identity_password_and_advanced()
        {
            using var project = new DeviceProject("RK25", "12.0");
            var config = new WiFiConfiguration { SSID = "Guest", SecurityType = 0 };

            Dictionary<long, string> items = BarcodeLog.Items(tool => WifiProductBarcode.Process(ref tool, config, 0));

            // Identity and password come out as empty strings even though they were never set, and
            // advanced comes out as False. Index 0 gives the low byte 00.
            Assert.Equal(new Dictionary<long, string> { [0x0601000100] = "Guest", [0x0601000200] = "0", [0x0601000300] = "", [0x0601000400] = "", [0x0601000500] = "False" }.OrderBy(i => i.Key),
                items.OrderBy(i => i.Key));
        }

        /// <summary>The RK96 heater profiles' items, keyed as EnterpriseSettingPage.ProductPDF keys them (PROFILE_KEY + field offset + profile index).</summary>
        [Fact]
        public void Every_RK96_heater_profile_gives_its_items()
        {
            using var project = new DeviceProject("RK96", "11.0");
            List<HeaterProfile> profiles = project.Data<HeaterDefinition>(29).Profiles;
            profiles.Add(new HeaterProfile { ProfileName = "Cold room", HeatingMode = 1, LowBattery = 15 });
            profiles.Add(new HeaterProfile { ProfileName = "Freezer", IsActive = true, ChillTime = 600 });
            // The array order fixes each field's key offset: field n is 0x100 × n above the base.
            Func<HeaterProfile, object>[] fields = { p => p.ProfileName, p => p.IsActive, p => p.HeatingMode, p => p.HeatingState, p => p.LowBattery, p => p.PowerOnTime,
                p => p.Blanking, p => p.ChillTime, p => p.Threshold, p => p.Preemptive.Heating, p => p.Preemptive.DutyCycle, p => p.Preemptive.DelayTime,
                p => p.Temperature.Enable, p => p.Temperature.Disable, p => p.Monitor.Fast, p => p.Monitor.Slow, p => p.Duration.Heater, p => p.Duration.Scanner };
            var expected = new Dictionary<long, string>();

            Dictionary<long, string> items = BarcodeLog.Items(tool =>
            {
                for (int i = 0; i < profiles.Count; i++)
                    for (int field = 0; field < fields.Length; field++)
                    {
                        // For example, profile 1's HeatingMode (field 2) is 0xE03000000 + 0x200 +
                        // 1 = 0xE03000201. The profile index fills the low byte, which the log
                        // shows as the two-digit prefix.
                        tool.AddItem(0xE03000000 + 0x100 * field + i, fields[field](profiles[i]));
                        // Convert.ToString gives the text the log is expected to hold, such as
                        // "True" for a bool.
                        expected[0xE03000000 + 0x100 * field + i] = Convert.ToString(fields[field](profiles[i]));
                    }
            });

            // The RK96 project already holds one profile, so adding two makes three profiles of 18
            // fields each.
            Assert.Equal(3 * 18, expected.Count);
            Assert.Equal(expected.OrderBy(i => i.Key), items.OrderBy(i => i.Key));
        }
    }
}
