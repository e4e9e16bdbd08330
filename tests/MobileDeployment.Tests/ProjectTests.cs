/*
 * Drives a project through Global the way the windows do, inside a temp folder that Dispose
 * removes. NewProject sets the roots and starts a project. WriteProject writes every slot into the
 * project folder with a chosen CopyInfo, and OpenProject reads the slots back into a fresh Global
 * and reports which ones failed; the round-trip, fallback and second-project tests build on these
 * helpers. ProjectSheet builds the project barcode sheet on one ToBarcode, and the history tests
 * read its batches back through the ADCSQL singleton. The class belongs to the Barcode xUnit
 * collection, so it does not run in parallel with the other classes of that collection.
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
using MobileDeployment.Helper.Setting;
using MobileDeployment.Model;
using Newtonsoft.Json;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace MobileDeployment.Tests
{
    /// <summary>
    /// A project's jobs as NewWindow and ProjectPage drive them through Global: a new project's documents written
    /// to its folder (plain or AES as CopyInfo allows) and opened again, documents falling back to their defaults,
    /// the project database's tables, and the project barcode sheet.
    /// </summary>
    [Collection("Barcode")]
    public class ProjectTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("project").FullName;

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// What MainWindow and NewWindow do: set the server and project roots, then start an RK25 / Android 9 project.
        /// </summary>
        private Global NewProject(Global global, string name = "Demo")
        {
            // Both roots sit inside the temp folder, so the project's files land under the folder
            // that Dispose removes.
            global.SetRootFolder(1001, Path.Combine(folder, "server"));
            global.SetRootFolder(2001, Path.Combine(folder, "projects"));
            var data = new Transition { ProjectName = name, DeviceName = "RK25", DeviceVer = "9.0", KeypadType = 8, UHFCountryCode = "US", Identifier = string.Empty };
            data.Common.ReaderID = 9;
            data.Common.KeypadMapping = 8;
            global.SetTransition(data);
            global.InitialModule();
            return global;
        }

        private static string Json(object data) => JsonConvert.SerializeObject(data);

        /// <summary>
        /// ProjectPage's WriteProject: the subfolders, then every slot with the CopyInfo given. Slot 0's Save stamps
        /// App.GetProgramVersion (WPF), so Description.json is written here the way DescriptionDocument.Save writes it.
        /// </summary>
        private static string WriteProject(Global global, long allowed)
        {
            // GetFolderLocation(2001, false) gives the new project's folder under the projects
            // root. The three subfolders are created before any slot is written into it.
            string project = global.GetFolderLocation(2001, false);
            Directory.CreateDirectory(project + "\\TE");
            Directory.CreateDirectory(project + "\\AutoRun");
            Directory.CreateDirectory(project + "\\Script");
            // The description is serialized straight to plain JSON rather than through
            // WriteSettingFile. That is why the slot loop below starts after it, at
            // XML_INSTALLATION.
            JSONSerializerHelper.OnlySerialize(global.GetDescribe(), Path.Combine(project, global.GetFilename(Global.XML_DESCRIPTION)));
            // Encryped carries the test's allowed value. In the round-trip test, 0 gives plain
            // files and -1 gives files that do not start with a brace.
            var info = new CopyInfo { SourcePath = project, Encryped = allowed };
            for (int slot = Global.XML_INSTALLATION; slot <= Global.XML_EINK; slot++)
            {
                // Every slot from XML_INSTALLATION to XML_EINK must write with the result NONE.
                Assert.Equal(MDSErr.NONE, global.WriteSettingFile(slot, info));
            }
            return project;
        }

        /// <summary>
        /// ProjectPage's open: every slot in order into a fresh Global; the slots that did not read cleanly.
        /// </summary>
        private static Dictionary<int, MDSErr> OpenProject(Global global, string project)
        {
            var errors = new Dictionary<int, MDSErr>();
            // Only OpenPath is set. The same instance is passed by ref to ReadSettingFile for
            // every slot in turn.
            var info = new CopyInfo { OpenPath = project };
            // Unlike the write loop, this one starts at XML_DESCRIPTION, so the description is
            // also read through Global.
            for (int slot = Global.XML_DESCRIPTION; slot <= Global.XML_EINK; slot++)
            {
                MDSErr err = global.ReadSettingFile(slot, ref info);
                if (err != MDSErr.NONE)
                {
                    // Only failing slots are recorded, so an empty dictionary means every slot
                    // opened cleanly.
                    errors[slot] = err;
                }
            }
            return errors;
        }

        [Theory]
        [InlineData(0L)]
        [InlineData(-1L)]
        public void A_new_project_saved_plain_or_encrypted_opens_again_equal(long allowed)
        {
            // The test makes one change each in the Wi-Fi, system, program and customize
            // documents, and adds a WAV entry and a script. This gives each kind of data something
            // to compare after the round trip.
            Global global = NewProject(new Global());
            ((WiFiContent)global.GetApplicationData(Global.XML_WIFI)).NetworkList.Add(new WiFiConfiguration { SSID = "Depot", SecurityType = 2, Password = "secret" });
            ((SystemSetting)global.GetApplicationData(Global.XML_SETTING)).Display.Sleep = 600;
            ((ADCContent)global.GetApplicationData(Global.XML_PROGRAM)).AppList.Add(new ADCApp { Name = "scan.apk", PackageName = "com.scan", Installation = true, Run = true, ClassName = "Main" });
            ((CustomDefinition)global.GetApplicationData(Global.XML_CUSTOMIZE)).Version = 5;
            global.SetItemToWavList("/pc/beep.wav", "/sdcard/TE/beep.wav");
            global.GetEntityData().Collect.Add(new ADCScript { HexCode = "0x3B", NewValue = "F1", Remark = "scan", Event = 1, Category = 2 });

            string project = WriteProject(global, allowed);

            string wifi = System.IO.File.ReadAllText(Path.Combine(project, global.GetFilename(Global.XML_WIFI)));
            // With allowed 0 the Wi-Fi file is plain JSON starting with a brace; with -1 it does
            // not start with one.
            Assert.Equal(allowed == 0, wifi.StartsWith("{"));
            var opened = new Global();
            Assert.Empty(OpenProject(opened, project));
            // Slots 1 and 2 are rebuilt from Programme.json's app list on save and reset on open (identify version 1).
            var differ = Enumerable.Range(Global.XML_DESCRIPTION, Global.XML_EINK + 1)
                .Where(slot => slot != Global.XML_INSTALLATION && slot != Global.XML_AUTORUN)
                .Where(slot => Json(global.GetApplicationData(slot)) != Json(opened.GetApplicationData(slot)));
            Assert.Empty(differ);
            // The WAV list and the script entities are read through their own accessors, so they
            // are compared separately from the slot documents.
            Assert.Equal(Json(global.GetWavList()), Json(opened.GetWavList()));
            Assert.Equal(Json(global.GetEntityData()), Json(opened.GetEntityData()));
        }

        [Fact]
        public void A_project_opened_after_another_was_created_reads_its_own_database()
        {
            Global first = NewProject(new Global(), "First");
            first.SetItemToWavList("/pc/beep.wav", "/sdcard/TE/beep.wav");
            string project = WriteProject(first, 0L);
            // A second project is started after the first was written. The WAV entry, added only
            // to First, must still come back when First is reopened.
            NewProject(new Global(), "Second");

            var opened = new Global();
            Assert.Empty(OpenProject(opened, project));

            Assert.Equal(Json(first.GetWavList()), Json(opened.GetWavList()));
        }

        [Fact]
        public void A_firmware_file_chosen_on_the_PC_goes_with_the_upload_and_the_RFID_version_stays()
        {
            Global global = NewProject(new Global());
            // Firmware entry 1 gets OriginVersion 7 before the list is replaced, so the test can
            // check that the replacement keeps it.
            global.GetFirmwareList()[1].OriginVersion = 7;
            // This folder is the reader entry's Path, and it is expected back as the transfer's
            // DestinationPath.
            string device = global.GetFolderLocation(3003, false);
            // What FmUpdateWindow.List returns for a reader file chosen on the PC, UHF left at Default.
            global.SetFirmwareList(new List<FirmwareInfo>
            {
                new FirmwareInfo { Type = "Reader", Startup = 2, PC_Path = "C:\\fw\\reader.dat", Filename = "reader.dat", Path = device },
                new FirmwareInfo { Type = "UHF", Startup = 0, PC_Path = string.Empty, Filename = string.Empty, Path = string.Empty },
            });
            // Only the reader entry, which has a PC path, becomes a transfer; the UHF entry with
            // empty paths adds nothing.
            global.AddFirmwareItemToTransferList();

            // The description's firmware list keeps 0 for the first entry and the 7 set earlier
            // for the second. So SetFirmwareList does not overwrite these versions.
            Assert.Equal(new[] { 0, 7 }, global.GetDescribe().Firmware.Select(f => f.OriginVersion));
            // Slot 9 holds the transfer list, and Assert.Single requires it to hold exactly one
            // item.
            Transfer item = Assert.Single((TransferList)global.GetApplicationData(9));
            Assert.Equal(("reader.dat", "C:\\fw\\reader.dat", device), (item.Filename, item.LocalPath, item.DestinationPath));
        }

        [Fact]
        public void Missing_or_damaged_documents_open_with_their_defaults()
        {
            Global global = NewProject(new Global());
            ((WiFiContent)global.GetApplicationData(Global.XML_WIFI)).NetworkList.Add(new WiFiConfiguration { SSID = "Depot" });
            ((CustomDefinition)global.GetApplicationData(Global.XML_CUSTOMIZE)).Version = 5;
            ((SystemSetting)global.GetApplicationData(Global.XML_SETTING)).Display.Sleep = 600;
            string project = WriteProject(global, -1L);
            // The three documents are spoiled in three different ways. The Wi-Fi file is deleted,
            // the customize file is replaced by broken JSON, and the system file, written with -1,
            // is cut to its first 40 characters.
            System.IO.File.Delete(Path.Combine(project, global.GetFilename(Global.XML_WIFI)));
            System.IO.File.WriteAllText(Path.Combine(project, global.GetFilename(Global.XML_CUSTOMIZE)), "{ not json");
            string system = Path.Combine(project, global.GetFilename(Global.XML_SETTING));
            System.IO.File.WriteAllText(system, System.IO.File.ReadAllText(system).Substring(0, 40));

            var opened = new Global();
            Dictionary<int, MDSErr> errors = OpenProject(opened, project);

            // Only these three slots fail. Each one reports FILE_NOT_EXIST, even where the file
            // exists but cannot be read.
            Assert.Equal(new[] { Global.XML_WIFI, Global.XML_SETTING, Global.XML_CUSTOMIZE }, errors.Keys.OrderBy(k => k));
            Assert.All(errors.Values, err => Assert.Equal(MDSErr.FILE_NOT_EXIST, err));
            Assert.Empty(((WiFiContent)opened.GetApplicationData(Global.XML_WIFI)).NetworkList);
            // Each document falls back to its default (an empty network list, Version 3 and Sleep
            // 60) instead of the values that were written.
            Assert.Equal(3, ((CustomDefinition)opened.GetApplicationData(Global.XML_CUSTOMIZE)).Version);
            Assert.Equal(60, ((SystemSetting)opened.GetApplicationData(Global.XML_SETTING)).Display.Sleep);
        }

        /// <summary>
        /// ProjectPage's Btn_pdf_Click with the Wi-Fi, reader profile and system pages opened: each page's ProductPDF
        /// hands its items to one ToBarcode through the generators it calls, then GenerateBarcode with the project's
        /// GetPdfInformation. History is the Properties.bin option HideOptionWindow sets.
        /// </summary>
        private ToBarERR ProjectSheet(Global global, string ssid, out PdfInfo pdfInfo)
        {
            // Enhance option 1 is switched on before GetPdfInformation is called, so the PdfInfo
            // is built while the option is set.
            TalvavelProduct.GetEnhanceOption();
            TalvavelProduct.SetEnhanceOption(1, true);
            pdfInfo = global.GetPdfInformation(BarcodeType.TwoD, true);
            var AdcB = new ToBarcode(Path.Combine(folder, "Barcode.log"));
            AdcB.Clear();
            // The project's barcode file list is emptied so that each sheet starts from nothing.
            global.GetBarcodeFileList().Clear();

            var wifi = new WiFiConfiguration { SSID = ssid, SecurityType = 2, Password = "secret", Generator = true };
            ((WiFiContent)global.GetApplicationData(Global.XML_WIFI)).NetworkList.Add(wifi);
            // The network is added both to the Wi-Fi document and to the sheet at position 0. It
            // is followed by the count item set to 1, for this single network.
            WifiProductBarcode.Process(ref AdcB, wifi, 0);
            AdcB.AddItem((long)ADC_Barcode.Command.ExtracerBarcodeWifiCount, 1);

            int pos = 0;
            // Each reader profile goes in at its own position (0, 1 and so on) with forced set to
            // true, and each must add at least one group.
            foreach (ReaderDefinition profile in (ReaderProfileList)global.GetApplicationData(Global.XML_BARCODE))
            {
                Assert.True(ReaderProductBarcode.Process(ref AdcB, profile, pos++, true) > 0);
            }

            SystemDisplay display = ((SystemSetting)global.GetApplicationData(Global.XML_SETTING)).Display;
            // These ids are written as plain numbers. The log check below finds 0x0A00000E written
            // as a00000e.
            AdcB.AddItem(0x0A00000C, display.BrightnessLevel);
            AdcB.AddItem(0x0A00000E, display.Sleep);

            // The title is set on the attributes after GetPdfInformation, and the history test
            // reads it back from the stored batch.
            pdfInfo.Attributes.TopOfPage = "Project Name : " + global.GetProjectName();
            ToBarERR ret = AdcB.GenerateBarcode(pdfInfo.Attributes);
            AdcB.Dispose();
            return ret;
        }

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
        public void The_project_barcode_sheet_is_one_pdf_whose_segments_land_in_the_project_history()
        {
            // This test uses the Global singleton instead of a new Global, and starts a fresh
            // project on it.
            Global global = NewProject(Global.getInstance());

            Assert.Equal(ToBarERR.ToBarERR_SUCCESS, ProjectSheet(global, "Depot", out PdfInfo pdfInfo));

            // The destination is the project name with (2D) appended, inside the PdfInfo's
            // OpenFolder.
            Assert.Equal(Path.Combine(pdfInfo.OpenFolder, "Demo(2D).pdf"), pdfInfo.Attributes.Destination);
            // After one sheet the history holds exactly one batch, stored as QRCode together with
            // the page title.
            BarcodeBatchInfo batch = Assert.Single(ADCSQL.getInstance().GetBarcodeBatches());
            Assert.Equal("QRCode", batch.BarcodeType);
            Assert.Equal("Project Name : Demo", batch.TopOfPage);
            List<string> segments = ADCSQL.getInstance().GetBarcodeEncodedData(batch.BatchId);
            Assert.Equal(batch.SegmentCount, segments.Count);
            // The first segment's header holds the length of all segments (hex) and their count; each later one its
            // own number and the count.
            Assert.Equal(segments.Sum(segment => segment.Length), Convert.ToInt32(segments[0].Substring(2, 4), 16));
            Assert.Equal(segments.Count, int.Parse(segments[0].Substring(9, 3)));
            for (int i = 1; i < segments.Count; i++)
            {
                // For the second of three segments, i is 1, so the expected text is 002003.
                Assert.Equal(string.Format("{0:D3}{1:D3}", i + 1, segments.Count), segments[i].Substring(2, 6));
            }
            Assert.Equal(segments.Count, ImageCount(pdfInfo.Attributes.Destination));
            // What the segments encode: the Wi-Fi network, the reader profile's header and the system items.
            string items = "!/" + BarcodeLog.AllData(Path.Combine(folder, "Barcode.log")) + "!/";
            // Wrapping the log text in !/ lets a pattern that starts and ends with !/ match a
            // whole item, even one at the very start or end of the log.
            Assert.Contains("!/6010001:00Depot!/", items);
            Assert.Contains("!/40000a0:00", items);
            // The Sleep value is read from the document, so this check does not depend on its
            // default.
            Assert.Contains(string.Format("!/a00000e:{0}!/", ((SystemSetting)global.GetApplicationData(Global.XML_SETTING)).Display.Sleep), items);
        }

        [Fact]
        public void Deleting_one_history_batch_keeps_the_others()
        {
            Global global = NewProject(Global.getInstance());
            ProjectSheet(global, "Depot", out _);
            // Two sheets with different network names give two batches in the same history.
            ProjectSheet(global, "Depot with a much longer network name", out _);
            List<BarcodeBatchInfo> batches = ADCSQL.getInstance().GetBarcodeBatches();
            Assert.Equal(2, batches.Count);

            // Deleting the first batch removes its segments but leaves the second batch and all of
            // its segments in place.
            ADCSQL.getInstance().DeleteBarcodeBatch(batches[0].BatchId);

            BarcodeBatchInfo kept = Assert.Single(ADCSQL.getInstance().GetBarcodeBatches());
            Assert.Equal(batches[1].BatchId, kept.BatchId);
            Assert.Empty(ADCSQL.getInstance().GetBarcodeEncodedData(batches[0].BatchId));
            Assert.Equal(kept.SegmentCount, ADCSQL.getInstance().GetBarcodeEncodedData(kept.BatchId).Count);
        }
    }
}
