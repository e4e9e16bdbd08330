/*
 * Checks the reader documents and the reader barcode items, working in a temp folder.
 * ReaderSettingsTests builds projects with a chosen reader ID. It writes and reopens the reader
 * documents through Global's WriteSettingFile and ReadSettingFile, or through ReaderDocument
 * directly, and compares the JSON text from before and after. Change alters every simple property
 * of a profile by reflection and is shared with the barcode tests. ReaderBarcodeTests runs
 * ReaderProductBarcode.Process on one profile through BarcodeLog.Items, then compares the ids,
 * values and returned group count with expected tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ADCtoBarcode;
using MobileDeployment.Helper.Barcode;
using MobileDeployment.Helper.Document;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;
using Xunit;

namespace MobileDeployment.Tests
{
    /// <summary>
    /// The reader area's stored settings as the pages reach them through Global: profiles (slot 4, BarcodeReader.json),
    /// reader security (5), software trigger (13), UHF RFID (14) and its security (15); ReaderDocument's fallbacks, a
    /// profile copy, and SymbolTable's display of control bytes. The editing window and pages are WPF and not reached.
    /// </summary>
    [Collection("Global")]
    public class ReaderSettingsTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("reader").FullName;

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>What NewWindow does: roots in the temp folder, then an RK25 project with the given reader and an R2000 UHF module.</summary>
        private Global NewProject(int readerId)
        {
            var global = new Global();
            global.SetRootFolder(1001, Path.Combine(folder, "server"));
            global.SetRootFolder(2001, Path.Combine(folder, "projects"));
            // The R2000 module with country US is the starting point that the UHF reset test
            // changes away from.
            var data = new Transition { ProjectName = "Reader", DeviceName = "RK25", DeviceVer = "9.0", KeypadType = 8, UHFModule = "R2000", UHFCountryCode = "US", Identifier = string.Empty };
            data.Common.ReaderID = readerId;
            data.Common.KeypadMapping = 8;
            global.SetTransition(data);
            global.InitialModule();
            return global;
        }

        private static string Json(object data) => JsonConvert.SerializeObject(data);

        /// <summary>
        /// Every rule built here has the same Code128 criterion. Each argument adds one REPLACE
        /// action with that argument as arg1 and b as arg2, so Rule("R", "a") has exactly one
        /// action.
        /// </summary>
        private static ReaderFormatting Rule(string name, params string[] actionArgs)
        {
            var rule = new ReaderFormatting { mRuleName = name, mCriterionCodeType = DataFormattingCodeType.Code128, mCriterionCodeLength = 10, mCriterionSpecific = "AB", mCriterionPosition = 0 };
            foreach (string arg in actionArgs)
                rule.mList.Add(new ReaderAction { type = DataFormattingAction.REPLACE, arg1 = arg, arg2 = "b" });
            return rule;
        }

        [Theory]
        [InlineData(0L)]
        [InlineData(8L)]
        public void A_profile_list_written_to_BarcodeReader_json_opens_again_plain_or_encrypted(long allowed)
        {
            Global global = NewProject(14);
            var profiles = (ReaderProfileList)global.GetApplicationData(Global.XML_BARCODE);
            // A new project starts with a single Default profile. A clone named Scan, with its own
            // package, trigger mode and rule, is added as a second profile.
            Assert.Equal("Default", Assert.Single(profiles).mProfileName);
            ReaderDefinition scan = profiles[0].Clone();
            scan.mProfileName = "Scan";
            scan.mPackageName = "com.scan";
            scan.mPreference.triggerMode = 7;
            scan.mFormatting.Add(Rule("R", "a"));
            profiles.Add(scan);
            // The expected JSON is taken before writing, so any change caused by the write or the
            // read shows up in the final comparison.
            string expected = Json(profiles);

            Assert.Equal(MDSErr.NONE, global.WriteSettingFile(Global.XML_BARCODE, new CopyInfo { SourcePath = folder, Encryped = allowed }));
            string text = File.ReadAllText(Path.Combine(folder, "BarcodeReader.json"));
            // With allowed 0 the file is a plain JSON array starting with an opening bracket; with
            // 8 it does not start with one.
            Assert.Equal(allowed == 0, text.TrimStart().StartsWith("["));

            var open = new CopyInfo { OpenPath = folder };
            // The list is read back into the same Global, and its data must match the JSON taken
            // before the write.
            Assert.Equal(MDSErr.NONE, global.ReadSettingFile(Global.XML_BARCODE, ref open));
            Assert.Equal(expected, Json(global.GetApplicationData(Global.XML_BARCODE)));
        }

        /// <summary>A file from before formatting rules: one definition, reader 0, no dotcode, no formatting list.</summary>
        [Fact]
        public void A_file_of_one_legacy_definition_opens_as_the_Default_profile_of_the_project_reader()
        {
            string path = Path.Combine(folder, "BarcodeReader.json");
            // A single definition is serialized on its own rather than inside a list, with reader
            // 0 and with the dotcode and formatting parts set to null.
            var legacy = new ReaderDefinition(0) { mProfileName = "Old" };
            legacy.mSymbology.dotcode = null;
            legacy.mFormatting = null;
            JSONSerializerHelper.OnlySerialize(legacy, path);
            var document = new ReaderDocument { Common = new ADCCommon { ReaderID = 14 } };

            // Open turns this file into one profile named Default, takes the reader ID 14 from
            // Common, and fills in a dotcode part and an empty rule list.
            Assert.Equal(MDSErr.NONE, document.Open(path));

            ReaderDefinition profile = Assert.Single(document.GetData());
            Assert.Equal("Default", profile.mProfileName);
            Assert.Equal(14, profile.mSymbology.ReaderID);
            Assert.NotNull(profile.mSymbology.dotcode);
            Assert.Empty(profile.mFormatting);
        }

        [Fact]
        public void A_missing_file_gives_FILE_NOT_EXIST_and_one_Default_profile()
        {
            var document = new ReaderDocument { Common = new ADCCommon { ReaderID = 14 } };

            // Even when the file is missing, the document ends with one Default profile that
            // carries Common's reader ID.
            Assert.Equal(MDSErr.FILE_NOT_EXIST, document.Open(Path.Combine(folder, "none.json")));

            ReaderDefinition profile = Assert.Single(document.GetData());
            Assert.Equal(("Default", 14), (profile.mProfileName, profile.mSymbology.ReaderID));
        }

        [Fact]
        public void Saving_gives_every_profile_the_project_reader()
        {
            string path = Path.Combine(folder, "BarcodeReader.json");
            var document = new ReaderDocument { Common = new ADCCommon { ReaderID = 14 } };
            document.InitialModule();
            // The only profile is given reader 3 before saving. After reopening it carries 14 from
            // Common again.
            document.GetData()[0].mSymbology.ReaderID = 3;

            Assert.Equal(MDSErr.NONE, document.Save(path, false));
            document.Open(path);

            Assert.Equal(14, Assert.Single(document.GetData()).mSymbology.ReaderID);
        }

        /// <summary>Every int, bool, char and string of a profile and its parts, changed from what it was.</summary>
        internal static void Change(object part)
        {
            // Only writable properties without index parameters are touched; fields are left as
            // they are. An int of 5 becomes 12, false becomes true, a char becomes x, and a null
            // string becomes x because null + "x" is "x". A non-null class property whose type is
            // in ReaderSymbology's namespace is changed the same way, recursively. Properties of
            // any other type are skipped.
            foreach (var property in part.GetType().GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                object value = property.GetValue(part);
                if (property.PropertyType == typeof(int)) property.SetValue(part, (int)value + 7);
                else if (property.PropertyType == typeof(bool)) property.SetValue(part, !(bool)value);
                else if (property.PropertyType == typeof(char)) property.SetValue(part, 'x');
                else if (property.PropertyType == typeof(string)) property.SetValue(part, value + "x");
                else if (value != null && property.PropertyType.Namespace == typeof(ReaderSymbology).Namespace && property.PropertyType.IsClass) Change(value);
            }
        }

        /// <summary>ReaderProfilePage's Copy: the copy holds every setting and its own formatting rules.</summary>
        [Fact]
        public void A_copied_profile_keeps_every_setting_and_owns_its_formatting_rules()
        {
            var profile = new ReaderDefinition(3);
            // Every simple setting now differs from its default and one rule is added, so the JSON
            // comparison covers all of them.
            Change(profile);
            profile.mFormatting.Add(Rule("R", "a"));

            ReaderDefinition copy = profile.Clone();

            Assert.Equal(Json(profile), Json(copy));
            // Changing the copy's action argument must leave the original's at a, which shows that
            // the copy's rules are separate objects.
            copy.mFormatting[0].mList[0].arg1 = "z";
            Assert.Equal("a", profile.mFormatting[0].mList[0].arg1);
        }

        /// <summary>The security documents write plain JSON whatever the project allows; RFID and trigger encrypt when allowed.</summary>
        [Theory]
        [InlineData(Global.XML_BARCODE_SETTING, "ReaderSettings.json", false)]
        [InlineData(Global.XML_SOFTWARE_TRIGGER, "SoftwareTrigger.json", true)]
        [InlineData(Global.XML_UHF, "EZConfig.json", true)]
        [InlineData(Global.XML_UHF_SETTING, "EZConfigSetting.json", false)]
        public void Reader_security_trigger_and_RFID_settings_are_written_and_opened_again(int slot, string file, bool encrypted)
        {
            Global global = NewProject(14);
            // Each slot's data is matched by its type and given values that differ from its
            // defaults; the UHF prefix is set to a carriage return.
            switch (global.GetApplicationData(slot))
            {
                case ReaderSetting security: security.Password = "1234"; security.LockReset = true; break;
                case SoftwareTriggerSetting trigger: trigger.Enable = true; trigger.Size = 5; break;
                case UHFDefinition uhf: uhf.TxPower = 20; uhf.szPrefixCode = "\r"; break;
                case UHFSetting uhfSecurity: uhfSecurity.Password = "1234"; uhfSecurity.MaxItem = 500; break;
            }
            string expected = Json(global.GetApplicationData(slot));

            // Encryped -1 is passed for every slot, so the case's encrypted flag alone decides
            // whether the file is plain JSON starting with a brace.
            Assert.Equal(MDSErr.NONE, global.WriteSettingFile(slot, new CopyInfo { SourcePath = folder, Encryped = -1 }));
            Assert.Equal(!encrypted, File.ReadAllText(Path.Combine(folder, file)).TrimStart().StartsWith("{"));

            // The data is opened into a new Global on which no project was set up.
            var opened = new Global();
            var open = new CopyInfo { OpenPath = folder };
            Assert.Equal(MDSErr.NONE, opened.ReadSettingFile(slot, ref open));
            Assert.Equal(expected, Json(opened.GetApplicationData(slot)));
        }

        /// <summary>A new module rebuilds EZConfig from that module's defaults; a new region of the R2000 rebuilds its RF link only.</summary>
        [Theory]
        [InlineData("E310", "US", 2, new[] { 18, 11, 11, 19, 19, 11, 11, 11 })]
        [InlineData("R2000", "JP", 1, new[] { 1, 1, 1, 1, 1, 1, 1, 1 })]
        public void Choosing_the_UHF_module_or_region_resets_EZConfig(string module, string country, int triggerMode, int[] rfLink)
        {
            Global global = NewProject(14);

            // E310 with US gives trigger mode 2 and the listed RF link values, while R2000 with JP
            // gives mode 1 and all ones. Both leave three switch modes and store the new country
            // code.
            global.SetRFID(module, country);

            var uhf = (UHFDefinition)global.GetApplicationData(Global.XML_UHF);
            Assert.Equal(triggerMode, uhf.TriggerMode);
            Assert.Equal(rfLink, uhf.RFLinkData);
            Assert.Equal(3, uhf.SwitchModeArrayList.Count);
            Assert.Equal(country, global.GetRfidCountryCode());
        }

        [Fact]
        public void SymbolTable_shows_control_bytes_by_their_key_names()
        {
            SymbolTable table = SymbolTable.getInstance();

            // Control bytes appear as bracketed names, while 0x41 appears as A. The string
            // overload does the same for NUL and tab around the plain x.
            Assert.Equal("[CR][LF]A[SP][DEL][GS]", table.ConvertToDisplayString(new byte[] { 0x0D, 0x0A, 0x41, 0x20, 0x7F, 0x1D }));
            Assert.Equal("[NUL]x[HT]", table.ConvertToDisplayString("\0x\t"));
        }
    }

    /// <summary>
    /// ReaderProfilePage.ProductPDF's job: ReaderProductBarcode.Process turning one profile at its slot into ADCtoBarcode items.
    /// </summary>
    [Collection("Barcode")]
    public class ReaderBarcodeTests
    {
        /// <summary>Items as (id as passed to AddItem, value); none when the tool was given nothing.</summary>
        private static Dictionary<long, string> Items(ReaderDefinition profile, int slot, bool forced, out int groups)
        {
            int count = 0;
            // Process runs inside the lambda handed to BarcodeLog.Items. Its group count is
            // captured into count and passed out through groups.
            Dictionary<long, string> items = BarcodeLog.Items(tool => count = ReaderProductBarcode.Process(ref tool, profile, slot, forced));
            groups = count;
            return items;
        }

        /// <summary>
        /// Every profile here is named P. That name appears as the header's name value and leads
        /// every formatting value.
        /// </summary>
        private static ReaderDefinition Profile(int readerId) => new ReaderDefinition(readerId) { mProfileName = "P" };

        /// <summary>Only modes 7, 80 and 81 carry the presentation and same-symbol timeouts; the header follows at the same slot.</summary>
        [Theory]
        [InlineData(7, true)]
        [InlineData(0, false)]
        public void A_changed_trigger_mode_gives_its_items_and_the_header_at_the_profile_slot(int mode, bool timeouts)
        {
            ReaderDefinition profile = Profile(3);
            profile.mPreference.triggerMode = mode;
            profile.mPreference.GeneratorTriggerMode = true;

            Dictionary<long, string> items = Items(profile, 2, false, out int groups);

            // With slot 2, every expected id ends in 02. The header carries the name P and two
            // empty strings, and the trigger mode is sent as its text.
            var expected = new Dictionary<long, string> { [0x40000A002] = "P", [0x40000A102] = "", [0x40000A202] = "", [0x401000402] = mode.ToString() };
            if (timeouts)
            {
                expected[0x401000502] = "60000";
                expected[0x401000702] = "1000";
            }
            Assert.Equal(2, groups);
            // Both sides are sorted by id, so the comparison does not depend on dictionary order.
            Assert.Equal(expected.OrderBy(i => i.Key), items.OrderBy(i => i.Key));
        }

        [Fact]
        public void A_profile_with_a_package_sends_the_package_and_its_enable_in_the_header()
        {
            ReaderDefinition profile = Profile(3);
            profile.mPackageName = "com.scan";
            profile.mProfileEnable = true;
            profile.mNotification.GeneratorBeep = true;

            Dictionary<long, string> items = Items(profile, 0, false, out _);

            // At slot 0, the header carries the package name and the enable flag, which is sent as
            // True.
            Assert.Equal(("com.scan", "True"), (items[0x40000A100], items[0x40000A200]));
        }

        /// <summary>Nothing changed, or only a symbology the reader lacks (Data Matrix on reader 1): no items, no header.</summary>
        [Theory]
        [InlineData(3, false)]
        [InlineData(1, true)]
        public void A_profile_with_nothing_to_send_gives_no_items(int readerId, bool dataMatrix)
        {
            ReaderDefinition profile = Profile(readerId);
            profile.mSymbology.datamatrix.generator = dataMatrix;

            Dictionary<long, string> items = Items(profile, 0, false, out int groups);

            // When there is nothing to send, Process returns 0 and the tool receives no item at
            // all, not even the header.
            Assert.Equal(0, groups);
            Assert.Empty(items);
        }

        [Fact]
        public void A_changed_symbology_gives_the_items_its_reader_takes()
        {
            ReaderDefinition profile = Profile(3);
            profile.mSymbology.datamatrix.generator = true;
            profile.mSymbology.datamatrix.fieldSeparator = "\x1d";

            Dictionary<long, string> items = Items(profile, 1, false, out int groups);

            Assert.Equal(2, groups);
            // Three header ids plus eight Data Matrix ids are expected at slot 1. The flag is sent
            // as True and the separator as its raw character.
            Assert.Equal(new long[] { 0x40000A001, 0x40000A101, 0x40000A201, 0x404210101, 0x404210201, 0x404210301, 0x404210401, 0x404210501, 0x404210601, 0x404210801, 0x404210901 }, items.Keys.OrderBy(k => k));
            Assert.Equal(("True", "\x1d"), (items[0x404210101], items[0x404210201]));
        }

        /// <summary>ReaderProfilePage.ClearBarcodeState after a sheet is made: no flag that Process reads stays on.</summary>
        [Fact]
        public void After_the_barcode_state_is_cleared_a_fully_changed_profile_sends_nothing()
        {
            ReaderDefinition profile = Profile(3);
            ReaderSettingsTests.Change(profile);
            // Change leaves the count above zero, and ClearAll must bring it to zero so that
            // Process adds nothing.
            Assert.NotEqual(0, ReaderProductBarcode.GetCount(profile));

            ReaderProductBarcode.ClearAll(profile);

            Assert.Equal(0, ReaderProductBarcode.GetCount(profile));
            Assert.Empty(Items(profile, 0, false, out int groups));
            Assert.Equal(0, groups);
        }

        [Theory]
        [InlineData('\0', "None")]
        [InlineData(',', ",")]
        public void The_delimiter_is_sent_as_its_character_or_None(char delimiter, string sent)
        {
            ReaderDefinition profile = Profile(3);
            profile.mOutput.useDelim = delimiter;
            profile.mOutput.GeneratorDelim = true;

            Dictionary<long, string> items = Items(profile, 2, false, out _);

            // A NUL delimiter is sent as None; any other delimiter is sent as the character
            // itself.
            Assert.Equal(sent, items[0x402000802]);
        }

        [Theory]
        [InlineData((int)OutputMethod.Intent, new long[] { 0x402000100, 0x402000B00, 0x402000C00, 0x402001200, 0x402001300, 0x402001400 })]
        [InlineData((int)OutputMethod.Physical, new long[] { 0x402000100, 0x402000E00 })]
        public void The_output_method_sends_the_items_that_go_with_it(int method, long[] ids)
        {
            ReaderDefinition profile = Profile(3);
            profile.mOutput.enableKeyboardEmulation = method;
            profile.mOutput.GeneratorKeyboardEmulation = true;

            Dictionary<long, string> items = Items(profile, 0, false, out _);

            // Shifting right by 16 keeps only ids in the 0x40200 range. For example, 0x402000100
            // >> 16 is 0x40200, while the header id 0x40000A000 gives 0x40000 and is dropped.
            Assert.Equal(ids, items.Keys.Where(k => k >> 16 == 0x40200).OrderBy(k => k));
        }

        /// <summary>Rules and actions count up from 0 across the list, each value led by the profile and rule name.</summary>
        [Fact]
        public void Formatting_rules_give_their_count_at_the_slot_and_one_item_per_rule_and_action()
        {
            ReaderDefinition profile = Profile(3);
            profile.GeneratorFormatting = true;
            var first = new ReaderFormatting { mRuleName = "R", mCriterionCodeType = DataFormattingCodeType.Code128, mCriterionCodeLength = 10, mCriterionSpecific = "AB", mCriterionPosition = 1 };
            first.mList.Add(new ReaderAction { type = DataFormattingAction.REPLACE, arg1 = "a", arg2 = "b" });
            first.mList.Add(new ReaderAction { type = DataFormattingAction.REMOVE, arg1 = "c", arg2 = "" });
            var second = new ReaderFormatting { mRuleName = "S", mCriterionCodeType = DataFormattingCodeType.QR, mCriterionSpecific = "" };
            second.mList.Add(new ReaderAction { type = DataFormattingAction.SEND_KEYCODE, arg1 = "66", arg2 = "" });
            profile.mFormatting.Add(first);
            profile.mFormatting.Add(second);

            Dictionary<long, string> items = Items(profile, 2, false, out int groups);

            Assert.Equal(3, groups);
            // The rule count 2 sits at the slot-2 id. Rule items are numbered 00 and 01, and
            // action items run 00 to 02 across both rules rather than restarting for each rule.
            Assert.Equal("2", items[0x4042D0002]);
            // A rule's value joins the profile name, rule name, code type number, length, specific
            // text and position with ¶. Rule S sets no length or position, so both appear as 0.
            Assert.Equal($"P¶R¶{(int)DataFormattingCodeType.Code128}¶10¶AB¶1", items[0x500010100]);
            Assert.Equal($"P¶S¶{(int)DataFormattingCodeType.QR}¶0¶¶0", items[0x500010101]);
            // An action's value is the profile name, the rule name, the action type as a number,
            // arg1 and arg2. An empty arg2 leaves the value ending in ¶.
            Assert.Equal("P¶R¶42¶a¶b", items[0x500010200]);
            Assert.Equal("P¶R¶52¶c¶", items[0x500010201]);
            Assert.Equal("P¶S¶71¶66¶", items[0x500010202]);
        }

        /// <summary>A profile marked for generation sends every group its reader takes: reader 7 has no laser-on time.</summary>
        [Theory]
        [InlineData(3, true)]
        [InlineData(7, false)]
        public void A_profile_marked_for_generation_sends_the_groups_its_reader_takes(int readerId, bool laser)
        {
            // With forced true, even an untouched profile is sent. It gives more than one group,
            // the laser-on id only for reader 3, and 0 for the two other ids checked.
            Dictionary<long, string> items = Items(Profile(readerId), 0, true, out int groups);

            Assert.True(groups > 1);
            Assert.Equal(laser, items.ContainsKey(0x401000100));
            Assert.Equal("0", items[0x401000400]);
            Assert.Equal("0", items[0x4042D0000]);
        }
    }
}
