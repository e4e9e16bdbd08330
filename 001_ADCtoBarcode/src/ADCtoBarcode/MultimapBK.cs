/*
 * A generic map from keys to value lists that also serves as a barcode exporter: callers fill it
 * with Add, read it back through one shared cursor (GetFirstItem, GetNextItem, Iterate), and
 * finally call GenerateBarcode to write every entry into a PDF. GenerateBarcode sorts the keys and
 * writes each entry as the key's integer value in hex, then ':' and its value or values, with
 * entries joined by '!/'. It DES-encrypts and Base64-encodes that string and prefixes the
 * 14-character header from CreateHander. The result is cut into fixed-size blocks, and every block
 * after the first gets a 10-character header from the InsertIndexToAllData methods. Each block
 * becomes a Code 128, QR, Data Matrix or PDF417 image placed in an iTextSharp table. SetLogPath
 * must be called before anything is logged, and Dispose disposes any IDisposable keys and values
 * and empties the map.
 */
namespace ADCtoBarcode
{
    using System.Security.Cryptography;
    using System.Text;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using ZXing ;
    using ZXing.Common ;
    using ZXing.QrCode ;
    using ZXing.Datamatrix ;
    using ZXing.Pdf417 ;
    
    using iTextSharp.text.pdf;
    using iTextSharp.text;
    using iTextSharp.text.pdf.qrcode;

    using Font = iTextSharp.text.Font;
    using Rectangle = iTextSharp.text.Rectangle;
    using Image = iTextSharp.text.Image;

    /// <summary>
    /// Implemented MultiMap; 
    /// </summary>
    /// <typeparam name="Key">Type of Key in Map [Enum,string]</typeparam>
    /// <typeparam name="Value">Type of Value in Map</typeparam>
    public class MultimapBK<Key, Value> : IDisposable where Key : IComparable
    {
        /// <summary>
        /// Create map collection with Key and Value lists
        /// </summary>
        private Dictionary<Key, List<Value>> dictMultiMap;

        /// <summary>
        /// Set once the map has been disposed.
        /// </summary>
        private bool dispose;
        /// <summary>
        /// Shared read cursor: the position in CurrentKey's list that the next GetNextItem call
        /// returns. GetFirstItem sets it to 1 and a call for a different key resets it to 0, so
        /// only one key can be walked at a time.
        /// </summary>
        private int CurrentItemIndex;
        /// <summary>
        /// Key the cursor belongs to; it starts as default(Key), which is the zero value for an
        /// enum key and null for a string key.
        /// </summary>
        private Key CurrentKey;
        /// <summary>
        /// 12-point Times Roman font (4 * 3) used for the numbered labels and the blank spacer rows
        /// in every barcode table; both constructors assign it.
        /// </summary>
        private readonly Font NormalSize;
        public string TitleName = string.Empty;
        /// <summary>
        /// Separator between encoded entries in the payload, e.g. "1a:x!/1b:y".
        /// </summary>
        private const string ItemSp = "!/";
        /// <summary>
        /// Separator between the values of one key on the multi-value path, e.g. "1a:x?/y".
        /// </summary>
        private const string AddValueSp = "?/";
        /// <summary>
        /// Directory for the log file; while it is empty, WriteLog writes nothing. SetLogPath sets
        /// it.
        /// </summary>
        private string FilePath = string.Empty;
        /// <summary>
        /// Lock object guarding Dispose.
        /// </summary>
        private object lockThisToDispose = new object();

        /// <summary>
        /// Creates Multimap object; default public MultimapBK()
        /// </summary>
        /// <returns>void</returns>
        public MultimapBK()
        {
            try
            {
                // The whole setup sits in a try, so a failure is only logged; FilePath is still
                // empty at this point, so WriteLog discards that message.
                this.CurrentKey = default(Key);
                this.CurrentItemIndex = 0;
                this.dispose = false;
                this.dictMultiMap = new Dictionary<Key, List<Value>>();
                this.NormalSize = new Font(Font.FontFamily.TIMES_ROMAN, (float)(4 * 3), Font.NORMAL);
            }
            catch (Exception x)
            {
                this.WriteLog("[Error] MultimapBK()" + x.Message);
            }
            return;
        }

        /// <summary>
        /// Creates Multimap object with retained data; public MultimapBK(ref MultimapBK<Key, Value> DictToCopy)
        /// <param name="DictToCopy">Map whose Key-Value lists are copied</param>
        /// <returns>void</returns>
        /// </summary>
        public MultimapBK(ref MultimapBK<Key, Value> DictToCopy)
        {

            try
            {
                this.CurrentKey = default(Key);
                this.CurrentItemIndex = 0;
                this.dispose = false;
                // Starts empty; if DictToCopy is null nothing is copied and the map stays empty.
                this.dictMultiMap = new Dictionary<Key, List<Value>>();

                this.NormalSize = new Font(Font.FontFamily.TIMES_ROMAN, (float)(4 * 3), Font.NORMAL);

                // copy of all Key-Value pairs
                if (DictToCopy != null)
                {
                    // Each key gets a new List, so adding to or removing from one map's lists
                    // leaves the other map's lists unchanged. The values themselves are added as
                    // they are, so reference-type values are shared by both maps.
                    foreach (KeyValuePair<Key, List<Value>> pair in DictToCopy.dictMultiMap)
                    {
                        List<Value> newlist = new List<Value>();
                        foreach (Value val in pair.Value)
                        {
                            newlist.Add(val);
                        }
                        dictMultiMap.Add(pair.Key, newlist);
                    }
                }
            }
            catch (NullReferenceException nullref)
            {
                WriteLog("MultimapBK(NullReferenceException) : " + nullref.Message);
            }
            catch (Exception e)
            {
                WriteLog("MultimapBK : " + e.Message);
            }
            return;
        }


        /// <summary>
        /// Add pointer of Value value to Key type map; public void Add(Key KeyElement, Value ValueElement, bool plural)
        /// </summary>
        /// <param name="KeyElement">Key may be string, or int</param>
        /// <param name="ValueElement">Value be stored to o map.</param>
        /// <returns>void</returns>
        public void Add(Key KeyElement, Value ValueElement, bool plural)
        {
            try
            {
                // With plural true, ValueElement is appended to the key's list, which is created
                // on first use, so duplicates are kept in insertion order. With plural false, the
                // value is stored only when the key is new, so the first value given for a key
                // wins.
                List<Value> newValueList = null;
                // if already got this type of items in map.
                if (plural)
                {
                    // TryGetValue hands back the stored list itself, so adding to it updates the
                    // map in place without reinserting the key.
                    if (this.dictMultiMap.TryGetValue(KeyElement, out newValueList))
                    {
                        newValueList.Add(ValueElement);
                    }
                    else
                    {
                        newValueList = new List<Value>() { ValueElement };
                        this.dictMultiMap.Add(KeyElement, newValueList);
                    }
                }
                else
                {
                    // A non-plural Add on an existing key does nothing: no value is replaced and
                    // nothing is logged.
                    if (!this.dictMultiMap.ContainsKey(KeyElement))
                    {
                        newValueList = new List<Value>() { ValueElement };
                        this.dictMultiMap.Add(KeyElement, newValueList);
                    }
                }
            }
            catch (NullReferenceException nullref)
            {
                WriteLog("[Error] Add(NullReferenceException) : " + nullref.Message);
            }
            catch (Exception e)
            {
                // Catches, for example, the ArgumentNullException that Dictionary throws on a null
                // key; the value is then not stored and the caller is not told.
                WriteLog("[Error] Add : " + e.Message);
            }
        }

