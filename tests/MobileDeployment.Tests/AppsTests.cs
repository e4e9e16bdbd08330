/*
 * Round-trips each apps-area slot of a project through its setting file. A project built by
 * NewProject fills a slot, WriteSettingFile writes it into the temp folder, and a second new
 * project reads it back with ReadSettingFile so the test can compare values; some tests also check
 * the JSON file itself. xUnit creates a fresh instance for each test, so each test gets its own
 * temp folder, which Dispose deletes. The keypad barcode tests instead feed keys to
 * ButtonProductBarcode.Process and check the items that BarcodeLog collects, keyed by
 * ADCtoBarcodeSetting values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ADCtoBarcode;
using MobileDeployment.Helper.Barcode;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using MobileDeployment.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MobileDeployment.Tests
{
    /// <summary>
    /// The apps area's project slots as the pages store them through Global: app lock (10), apps (24, with the
    /// install/run/permission files), auto-run (2), intents (27), custom (22), file transfer (9) and the
    /// programmable keys (3).
    /// </summary>
    [Collection("Global")]
    public class AppsTests : IDisposable
    {
        /// <summary>
        /// Each test has its own instance and so its own folder, so files written by one test are
        /// never read by another; the folder is both the Plain source and the place Slot looks.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("apps").FullName;

        /// <summary>
        /// Deletes recursively, taking the root folder and every slot file a test wrote with it.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>A new project as the setup wizard starts it (Transition, then InitialModule), rooted in the temp folder.</summary>
        private Global NewProject(string device = "RS51", int mapping = 0)
        {
            // The 2001 root sits in a "root" subfolder, apart from the temp folder where the slot
            // files go; the File_transfers test expects its path back through
            // GetFolderLocation(2001, false).
            var helper = new Global();
            helper.SetRootFolder(2001, Path.Combine(folder, "root"));
            var describe = new Transition { ProjectName = "P", DeviceName = device, DeviceVer = "8.1", Identifier = string.Empty };
            // The keypad mapping is set before SetTransition; the RK95 tests pass a
            // KeypadMappingType value here and expect the keypad profiles to follow from it.
            describe.Common.KeypadMapping = mapping;
            helper.SetTransition(describe);
            helper.InitialModule();
            return helper;
        }

        private string Slot(string name) => Path.Combine(folder, name);

        /// <summary>
        /// A property, so every use builds a new CopyInfo and nothing one call does to it through
        /// the ref parameter reaches another call.
        /// </summary>
        private CopyInfo Plain => new CopyInfo { SourcePath = folder, OpenPath = folder, Encryped = 0 };

        /// <summary>
        /// C# cannot pass a property by ref, so this copies Plain into a parameter that can be.
        /// </summary>
        private static MDSErr Read(Global helper, int index, CopyInfo info) => helper.ReadSettingFile(index, ref info);

        [Fact]
        public void AppLock_allow_list_and_options_go_to_AutoImport_AppLock_json_and_come_back_as_project_and_sync_data()
        {
            Global project = NewProject();
            // Slot 10 comes back as a ProgramContainer2 that the test edits in place;
            // WriteSettingFile then writes those edits.
            var data = (ProgramContainer2)project.GetApplicationData(10);
            data.list_allowApp.Add(new ProgramInfo { sz_packageName = "com.a", sz_label = "A", sz_name = "com.a.Main", is_AutoStart = true });
            data.list_allowPkgRule.Add("com.b.*");
            data.Security.sz_password = "1234";

            Assert.Equal(MDSErr.NONE, project.WriteSettingFile(10, Plain));

            Global other = NewProject();
            Assert.Equal(MDSErr.NONE, Read(other, 10, Plain));
            var back = (ProgramContainer2)other.GetApplicationData(10);
            // After reading, "sw.programme.wmdsagent" comes first, ahead of the app the test
            // added, so the added app is at index 1 here and in the checks below.
            Assert.Equal(new[] { "sw.programme.wmdsagent", "com.a" }, back.list_allowApp.Select(a => a.sz_packageName));
            Assert.True(back.list_allowApp[1].is_AutoStart);
            Assert.Equal(new[] { "com.b.*" }, back.list_allowPkgRule);
            Assert.Equal("1234", back.Security.sz_password);
            // Reads the raw JSON to show that the agent entry is also written into the file,
            // putting the added app's class name at index 1 there too.
            Assert.Equal("com.a.Main", (string)JObject.Parse(File.ReadAllText(Slot("AutoImport_AppLock.json")))["list_allowApp"][1]["sz_name"]);

            // ReadXmlFile2 reads the same folder into the sync data, kept apart from the
            // application data read above.
            Assert.Equal(MDSErr.NONE, other.ReadXmlFile2(10, folder));
            Assert.Equal("com.a", ((ProgramContainer2)other.GetSyncData(10)).list_allowApp[1].sz_packageName);
        }

        [Fact]
        public void Apps_go_to_Programme_json_and_their_install_run_and_permission_parts_to_three_files()
        {
            Global project = NewProject();
            var content = (ADCContent)project.GetApplicationData(24);
            // Each app sets only one of Installation, Run and Permission, so each lands in exactly
            // one of the three files, which is why Single() is used below.
            content.Delay = 1500;
            content.AppList.Add(new ADCApp { Name = "a.apk", Installation = true, PCLocation = "C:\\a.apk", DeviceLocation = "/sdcard/a.apk", PackageName = "com.a" });
            content.AppList.Add(new ADCApp { Name = "B", Run = true, PackageName = "com.b", ClassName = "com.b.Main", AutoRunContion = 1 });
            content.AppList.Add(new ADCApp { Name = "C", Permission = true, PackageName = "com.c", DeviceAdmin = true });

            Assert.Equal(MDSErr.NONE, project.WriteSettingFile(24, Plain));

            var install = JsonConvert.DeserializeObject<InstallationList>(File.ReadAllText(Slot("AutoInstallation.json")));
            Assert.Equal(("a.apk", "/sdcard/a.apk", "com.a"), (install.Single().Filename, install.Single().FilePath, install.Single().PackageName));
            var run = JsonConvert.DeserializeObject<OperationDefinition>(File.ReadAllText(Slot("AutoRun.json")));
            Assert.Equal(1500, run.Delay);
            // AutoRunContion 1 is written as the run condition "Reboot".
            Assert.Equal(("B", "com.b", "com.b.Main", "Reboot"), (run.FileList.Single().Filename, run.FileList.Single().FilePath, run.FileList.Single().ClassName, run.FileList.Single().RunContion));
            var permission = JsonConvert.DeserializeObject<PermissionSettingList>(File.ReadAllText(Slot("AutoPermission.json")));
            Assert.Equal(("com.c", true), (permission.Single().PackageName, permission.Single().DeviceAdmin));

            Global other = NewProject();
            Assert.Equal(MDSErr.NONE, Read(other, 24, Plain));
            // Programme.json keeps all three apps in their order, whichever flag they carry.
            Assert.Equal(new[] { "a.apk", "B", "C" }, ((ADCContent)other.GetApplicationData(24)).AppList.Select(a => a.Name));
        }

        [Fact]
        public void Saving_apps_again_rebuilds_the_run_list_and_takes_a_missing_class_name_from_the_app_record()
        {
            Global project = NewProject();
            // The agent's file record supplies the class name missing from the app, giving
            // "sw.programme.wmdsagent.MainActivity" in AutoRun.json.
            project.GetTotalRecord().Add(AdcFileRecord.CreateWMDSAgent(string.Empty));
            var content = (ADCContent)project.GetApplicationData(24);
            content.AppList.Add(new ADCApp { Name = "WMDSAgent", Run = true, PackageName = "sw.programme.wmdsagent" });

            project.WriteSettingFile(24, Plain);
            // Saving twice must rebuild AutoRun.json, not add to it; a second entry would make
            // Single() throw.
            project.WriteSettingFile(24, Plain);

            var run = JsonConvert.DeserializeObject<OperationDefinition>(File.ReadAllText(Slot("AutoRun.json")));
            Assert.Equal("sw.programme.wmdsagent.MainActivity", run.FileList.Single().ClassName);
            // With AutoRunContion left unset, the run condition comes out as "Now".
            Assert.Equal("Now", run.FileList.Single().RunContion);
        }

        [Fact]
        public void An_older_project_merges_AutoInstallation_and_AutoRun_into_one_app_list()
        {
            // An older project: a Description.json, AutoInstallation.json and AutoRun.json, but no
            // Programme.json.
            File.WriteAllText(Slot("Description.json"), "{\"ProjectName\":\"Old\",\"DeviceName\":\"RS51\",\"DeviceVer\":\"8.1\"}");
            // The local APK does not exist, so the merged app's FileSize comes out as -1.
            File.WriteAllText(Slot("AutoInstallation.json"), JsonConvert.SerializeObject(new InstallationList { new Installation { Filename = "a", FilePath = "/sdcard/a.apk", LocalPath = Slot("missing.apk") } }));
            var run = new OperationDefinition();
            // An Operation's FilePath becomes the app's PackageName; "a" is in both files and
            // merges into one app with Installation and Run, while "b" is only in AutoRun and gets
            // Run alone.
            run.FileList.Add(new Operation { Filename = "a", FilePath = "com.a" });
            run.FileList.Add(new Operation { Filename = "b", FilePath = "com.b" });
            File.WriteAllText(Slot("AutoRun.json"), JsonConvert.SerializeObject(run));

            // Programme.json (24) resets the app list of such a project, so it is read before 1 and 2.
            Global project = NewProject();
            project.SetRootFolder(1001, Path.Combine(folder, "server"));
            foreach (int index in new[] { 0, 24, 1, 2 })
                Assert.Equal(MDSErr.NONE, Read(project, index, Plain));

            List<ADCApp> apps = ((ADCContent)project.GetApplicationData(24)).AppList;
            Assert.Equal(2, apps.Count);
            Assert.True(apps[0].Installation && apps[0].Run);
            Assert.Equal(("com.a", -1L), (apps[0].PackageName, apps[0].FileSize));
            Assert.True(!apps[1].Installation && apps[1].Run);
            Assert.Equal("com.b", apps[1].PackageName);
        }

        [Fact]
        public void Intents_go_to_BroadcastIntent_json_and_come_back()
        {
            Global project = NewProject();
            var intent = new IntentDefinition { ProfileName = "Scan", Package = "com.a", ActionName = "com.a.SCAN" };
            intent.ActionList.Add(new ExtraDefinition { ExtraName = "count", ExtraValue = "2" });
            ((IntentList)project.GetApplicationData(27)).Add(intent);

            Assert.Equal(MDSErr.NONE, project.WriteSettingFile(27, Plain));

            Global other = NewProject();
            Assert.Equal(MDSErr.NONE, Read(other, 27, Plain));
            IntentDefinition back = ((IntentList)other.GetApplicationData(27)).Single();
            // Delivery is never set on the written intent, yet it comes back as BroadcastIntent.
            Assert.Equal(("Scan", "com.a.SCAN", DeliveryType.BroadcastIntent), (back.ProfileName, back.ActionName, back.Delivery));
            // ExtraType is never set either; the value "2" comes back typed "int".
            Assert.Equal(("count", "int", "2"), (back.ActionList[0].ExtraName, back.ActionList[0].ExtraType, back.ActionList[0].ExtraValue));
        }

        [Fact]
        public void Custom_settings_go_to_Customization_json_and_come_back()
        {
            Global project = NewProject();
            var custom = (CustomDefinition)project.GetApplicationData(22);
            custom.BatterySensor = false;
            custom.UninstallList.Add("com.old");
            custom.DeleteList.Add("/sdcard/tmp");
            custom.Options.VerboseLogging = true;

            Assert.Equal(MDSErr.NONE, project.WriteSettingFile(22, Plain));

            Global other = NewProject();
            Assert.Equal(MDSErr.NONE, Read(other, 22, Plain));
            var back = (CustomDefinition)other.GetApplicationData(22);
            Assert.False(back.BatterySensor);
            Assert.Equal(new[] { "com.old" }, back.UninstallList);
            Assert.Equal(new[] { "/sdcard/tmp" }, back.DeleteList);
            Assert.True(back.Options.VerboseLogging);
        }

        [Fact]
        public void File_transfers_go_to_FileTransfer_json_with_project_files_pointed_at_the_project_folder()
        {
            Global project = NewProject();
            var list = (TransferList)project.GetApplicationData(9);
            // Status 0 keeps the LocalPath as written.
            list.Add(new Transfer { Filename = "a.txt", LocalPath = "C:\\a.txt", DestinationPath = "/sdcard/a.txt", Status = 0 });
            // Status 2001 marks a project file: on reading, "elsewhere" is replaced by the file
            // name in the 2001 folder, as checked below.
            list.Add(new Transfer { Filename = "TE_settings.json", LocalPath = "elsewhere", DestinationPath = "/sdcard/ADC", Status = 2001 });

            Assert.Equal(MDSErr.NONE, project.WriteSettingFile(9, Plain));

            Global other = NewProject();
            Assert.Equal(MDSErr.NONE, Read(other, 9, Plain));
            var back = (TransferList)other.GetApplicationData(9);
            Assert.Equal("C:\\a.txt", back[0].LocalPath);
            Assert.Equal(Path.Combine(project.GetFolderLocation(2001, false), "TE_settings.json"), back[1].LocalPath);
        }

        [Fact]
        public void Programmable_keys_go_to_ButtonAssignment_json_and_come_back()
        {
            Global project = NewProject();
            // The view model's list is the project's own key list, so the in-place change is what
            // slot 3 writes.
            ButtonSetting keys = new ButtonAssignmentViewModel(project).GetProgrammableList();
            keys.Find(k => k.KeyName == "Volume Up").KeyCode = "KEYCODE_CAMERA";

            Assert.Equal(MDSErr.NONE, project.WriteSettingFile(3, Plain));

            Global other = NewProject();
            Assert.Equal(MDSErr.NONE, Read(other, 3, Plain));
            ButtonSetting back = new ButtonAssignmentViewModel(other).GetProgrammableList();
            // The keys come back with the same names, in the same order, as the default list.
            Assert.Equal(new ButtonAssignmentViewModel(other).GetDefaultProgrammableList().Select(k => k.KeyName), back.Select(k => k.KeyName));
            Assert.Equal("KEYCODE_CAMERA", back.Find(k => k.KeyName == "Volume Up").KeyCode);
        }

        [Fact]
        public void A_new_RK95_project_on_its_first_keypad_gets_that_keypad_id_and_its_keys()
        {
            // NewWindow: the model's first keypad (RK95_TWENTY_EIGHT_KEYS), InitialModule, then the id from the mapping.
            Global project = NewProject("RK95", (int)KeypadMappingType.RK95_TWENTY_EIGHT_KEYS);
            // Repeats the step after InitialModule that turns the mapping into the keypad id.
            project.RebuildButtonAssignment((int)KeypadMappingType.RK95_TWENTY_EIGHT_KEYS);

            // For the first RK95 keypad (twenty-eight keys) that id is 2.
            Assert.Equal(2, project.GetDescribe().KeypadType);
            Assert.NotEmpty(((ProfileSet)project.GetApplicationData(3)).profiles);
        }

        [Theory]
        [InlineData("RK95_THIRTY_EIGHT_KEYS", "RK95_THIRTY_EIGHT_KEYS")]
        [InlineData("RK95_FIFTY_TWO_KEYS_BR", "RK95_FIFTY_TWO_KEYS")]
        public void Keypad_profiles_of_an_RK95_go_to_ButtonAssignment_json_in_the_version_2_form_and_come_back(string keypadMapping, string keypad)
        {
            // The test runner does not discover InlineData of the program's enums, hence the names.
            int mapping = (int)Enum.Parse<KeypadMappingType>(keypadMapping);
            Global project = NewProject("RK95", mapping);
            var set = (ProfileSet)project.GetApplicationData(3);
            // The change goes into the first profile's Key0, which the read-back compares.
            set.profiles[0].mKeys.Single(k => k.name == "Key0").code = "KEYCODE_CAMERA";

            Assert.Equal(MDSErr.NONE, project.WriteSettingFile(3, Plain));

            Global other = NewProject("RK95", mapping);
            Assert.Equal(MDSErr.NONE, Read(other, 3, Plain));
            var back = (ProfileSet)other.GetApplicationData(3);
            // The BR fifty-two-key mapping reads back as the plain RK95_FIFTY_TWO_KEYS keypad
            // type; both cases are saved as Version_2.
            Assert.Equal((Enum.Parse<KeypadType>(keypad), MetaData_ButtonAssignment.Version_2), (back.keypadType, back.info.Version));
            Assert.Equal(new[] { "Blue", "Orange" }, back.switchKey.Select(k => k.KeyName));
            Assert.Equal("KEYCODE_CAMERA", back.profiles[0].mKeys.Single(k => k.name == "Key0").code);
        }

        [Fact]
        public void A_key_file_from_the_device_names_numeric_codes_and_reports_a_partial_update()
        {
            Global project = NewProject();
            // A device file with only Volume Up and the numeric code 24; LoadFile turns it into
            // KEYCODE_VOLUME_UP, keeps Wakeup "1" and returns BUTTON_ASSIGNMENT_PARTIAL_UPDATE.
            var device = new ButtonSetting { new ButtonInfo { KeyName = "Volume Up", KeyCode = "24", Wakeup = "1" } };
            File.WriteAllText(Slot("keys.json"), JsonConvert.SerializeObject(device));

            var model = new ButtonAssignmentViewModel(project);
            Assert.Equal(MDSErr.BUTTON_ASSIGNMENT_PARTIAL_UPDATE, model.LoadFile(Slot("keys.json")));

            ButtonInfo key = model.GetProgrammableList().Find(k => k.KeyName == "Volume Up");
            Assert.Equal(("KEYCODE_VOLUME_UP", "1"), (key.KeyCode, key.Wakeup));
            // A missing file gives FILE_NOT_EXIST rather than an exception.
            Assert.Equal(MDSErr.FILE_NOT_EXIST, model.LoadFile(Slot("none.json")));
        }
    }

    /// <summary>
    /// ButtonProductBarcode.Process turning the keys of a keypad profile into ADCtoBarcode items.
    /// </summary>
    [Collection("Barcode")]
    public class ProgrammableKeyBarcodeTests
    {
        /// <summary>
        /// tool goes by ref, so if Process replaces it, the next key is handed the replacement; the
        /// fourth argument is always 0 here.
        /// </summary>
        private static void Process(ToBarcode tool, KeypadType type, int mapping, params AndroidKey[] keys)
        {
            foreach (AndroidKey key in keys)
                ButtonProductBarcode.Process(ref tool, type, mapping, 0, key);
        }

        [Theory]
        [InlineData("RK95_THIRTY_EIGHT_KEYS")]
        [InlineData("RK95_THIRTY_EIGHT_KEYS_12FN")]
        public void A_key_of_a_keypad_profile_becomes_its_code_and_enabled_items_and_an_unknown_key_nothing(string keypad)
        {
            // The test runner does not discover InlineData of the program's enums, hence the name.
            KeypadType type = Enum.Parse<KeypadType>(keypad);
            var profile = new Profile();
            profile.AssignAllKey(type, (int)KeypadMappingType.RK95_THIRTY_EIGHT_KEYS);
            AndroidKey key0 = profile.mKeys.Single(k => k.name == "Key0");

            // "NoSuchKey" adds nothing, so the two items both come from Key0: its code and an
            // enabled flag "True".
            Dictionary<long, string> items = BarcodeLog.Items(tool => Process(tool, type, 12, key0, new AndroidKey { name = "NoSuchKey", code = "KEYCODE_1" }));

            Assert.Equal(2, items.Count);
            Assert.Equal("KEYCODE_0", items[(long)ADCtoBarcodeSetting.KeyPadKey0]);
            Assert.Equal("True", items[(long)ADCtoBarcodeSetting.KeyPadKey0Enabled]);
        }

        [Theory]
        [InlineData(20, "Prog1", true)]
        [InlineData(20, "TAB", false)]
        [InlineData(9, "Prog1", false)]
        [InlineData(9, "TAB", true)]
        public void The_RK25_EU_keypad_takes_the_26_28_key_table_only_with_mapping_20(int mapping, string name, bool known)
        {
            Dictionary<long, string> items = BarcodeLog.Items(tool => Process(tool, KeypadType.RK25_EU_KEYS, mapping,
                new AndroidKey { name = "Key0", code = "KEYCODE_0" }, new AndroidKey { name = name, code = "KEYCODE_TAB" }));

            // Key0 always gives two items, and the second key gives two more only when its name is
            // in the mapping's table. With 20 that table has Prog1 but not TAB; with 9 it has TAB
            // but not Prog1. Hence 4 for a known name and 2 for an unknown one.
            Assert.Equal(known ? 4 : 2, items.Count);
        }
    }
}
