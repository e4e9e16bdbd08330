/*
 * Exercises terminal emulation settings through the Global singleton, TerminalDocument, the JSON
 * helpers, the key script template and the barcode builder. NewProject resets Global to a fresh
 * RK95 project, so every test that reads application data 11 calls it first. The "Global" and
 * "Barcode" collections keep tests that share that singleton from running in parallel. Round trips
 * write with WriteSettingFile, reset with NewProject, then read with ReadSettingFile, so the
 * asserted values must come from disk. Each class owns a temporary folder that Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ADCtoBarcode;
using MobileDeployment.Helper.Barcode;
using MobileDeployment.Helper.DataStruct;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Key;
using MobileDeployment.Helper.Setting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MobileDeployment.Tests
{
    /// <summary>
    /// Terminal emulation: the session list in TE_settings.json (data 11), a session's defaults and copies, the
    /// hardware key script, custom soft keyboards, the device copy and the transfer queue.
    /// </summary>
    [Collection("Global")]
    public class TerminalTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own temporary folder,
        /// and the project root lands under it.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("te").FullName;

        /// <summary>
        /// The delete is recursive, so it also removes the root and device subfolders the tests
        /// create.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>A new RK95 project under a fresh root, as NewWindow builds it; returns the project folder (root\proj).</summary>
        internal static string NewProject(string folder, int keypadMapping = 13)
        {
            Global global = Global.getInstance();
            // Folder id 2001 is the project folder, and GetFolderLocation(2001, false) returns it
            // below this root.
            global.SetRootFolder(2001, Path.Combine(folder, "root"));
            // KeypadMapping decides the size of the new session's key tables. The theory further
            // down shows mapping 13 giving 49 TN5250 keys and 11 giving 33.
            global.SetTransition(new Transition { ProjectName = "proj", DeviceName = "RK95", DeviceVer = "9.0", Common = new ADCCommon { KeypadMapping = keypadMapping } });
            // InitialModule runs last, once the root and transition it builds the modules from are
            // in place.
            global.InitialModule();
            return global.GetFolderLocation(2001, false);
        }

        [Fact]
        public void Sessions_saved_to_TE_settings_json_are_read_back_with_their_ssh_keys()
        {
            string project = NewProject(folder);
            Global global = Global.getInstance();
            // Right after NewProject, data 11 holds exactly one default session, which is why
            // Single is used.
            var settings = (TESettingV2)global.GetApplicationData(11);
            TE_setting first = settings.SETTINGS.Single();
            first.SessionName = "Warehouse";
            first.TelnetPort = new byte[] { 0x90, 0x1F };
            first.ColorMapping.Add(new TECustomColor(TEColorType.Red, "#FF8000"));
            // The second session is cloned from the first, so its key tables match the first's.
            // The VT220 assertion below compares across the two sessions for that reason.
            TE_setting second = first.Clone();
            second.SessionName = "Office";
            second.isTN = 1;
            settings.SETTINGS.Add(second);
            // Turning protection on checks that the password field is still left out of the saved
            // JSON.
            settings.Protect.Enable = true;
            global.GetSSHList().Add("id_rsa", new KeyElem { Name = "id_rsa", Path = "/storage/emulated/0/CL_Settings/TerminalEmulation/SSH/id_rsa" });

            // SourcePath is the project folder, and the settings land there as TE_settings.json.
            Assert.Equal(MDSErr.NONE, global.WriteSettingFile(11, new CopyInfo { SourcePath = project }));
            string file = Path.Combine(project, "TE_settings.json");
            Assert.DoesNotContain("protectorPassword", File.ReadAllText(file));
            // A file listing one key name twice still opens, keeping the first key.
            JObject saved = JObject.Parse(File.ReadAllText(file));
            ((JArray)saved["Common"]["Ssh_Keys"]).Add(new JObject { ["Name"] = "id_rsa", ["Path"] = "/sdcard/id_rsa" });
            // The same key name is added a second time with a different path. The read must not
            // fail on it, and the first entry must win.
            File.WriteAllText(file, saved.ToString());

            // Rebuilding the project drops the objects edited above, so everything asserted after
            // the read comes from the file.
            NewProject(folder);
            var info = new CopyInfo { OpenPath = project };
            // CopyInfo is passed by ref, so the read may update it.
            Assert.Equal(MDSErr.NONE, global.ReadSettingFile(11, ref info));
            var back = (TESettingV2)global.GetApplicationData(11);
            Assert.Equal(new[] { "Warehouse", "Office" }, back.SETTINGS.Select(s => s.SessionName));
            Assert.Equal(new byte[] { 0x90, 0x1F }, back.SETTINGS[0].TelnetPort);
            Assert.Equal(1, back.SETTINGS[1].isTN);
            Assert.Equal("#FF8000", back.SETTINGS[0].ColorMapping.Single(c => c.ID == TEColorType.Red).Replace);
            Assert.Equal(first.TN5250KeyConfig.Select(k => k.TNPhyKeyCode), back.SETTINGS[0].TN5250KeyConfig.Select(k => k.TNPhyKeyCode));
            Assert.Equal(first.VT220KeyConfig.Select(k => k.VTFunKeyVal), back.SETTINGS[1].VT220KeyConfig.Select(k => k.VTFunKeyVal));
            Assert.True(back.Protect.Enable);
            // The original device path survives, not the duplicate's "/sdcard/id_rsa".
            Assert.Equal("/storage/emulated/0/CL_Settings/TerminalEmulation/SSH/id_rsa", global.GetSSHList()["id_rsa"].Path);
        }

        [Theory]
        [InlineData(13, 49, 36)]
        [InlineData(11, 33, 28)]
        public void A_new_session_gets_the_key_mapping_of_the_project_keypad(int keypadMapping, int tn5250, int vt220)
        {
            NewProject(folder, keypadMapping);
            // The single default session is the one the keypad mapping was applied to.
            TE_setting session = ((TESettingV2)Global.getInstance().GetApplicationData(11)).SETTINGS.Single();

            Assert.True(session.isSelected);
            Assert.Equal(tn5250, session.TN5250KeyConfig.Length);
            Assert.Equal(vt220, session.VT220KeyConfig.Length);
            Assert.NotEmpty(session.TN3270KeyConfig);
            Assert.NotEmpty(session.VT100_102KeyConfig);
        }

        [Fact]
        public void A_copied_session_can_be_edited_without_changing_the_original()
        {
            var original = new TE_setting { SessionName = "A" };
            // LoadKeyMapping(13, 0) fills the key tables, so index 0 of TN5250KeyConfig exists
            // before the clone.
            original.LoadKeyMapping(13, 0);
            original.ColorMapping.Add(new TECustomColor(TEColorType.Blue, "#0000FF"));
            int key = original.TN5250KeyConfig[0].TNPhyKeyCode;

            // Every later edit touches something reachable from the copy: arrays, the colour list
            // and its items, key entries, the keyboard and the reader parameters. The asserts show
            // each of these is a separate object from the original's.
            TE_setting copy = original.Clone();
            copy.TelnetPort[0] = 80;
            copy.fontColor[1] = 0;
            copy.ColorMapping[0].Replace = "#000000";
            copy.ColorMapping.Add(new TECustomColor(TEColorType.Red, "#FF0000"));
            copy.TN5250KeyConfig[0].TNPhyKeyCode = key + 1;
            copy.SessionKeyboard.KbdBin = "qwerty.bin";
            copy.g_ReaderParam.goodFeedBackSoundIndex = 10;

            Assert.Equal("A", copy.SessionName);
            // 23 and 0xFF are the defaults of a new session, unchanged by the copy's edits.
            Assert.Equal(23, original.TelnetPort[0]);
            Assert.Equal(0xFF, original.fontColor[1]);
            Assert.Equal("#0000FF", original.ColorMapping.Single().Replace);
            Assert.Equal(key, original.TN5250KeyConfig[0].TNPhyKeyCode);
            Assert.Null(original.SessionKeyboard.KbdBin);
            Assert.Equal(0, original.g_ReaderParam.goodFeedBackSoundIndex);
        }

        [Fact]
        public void Key_script_entries_saved_with_the_sessions_go_to_the_database_and_come_back_on_open()
        {
            string project = NewProject(folder);
            Global global = Global.getInstance();
            global.GetEntityData().Collect.Add(new ADCScript { HexCode = "539", NewValue = "connect", Remark = "P1", Category = 1 });
            // The Entity.json path is built with a backslash, so the test assumes Windows path
            // rules.
            string entity = project + @"\TE\Entity.json";
            // A stale Entity.json is planted so the write can be seen to remove it.
            File.WriteAllText(entity, "{}");

            Assert.Equal(MDSErr.NONE, global.WriteSettingFile(11, new CopyInfo { SourcePath = project }));
            // After the write the script lives only in the project's database, not in Entity.json.
            Assert.False(File.Exists(entity));
            // Clearing the list means the entry asserted below can only come from the read.
            global.GetEntityData().Collect.Clear();
            var info = new CopyInfo { OpenPath = project };
            // The return code is not checked here; the test relies on the restored script alone.
            global.ReadSettingFile(11, ref info);

            ADCScript back = global.GetEntityData().Collect.Single();
            Assert.Equal(("539", "connect", "P1", 1), (back.HexCode, back.NewValue, back.Remark, back.Category));
        }

        [Fact]
        public void Key_script_js_maps_each_key_and_event_to_hex_or_shortcut_in_one_if_chain()
        {
            var scripts = new List<ADCScript>
            {
                new ADCScript { HexCode = "24", NewValue = "hex:0x1B", Remark = "VOLUME UP", Event = 0, Category = 0 },
                new ADCScript { HexCode = "539", NewValue = "connect", Remark = "P1", Event = 2, Category = 1 },
            };

            // RTT4 is a text template, and TransformText renders the whole JavaScript function
            // from the script list.
            string js = new RTT4(scripts).TransformText();

            Assert.StartsWith("function InterfaceImplementation(input, event) {", js);
            // Category 0 emits "hex" and category 1 emits "shortcut". Each branch tests both the
            // key code and the event number, and the remark goes into a comment.
            Assert.Contains("\r\nif(input == 24 && event == 0) /* KeyEvent = VOLUME UP */\r\n{  \r\n   output.push(\"hex\");    \r\n   output.push(\"hex:0x1B\");", js);
            // The second script continues the same chain with else if, rather than starting a
            // separate if.
            Assert.Contains("\");\r\n} \r\nelse if(input == 539 && event == 2) /* KeyEvent = P1 */\r\n{ \r\n   output.push(\"shortcut\");    \r\n   output.push(\"connect\");", js);
            // The body ends with a bare "\n" before the closing brace, unlike the "\r\n" used
            // elsewhere. The assertion pins that exact mix.
            Assert.EndsWith("return output;\n}\r\n", js);
        }

        [Fact]
        public void Key_script_json_is_written_plain_and_read_back()
        {
            var list = new ADCScriptList();
            list.Collect.Add(new ADCScript { HexCode = "66", NewValue = "0x61,0x62", Remark = "ENTER", Event = 1 });
            string file = Path.Combine(folder, "key_script.json");

            // OnlySerialize writes plain JSON, unlike EncryptAndSerialize below.
            Assert.Equal(MDSErr.NONE, JSONSerializerHelper.OnlySerialize(list, file));

            // OnlyDeserialize takes the target type and returns an object, so the result is cast.
            var back = (ADCScriptList)JSONSerializerHelper.OnlyDeserialize(typeof(ADCScriptList), file);
            Assert.Equal(("66", "0x61,0x62", 1), (back.Collect.Single().HexCode, back.Collect.Single().NewValue, back.Collect.Single().Event));
        }

        [Fact]
        public void Settings_older_than_2_0_move_protection_and_volume_up_escape_into_the_new_places_dropping_any_earlier_script()
        {
            var old = new TESettingV2();
            // A version below "2.0" is what triggers the migration in Open.
            old.Common.SettingVersion = "1.0";
            var session = new TE_setting { isEnableProtect = true, isProtectExit = true, VTVolumeUpEsc = true };
            // This server command entry for function value 29 and command "ab" reappears after
            // migration as script key 66, value "0x61,0x62", remark ENTER.
            session.VT100_102ServerConfig = new[] { new VTElemServerConfig { VTFunKeyVal = 29, VTServerCommand = "ab" } };
            old.SETTINGS.Add(session);
            string file = Path.Combine(folder, "TE_settings.json");
            File.WriteAllText(file, JsonConvert.SerializeObject(old));
            var document = new Helper.Document.TerminalDocument();
            // The script added beforehand stands for an earlier script that the migration
            // replaces.
            document.GetEntityData().Collect.Add(new ADCScript { HexCode = "539", NewValue = "connect", Remark = "P1", Category = 1 });

            Assert.Equal(MDSErr.NONE, document.Open(file));

            TESettingV2 data = document.GetData();
            // The migrated data is stamped with version "2.0".
            Assert.Equal("2.0", data.Common.SettingVersion);
            Assert.True(data.Protect.Enable);
            Assert.True(data.Protect.ExitApp);
            // Migrated protection gets an empty password rather than null.
            Assert.Equal(string.Empty, data.Protect.Password);
            // The VTVolumeUpEsc flag becomes a hex script on key 24 that sends 0x1B.
            Assert.Contains(document.GetEntityData().Collect, s => s.HexCode == "24" && s.NewValue == "hex:0x1B" && s.Category == 0);
            Assert.Contains(document.GetEntityData().Collect, s => s.HexCode == "66" && s.NewValue == "0x61,0x62" && s.Remark == "ENTER");
            Assert.DoesNotContain(document.GetEntityData().Collect, s => s.HexCode == "539");
        }

        [Fact]
        public void A_custom_keyboard_list_is_saved_encrypted_as_a_bin_in_the_TE_folder_and_read_back()
        {
            NewProject(folder);
            // Folder id 2003 is the TE folder, where custom keyboard bins are stored.
            string file = Path.Combine(Global.getInstance().GetFolderLocation(2003, false), "qwerty.bin");
            var list = new CustomKbdList { Version = "ce834dba-3e2a-4055-9fd2-25d20417728e" };
            var layout = new CustomKbdLayout { Type = 3, Name = "qwerty" };
            layout.List.Add(new CustomKbdAttr { KeyLabel = "Q", KeyCode = "45", KeyImage = "q.png" });
            list.Collection.Add(layout);

            Assert.Equal(MDSErr.NONE, JSONSerializerHelper.EncryptAndSerialize(list, file));
            // The layout name is absent from the file bytes, which shows the content is encrypted.
            Assert.DoesNotContain("qwerty", File.ReadAllText(file));

            // DecryptAndDeserialize returns the JSON text, which is then parsed here.
            var back = JsonConvert.DeserializeObject<CustomKbdList>(JSONSerializerHelper.DecryptAndDeserialize(file));
            Assert.Equal("qwerty", back.Collection.Single().Name);
            Assert.Equal(3, back.Collection.Single().Type);
            Assert.Equal(("Q", "45", "q.png"), (back.Collection.Single().List.Single().KeyLabel, back.Collection.Single().List.Single().KeyCode, back.Collection.Single().List.Single().KeyImage));
        }

        [Fact]
        public void An_encrypted_TE_settings_json_from_the_device_is_read_into_the_sync_copy_only()
        {
            NewProject(folder);
            Global global = Global.getInstance();
            var device = new TESettingV2();
            device.SETTINGS.Add(new TE_setting { SessionName = "Device" });
            device.Common.Ssh_Keys = new[] { new KeyElem { Name = "id_rsa", Path = "/storage/emulated/0/CL_Settings/TerminalEmulation/SSH/id_rsa" } };
            string deviceFolder = Directory.CreateDirectory(Path.Combine(folder, "device")).FullName;
            // The device copy is written encrypted, as it comes from the device.
            JSONSerializerHelper.EncryptAndSerialize(device, Path.Combine(deviceFolder, "TE_settings.json"));

            // ReadXmlFile2 reads the folder's TE_settings.json into the sync copy, not the project
            // data.
            Assert.Equal(MDSErr.NONE, global.ReadXmlFile2(11, deviceFolder));

            Assert.Equal("Device", ((TESettingV2)global.GetSyncData(11)).SETTINGS.Single().SessionName);
            // The project's default session still has no name, so the application copy was
            // untouched.
            Assert.Null(((TESettingV2)global.GetApplicationData(11)).SETTINGS.Single().SessionName);
            // The device's SSH keys still go into the shared SSH list, which both copies use.
            Assert.True(global.GetSSHList().ContainsKey("id_rsa"));
        }

        [Fact]
        public void The_transfer_queue_holds_the_settings_ssh_key_wav_script_and_each_keyboard_once()
        {
            NewProject(folder);
            Global global = Global.getInstance();
            var settings = (TESettingV2)global.GetApplicationData(11);
            settings.UseHWScript = true;
            // With UseHWScript on, the named script file joins the queue.
            settings.ScriptName = "key_script.json";
            settings.SETTINGS[0].SessionKeyboard.KbdBin = "qwerty.bin";
            TE_setting copy = settings.SETTINGS[0].Clone();
            // Both sessions name qwerty.bin, yet the keyboard must be queued only once.
            settings.SETTINGS.Add(copy);
            global.GetSSHList().Add("id_rsa", new KeyElem { Name = "id_rsa", Path = "/storage/emulated/0/CL_Settings/TerminalEmulation/SSH/id_rsa", LocalPath = "C:\\keys\\id_rsa" });
            // SetItemToWavList records a local-to-device wav mapping and reports success with
            // true.
            Assert.True(global.SetItemToWavList(Path.Combine(folder, "good.wav"), "/storage/emulated/0/CL_Settings/TerminalEmulation/Wav/good.wav"));

            global.AddTerminalEmulationItemToTransferList();

            // Data 9 is the transfer queue filled by the call above.
            var queue = (TransferList)global.GetApplicationData(9);
            // Status codes 1001 to 1005 tag each file kind. The order is settings, key, wav,
            // script, keyboard, so the script (1005) comes before the keyboard (1004).
            Assert.Equal(new[] { (1001, "TE_settings.json"), (1002, "id_rsa"), (1003, "good.wav"), (1005, "key_script.json"), (1004, "qwerty.bin") },
                queue.Select(t => (t.Status, t.Filename)));
            Assert.All(queue, t => Assert.Equal("2.0", t.Version));
        }
    }

    /// <summary>
    /// TerminalMainPage.ProductPDF's job: TEProductBarcode.Process turning a ticked session at its index into ADCtoBarcode items,
    /// plus the TE count and version items.
    /// </summary>
    [Collection("Barcode")]
    public class TerminalBarcodeTests : IDisposable
    {
        /// <summary>
        /// The barcode tests get their own temporary folder, disposed the same way as the terminal
        /// tests' folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("tebc").FullName;

        /// <summary>
        /// Removes the folder NewProject filled for the sound test.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>The key of an item of the session at index as BarcodeLog.Items gives it.</summary>
        private static long Id(long identifier, int index) => (identifier << 8) + index;

        [Fact]
        public void A_ticked_vt_session_gives_its_items_under_its_session_byte_and_no_tn_items()
        {
            var session = new TE_setting();
            // Key mapping is loaded so the session's key items can be produced.
            session.LoadKeyMapping(13, 0);

            var items = BarcodeLog.Items(tool =>
            {
                // Index 2 goes into the low byte of every session key. For example, identifier 5
                // at index 2 would give (5 << 8) + 2 = 1282.
                TEProductBarcode.Process(ref tool, session, 2);
                // Count and version are added under their bare tags, with no session index shift.
                tool.AddItem((long)ADCTags.ADC_TE_Count, 3);
                tool.AddItem((long)ADCTags.ADC_TE_Ver, "2.0");
            });

            Assert.Equal("0", items[Id(ADCUniqueIdentifier.TE_ISTN, 2)]);
            Assert.Equal("vt100", items[Id(ADCUniqueIdentifier.TE_TERMNAME, 2)]);
            // A default session is VT with port 23 and green font, so it yields vt100, "23" and
            // "#00FF00".
            Assert.Equal("23", items[Id(ADCUniqueIdentifier.TE_TELNETPORT, 2)]);
            Assert.Equal("#00FF00", items[Id(ADCUniqueIdentifier.TE_FONTCOLOR, 2)]);
            // The TN name, language and error row items are only emitted for TN sessions.
            Assert.DoesNotContain(Id(ADCUniqueIdentifier.TE_TERMNAMETN, 2), items.Keys);
            Assert.DoesNotContain(Id(ADCUniqueIdentifier.TE_TELANGUAGE, 2), items.Keys);
            Assert.DoesNotContain(Id(ADCUniqueIdentifier.TE_ERRORROWINDEX, 2), items.Keys);
            Assert.Equal("3", items[(long)ADCTags.ADC_TE_Count]);
            Assert.Equal("2.0", items[(long)ADCTags.ADC_TE_Ver]);
        }

        [Fact]
        public void A_ticked_tn5250_session_gives_the_tn_name_and_tn_items_instead_of_vt_ones()
        {
            // isTN = 1 switches the session to the TN branch, where TermNameTN replaces the VT
            // terminal name.
            var session = new TE_setting { isTN = 1, TermNameTN = "ibm5250" };
            session.LoadKeyMapping(13, 0);

            var items = BarcodeLog.Items(tool => TEProductBarcode.Process(ref tool, session, 0));

            Assert.Equal("1", items[Id(ADCUniqueIdentifier.TE_ISTN, 0)]);
            Assert.Equal("ibm5250", items[Id(ADCUniqueIdentifier.TE_TERMNAMETN, 0)]);
            // The error row index item exists only on the TN branch, here with value "23".
            Assert.Equal("23", items[Id(ADCUniqueIdentifier.TE_ERRORROWINDEX, 0)]);
            Assert.DoesNotContain(Id(ADCUniqueIdentifier.TE_TERMNAME, 0), items.Keys);
            // VT-only items such as the line buffer are left out for TN sessions.
            Assert.DoesNotContain(Id(ADCUniqueIdentifier.TE_LINEBUFFER, 0), items.Keys);
        }

        [Theory]
        [InlineData("http://files.example.com/good.wav", true)]
        [InlineData("good.wav", false)]
        public void A_custom_good_sound_is_written_only_when_the_wav_can_be_fetched_by_url(string local, bool fetched)
        {
            TerminalTests.NewProject(folder);
            Global global = Global.getInstance();
            string remote = "/storage/emulated/0/CL_Settings/TerminalEmulation/Wav/good.wav";
            // The local side is either a URL or a plain file name, and that is what the outcome
            // depends on.
            global.SetItemToWavList(local, remote);
            var session = new TE_setting();
            // The custom sound index combined with a device path makes Process look the path up in
            // the wav list.
            session.g_ReaderParam.goodFeedBackSoundIndex = 10;
            session.g_ReaderParam.goodFeedBackSoundPath = remote;
            // The barcode file list is counted first, so the assert checks only what Process adds.
            int queued = global.GetBarcodeFileList().Count;

            var items = BarcodeLog.Items(tool => TEProductBarcode.Process(ref tool, session, 1));

            // A fetchable wav writes the device path and queues one barcode file. A plain name
            // writes an empty string and queues nothing.
            Assert.Equal(fetched ? remote : string.Empty, items[Id(ADCUniqueIdentifier.TE_GOODFEEDBACKSOUNDPATH, 1)]);
            Assert.Equal(queued + (fetched ? 1 : 0), global.GetBarcodeFileList().Count);
        }
    }
}