        /// <summary>
        /// Gets the value from Key item; private List<Value> GetItemAllValue(Key ItemToFind)
        /// </summary>
        /// <param name="ItemToFind">One of Key structure entry.</param>
        /// <returns>List<Value>  containing items [string, int ...]</returns>
        private List<Value> GetItemAllValue(Key ItemToFind)
        {
            // Returns the map's own list, not a copy, so a change a caller makes to it changes the
            // map; null means the key is absent.
            List<Value> valueList = null;

            try
            {
                this.dictMultiMap.TryGetValue(ItemToFind, out valueList);
            }

            catch (NullReferenceException nullref)
            {
                WriteLog("[Error] GetItemAllValue(NullReferenceException) : (GetItemAllValue return Null)  " + nullref.Message);
            }
            catch (Exception e)
            {
                WriteLog("[Error] GetItemAllValue : (GetItemAllValue return Null)  " + e.Message);
            }
            return valueList;
        }

        /// <summary>
        /// Gets the first value from Key item; public Value GetFirstItem(Key ItemToFind)
        /// </summary>
        /// <param name="ItemToFind">One of Key structure entry.</param>
        /// <returns>First Value stored in map [string, int ...]</returns>
        public Value GetFirstItem(Key ItemToFind)
        {
            // Returns default(Value) (null for reference types, 0 for int) when the key is
            // missing, and in that case leaves the cursor unchanged.
            Value retValue;
            retValue = default(Value);
            try
            {
                List<Value> newValueList;

                if (this.dictMultiMap.TryGetValue(ItemToFind, out newValueList))
                {
                    if (newValueList.Count > 0)
                    {
                        retValue = newValueList[0];
                        this.CurrentKey = ItemToFind;
                        // Index 1 makes the next GetNextItem for the same key return the second
                        // value. E.g. with values [a, b, c], GetFirstItem gives a, then
                        // GetNextItem gives b, then c, then default(Value).
                        this.CurrentItemIndex = 1;
                    }
                }
            }
            catch (NullReferenceException nullref)
            {
                WriteLog("[Error] GetFirstItem(NullReferenceException) : " + nullref.Message);
            }
            catch (Exception e)
            {
                WriteLog("[Error] GetFirstItem : " + e.Message);
            }

            return retValue;
        }

        /// <summary>
        /// Gets the next value from Key item; public Value GetNextItem(Key ItemToFind)
        /// </summary>
        /// <param name="ItemToFind">One of Key structure entry.</param>
        /// <returns>Next Value stored in map [string, int ...]</returns>
        public Value GetNextItem(Key ItemToFind)
        {
            Value retValue;
            retValue = default(Value);
            try
            {
                List<Value> newValueList;
                if (this.dictMultiMap.TryGetValue(ItemToFind, out newValueList))
                {
                    //If another Key is requested than the current one, restart from the first value of that Key.
                    if (ItemToFind.CompareTo(this.CurrentKey) != 0)
                    {
                        // Switching keys loses the old position: walking key A, then key B, then A
                        // again restarts A from its first value.
                        this.CurrentItemIndex = 0;
                    }
                    // Past the end, the call returns default(Value) and the index stays at Count.
                    // Further calls for this key keep returning default until GetFirstItem or a
                    // call for another key resets the index.
                    if (this.CurrentItemIndex < newValueList.Count)
                    {
                        retValue = newValueList[this.CurrentItemIndex];
                        this.CurrentItemIndex++;
                        this.CurrentKey = ItemToFind;
                    }
                }
            }
            catch (NullReferenceException nullref)
            {
                WriteLog("[Error] GetNextItem(NullReferenceException) : " + nullref.Message);
            }
            catch (Exception e)
            {
                WriteLog("[Error] GetNextItem : " + e.Message);
            }
            return retValue;
        }


        /// <summary>
        /// Returns next value inside multimap; public Value Iterate(Key ItemToFind)
        /// </summary>
        /// <param name="ItemToFind">One of Key structure entry.</param>
        /// <returns>Value or null if there is no other data.</returns>
        public Value Iterate(Key ItemToFind)
        {
            // Uses the same cursor as GetNextItem. A default(Value) result means either that the
            // key's values are used up or that the key is absent, and the two cases look the same.
            return this.GetNextItem(ItemToFind);
        }

        /// <summary>
        /// Delete all items in the map by specific key.; public bool DeleteAll(Key KeyElement)
        /// </summary>
        /// <param name="KeyElement">One of Key structure entry.</param>
        /// <returns>bool true or false.</returns>
        public bool DeleteAll(Key KeyElement)
        {
            // Returns true only when the key existed.
            bool retcode = false;
            try
            {
                List<Value> newValueList;
                if (this.dictMultiMap.TryGetValue(KeyElement, out newValueList))
                {
                    // The list is cleared before the key is removed, so a list reference obtained
                    // earlier through GetItemAllValue becomes empty too.
                    newValueList.Clear();
                    this.dictMultiMap.Remove(KeyElement);
                    retcode = true;
                }
            }
            catch (NullReferenceException nullref)
            {
                WriteLog("[Error] DeleteAll(NullReferenceException) : " + nullref.Message);
            }
            catch (Exception e)
            {
                WriteLog("[Error] DeleteAll : " + e.Message);
            }
            return retcode;
        }

        /// <summary>
        /// Delete one pair by specific value; public bool Delete(Key KeyElement, Value ValueElement)
        /// </summary>
        /// <param name="KeyElement">One of Key structure entry.</param>
        /// <returns>bool true or false.</returns>
        public bool Delete(Key KeyElement, Value ValueElement)
        {
            // True is returned only when this removal emptied the list and the key was dropped.
            // E.g. with [a, b], Delete(k, a) returns false and leaves [b]; then Delete(k, b)
            // returns true and removes k.
            bool retcode = false;
            try
            {
                List<Value> newValueList;
                if (this.dictMultiMap.TryGetValue(KeyElement, out newValueList))
                {
                    // List.Remove drops only the first element equal to ValueElement, and does
                    // nothing if no element matches.
                    newValueList.Remove(ValueElement);
                    if (newValueList.Count == 0)
                    {
                        newValueList = null;
                        this.dictMultiMap.Remove(KeyElement);
                        retcode = true;
                    }
                }
            }
            catch (NullReferenceException nullref)
            {
                WriteLog("[Error] Delete(NullReferenceException) : " + nullref.Message);
            }
            catch (Exception e)
            {
                WriteLog("[Error] Delete : " + e.Message);
            }
            return retcode;
        }

