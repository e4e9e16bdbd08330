/*
 * Runs the barcode and QR libraries end to end in a temporary folder that Dispose deletes along
 * with everything in it. Generate puts one fixed payload on a ToBarcode and produces a PDF with
 * attributes each test chooses. ImageCount then checks that PDF, and when History is on,
 * StoredSegments reads the stored batch back from observer.bin. The regeneration tests pass those
 * stored segments and their type name to RegenerateBarcode. The last test drives
 * ClBarcode.StartProcess with a key file that cannot be decoded.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ADCtoBarcode;
using AdcProductLib;
using GaldeVik;
using GaldeVik.Declare;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace MobileDeployment.Tests
{
    /// <summary>
    /// The libraries' jobs: configuration items to a barcode PDF (ADCtoBarcode + TallaTia), re-printing from history, and GaldeVik's
    /// one-action QR PDF, which needs the hidden key file.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("libs").FullName;

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Counts image XObjects over all pages. It takes each page's /XObject resource dictionary,
        /// skips pages without one, and counts each entry whose referenced dictionary has /Subtype
        /// /Image. The tests compare this count with the number of stored segments, expecting one
        /// image per segment.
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

        /// <summary>
        /// Reads every stored segment from the barcodes table of observer.bin in SegmentIndex
        /// order. barcodeType ends as the type of the last row read, and stays null when the table
        /// has no rows.
        /// </summary>
        private static List<string> StoredSegments(string databaseFolder, out string barcodeType)
        {
            var segments = new List<string>();
            barcodeType = null;
            using var connection = new SQLiteConnection("Data Source=" + Path.Combine(databaseFolder, "observer.bin"));
            connection.Open();
            using var command = new SQLiteCommand("SELECT BarcodeType, EncodedData FROM barcodes ORDER BY SegmentIndex", connection);
            using var reader = command.ExecuteReader();
            while (reader.Read())
            {
                barcodeType = reader.GetString(0);
                segments.Add(reader.GetString(1));
            }
            return segments;
        }

        /// <summary>
        /// Each call opens its own ToBarcode logging to Barcode_V1.log and clears it. It adds one
        /// long-keyed string item, one string item and one bool item, then disposes the tool after
        /// GenerateBarcode, so all three PDF tests encode the same payload.
        /// </summary>
        private ToBarERR Generate(BarcodeAttr attr)
        {
            var tool = new ToBarcode(Path.Combine(folder, "Barcode_V1.log"));
            tool.Clear();
            tool.AddItem(3L, "1.2.3");
            tool.AddItem(65538, "SOTI");
            tool.AddItem(65537, true);
            ToBarERR result = tool.GenerateBarcode(attr);
            tool.Dispose();
            return result;
        }

        [Fact]
        public void Items_added_to_ToBarcode_come_out_as_a_1D_pdf_whose_batch_lands_in_history()
        {
            string pdf = Path.Combine(folder, "Project(1D).pdf");
            var attr = new BarcodeAttr { BarcodType = BarcodeType.Linear1D, Destination = pdf, TopOfPage = "Project", History = true, DatabasePath = folder };

            Assert.Equal(ToBarERR.ToBarERR_OK, Generate(attr));

            // With History on and DatabasePath set to the temp folder, observer.bin is written
            // there. The 1D batch is stored as Code128, split into more than one segment of at
            // most 32 characters, and each segment is drawn as its own image.
            List<string> segments = StoredSegments(folder, out string type);
            Assert.Equal("Code128", type);
            Assert.True(segments.Count > 1);
            Assert.All(segments, segment => Assert.True(segment.Length <= 32));
            Assert.Equal(segments.Count, ImageCount(pdf));
        }

        [Fact]
        public void Items_added_to_ToBarcode_come_out_as_a_QR_pdf()
        {
            string pdf = Path.Combine(folder, "Project(2D).pdf");
            var attr = new BarcodeAttr { BarcodType = BarcodeType.TwoD, Destination = pdf, TopOfPage = "Project", Comment = "Scan in order" };

            Assert.Equal(ToBarERR.ToBarERR_OK, Generate(attr));

            Assert.Equal(1, ImageCount(pdf));
            // History is not set here, so no observer.bin may appear in the folder.
            Assert.False(File.Exists(Path.Combine(folder, "observer.bin")));
        }

        [Fact]
        public void A_destination_in_a_missing_folder_gives_an_error_and_no_pdf()
        {
            string pdf = Path.Combine(folder, "missing", "Project(2D).pdf");
            var attr = new BarcodeAttr { BarcodType = BarcodeType.TwoD, Destination = pdf };

            // A destination whose folder does not exist must give some result other than OK, and
            // no PDF may be created there.
            Assert.NotEqual(ToBarERR.ToBarERR_OK, Generate(attr));
            Assert.False(File.Exists(pdf));
        }

        [Fact]
        public void RegenerateBarcode_turns_stored_segments_back_into_a_pdf()
        {
            // With Format 2 and BlockSize 64 on a TwoD sheet, the batch is stored as PDF417. The
            // segments and type read back are then handed to a second ToBarcode, built with an
            // empty log path, to be drawn again.
            var attr = new BarcodeAttr { BarcodType = BarcodeType.TwoD, Format = 2, BlockSize = 64, Destination = Path.Combine(folder, "first.pdf"), History = true, DatabasePath = folder };
            Assert.Equal(ToBarERR.ToBarERR_OK, Generate(attr));
            List<string> segments = StoredSegments(folder, out string type);
            Assert.Equal("PDF417", type);

            string again = Path.Combine(folder, "again.pdf");
            var tool = new ToBarcode(string.Empty);
            ToBarERR result = tool.RegenerateBarcode(segments, type, new BarcodeAttr { Destination = again });
            tool.Dispose();

            Assert.Equal(ToBarERR.ToBarERR_OK, result);
            // The re-printed PDF holds one image for each stored segment.
            Assert.Equal(segments.Count, ImageCount(again));
        }

        [Fact]
        public void RegenerateBarcode_rejects_an_unknown_type()
        {
            var tool = new ToBarcode(string.Empty);
            // A type name that RegenerateBarcode does not recognise gives ToBarERR_PARAMETER, and
            // no PDF is written.
            ToBarERR result = tool.RegenerateBarcode(new List<string> { "abc" }, "Aztec", new BarcodeAttr { Destination = Path.Combine(folder, "x.pdf") });
            tool.Dispose();

            Assert.Equal(ToBarERR.ToBarERR_PARAMETER, result);
            Assert.False(File.Exists(Path.Combine(folder, "x.pdf")));
        }

        [Fact]
        public void The_default_vendor_is_TalvaVel()
        {
            // With no setting changed, the helper reports the default operation type, project path
            // and WMDS registry key shown here.
            Assert.Equal(ProductCoreHelper.Company.TalvaVel, ProductCoreHelper.GetOperationType());
            Assert.Equal("C:\\TalvaVel\\ADC", ProductCoreHelper.GetProjectPath());
            Assert.Equal("HKEY_CURRENT_USER\\Software\\TalvaVel\\WMDS", ProductCoreHelper.GetWMDSRegistry());
        }

        [Fact]
        public void StartProcess_without_a_decodable_key_file_ends_in_the_key_error_and_writes_no_pdf()
        {
            string keyFile = Path.Combine(folder, "Data_1030.enc");
            // This text is not a key, so decoding the key file fails once StartProcess needs it.
            File.WriteAllText(keyFile, "not a key");
            string output = Path.Combine(folder, "out");
            var barcode = new ClBarcode();
            barcode.SetLogPath(Path.Combine(folder, "GaldeVik.log"));
            barcode.SetTargetModel(ClModel.RK95_A9);
            barcode.SetCryptFile(keyFile);
            // SetReboot accepts its value before the process starts, so the failure below comes
            // only from StartProcess.
            Assert.Equal(ClResult.Result_OK, barcode.SetReboot(1000));

            ClResult result = barcode.StartProcess(new ClEncodingOptions { Filename = "OneAction", StorageFolder = output, Output = ClBarcodeOutput.PDF, DatabasePath = folder });
            string error = barcode.GetLastError();
            barcode.Dispose();

            // The failure leaves no PDF in the output folder and no history database, even though
            // DatabasePath points at the temp folder.
            Assert.Equal(ClResult.Result_Fail, result);
            Assert.Equal("The key is damaged or does not exist.", error);
            Assert.Empty(Directory.GetFiles(output, "*.pdf"));
            Assert.False(File.Exists(Path.Combine(folder, "observer.bin")));
        }
    }
}
