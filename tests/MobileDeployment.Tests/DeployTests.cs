/*
 * Tests the deploy-step and barcode paths against a throwaway project. Each test instance makes
 * its own temp root. OpenProject then writes a Description.json there, points both root folders of
 * the shared Global singleton at it and reads the description back. Only after that are folder
 * lookups, setting slots and the model helpers used. The barcode tests pass the produced PDFs to
 * ImageCount, which counts their embedded images and compares that with the number of segments
 * expected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ADCtoBarcode;
using GaldeVik.Declare;
using MobileDeployment.Helper.Barcode;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Model;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace MobileDeployment.Tests
{
    /// <summary>
    /// The deploy-one-action and barcode-output windows' jobs, through the non-WPF classes their code-behind calls:
    /// Global's setting slot 28 and folders, ADCSQL's barcode history, ToBarcode and the *ProductBarcode generators.
    /// </summary>
    [Collection("Global")]
    public class DeployTests : IDisposable
    {
        // The program joins its folders with "\\"; a trailing separator keeps every file under this root on Linux too.
        private readonly string root = Directory.CreateTempSubdirectory("deploy").FullName + Path.DirectorySeparatorChar;

        /// <summary>
        /// xUnit builds a new instance of this class for each test and disposes it afterwards, so
        /// each test gets its own root, and everything written below that root is deleted with it.
        /// </summary>
        public void Dispose() => Directory.Delete(root, true);

        /// <summary>
        /// Call this before any other Global use in a test. The JSON is built by plain
        /// concatenation, so device and version must not contain quotes.
        /// </summary>
        private Global OpenProject(string device, string version)
        {
            File.WriteAllText(Path.Combine(root, "Description.json"),
                "{\"ProjectName\":\"Deploy\",\"DeviceName\":\"" + device + "\",\"DeviceVer\":\"" + version + "\"}");
            Global global = Global.getInstance();
            // Both folder ids point at the same temp root. Slot 0 of ReadSettingFile then reads
            // Description.json from OpenPath, and a result other than NONE fails the test here
            // rather than in a later step.
            global.SetRootFolder(1001, root);
            global.SetRootFolder(2001, root);
            CopyInfo info = new CopyInfo { OpenPath = root };
            Assert.Equal(MDSErr.NONE, global.ReadSettingFile(0, ref info));
            return global;
        }

        /// <summary>
        /// Walks each page's /XObject resources and skips pages that have none. Each entry is
        /// resolved through its PdfReference, and only dictionaries whose /Subtype is /Image are
        /// counted, so other XObjects such as forms are left out.
        /// </summary>
        private static int ImageCount(string pdfPath)
        {
            using PdfDocument document = PdfReader.Open(pdfPath, PdfDocumentOpenMode.Import);
            return document.Pages.Cast<PdfPage>()
                .Select(page => page.Resources.Elements.GetDictionary("/XObject"))
                .Where(xobjects => xobjects != null)
                .SelectMany(xobjects => xobjects.Elements.Values)
                .Count(item => ((PdfSharpCore.Pdf.Advanced.PdfReference)item).Value is PdfDictionary image
                               && image.Elements.GetName("/Subtype") == "/Image");
        }

        [Fact]
        public void Deploy_steps_saved_to_DeployOneAction_json_keep_the_password_encrypted_and_read_back()
        {
            Global global = OpenProject("RS38", "13.0");
            string source = global.GetFolderLocation((int)PathType.Temp_ActionType, false);
            CopyInfo open = new CopyInfo { OpenPath = source };
            // This first read only puts an ActionDefinition in the OnlyAction slot. Its result is
            // ignored because no step file exists yet; the next test shows that such a read
            // reports an error.
            global.ReadSettingFile((int)ActiveType.OnlyAction, ref open);

            // As DeployActionWindow.SaveAllData fills the slot: Wi-Fi password encrypted, Encryption set.
            ActionDefinition page = (ActionDefinition)global.GetApplicationData((int)ActiveType.OnlyAction);
            page.Actions.Clear();
            page.Actions.Add(new ActionSubstance { ConnectWifi = new WiFiConfiguration { SSID = "Office", Password = JSONSerializerHelper.EncryptAndSerializeString("s3cret-Pass") } });
            page.Actions.Add(new ActionSubstance { Wait = new ActionWait(5) });
            page.Actions.Add(new ActionSubstance { RebootDevice = new ActionWait(3) });
            // ActionCount is a string kept by hand in step with the list, and the read-back
            // expects "3".
            page.ActionCount = page.Actions.Count.ToString();
            page.Encryption = true;
            Assert.Equal(MDSErr.NONE, global.WriteSettingFile((int)ActiveType.OnlyAction, new CopyInfo { SourcePath = source }));

            // The whole root is searched so the test does not depend on which subfolder
            // WriteSettingFile uses. Single fails when no file or more than one file matches.
            string file = Directory.GetFiles(root, "*DeployOneAction.json", SearchOption.AllDirectories).Single();
            string text = File.ReadAllText(file);
            // The clear password is absent while the SSID is still readable, so only the password
            // field is encrypted, not the whole file.
            Assert.DoesNotContain("s3cret-Pass", text);
            Assert.Contains("Office", text);

            // A fresh CopyInfo is passed because ReadSettingFile takes it by ref.
            open = new CopyInfo { OpenPath = source };
            Assert.Equal(MDSErr.NONE, global.ReadSettingFile((int)ActiveType.OnlyAction, ref open));
            ActionDefinition again = (ActionDefinition)global.GetApplicationData((int)ActiveType.OnlyAction);
            Assert.True(again.Encryption);
            Assert.Equal("3", again.ActionCount);
            Assert.Equal(3, again.Actions.Count);
            Assert.Equal("Office", again.Actions[0].ConnectWifi.SSID);
            // The stored password reads back still encrypted, and decrypting it gives the original
            // text.
            Assert.Equal("s3cret-Pass", JSONSerializerHelper.DecryptAndDeserializeString(again.Actions[0].ConnectWifi.Password));
            Assert.Equal(5, again.Actions[1].Wait.WaitTime);
            // Each step keeps only the member it was built with; the members it did not set read
            // back as null.
            Assert.Null(again.Actions[1].RebootDevice);
            Assert.Equal(3, again.Actions[2].RebootDevice.WaitTime);
            Assert.Null(again.Actions[2].Wait);
        }

        [Fact]
        public void Without_a_saved_DeployOneAction_json_the_step_list_starts_empty_and_reading_is_not_ok()
        {
            Global global = OpenProject("RS38", "13.0");
            CopyInfo open = new CopyInfo { OpenPath = global.GetFolderLocation((int)PathType.Temp_ActionType, false) };

            // Reading with no saved file reports an error, yet it still leaves an empty,
            // unencrypted ActionDefinition in the slot.
            Assert.NotEqual(MDSErr.NONE, global.ReadSettingFile((int)ActiveType.OnlyAction, ref open));
            ActionDefinition page = (ActionDefinition)global.GetApplicationData((int)ActiveType.OnlyAction);
            Assert.Empty(page.Actions);
            Assert.False(page.Encryption);
        }

        [Fact]
        public void A_barcode_history_batch_read_through_ADCSQL_is_regenerated_into_a_pdf()
        {
            Global global = OpenProject("RS38", "13.0");
            string log = global.GetFolderLocation((int)PathType.Program_PdfRoute, false);
            ADCSQL sql = ADCSQL.getInstance();
            // The history database is created in the PDF route folder and named again as
            // DatabasePath below. That way the history record GenerateBarcode writes is found by
            // GetBarcodeBatches.
            sql.CreateDatabase(log);

            var tool = new ToBarcode(string.Empty);
            tool.Clear();
            tool.AddItem(ADCUniqueIdentifier.ADC_SW_VERSION, "1.2.3");
            tool.AddItem(ADCUniqueIdentifier.ADC_READER_PROFILE_RESET, "AllProfile");
            var first = new BarcodeAttr { BarcodType = BarcodeType.Linear1D, Destination = Path.Combine(log, "first.pdf"), TopOfPage = "Deploy", History = true, DatabasePath = log };
            // With History set, this generation must record exactly one batch, which Single checks
            // below.
            Assert.Equal(ToBarERR.ToBarERR_OK, tool.GenerateBarcode(first));
            tool.Dispose();

            // As BarcodeHistoryWindow: batch from GetBarcodeBatches, segments from GetBarcodeEncodedData, PDF into Document.
            BarcodeBatchInfo batch = sql.GetBarcodeBatches().Single();
            List<string> segments = sql.GetBarcodeEncodedData(batch.BatchId);
            Assert.Equal(batch.SegmentCount, segments.Count);
            // The two items split into more than one segment, so the regenerated PDF has to hold
            // several images.
            Assert.True(segments.Count > 1);
            string output = global.GetFolderLocation((int)PathType.Temp_PdfType, false);
            // The attributes are rebuilt only from fields stored with the batch, plus a new
            // destination file.
            var attr = new BarcodeAttr { Comment = batch.Comment, FontSize = batch.FontSize, FontType = batch.FontType, FontColor = batch.FontColor, FontFamily = batch.FontFamily, TopOfPage = batch.TopOfPage, Destination = Path.Combine(output, "Again.pdf") };
            var again = new ToBarcode(string.Empty);
            ToBarERR result = again.RegenerateBarcode(segments, batch.BarcodeType, attr);
            again.Dispose();

            Assert.Equal(ToBarERR.ToBarERR_OK, result);
            Assert.Equal("Deploy", batch.TopOfPage);
            // One image per stored segment shows that every segment was regenerated.
            Assert.Equal(segments.Count, ImageCount(Path.Combine(output, "Again.pdf")));
        }

        [Fact]
        public void Setup_wizard_pdf_is_written_from_GetSetupInformation_and_the_WiFi_generator_items()
        {
            Global global = OpenProject("RS38", "13.0");

            SetupWizardInfo info = global.GetSetupInformation();
            // With ProjectName "Deploy", device "RS38" and version "13.0", the filename and model
            // info come out as shown.
            Assert.Equal("SetupWizard_Deploy(2D).pdf", info.Filename);
            Assert.Equal("38_13.0", info.ModelInfo);
            var tool = new ToBarcode(string.Empty);
            tool.Clear();
            tool.AddItem(ADCUniqueIdentifier.ADC_PROJECT_MODEL, info.ModelInfo);
            // The Wi-Fi items for network index 0 go between the model item and the skip-setup
            // flag.
            WifiProductBarcode.Process(ref tool, new WiFiConfiguration { SSID = "Office", SecurityType = 2, Password = "s3cret-Pass" }, 0);
            tool.AddItem(ADCUniqueIdentifier.ADC_SKIP_SETUP, true);
            string pdf = Path.Combine(global.GetFolderLocation((int)MDSFolderId.ARCHIVE_SETUP, false), info.Filename);
            var attr = new BarcodeAttr { Target = BarcodeTarget.SW, BarcodType = BarcodeType.PDF, Destination = pdf, TopOfPage = info.ProjectName };
            ToBarERR result = tool.GenerateBarcode(attr);
            tool.Dispose();

            Assert.Equal(ToBarERR.ToBarERR_OK, result);
            // The image count depends on how the items split into segments, so only at least one
            // image is required.
            Assert.True(ImageCount(pdf) >= 1);
        }

        [Theory]
        [InlineData("RK25", "7.1.2", ClModel.RK25_A7_1_2)]
        [InlineData("RK25", "8.1", ClModel.RK25_A11)]
        [InlineData("RS38", "13.0", ClModel.RS38_A13)]
        [InlineData("RS38", "14.0", ClModel.RS38_A15)]
        [InlineData("Hera51", "8.1", ClModel.RS51_A8_1)]
        [InlineData("XYZ", "13.0", ClModel.None)]
        public void GetTargetModel_maps_the_project_model_and_Android_version_to_the_one_action_model(string device, string version, ClModel expected)
        {
            // Each row opens a fresh project; an unknown device name gives ClModel.None rather
            // than failing.
            Assert.Equal(expected, OpenProject(device, version).GetTargetModel());
        }

        [Fact]
        public void Without_adb_beside_the_program_the_device_search_answers_null_and_device_reads_stay_empty()
        {
            ConnectManager manager = ConnectManager.getInstance();

            // With no adb tool present, the search returns null and the device reads fall back to
            // an empty string and "N/A".
            Assert.Null(manager.SearchAndroidDevice());
            Assert.Equal(string.Empty, manager.DetectExternalSDCard());
            Assert.Equal("N/A", manager.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_DEVICE_MODEL));
        }
    }
}