        /// <summary>
        /// Disposes keys and values that are disposable and clears the map.
        /// </summary>
        public void Dispose()
        {
            // The lock and the dispose flag make every call after the first do nothing, including
            // the one from the finalizer.
            lock (this.lockThisToDispose)
            {
                if (!this.dispose)
                {
                    // Dispose pattern
                    this.dispose = true;
                    // Keys and values that implement IDisposable are disposed. Each Dispose call
                    // has its own try, so one failure is logged and the rest are still disposed.
                    foreach (KeyValuePair<Key, List<Value>> pair in this.dictMultiMap)
                    {
                        try
                        {
                            IDisposable obj = pair.Key as IDisposable;
                            if (obj != null)
                            {
                                obj.Dispose();
                            }
                        }
                        catch (NullReferenceException nullref)
                        {
                            WriteLog("[Error] Dispose(1)(NullReferenceException) : " + nullref.Message);
                        }
                        catch (Exception e)
                        {
                            WriteLog("[Error] Dispose(1) : " + e.Message);
                        }

                        foreach (Value val in pair.Value)
                        {
                            try
                            {
                                IDisposable obj = val as IDisposable;
                                if (obj != null)
                                {
                                    obj.Dispose();
                                }
                            }
                            catch (NullReferenceException nullref)
                            {
                                WriteLog("[Error] Dispose(2)(NullReferenceException) : " + nullref.Message);
                            }
                            catch (Exception e)
                            {
                                WriteLog("[Error] Dispose(2) : " + e.Message);
                            }
                        }
                        // Only the list's contents change here, not the dictionary, so the
                        // enclosing foreach over the dictionary stays valid.
                        pair.Value.Clear();
                    }
                    // Afterwards the map is empty, so a later GenerateBarcode returns
                    // ToBarERR_PARAMETER.
                    this.dictMultiMap.Clear();
                }
            }
        }

        /// <summary>
        /// The finalizer routes through Dispose, so values still held by the map are disposed when
        /// the object is finalized, unless Dispose already ran.
        /// </summary>
        ~MultimapBK()
        {
            this.Dispose();
        }

        /// <summary>
        /// path is a directory; WriteLog appends \ToBarcodeLog.txt to it. Until this is called
        /// nothing is logged, including constructor errors.
        /// </summary>
        public void SetLogPath(string path)
        {
            this.FilePath = path;
        }

        /// <summary>
        /// Generate PDF for barcode; 
        /// </summary>
        /// <returns>ToBarERR_SUCCESS on success, otherwise the error code.</returns>
        public ToBarERR GenerateBarcode(BarcodeAttr atrr)
        {
            // An empty map, including one after Dispose, ends the call here before any file is
            // created.
            if (dictMultiMap.Keys.Count == 0)
            {
                WriteLog("[Error] No found any data to MultiMap DataBase (MultiMap'size = " + dictMultiMap.Keys.Count.ToString() + ")");
                return ToBarERR.ToBarERR_PARAMETER;
            }

            WriteLog("Start GenerateBarcode(Android)");
            //barcode pdf
            PdfWriter writer = null;
            PdfPTable barcodedocTable = null;

            Document barcodedoc = new Document();

            //create pdf file
            try
            {
                // FileMode.Create overwrites an existing file at atrr.Destination. The page event
                // is assigned before Open, so it is attached before the document starts.
                writer = PdfWriter.GetInstance(barcodedoc, new FileStream(atrr.Destination, FileMode.Create));
                //Add two line TopOfPage and Footer
                TwoColumnHeaderFooter PageEvent = new TwoColumnHeaderFooter();
                PageEvent.TopOfPage = atrr.TopOfPage;
                PageEvent.Footer = atrr.Footer;
                PageEvent.FontFamily = atrr.FontFamily;
                writer.PageEvent = PageEvent;
                barcodedoc.Open();

            }
            catch (NullReferenceException nullref)
            {
                WriteLog("[Error] Create PDF File(NullReferenceException) : " + nullref.Message);
                // If GetInstance or Open threw, the document may not be open, so it is closed only
                // when it is.
                if (barcodedoc.IsOpen())
                    barcodedoc.Close();
                return ToBarERR.ToBarERR_CREATEPDF;
            }
            catch (Exception e)
            {
                WriteLog("[Error] Create PDF File : " + e.Message);
                if (barcodedoc.IsOpen())
                    barcodedoc.Close();
                return ToBarERR.ToBarERR_CREATEPDF;
            }

            WriteLog("Sort Multi Map");
            // OrderBy uses the default comparer for Key, so entries come out in ascending key
            // order (enum keys by their numeric value). The payload order therefore depends only
            // on the keys, not on the order of insertion.
            var output = dictMultiMap.OrderBy(objDic => objDic.Key);    //sort by key

            string alldata;

            string keyTemp1 = "";
            string valueTemp1 = "";
            string FinialAllData = "";
            string split2 = ":";

            foreach (KeyValuePair<Key, List<Value>> kvp in output)
            {
                // The key's text, e.g. "A_B_C", is split on '_'. The first segment selects the
                // multi-value path below, and OteherItem also looks at the last or the second
                // segment.
                string[] strList = kvp.Key.ToString().Split('_');

                // IndexOf(...) == 0 is a prefix test on the first segment, so "TE" also matches
                // any first segment that begins with TE. Matching keys write every value that
                // passes CheckUpdata; all other keys write only their first value.
                if (strList[0].IndexOf("TRANSFER") == 0 ||
                    strList[0].IndexOf("INSTALLATION") == 0 ||
                    OteherItem(strList) == true ||
                    strList[0].IndexOf("WIFI") == 0 ||
                    strList[0].IndexOf("CELLULAR") == 0 ||
                    strList[0].IndexOf("TE") == 0 ||
                    strList[0].IndexOf("BUTTON") == 0 ||
                    strList[0].IndexOf("READER") == 0 ||
                    strList[0].IndexOf("PERMISSION") == 0 ||
                    strList[0].IndexOf("INTENT") == 0 ||
                    strList[0].IndexOf("CERTIFICATION") == 0)
                {
                    try
                    {
                        string newPayload = string.Empty;
                        if (kvp.Key.ToString().IndexOf(strList[0]) == 0)
                        {
                            List<Value> values = this.GetItemAllValue(kvp.Key);
                            keyTemp1 = kvp.Key.ToString();
                            if (values==null)
                            {
                                WriteLog("[Error] GetItemAllValue return Null. Key : " + keyTemp1);
                                return ToBarERR.ToBarERR_CLASS2PAYLOAD;
                            }

                            for (int i = 0; i <= values.Count - 1; i++)
                            {
                                valueTemp1 = values[i].ToString();
                                // Values that CheckUpdata rejects (empty strings, int -1) are left
                                // out; e.g. values "a", "", "b" give "a?/b". If every value is
                                // rejected, the entry is still written with an empty payload, such
                                // as "1a:".
                                if (CheckUpdata(values[i]))
                                {
                                    if (string.IsNullOrEmpty(newPayload))
                                        newPayload += values[i].ToString();
                                    else
                                        newPayload += AddValueSp + values[i].ToString();
                                }
                            }
                        }

                        if (string.IsNullOrEmpty(FinialAllData))
                        {
                            // Convert.ToInt32 needs a key that converts to int, such as an enum.
                            // The number is written in lowercase hex, so a key with value 26 gives
                            // "1a:" followed by the payload.
                            FinialAllData = Convert.ToString(Convert.ToInt32(kvp.Key), 16) + split2 + newPayload;
                        }
                        else
                        {
                            // Later entries are prefixed with ItemSp, e.g. "1a:x!/1b:y".
                            FinialAllData += ItemSp + Convert.ToString(Convert.ToInt32(kvp.Key), 16) + split2 + newPayload;
                        }
                    }
                    catch (NullReferenceException nullref)
                    {
                        WriteLog("[Error] kvp.Value.Count > 1(NullReferenceException) : " + nullref.Message);
                        WriteLog("[Error] kvp.Key :" + kvp.Key.ToString() + " kvp1.Key : " + keyTemp1 + " kvp1.Value : " + valueTemp1);
                        barcodedoc.Close();
                        // Any failure in this branch closes the document and stops with
                        // ToBarERR_CLASS2PAYLOAD, so no key after this one is encoded.
                        return ToBarERR.ToBarERR_CLASS2PAYLOAD;
                    }
                    catch (Exception e)
                    {
                        WriteLog("[Error] kvp.Value.Count > 1 : " + e.Message);
                        WriteLog("[Error] kvp.Key :" + kvp.Key.ToString() + " kvp1.Key : " + keyTemp1 + " kvp1.Value : " + valueTemp1);
                        barcodedoc.Close();
                        return ToBarERR.ToBarERR_CLASS2PAYLOAD;
                    }
                }
                else
                {
                    List<Value> values = this.GetItemAllValue(kvp.Key);

                    if (string.IsNullOrEmpty(FinialAllData))
                    {
                        // values[0] is written without the CheckUpdata filter, so an empty string
                        // or -1 goes in unchanged; e.g. the int 5 under key 3 gives "3:5".
                        FinialAllData = Convert.ToString(Convert.ToInt32(kvp.Key), 16) + split2 + values[0].ToString();
                    }
                    else
                    {
                        FinialAllData += ItemSp + Convert.ToString(Convert.ToInt32(kvp.Key), 16) + split2 + values[0].ToString();
                    }
                }
            }

            WriteLog("AllData length : " + FinialAllData.Length);
            // The text is DES-encrypted and Base64-encoded. An empty result comes only from the
            // encryption's catch path, because even an empty input encrypts to one padded block.
            FinialAllData = desEncryptBase64(FinialAllData);
            WriteLog(FinialAllData);
            if (FinialAllData.Length == 0)
            {
                return ToBarERR.ToBarERR_DESENCRYPT;
            }
            WriteLog("Encrypt Data add hander");

            // Prefixes the 14-character header, which the block-splitting methods later rewrite.
            alldata = CreateHander(FinialAllData);

            List<Bitmap> bitlist;

            //save barcode to pdf file
            if (atrr.BarcodType == BARCODETYPE.ONE_DIMENSION)
            {

                // Create1D returns null on failure, which leaves barcodedocTable null and ends in
                // ToBarERR_CREATEPDF.
                var desallData = Create1D(alldata);

                if (desallData != null)
                {
                    WriteLog("Save Code128 Image");
                    barcodedocTable = SaveCode128Image(desallData, atrr, writer.DirectContent);
                }
            }
            else
            {
                // An unlisted Format falls into the QR branch through default. Data Matrix images
                // use the one-per-row layout of SavePDF417Image.
                switch (atrr.Format)
                {
                    case FORMAT.QRCODE:
                    default:
                        bitlist = CreateQRCodeImage(alldata, atrr);
                        if (bitlist != null)
                        {
                            barcodedocTable = SaveQRCodeImage(bitlist, atrr);
                        }
                        break;
                    case FORMAT.DATAMATRIX:
                        bitlist = CreateDataMatrixImage(alldata, atrr);
                        if (bitlist != null)
                        {
                            barcodedocTable = SavePDF417Image(bitlist, atrr);
                        }
                        break;
                    case FORMAT.PDF417:
                        bitlist = CreatePDF417Image(alldata, atrr);
                        if (bitlist != null)
                        {
                            barcodedocTable = SavePDF417Image(bitlist, atrr);
                        }
                        break;
                }
            }

            // barcodedocTable is null when image creation failed; the document is closed in both
            // cases.
            if (barcodedocTable != null)
            {
                barcodedoc.Add(barcodedocTable);
                barcodedoc.Close();

                WriteLog("Create pdf successfully");
                return ToBarERR.ToBarERR_SUCCESS;
            }
            else
            {
                barcodedoc.Close();
                WriteLog("Fail to create pdf");
                return ToBarERR.ToBarERR_CREATEPDF;
            }
        }

        /// <summary>
        /// WriteLog log string to Debug file; public void WriteLog(string temp)
        /// </summary>
        /// <param name="temp"> string.</param>
        /// <returns> void</returns>
        public void WriteLog(string temp)
        {
            // Without a directory set by SetLogPath, every message is dropped.
            if (string.IsNullOrEmpty(FilePath))
                return;

            // The file is opened in append mode and closed on each call, so each line is written
            // immediately. The path is built with a backslash, e.g. C:\logs gives
            // C:\logs\ToBarcodeLog.txt. Failures go to Trace and never reach the caller.
            try
            {
                StreamWriter sw = new StreamWriter(FilePath + "\\ToBarcodeLog.txt", true);
                // Each line is prefixed with a bracketed timestamp in yyyyMMdd_HH:mm:ss form.
                string curDateTimeStr = DateTime.Now.ToString("yyyyMMdd_HH:mm:ss");
                temp = "[" + curDateTimeStr + "]  " + temp;
                sw.WriteLine(temp);
                sw.Close();
            }
            catch (NullReferenceException nullref)
            {
                System.Diagnostics.Trace.WriteLine("[Error] WriteLog(NullReferenceException) : " + nullref.Message);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
        }


        /// <summary>
        /// Lays out one numbered Code 128 barcode per row in a 12-column table locked at 500
        /// points. Each row holds a 2-column label and a 10-column barcode and is followed by a
        /// blank full-width spacer row.
        /// </summary>
        private PdfPTable SaveCode128Image(String[] desallData, BarcodeAttr atrr, PdfContentByte cb)
        {
            PdfPCell desallDataPhrasecell = null;
            PdfPCell desallDatacell = null;

            PdfPTable desallDataTB = new PdfPTable(12);
            desallDataTB.TotalWidth = 500f;
            desallDataTB.LockedWidth = true;

            var space = new PdfPCell(new Phrase(" ", NormalSize));
            space.Border = Rectangle.NO_BORDER;
            space.Colspan = 12;

            // The comment row and its spacer are added only when a comment is set and
            // CreateComment could build a font.
            if (!string.IsNullOrEmpty(atrr.Comment))
            {
                PdfPCell Commentcell = CreateComment(atrr);
                if (Commentcell != null)
                {
                    desallDataTB.AddCell(Commentcell);
                    desallDataTB.AddCell(space);
                }
            }

            for (int ind = 0; ind <= desallData.Length - 1; ind++)
            {
                // Labels are 1-based: the first chunk is labelled "   1.".
                desallDataPhrasecell = new PdfPCell(new Phrase("   " + (ind + 1).ToString() + ".", NormalSize));
                desallDataPhrasecell.Border = Rectangle.NO_BORDER;
                desallDataPhrasecell.Colspan = 2;
                desallDataTB.AddCell(desallDataPhrasecell);

                //barcode 128
                Barcode128 code128 = new Barcode128();
                code128.CodeType = Barcode128.CODE128;

                code128.Code = desallData[ind];
                // The empty AltText is printed as the caption instead of the encoded string.
                code128.AltText = "";

                // CreateImageWithBarcode draws on the writer's DirectContent, which is why cb
                // comes from writer.DirectContent; the two nulls leave the bar and text colours at
                // their defaults.
                desallDatacell = new PdfPCell(code128.CreateImageWithBarcode(cb, null, null));

                desallDatacell.Border = Rectangle.NO_BORDER;
                desallDatacell.Colspan = 10;
                desallDataTB.AddCell(desallDatacell);
                desallDataTB.AddCell(space);
            }
            return desallDataTB;
        }


        private PdfPCell CreateComment(BarcodeAttr atrr)
        {
            BaseColor basecolor;
            // Unknown or null colour names fall back to black. The match is case-sensitive, so
            // "Red" also gives black.
            switch (atrr.FontColor)
            {
                case "black":
                    basecolor = BaseColor.BLACK;
                    break;
                case "red":
                    basecolor = BaseColor.RED;
                    break;
                case "green":
                    basecolor = BaseColor.GREEN;
                    break;
                case "blue":
                    basecolor = BaseColor.BLUE;
                    break;
                case "pink":
                    basecolor = BaseColor.PINK;
                    break;
                case "orange":
                    basecolor = BaseColor.ORANGE;
                    break;
                default:
                    basecolor = BaseColor.BLACK;
                    break;
            }

            Font NormalChineseSize = null;
            // "US" uses the built-in Times Roman. Any other family is loaded through
            // BarcodeFont.GetResource, and if that returns null or throws, no font is set.
            switch (atrr.FontFamily)
            {
                case "US":
                  NormalChineseSize =   new Font(Font.FontFamily.TIMES_ROMAN, atrr.FontSize, atrr.FontType, basecolor);
                    break;
                default:
                    try
                    {
                        BaseFont bf = BarcodeFont.GetResource(atrr.FontFamily);
                        if(bf !=null)
                            NormalChineseSize = new Font(bf, atrr.FontSize, atrr.FontType, basecolor);
                    }
                    catch (Exception e)
                    {
                        WriteLog("FontFamily err = " + e.Message);
                    }
                    break;
            }
             
            // Returning null makes the callers skip both the comment and its spacer row.
            if(NormalChineseSize!=null)
            {
                PdfPCell Comment = new PdfPCell(new Phrase(atrr.Comment, NormalChineseSize));
                Comment.Border = Rectangle.NO_BORDER;
                Comment.Colspan = 12;

                return Comment;
            }

            return null;
        }

        /// <summary>
        /// Builds a 12-column table with two QR codes per row: each code takes a 1-column label and
        /// a 5-column image, so every second image completes a row.
        /// </summary>
        private PdfPTable SaveQRCodeImage(List<Bitmap> bitlist, BarcodeAttr atrr)
        {
            PdfPTable desallDataTB = new PdfPTable(12);
            desallDataTB.TotalWidth = 500f;
            desallDataTB.LockedWidth = true;

            PdfPCell desallDatacell = null;
            PdfPCell desallDataPhrasecell = null;

            var space = new PdfPCell(new Phrase(" ", NormalSize));
            space.Border = Rectangle.NO_BORDER;
            space.Colspan = 12;

            if (!string.IsNullOrEmpty(atrr.Comment))
            {
                PdfPCell Commentcell = CreateComment(atrr);
                if (Commentcell != null)
                {
                    desallDataTB.AddCell(Commentcell);
                    desallDataTB.AddCell(space);
                }
            }

            for (int ind = 0; ind <= bitlist.Count - 1; ind++)
            {
                desallDataPhrasecell = new PdfPCell(new Phrase("   " + (ind + 1).ToString() + ".", NormalSize));
                desallDataPhrasecell.Border = Rectangle.NO_BORDER;
                desallDataPhrasecell.Colspan = 1;
                desallDataTB.AddCell(desallDataPhrasecell);

                // The white colour and forceBW = true are passed to Image.GetInstance so the
                // bitmap is stored as a black-and-white image.
                desallDatacell = new PdfPCell(Image.GetInstance(bitlist[ind], new BaseColor(255, 255, 255), true))
                {
                    Colspan = 5,
                };
                desallDatacell.Border = Rectangle.NO_BORDER;

                desallDataTB.AddCell(desallDatacell);
            }
            // Two full-width spacer rows end the table.
            desallDataTB.AddCell(space);
            desallDataTB.AddCell(space);

            return desallDataTB;
        }

        /// <summary>
        /// Builds a single-column table that stacks barcodes one per row: each label, padded 10
        /// points above and below, sits on its own row with its image on the next row. Data Matrix
        /// output uses this layout too.
        /// </summary>
        private PdfPTable SavePDF417Image(List<Bitmap> bitlist, BarcodeAttr atrr)
        {
            PdfPTable desallDataTB = new PdfPTable(1);
            PdfPCell desallDatacell = null;
            PdfPCell desallDataPhrasecell = null;

            var space = new PdfPCell(new Phrase(" ", NormalSize));
            space.Border = Rectangle.NO_BORDER;
            space.Colspan = 12;

            if (!string.IsNullOrEmpty(atrr.Comment))
            {
                PdfPCell Commentcell = CreateComment(atrr);
                if (Commentcell != null)
                {
                    desallDataTB.AddCell(Commentcell);
                    desallDataTB.AddCell(space);
                }
            }
            for (int ind = 0; ind <= bitlist.Count - 1; ind++)
            {
                desallDataPhrasecell = new PdfPCell(new Phrase("   " + (ind + 1).ToString() + ".", NormalSize));
                desallDataPhrasecell.Border = Rectangle.NO_BORDER;
                desallDataPhrasecell.PaddingTop = 10f;
                desallDataPhrasecell.PaddingBottom = 10f;
                desallDataTB.AddCell(desallDataPhrasecell);

                desallDatacell = new PdfPCell(Image.GetInstance(bitlist[ind], new BaseColor(255, 255, 255), true));
                desallDatacell.Border = Rectangle.NO_BORDER;
                desallDatacell.PaddingTop = 0f;
                desallDatacell.PaddingBottom = 0f;
                desallDataTB.AddCell(desallDatacell);
            }
            desallDataTB.AddCell(space);
            desallDataTB.AddCell(space);
            return desallDataTB;
        }

        /// <summary>
        /// Builds the 14-character header. It holds a 2-digit random id, "0000" (later replaced by
        /// the hex total length), "001", "000" (later replaced by the block count) and two spaces
        /// (later replaced by the checksum).
        /// </summary>
        private string CreateHander(string payload)
        {
            // Next(99) yields 0 to 98, padded to two digits, e.g. 7 becomes "07"; every later
            // block header repeats these two characters.
            var pid = new Random().Next(99).ToString().PadLeft(2, '0');
            var detatype = "0000";
            var version = "001";
            var log = "000";
            var remaindData = "  ";

            String alldata = pid + detatype + version + log + remaindData + payload;

            return alldata;
        }

        private String[] Create1D(String allData)
        {
            try
            {
                string NewallData = InsertIndexToAllDataFor1D(allData);

                const int SplitLength = 32;

                // Ceiling division: e.g. 140 characters give 4 full chunks plus one 12-character
                // chunk, 5 in all. Each chunk already starts with the header that was inserted for
                // it.
                int stringCount = NewallData.Length / SplitLength;
                if ((NewallData.Length % SplitLength) != 0)
                {
                    stringCount += 1;
                }
                String[] arrayClass = new String[stringCount];
                for (int i = 0; i < stringCount; i++)
                {
                    for (int j = 0; j < SplitLength; j++)
                    {
                        if (j + (i * SplitLength) < NewallData.Length)
                        {
                            // Chunks start as null; += on a null string with a char yields a
                            // one-character string.
                            arrayClass[i] += NewallData[j + (i * SplitLength)];
                        }
                    }
                }

                WriteLog("[Code128] count = " + arrayClass.Length);
                return arrayClass;
            }
            catch (Exception e)
            {
                WriteLog("[Code128] error = " + e.Message);
                return null;
            }
        }


        private string InsertIndexToAllDataFor1D(string allData)
        {
            String alldata_length = "";
            // Estimates the block count for 32-character blocks. The first block carries 32 input
            // characters and each later block only 22, because 10 of its characters go to the
            // inserted header. E.g. 100 characters: (100 - 32) / 22 * 10 = 30, then (100 + 30) /
            // 32 = 4 with remainder 2, so 5 blocks.
            int version = (allData.Length + (allData.Length - 32) / 22 * 10) / 32;
            int schemaIndex = 0;

            String SchemaIndex;
            int i, count;

            if (((allData.Length + (allData.Length - 32) / 22 * 10) % 32) > 0)
                version += 1;


            // The block count is padded to three digits below, e.g. 5 becomes "005".
            alldata_length = Convert.ToString(version);

            if (alldata_length.Length < 3)
            {
                count = alldata_length.Length;
                for (i = 0; i < (3 - count); i++)
                {
                    alldata_length = "0" + alldata_length;
                }
            }

            // The first two characters are the random id from CreateHander.
            var head2bit = allData.Substring(0, 2);
            // The checksum covers the whole string before any insertion or rewrite, including the
            // header's two spaces.
            var stamp = CalculateChecksum(allData);

            // allData.Length grows as headers are inserted, so the loop also walks the new
            // characters and stops at each 32-character boundary of the final string. For 100
            // input characters, inserts happen at 32, 64, 96 and 128, giving 140.
            for (int index = 0; index < allData.Length; index++)
            {
                if (index % 32 == 0)
                {
                    schemaIndex++;
                    SchemaIndex = schemaIndex.ToString();
                    if (SchemaIndex.Length < 3)
                    {
                        count = SchemaIndex.Length;
                        for (i = 0; i < (3 - count); i++)
                        {
                            SchemaIndex = "0" + SchemaIndex;
                        }
                    }

                    if (index != 0)
                    {
                        // Each later block starts with a 10-character header: id (2), block number
                        // (3), block count (3) and checksum (2).
                        allData = allData.Insert(index, head2bit + SchemaIndex + alldata_length + stamp);
                    }
                    else
                    {
                        // Block 1 keeps the CreateHander header, and its two spaces at positions
                        // 12 and 13 become the checksum. The length is unchanged, so the later
                        // block boundaries don't move.
                        allData = allData.Remove(12, 2);
                        allData = allData.Insert(12, stamp);
                    }
                }
            }

            // Total length in lowercase hex, padded to four digits, e.g. 140 gives "008c". The
            // rewrites below keep the length the same, so this value stays correct.
            var lengthtemp = Convert.ToString(allData.Length, 16);
            if (lengthtemp.Length < 4)
            {
                count = lengthtemp.Length;
                for (i = 0; i < (4 - count); i++)
                {
                    lengthtemp = "0" + lengthtemp;
                }
            }

            // Characters 9-11 ("000") become the block count and characters 2-5 ("0000") become
            // the length. Both are equal-width swaps as long as the count fits in three digits and
            // the length in four hex digits.
            allData = allData.Remove(9, 3);
            allData = allData.Insert(9, alldata_length);

            allData = allData.Remove(2, 4);
            allData = allData.Insert(2, lengthtemp);

            WriteLog("Finial Data : " + allData);

            return allData;
        }

        private List<Bitmap> CreateQRCodeImage(string allData, BarcodeAttr atrr)
        {
            var options = new EncodingOptions();
            // Camera output is a fixed 200 × 200 with no margin. Otherwise the size follows
            // BlockSize: 1024 gives 150, 2048 gives 200, and anything else gives 100.
            if (atrr.Camera)
            {
                options.Width = 200;
                options.Height = 200;
                options.Margin = 0;
            }
            else
            {
                switch (atrr.BlockSize)
                {
                    case 1024:
                        options.Width = 150;
                        options.Height = 150;
                        break;
                    case 2048:
                        options.Width = 200;
                        options.Height = 200;
                        break;
                    default:
                        options.Width = 100;
                        options.Height = 100;
                        break;
                }
            }

            var writer = new BarcodeWriter()
            {
                Format = BarcodeFormat.QR_CODE,
                Options = options,
            };

            var barcode2DList = new List<Bitmap>();

            try
            {
                // Header insertion uses the same BlockSize as the splitting below, so every chunk
                // begins with its own header.
                string NewallData = InsertIndexToAllDataFor2D(allData, atrr.BlockSize);

                // Ceiling division over BlockSize, as in Create1D.
                int version = NewallData.Length / atrr.BlockSize;
                if ((NewallData.Length % atrr.BlockSize) != 0)
                {
                    version += 1;
                }
                String[] arrayClass = new String[version];
                for (int i = 0; i < version; i++)
                {
                    for (int j = 0; j < atrr.BlockSize; j++)
                    {
                        if (j + (i * atrr.BlockSize) < NewallData.Length)
                        {
                            arrayClass[i] += NewallData[j + (i * atrr.BlockSize)];
                        }
                    }

                    WriteLog(string.Format("[QRCode] Data = {0} ", arrayClass[i]));
                    // Each chunk becomes one QR bitmap. If Write throws for any chunk, all images
                    // are discarded and null is returned.
                    var qrBitMap = writer.Write(arrayClass[i]);
                    WriteLog(string.Format("[QRCode] Width = {0} Height = {1}", qrBitMap.Width, qrBitMap.Height));
                    barcode2DList.Add(qrBitMap);
                }
            }
            catch (Exception e)
            {
                WriteLog("[QRCode] error = " + e.Message);
                return null;
            }
            WriteLog("[QRCode] count = " + barcode2DList.Count);
            return barcode2DList;
        }

        private List<Bitmap> CreateDataMatrixImage(string allData, BarcodeAttr atrr)
        {
            var options = new EncodingOptions();

            // Only BlockSize 1024 gets 150 × 150; every other value, 2048 included, gets 100 ×
            // 100.
            switch (atrr.BlockSize)
            {
                case 1024:
                    options.Width = 150;
                    options.Height = 150;
                    break;
                default:
                    options.Width = 100;
                    options.Height = 100;
                    break;
            }

            var writer = new BarcodeWriter()
            {
                Format = BarcodeFormat.DATA_MATRIX,
                Options = options,
            };

            var barcode2DList = new List<Bitmap>();

            try
            {
                string NewallData = InsertIndexToAllDataFor2D(allData, atrr.BlockSize);


                int version = NewallData.Length / atrr.BlockSize;
                if ((NewallData.Length % atrr.BlockSize) != 0)
                {
                    version += 1;
                }
                String[] arrayClass = new String[version];
                for (int i = 0; i < version; i++)
                {
                    for (int j = 0; j < atrr.BlockSize; j++)
                    {
                        if (j + (i * atrr.BlockSize) < NewallData.Length)
                        {
                            arrayClass[i] += NewallData[j + (i * atrr.BlockSize)];
                        }
                    }

                    var qrBitMap = writer.Write(arrayClass[i]);
                    WriteLog(string.Format("[Data Matrix] Width = {0} Height = {1}", qrBitMap.Width, qrBitMap.Height));
                    barcode2DList.Add(qrBitMap);
                }
            }
            catch (Exception e)
            {
                WriteLog("[Data Matrix] error = " + e.Message);
                return null;
            }
            WriteLog("[Data Matrix] count = " + barcode2DList.Count);
            return barcode2DList;
        }

        private List<Bitmap> CreatePDF417Image(string allData, BarcodeAttr atrr)
        {
            var options = new EncodingOptions();
            // The size is 100 × 100 with a margin of 10, whatever BlockSize is.
            options.Height = 100;
            options.Width = 100;
            options.Margin = 10;

            var writer = new BarcodeWriter()
            {
                Format = BarcodeFormat.PDF_417,
                Options = options,
            };

            var barcode2DList = new List<Bitmap>();

            try
            {
                String NewallData = InsertIndexToAllDataFor2D(allData, atrr.BlockSize);

                int version = NewallData.Length / atrr.BlockSize;
                if ((NewallData.Length % atrr.BlockSize) != 0)
                {
                    version += 1;
                }
                String[] arrayClass = new String[version];
                for (int i = 0; i < version; i++)
                {
                    for (int j = 0; j < atrr.BlockSize; j++)
                    {
                        if (j + (i * atrr.BlockSize) < NewallData.Length)
                        {
                            arrayClass[i] += NewallData[j + (i * atrr.BlockSize)];
                        }
                    }

                    var qrBitMap = writer.Write(arrayClass[i]);
                    WriteLog(string.Format("[PDF417] Width = {0} Height = {1}", qrBitMap.Width, qrBitMap.Height));
                    barcode2DList.Add(qrBitMap);
                }
            }
            catch (Exception e)
            {
                WriteLog("[PDF417] error = " + e.Message);
                return null;
            }
            WriteLog("[PDF417] count = " + barcode2DList.Count);
            return barcode2DList;
        }

        private string InsertIndexToAllDataFor2D(string allData, int TwoDSplitLen)
        {
            // Uses the same estimate as the 1D version with block length TwoDSplitLen: each later
            // block holds TwoDSplitLen - 10 input characters. E.g. 2000 characters with 1024:
            // (2000 - 1024) / 1014 * 10 = 0, and 2000 / 1024 = 1 remainder 976, so 2 blocks. For
            // input shorter than one block, the negative difference divides to 0 because C#
            // integer division truncates toward zero.
            int version = (allData.Length + (allData.Length - TwoDSplitLen) / (TwoDSplitLen - 10) * 10) / TwoDSplitLen;
            int schemaIndex = 0;

            if (((allData.Length + (allData.Length - TwoDSplitLen) / (TwoDSplitLen - 10) * 10) % TwoDSplitLen) > 0)
                version += 1;

            var alldata_length = Convert.ToString(version).PadLeft(3, '0');
            var head2bit = allData.Substring(0, 2);
            var stamp = CalculateChecksum(allData);

            // With 2000 characters and a block length of 1024, the only insert is at 1024, giving
            // 2010 characters.
            for (int index = 0; index < allData.Length; index++)
            {
                if (index % TwoDSplitLen == 0)
                {
                    schemaIndex++;
                    var SchemaIndex = Convert.ToString(schemaIndex).PadLeft(3, '0');

                    if (index != 0)
                    {
                        allData = allData.Insert(index, head2bit + SchemaIndex + alldata_length + stamp);
                    }
                    else
                    {
                        allData = allData.Remove(12, 2);
                        allData = allData.Insert(12, stamp);
                    }
                }
            }
            WriteLog("Finial Length: " + allData.Length);
            // e.g. 2010 gives "07da".
            var lengthtemp = Convert.ToString(allData.Length, 16).PadLeft(4, '0');

            // Equal-width swaps into block 1's header, as in the 1D version, so the block
            // boundaries stay where they are.
            allData = allData.Remove(9, 3);
            allData = allData.Insert(9, alldata_length);

            allData = allData.Remove(2, 4);
            allData = allData.Insert(2, lengthtemp);

            return allData;
        }

        /// <summary>
        /// Calculating a Checksum Value: adds together the ASCII byte values and returns the low byte as two hex digits
        /// </summary>
        private string CalculateChecksum(string dataToCalculate)
        {
            // Non-ASCII characters would encode as '?' (63); the input here is the Base64 text
            // plus the header, so it is all ASCII.
            byte[] btyeASCII = System.Text.Encoding.ASCII.GetBytes(dataToCalculate);

            int checksum = 0;
            foreach (byte chData in btyeASCII)
            {
                checksum += chData;
            }

            // Keeps the low byte of the sum. E.g. "AB" is 65 + 66 = 131 = 0x83, giving "83"; X2
            // yields two uppercase hex digits.
            checksum = checksum & 0xff;

            var ChecksumStr = checksum.ToString("X2");
            if (ChecksumStr.Length < 2)
            {
                int count = ChecksumStr.Length;
                for (int i = 0; i < (2 - count); i++)
                {
                    ChecksumStr = "0" + ChecksumStr;
                }
            }
            return ChecksumStr;
        }

        private string desEncryptBase64(string source)
        {
            try
            {
                // DESCryptoServiceProvider defaults to CBC mode with PKCS7 padding, so the output
                // is whole 8-byte blocks. E.g. 20 UTF-8 bytes are padded to 24, which
                // Base64-encodes to 32 characters.
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                // The key and IV are fixed, so the same input always produces the same output.
                byte[] key = Encoding.ASCII.GetBytes("DES_KEY_");
                byte[] iv = Encoding.ASCII.GetBytes("DES_IV__");
                byte[] dataToEncrypt = Encoding.UTF8.GetBytes(source);

                DES.Key = key;
                DES.IV = iv;

                string encrypt = "";
                using (MemoryStream mStream = new MemoryStream())
                {
                    using (CryptoStream cStream = new CryptoStream(mStream, DES.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cStream.Write(dataToEncrypt, 0, dataToEncrypt.Length);
                        // FlushFinalBlock writes the padded last block, so the memory stream is
                        // read only after it.
                        cStream.FlushFinalBlock();
                        encrypt = Convert.ToBase64String(mStream.ToArray());

                        
                    }
                }

                return encrypt;
            }
            catch (Exception e)
            {
                // Any failure returns an empty string, which GenerateBarcode turns into
                // ToBarERR_DESENCRYPT.
                WriteLog("[Error] desEncryptBase64 : " + e.Message);
                return "";
            }
        }



        /// <summary>
        /// Uses Rijndael with its default 128-bit block, CBC mode and zero padding, and returns
        /// Base64. Input is padded with zero bytes to a multiple of 16, e.g. 5 bytes become one
        /// 16-byte block and 24 Base64 characters.
        /// </summary>
        public static string Encrypt(string toEncrypt)
        {
            byte[] key = Encoding.UTF8.GetBytes("AES_KEY_PLACEHLD");
            byte[] iv = Encoding.UTF8.GetBytes("AES_IV__PLACEHLD");
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);
            byte[] resultArray = new RijndaelManaged() { Key = key, IV = iv, Mode = CipherMode.CBC, Padding = PaddingMode.Zeros }.CreateEncryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        /// <summary>
        /// Reverses Encrypt with the same key and IV. Zero padding is not stripped on decryption,
        /// so any zero bytes Encrypt added come back as trailing '\0' characters.
        /// </summary>
        public static string Decrypt(string toDecrypt)
        {
            byte[] key = Encoding.UTF8.GetBytes("AES_KEY_PLACEHLD");
            byte[] iv = Encoding.UTF8.GetBytes("AES_IV__PLACEHLD");

            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);
            byte[] resultArray = new RijndaelManaged() { Key = key, IV = iv, Mode = CipherMode.CBC, Padding = PaddingMode.Zeros }.CreateDecryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Encoding.UTF8.GetString(resultArray);

        }

        private void CheckEncoderPalyload(string chKey, ref string SPalyload)
        {
            if (chKey.Equals(Convert.ToString(100728836, 16)))
            {
                SPalyload = chKey + ":" + Encrypt(SPalyload);
            }
            else
            {
                SPalyload = chKey + ":" + SPalyload;
            }

        }


        /// <summary>
        /// Decides whether a value goes into a multi-value entry: an empty string and the int -1
        /// are dropped, and everything else, booleans included, is kept. Only values whose runtime
        /// type name is exactly String or Int32 are tested. A null value makes GenerateBarcode fail
        /// with ToBarERR_CLASS2PAYLOAD.
        /// </summary>
        private bool CheckUpdata(Object value)
        {
            bool UPData = true;
            if (value.GetType().Name == "String" && value.Equals(""))
            {
                UPData = false;
            }
            else if (value.GetType().Name == "Int32")
            {
                if (Convert.ToInt32(value) == -1)
                {
                    UPData = false;
                }
            }
            else if (value.GetType().Name == "Boolean")
            {
            }

            return UPData;
        }
        
        /// <summary>
        /// Adds more key groups to the multi-value path. These are keys whose first segment starts
        /// with AUTORUN and whose last segment is FILENAME, FILEPATH or NUMBER, and APPLOCK keys
        /// with one of the listed last segments. UHF and CUSTOM keys match on their second segment;
        /// e.g. "UHF_Q" matches and "UHF_X" does not.
        /// </summary>
        private bool OteherItem(string[] item)
        {
            bool retValue = false;
            string tmp;
            if (item[0].IndexOf("AUTORUN") == 0)
            {
                // item.Length - 1 is the last segment; for a one-segment key it is the first
                // segment itself.
                tmp = item[item.Length - 1];
                if ((tmp == "FILENAME") ||
                 (tmp == "FILEPATH") ||
                 (tmp == "NUMBER"))
                {
                    retValue = true;
                }
            }
            else if (item[0].IndexOf("APPLOCK") == 0)
            {
                tmp = item[item.Length - 1];
                switch (tmp)
                {
                    case "LABEL":
                    case "SITE":
                    case "ALLOWPKGRULE":
                    case "PACKAGENAME":
                    case "INTENT":
                    case "NAME":
                    case "LOCKTASK":
                    case "WHITELIST":
                    case "AUTOSTART":
                    case "HIDE":
                        retValue = true;
                        break;
                }
            }
            else if (item[0].IndexOf("UHF") == 0)
            {
                // Needs at least two segments; with only one, item[1] throws
                // IndexOutOfRangeException.
                tmp = item[1];
                if ((tmp == "Q") ||
                    (tmp == "GEN") ||
                    (tmp == "RFLINK"))
                {
                    retValue = true;
                }
            }
            else if (item[0].IndexOf("CUSTOM") == 0)
            {
                tmp = item[1];
                if ((tmp == "UNINSTALL") ||
                    (tmp == "DELETE"))
                {
                    retValue = true;
                }
            }

            return retValue;

        }
    }
}
