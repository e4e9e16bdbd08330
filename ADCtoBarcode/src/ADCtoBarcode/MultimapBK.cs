/*
 * Collects keyed settings in a multimap, flattens them into one delimited string, encrypts it,
 * cuts it into numbered segments and renders each segment as a barcode image for a PDF. Add, the
 * cursor getters and the Delete methods maintain the per-key value lists. GenerateBarcode then
 * walks the keys in sorted order, builds "hexkey:value" items, DES-encrypts and Base64-encodes
 * them, prefixes a 14-character header and hands the result to one of the Create methods. Those
 * methods call the InsertIndex helpers to stamp a header into each block, split on the block
 * length, render with ZXing and, when History is set, record the segments in SQLite.
 * RegenerateBarcode re-renders segments that are already split, without touching the map or the
 * database.
 */
using System;
using System.Collections.Generic;
using TallaTia;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Drawing;
using ZXing;
using ZXing.Common;
using System.Data.SQLite;
using Configuration;

namespace ADCtoBarcode
{
    /// <summary>
    /// Keys must be IComparable because GenerateBarcode sorts by key and GetNextItem compares
    /// against the cursor key. GenerateBarcode also needs each key to convert with Convert.ToInt32
    /// and to give a '_' separated name from ToString.
    /// </summary>
    public class MultimapBK<Key, Value> : System.IDisposable where Key : System.IComparable
    {
        /// <summary>
        /// Each key maps to a list of values. Add creates a list only when inserting a key's first
        /// value, and Delete and DeleteAll remove the key once its list is emptied, so a key
        /// present here normally holds at least one value.
        /// </summary>
        private System.Collections.Generic.Dictionary<Key, System.Collections.Generic.List<Value>> dictMultiMap;
        /// <summary>
        /// Set once by Dispose under the lock, so a second call, including the one from the
        /// finalizer, does nothing.
        /// </summary>
        private bool dispose;

        //遞回相關
        private int CurrentItemIndex;
        /// <summary>
        /// Cursor shared by GetFirstItem and GetNextItem: the key last read and the index of the
        /// next value to hand out. There is one cursor per instance, so reading two keys
        /// alternately restarts each of them from its first value.
        /// </summary>
        private Key CurrentKey;
        //H13_0925新增
        private const String ItemSp = "!/";
        /// <summary>
        /// ItemSp joins the "hexkey:content" items in the plaintext built by GenerateBarcode;
        /// AddValueSp joins several values of one key inside an item's content.
        /// </summary>
        private const String AddValueSp = "?/";
        //Sqlite 保持檔名和 Source 與 ADC exe 名稱一致
        private const string DbFileName = "observer.bin";
        /// <summary>
        /// Written to the Source column when BarcodeAttr.Source is null or empty.
        /// </summary>
        private const string SourceName = "ADCtoBarcode";
        /// <summary>
        /// Guards Dispose, so an explicit call and the finalizer cannot walk and clear the map at
        /// the same time.
        /// </summary>
        private object lockThisToDispose = new object();

        //TitleName
        public string TitleName = string.Empty;
        #region 初始化
        //Contructor
        public MultimapBK()
        {
            try
            {
                // The cursor index starts at 0, so a GetNextItem call made before any GetFirstItem
                // begins at the first value of whatever key it is given.
                CurrentKey = default(Key);
                CurrentItemIndex = 0;
                dispose = false;
                dictMultiMap = new Dictionary<Key, List<Value>>();
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("MultimapBK()" + ex.Message);
            }
        }
        /// <summary>
        /// Builds a new map with fresh lists holding the same values as DictToCopy: value-type
        /// values are copied and reference-type values are shared. TitleName and the cursor are not
        /// carried over. The ref modifier has no effect here because the argument is only read.
        /// </summary>
        public MultimapBK(ref MultimapBK<Key, Value> DictToCopy)
        {
            try
            {
                CurrentKey = default(Key);
                CurrentItemIndex = 0;
                dispose = false;
                dictMultiMap = new Dictionary<Key, List<Value>>();

                // A null source leaves the new instance empty instead of throwing.
                if (DictToCopy != null)
                {
                    Dictionary<Key, List<Value>>.Enumerator theOriDict = DictToCopy.dictMultiMap.GetEnumerator();
                    while (theOriDict.MoveNext())
                    {
                        // A new list per key keeps later Add or Delete calls on either instance
                        // from changing the other instance's lists.
                        List<Value> vNewList = new List<Value>();
                        System.Collections.Generic.List<Value>.Enumerator theOriListEnum = theOriDict.Current.Value.GetEnumerator();
                        while (theOriListEnum.MoveNext())
                        {
                            vNewList.Add(theOriListEnum.Current);
                        }

                        dictMultiMap.Add(theOriDict.Current.Key, vNewList);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                LogHelp.WriteError("MultimapBK(NullReferenceException) : " + ex.Message);
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("MultimapBK()" + ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// (要改成true) 表示已經釋放非受控資源
        /// </summary>
        public void Dispose()
        {
            // Dispose can run on the finalizer thread as well as on the caller's thread, hence the
            // lock.
            lock (lockThisToDispose)
            {
                // Only the first call walks the map; later calls return at once because the flag
                // is already true.
                if (dispose == false)
                {
                    dispose = true;
                    Dictionary<Key, List<Value>>.Enumerator dictIterator = this.dictMultiMap.GetEnumerator();
                    while (dictIterator.MoveNext())
                    {
                        try
                        {
                            // A null key cast to IDisposable stays null and is skipped. A key that
                            // does not implement IDisposable throws InvalidCastException on the
                            // cast; the general catch logs it, and the values of that key are
                            // still processed.
                            System.IDisposable disposable = (System.IDisposable)dictIterator.Current.Key;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                        catch (NullReferenceException ex)
                        {
                            LogHelp.WriteError("Dispose(1)(NullReferenceException) : " + ex.Message);
                        }
                        catch (Exception e)
                        {
                            LogHelp.WriteError("Dispose(1) : " + e.Message);
                        }

                        // Each value gets its own try, so one failing cast or Dispose does not
                        // stop the remaining values from being disposed.
                        List<Value>.Enumerator valueListIterator = dictIterator.Current.Value.GetEnumerator();
                        while (valueListIterator.MoveNext())
                        {
                            try
                            {
                                System.IDisposable disposable = (System.IDisposable)valueListIterator.Current;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }
                            catch (NullReferenceException ex)
                            {
                                LogHelp.WriteError("Dispose(2)(NullReferenceException) : " + ex.Message);
                            }
                            catch (Exception e)
                            {
                                LogHelp.WriteError("Dispose(2) : " + e.Message);
                            }
                        }
                        // The lists are emptied as well as removed from the map, so any list
                        // reference obtained earlier through GetItemAllValue is seen empty
                        // afterwards.
                        dictIterator.Current.Value.Clear();
                    }
                    dictMultiMap.Clear();
                }
            }
        }

        //Destructor
        ~MultimapBK()
        {
            // The finalizer falls back to the same Dispose; the dispose flag keeps it from
            // repeating work already done by an explicit call.
            Dispose();
        }
        #region common method
        /// <summary>
        /// With plural true the value is appended, duplicates included, and the list is created on
        /// a key's first value. With plural false an existing key is left untouched and the new
        /// value is dropped, so the first value wins. Example: Add(k,"a",false) then
        /// Add(k,"b",false) leaves [a]; with plural true the list becomes [a,b].
        /// </summary>
        public void Add(Key KeyElement, Value ValueElement, bool plural)
        {
            try
            {
                List<Value> keyVlueList = null;
                if (plural == true)
                {
                    if (dictMultiMap.TryGetValue(KeyElement, out keyVlueList))
                    {
                        keyVlueList.Add(ValueElement);
                    }
                    else
                    {
                        keyVlueList = new List<Value> { ValueElement };
                        dictMultiMap.Add(KeyElement, keyVlueList);
                    }
                }
                else
                {
                    if (!dictMultiMap.ContainsKey(KeyElement))
                    {
                        keyVlueList = new List<Value> { ValueElement };
                        dictMultiMap.Add(KeyElement, keyVlueList);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                LogHelp.WriteError(" Add(NullReferenceException) : " + ex.Message);
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("Add : " + ex.Message);
            }
        }
        /// <summary>
        /// Returns the live list stored for the key, not a copy, or null when the key is absent.
        /// GenerateBarcode relies on that null to report a missing key.
        /// </summary>
        private List<Value> GetItemAllValue(Key ItemToFind)
        {
            List<Value> FindValue = null;
            try
            {
                dictMultiMap.TryGetValue(ItemToFind, out FindValue);
            }
            catch (NullReferenceException ex)
            {
                LogHelp.WriteError("GetItemAllValue(NullReferenceException) : (GetItemAllValue return Null)  " + ex.Message);
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("GetItemAllValue : (GetItemAllValue return Null)  " + ex.Message);
            }
            return FindValue;
        }
        /// <summary>
        /// Returns the first value and moves the cursor to index 1, so a following GetNextItem with
        /// the same key continues from the second value. An unknown key or an empty list returns
        /// default(Value) and leaves the cursor unchanged.
        /// </summary>
        public Value GetFirstItem(Key ItemToFind)
        {
            Value value = default(Value);
            try
            {
                List<Value> wantList;
                if (dictMultiMap.TryGetValue(ItemToFind, out wantList) && wantList.Count > 0)
                {
                    value = wantList[0];
                    CurrentKey = ItemToFind;
                    CurrentItemIndex = 1;
                }
            }
            catch (NullReferenceException ex)
            {
                LogHelp.WriteError("GetFirstItem(NullReferenceException) : " + ex.Message);
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("GetFirstItem : " + ex.Message);
            }
            return value;
        }
        /// <summary>
        /// Steps the shared cursor through the key's list. Example with values [a,b,c]:
        /// GetFirstItem(k) gives a, then GetNextItem(k) gives b, then c, then default(Value) with
        /// the index staying at 3. An unknown key returns default(Value) without touching the
        /// cursor.
        /// </summary>
        public Value GetNextItem(Key ItemToFind)
        {
            Value value = default(Value);
            try
            {
                List<Value> wantList;
                if (dictMultiMap.TryGetValue(ItemToFind, out wantList))
                {
                    // A key other than the cursor key restarts at index 0, so switching keys
                    // begins at that key's first value.
                    if (ItemToFind.CompareTo(CurrentKey) != 0)
                    {
                        CurrentItemIndex = 0;
                    }
                    // Past the end nothing changes, so repeated calls keep returning
                    // default(Value); a caller cannot tell this apart from a stored default value.
                    if (CurrentItemIndex < wantList.Count)
                    {
                        value = wantList[CurrentItemIndex];
                        CurrentItemIndex++;
                        CurrentKey = ItemToFind;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                LogHelp.WriteError("GetNextItem(NullReferenceException) : " + ex.Message);
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("GetNextItem : " + ex.Message);
            }
            return value;
        }
        /// <summary>
        /// Alias for GetNextItem with the same cursor behaviour.
        /// </summary>
        public Value Iterate(Key ItemToFind)
        {
            return GetNextItem(ItemToFind);
        }

        /// <summary>
        /// Returns true when the key existed. The list is cleared before removal, so anyone still
        /// holding it through GetItemAllValue sees it empty.
        /// </summary>
        public bool DeleteAll(Key KeyElement)
        {
            bool found = false;
            try
            {
                List<Value> iterator;
                found = dictMultiMap.TryGetValue(KeyElement, out iterator);
                if (found == true)
                {
                    iterator.Clear();
                    dictMultiMap.Remove(KeyElement);
                }
            }
            catch (NullReferenceException ex)
            {
                LogHelp.WriteError("[Error] DeleteAll(NullReferenceException) : " + ex.Message);
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("[Error] DeleteAll : " + ex.Message);
            }
            return found;
        }
        /// <summary>
        /// Removes the first value equal to ValueElement. The result is true only when that removal
        /// empties the list and the key is dropped. Removing a value while others remain, or asking
        /// for a missing value or key, returns false.
        /// </summary>
        public bool Delete(Key KeyElement, Value ValueElement)
        {
            bool found = false;
            try
            {
                List<Value> ValueList;
                if (dictMultiMap.TryGetValue(KeyElement, out ValueList))
                {
                    // List.Remove deletes only the first equal element, so a duplicate added with
                    // plural true stays behind.
                    ValueList.Remove(ValueElement);
                    if (ValueList.Count == 0)
                    {
                        ValueList = null;
                        dictMultiMap.Remove(KeyElement);
                        found = true;
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                LogHelp.WriteError("Delete(NullReferenceException) : " + ex.Message);
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("Delete : " + ex.Message);
            }
            return found;
        }
        #endregion// common method

        #region Generate1DBarcode
        //--------------
        // Main
        //--------------
        //GenerateBarcode
        public ToBarERR GenerateBarcode(BarcodeAttr atrr)
        {
            // An empty map has nothing to encode, so no header, segment or PDF is produced.
            if (dictMultiMap.Keys.Count == 0)
            {
                LogHelp.WriteError("No found any data to MultiMap DataBase (MultiMap'size = " + dictMultiMap.Keys.Count);
                return ToBarERR.ToBarERR_PARAMETER;
            }

            LogHelp.WriteInfo("Start generate barcode");
            LogHelp.WriteInfo("Sort Multi Map");

            // Items are emitted in ascending key order, which fixes the order of the items in the
            // encrypted payload.
            var sortMultiMap = dictMultiMap.OrderBy(objDic => objDic.Key);

            string key = "";
            string value = "";
            string FinalStr = "";
            string check = ":";

            // Builds FinalStr as "hexkey:content" items joined by "!/". Example: an entry whose
            // integer value is 0x100 holding "abc", and a multi-valued entry 0x101 holding "x", ""
            // and "y", give "100:abc!/101:x?/y"; CheckUpdata drops the empty string.
            foreach (var kvp in sortMultiMap)
            {
                string MMF_Content = string.Empty;
                // str[0] is the text before the first '_' in the key's name and picks the prefix
                // groups below. A key without '_' gives a one-element array.
                string[] str = kvp.Key.ToString().Split('_');

                // Keys that match one of these prefixes or an OteherItem rule, or whose integer
                // value lies from 0x0E030000 through 0x0E030011, keep all their values; any other
                // key contributes only its first value. The prefix tests use IndexOf == 0, so "TE"
                // matches any name beginning with those letters. Short-circuit evaluation runs
                // OteherItem before the range test.
                if (str[0].IndexOf("TRANSFER") == 0 || str[0].IndexOf("INSTALLATION") == 0 ||
                    OteherItem(str) || (Convert.ToInt32(kvp.Key) >= 0x0E030000 && Convert.ToInt32(kvp.Key) <= 0x0E030011) ||
                    str[0].IndexOf("WIFI") == 0 || str[0].IndexOf("CELLULAR") == 0 || str[0].IndexOf("TE") == 0 ||
                    str[0].IndexOf("BUTTON") == 0 || str[0].IndexOf("READER") == 0 || str[0].IndexOf("PERMISSION") == 0 ||
                    str[0].IndexOf("INTENT") == 0 || str[0].IndexOf("CERTIFICATION") == 0
                    )
                {
                    try
                    {
                        MMF_Content = string.Empty;
                        if (kvp.Key.ToString().IndexOf(str[0]) == 0)
                        {
                            // Any exception in this branch, including a null value whose ToString
                            // throws, logs the current key and value and returns
                            // ToBarERR_CLASS2PAYLOAD, which abandons the whole barcode.
                            var kvp1 = GetItemAllValue(kvp.Key);

                            key = kvp.Key.ToString();
                            LogHelp.WriteInfo(string.Format("[key] {0}", key));
                            if (kvp1 == null)
                            {
                                LogHelp.WriteError("GetItemAllValue return Null. Key : " + key);
                                return ToBarERR.ToBarERR_CLASS2PAYLOAD;
                            }
                            for (int i = 0; i <= (kvp1.Count) - 1; i++)
                            {
                                value = kvp1[i].ToString();
                                // Values rejected by CheckUpdata (empty strings, Int32 -1) are
                                // skipped without adding a separator, so the content never has an
                                // empty slot between "?/" marks. If every value is rejected, the
                                // item is written as "hexkey:" with nothing after the colon.
                                if (CheckUpdata(kvp1[i]))
                                {
                                    LogHelp.WriteInfo(string.Format("<value> {0}", value));

                                    // The first kept value starts the content, and each later kept
                                    // value is preceded by "?/".
                                    if (string.IsNullOrEmpty(MMF_Content))
                                    {
                                        MMF_Content = kvp1[i].ToString();
                                    }
                                    else
                                    {
                                        MMF_Content = MMF_Content + AddValueSp + kvp1[i].ToString();
                                    }
                                }
                            }
                        }

                        // "!/" goes only between items, never before the first one.
                        if (string.IsNullOrEmpty(FinalStr))
                        {
                            // The key's integer value is written in lowercase hex without padding;
                            // for example 0x0E030005 becomes "e030005". A negative value would
                            // come out as eight hex digits of its two's-complement form.
                            FinalStr = Convert.ToString(Convert.ToInt32(kvp.Key), 16) + check + MMF_Content;
                        }
                        else
                        {
                            FinalStr = FinalStr + ItemSp + Convert.ToString(Convert.ToInt32(kvp.Key), 16) + check + MMF_Content;
                        }
                    }
                    catch (NullReferenceException ex)
                    {
                        LogHelp.WriteError("kvp.Value.Count > 1(NullReferenceException) : " + ex.Message);
                        LogHelp.WriteError("kvp.Key :" + kvp.Key.ToString() + " kvp1.Key : " + key + " kvp1.Value : " + value);
                        return ToBarERR.ToBarERR_CLASS2PAYLOAD;
                    }
                    catch (Exception ex)
                    {
                        LogHelp.WriteError("kvp.Value.Count > 1 : " + ex.Message);
                        LogHelp.WriteError("kvp.Key :" + kvp.Key.ToString() + " kvp1.Key : " + key + " kvp1.Value : " + value);
                        return ToBarERR.ToBarERR_CLASS2PAYLOAD;
                    }
                }
                else
                {
                    // This branch sits outside the try, so an exception here, such as a null first
                    // value, leaves GenerateBarcode as an exception instead of an error code.
                    var kvp1 = GetItemAllValue(kvp.Key);
                    var k = Convert.ToString(Convert.ToInt32(kvp.Key), 16);
                    // Only the first stored value is used, even when Add was called with plural
                    // true for this key.
                    var v = kvp1[0].ToString();
                    LogHelp.WriteInfo(string.Format("[key] {0} : <value> {1}", kvp.Key, v));

                    if (string.IsNullOrEmpty(FinalStr))
                    {
                        FinalStr = k + check + v;
                    }
                    else
                    {
                        FinalStr = FinalStr + ItemSp + k + check + v;
                    }
                }
            }
            LogHelp.WriteInfo("AllData : " + FinalStr);
            //DES Encrypt
            FinalStr = desEncryptBase64(FinalStr);
            LogHelp.WriteInfo(FinalStr);
            // desEncryptBase64 signals failure with an empty string. A successful encryption is
            // never empty, because padding always yields at least one block.
            if (FinalStr.Length == 0)
            {
                return ToBarERR.ToBarERR_DESENCRYPT;
            }

            //Add hander to Payload
            LogHelp.WriteInfo("Encrypt Data add hander");
            //前面加上hander
            string strHander = CreateHander(FinalStr);
            // model collects the rendered bitmaps plus the page text settings that are passed to
            // ProcessPDF.DoV2.
            var model = new OutputModel();
            // Code128 is chosen by BarcodType before Format is checked. Otherwise Format 1 selects
            // DataMatrix, 2 selects PDF417, and any other value selects QR code.
            if (atrr.BarcodType == BarcodeType.Code128)
            {
                // Create1D returns null on failure, which leaves model.Items null; the check after
                // the format branches turns that into ToBarERR_CREATEPDF.
                string[] barNum1D = Create1D(strHander, atrr);
                if (barNum1D != null)
                {
                    LogHelp.WriteInfo("Save Code128 Image");
                    EncodingOptions opt = new EncodingOptions();
                    opt.Height = 20;  //決定Pdf Condition Bars顯示高度
                    // PureBarcode tells ZXing to draw only the bars, without the human-readable
                    // text beneath them.
                    opt.PureBarcode = true;

                    model.Items = new List<Bitmap>();

                    //H13_0819 改成用Write 把Code type的Code128 輸出來，而不是barcode的;
                    var writer = new BarcodeWriter();
                    writer.Format = BarcodeFormat.CODE_128;
                    writer.Options = opt;

                    // The same numbering (0 Code128, 1 QR code, 2 DataMatrix, 3 PDF417) is used by
                    // RegenerateBarcode.
                    model.BarcodeType = 0;  //Set Code type:: Code128型號為0

                    for (int i = 0; i <= barNum1D.Length - 1; i++)
                    {
                        string qrDataTemp = barNum1D[i];

                        LogHelp.WriteInfo(string.Format("[Code128] Data = {0} ", qrDataTemp));
                        // Each segment of at most 32 characters becomes one bitmap, in segment
                        // order.
                        Bitmap image = writer.Write(qrDataTemp);

                        model.Items.Add(image);
                    }
                }
            }
            else if (atrr.Format == 1)
            {
                //DataMatrix
                model.BarcodeType = 2;  //Set Code type
                // Like the other Create methods, this returns null on failure, which is caught by
                // the check below.
                model.Items = CreateDataMatrixImage(strHander, atrr);
            }
            else if (atrr.Format == 2)
            {
                //PDF417
                model.BarcodeType = 3;//Set Code type
                model.Items = CreatePDF417Image(strHander, atrr);
            }
            else
            {
                //QRCode
                model.BarcodeType = 1;//Set Code type
                model.Items = CreateQRCodeImage(strHander, atrr);
            }

            // Covers both a null list from any Create method and an empty list; in either case no
            // PDF is written.
            if (model.Items == null || model.Items.Count == 0)
            {
                LogHelp.WriteInfo("Fail to create pdf");
                return ToBarERR.ToBarERR_CREATEPDF;
            }

            model.Title = atrr.TopOfPage;
            model.Comments = atrr.Comment;
            model.FontColor = atrr.FontColor;
            model.FontSize = atrr.FontSize;
            model.FontType = atrr.FontType;
            model.FontFamily = atrr.FontFamily;
            // The result depends solely on the boolean from ProcessPDF.DoV2; Items holds one
            // bitmap per segment, in segment order.
            var result = ProcessPDF.DoV2(atrr.Destination, model);

            if (result == true)
            {
                LogHelp.WriteInfo(string.Format("Create pdf successfully (File : {0})", atrr.Destination));
                return ToBarERR.ToBarERR_SUCCESS;
            }
            else
            {
                return ToBarERR.ToBarERR_CREATEPDF;
            }
        }

        /// <summary>
        /// Re-render barcode images from previously encoded segment strings and write them to a PDF.
        /// Does not save to database.
        /// </summary>
        public ToBarERR RegenerateBarcode(List<string> encodedSegments, string barcodeTypeName, BarcodeAttr atrr)
        {
            // Segments are drawn as given: no header insertion, splitting, encryption or database
            // save happens here.
            if (encodedSegments == null || encodedSegments.Count == 0)
            {
                LogHelp.WriteError("RegenerateBarcode : no encoded data to regenerate");
                return ToBarERR.ToBarERR_PARAMETER;
            }

            int selectedType;
            List<Bitmap> bmps = new List<Bitmap>();
            try
            {
                EncodingOptions opt = new EncodingOptions();
                BarcodeWriter writer = new BarcodeWriter();

                // The name must match exactly. These are the same strings the Create methods store
                // in the BarcodeType column, so a stored row's type can be passed back. Any other
                // name returns ToBarERR_PARAMETER before an image is made.
                switch (barcodeTypeName)
                {
                    case "Code128":
                        selectedType = 0;
                        opt.Height = 20;
                        opt.PureBarcode = true;
                        writer.Format = BarcodeFormat.CODE_128;
                        break;
                    case "QRCode":
                        selectedType = 1;
                        // QR and DataMatrix always use 100 x 100 here, whereas CreateQRCodeImage
                        // and CreateDataMatrixImage size by BlockSize and Camera, so a regenerated
                        // image can differ in size from the first rendering.
                        opt.Width = 100;
                        opt.Height = 100;
                        writer.Format = BarcodeFormat.QR_CODE;
                        break;
                    case "DataMatrix":
                        selectedType = 2;
                        opt.Width = 100;
                        opt.Height = 100;
                        writer.Format = BarcodeFormat.DATA_MATRIX;
                        break;
                    case "PDF417":
                        selectedType = 3;
                        opt.Width = 100;
                        opt.Height = 100;
                        opt.Margin = 10;
                        writer.Format = BarcodeFormat.PDF_417;
                        break;
                    default:
                        LogHelp.WriteError("RegenerateBarcode : unknown barcode type " + barcodeTypeName);
                        return ToBarERR.ToBarERR_PARAMETER;
                }
                writer.Options = opt;

                // One bitmap per segment, in list order. A failure on any segment abandons the
                // whole batch with ToBarERR_CLASS2PAYLOAD.
                foreach (string segment in encodedSegments)
                {
                    bmps.Add(writer.Write(segment));
                }
            }
            catch (Exception ex)
            {
                LogHelp.WriteError("RegenerateBarcode error : " + ex.Message);
                return ToBarERR.ToBarERR_CLASS2PAYLOAD;
            }

            // selectedType is always assigned by this point, because the switch's default branch
            // returns and so does the catch.
            var model = new OutputModel
            {
                Items = bmps,
                BarcodeType = selectedType,
                Title = atrr.TopOfPage,
                Comments = atrr.Comment,
                FontColor = atrr.FontColor,
                FontSize = atrr.FontSize,
                FontType = atrr.FontType,
                FontFamily = atrr.FontFamily
            };

            // Same PDF step and result mapping as GenerateBarcode.
            var result = ProcessPDF.DoV2(atrr.Destination, model);
            if (result == true)
            {
                LogHelp.WriteInfo(string.Format("Regenerate pdf successfully (File : {0})", atrr.Destination));
                return ToBarERR.ToBarERR_SUCCESS;
            }
            return ToBarERR.ToBarERR_CREATEPDF;
        }

        //前面加上hander
        private string CreateHander(string payload)
        {
            // Builds the 14-character prefix that the InsertIndex helpers later fill in:
            // characters 0-1 hold the random digits, 2-5 a length placeholder, 6-8 "001" as the
            // first block's index, 9-11 a count placeholder, and 12-13 two spaces for the
            // checksum.
            Random rd1 = new Random();
            // Random.Next(99) returns 0 through 98, so after padding this is "00" to "98".
            string str00 = (rd1.Next(99)).ToString().PadLeft(2, '0');//前兩碼放檢查
            string str01 = "0000";
            string str02 = "001";
            string str03 = "000";
            string str2 = "  ";
            // Example: a random 7 gives "070000001000  " followed by the encrypted payload.
            string str = str00 + str01 + str02 + str03 + str2 + payload;
            return str;
        }
        /// <summary>
        /// Creates the items for one d.
        /// </summary>
        /// <param name="allData">All data.</param>
        /// <returns></returns>
        private string[] Create1D(string allData, BarcodeAttr atrr)
        {
            try
            {
                // Adds the per-block headers using a block length of 32. This must equal the split
                // length below, so that every header lands at the start of a segment.
                var afterDesEncodeStr = InsertIndexToAllDataFor1D(allData);
                // Ceiling division: 130 characters give 4 full segments plus one segment of 2, so
                // 5.
                int count = afterDesEncodeStr.Length / 32;
                if (afterDesEncodeStr.Length % 32 != 0)
                {
                    count = count + 1;
                }

                string[] tempCode128 = new string[count];
                for (int j = 0; j < count; j++)
                {
                    for (int i = 0; i < 32; i++)
                    {
                        if (i + j * 32 < afterDesEncodeStr.Length)
                        {
                            // Array slots start as null, and string concatenation treats null as
                            // empty, so the first character simply starts the segment. The last
                            // segment may be shorter than 32.
                            tempCode128[j] = tempCode128[j] + afterDesEncodeStr[i + j * 32].ToString();
                        }
                    }
                }
                LogHelp.WriteInfo("[Code128] count = " + tempCode128.Length);

                // Saving happens only after splitting succeeds. SaveDeliDataToDatabase logs its
                // own errors, and they do not fail the barcode.
                if (atrr.History)
                {
                    SaveDeliDataToDatabase(tempCode128, atrr, "Code128");
                }

                return tempCode128;
            }
            catch (Exception e)
            {
                LogHelp.WriteError("[Code128] error = " + e.Message);
                return null;
            }
        }

        /// <summary>
        /// SaveDeliDataToDatabase
        /// </summary>
        /// <param name="deliData"></param>
        private void SaveDeliDataToDatabase(string[] deliData, BarcodeAttr atrr, string barcodeTypeName)
        {
            // Missing attributes, an empty DatabasePath or no segments skip saving, leaving only
            // an info log line.
            if (atrr == null || string.IsNullOrEmpty(atrr.DatabasePath) || deliData == null || deliData.Length == 0)
            {
                LogHelp.WriteInfo("[Data] Skip saving barcode data, DatabasePath is empty or no data to save");
                return;
            }
            // The file is observer.bin inside DatabasePath; SQLite creates it if it does not exist
            // yet.
            string dbFilePath = Path.Combine(atrr.DatabasePath, DbFileName);
            string connectionString = "Data Source=" + dbFilePath;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(connectionString))
                {
                    conn.Open();
                    // The table is created on first use, so a new database file needs no setup.
                    using (SQLiteCommand initCmd = new SQLiteCommand(
                        "CREATE TABLE IF NOT EXISTS barcodes (" +
                        "BatchId TEXT, " +
                        "SegmentIndex INTEGER, " +
                        "GeneratedDate TEXT, " +
                        "BarcodeType TEXT, " +
                        "Comment TEXT, " +
                        "FontSize INTEGER, " +
                        "FontType INTEGER, " +
                        "FontColor TEXT, " +
                        "FontFamily TEXT, " +
                        "TopOfPage TEXT, " +
                        "Source TEXT, " +
                        "EncodedData TEXT);", conn))
                    {
                        initCmd.ExecuteNonQuery();
                    }

                    // All rows of one call go into one transaction. If any insert throws, the
                    // transaction is disposed without Commit and none of the rows are kept.
                    using (SQLiteTransaction transaction = conn.BeginTransaction())
                    {
                        // One command and one set of parameters are prepared once and reused for
                        // every segment; only the values change per row.
                        SQLiteCommand cmd = conn.CreateCommand();
                        cmd.CommandText = "INSERT INTO barcodes (" +
                            "BatchId, SegmentIndex, GeneratedDate, BarcodeType, Comment, FontSize, FontType, FontColor, FontFamily, TopOfPage, Source, EncodedData" +
                            ") VALUES (" +
                            "@BatchId, @SegmentIndex, @GeneratedDate, @BarcodeType, @Comment, @FontSize, @FontType, @FontColor, @FontFamily, @TopOfPage, @Source, @EncodedData)";
                        cmd.Transaction = transaction;

                        // Parameters are bound by name, so their order here need not follow the
                        // column list.
                        SQLiteParameter pBatchId = cmd.CreateParameter(); pBatchId.ParameterName = "@BatchId"; cmd.Parameters.Add(pBatchId);
                        SQLiteParameter pSegmentIndex = cmd.CreateParameter(); pSegmentIndex.ParameterName = "@SegmentIndex"; cmd.Parameters.Add(pSegmentIndex);
                        SQLiteParameter pGeneratedDate = cmd.CreateParameter(); pGeneratedDate.ParameterName = "@GeneratedDate"; cmd.Parameters.Add(pGeneratedDate);
                        SQLiteParameter pBarcodeType = cmd.CreateParameter(); pBarcodeType.ParameterName = "@BarcodeType"; cmd.Parameters.Add(pBarcodeType);
                        SQLiteParameter pComment = cmd.CreateParameter(); pComment.ParameterName = "@Comment"; cmd.Parameters.Add(pComment);
                        SQLiteParameter pFontSize = cmd.CreateParameter(); pFontSize.ParameterName = "@FontSize"; cmd.Parameters.Add(pFontSize);
                        SQLiteParameter pFontType = cmd.CreateParameter(); pFontType.ParameterName = "@FontType"; cmd.Parameters.Add(pFontType);
                        SQLiteParameter pFontColor = cmd.CreateParameter(); pFontColor.ParameterName = "@FontColor"; cmd.Parameters.Add(pFontColor);
                        SQLiteParameter pFontFamily = cmd.CreateParameter(); pFontFamily.ParameterName = "@FontFamily"; cmd.Parameters.Add(pFontFamily);
                        SQLiteParameter pTopOfPage = cmd.CreateParameter(); pTopOfPage.ParameterName = "@TopOfPage"; cmd.Parameters.Add(pTopOfPage);
                        SQLiteParameter pSource = cmd.CreateParameter(); pSource.ParameterName = "@Source"; cmd.Parameters.Add(pSource);
                        SQLiteParameter pEncodedData = cmd.CreateParameter(); pEncodedData.ParameterName = "@EncodedData"; cmd.Parameters.Add(pEncodedData);

                        // Every row of this call shares one BatchId and one timestamp, so a batch
                        // can be read back as one set ordered by SegmentIndex.
                        string batchId = Guid.NewGuid().ToString();
                        string generatedDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        // SegmentIndex counts from 0 in array order, which is the order in which
                        // the bitmaps were rendered.
                        for (int i = 0; i < deliData.Length; i++)
                        {
                            pBatchId.Value = batchId;
                            pSegmentIndex.Value = i;
                            pGeneratedDate.Value = generatedDate;
                            pBarcodeType.Value = barcodeTypeName;
                            pComment.Value = atrr.Comment ?? string.Empty;
                            pFontSize.Value = atrr.FontSize;
                            pFontType.Value = atrr.FontType;
                            pFontColor.Value = atrr.FontColor ?? string.Empty;
                            pFontFamily.Value = atrr.FontFamily ?? string.Empty;
                            pTopOfPage.Value = atrr.TopOfPage ?? string.Empty;
                            // Null text attributes become empty strings, and Source falls back to
                            // SourceName.
                            pSource.Value = string.IsNullOrEmpty(atrr.Source) ? SourceName : atrr.Source;
                            pEncodedData.Value = deliData[i] ?? string.Empty;
                            cmd.ExecuteNonQuery();
                        }

                        transaction.Commit();
                        LogHelp.WriteInfo(string.Format("[Data] barcodes Insert {0} item", deliData.Length));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failing database never stops the barcode
                // from being rendered.
                LogHelp.WriteError("[Data] SaveDeliDataToDatabase : " + ex.Message);
            }
        }
        /// <summary>
        /// Inserts the index to all data (for 1D code)
        /// </summary>
        /// <param name="allData">All data.</param>
        /// <returns></returns>
        private string InsertIndexToAllDataFor1D(string allData)
        {
            string indexStr = string.Empty;
            string blockIndexStr = string.Empty;
            // Estimates the final number of 32-character blocks. The first block carries 32 data
            // characters and each later block carries 22, since a 10-character header is inserted
            // in front of it. Example: 100 characters give (100 + (68 / 22) * 10) / 32 = 130 / 32
            // = 4 remainder 2, so 5 blocks, matching 32 + 22 + 22 + 22 + 2.
            int count = (allData.Length + (allData.Length - 32) / 22 * 10) / 32;
            int blockIndex = 0;
            if ((allData.Length + (allData.Length - 32) / 22 * 10) % 32 > 0)
            {
                count = count + 1;
            }
            // The block count is padded to three digits, so 5 becomes "005". Counts of 1000 or
            // more yield four digits and are not cut.
            indexStr = Convert.ToString(count);
            //補0
            if (indexStr.Length < 3)
            {
                int templength = indexStr.Length;
                for (int i = 0; i < 3 - templength; i++)
                {
                    indexStr = "0" + indexStr;
                }
            }
            //第一個塊
            string firstBlock = allData.Substring(0, 2);
            // The checksum is taken over the whole string before any header is inserted, so it
            // covers the random digits, the placeholders and the payload. The same two characters
            // are repeated in every block header.
            string secondBlock = CalculateChecksum(allData);
            // The loop bound reads allData.Length on each pass, so characters inserted during the
            // loop are walked too, and later block starts are counted on the grown string.
            for (var i = 0; i < allData.Length; i++)
            {
                // A multiple of 32 on the grown string is always the start of a block, because
                // each insertion lands exactly there.
                if (i % 32 == 0)
                {
                    blockIndex++;
                    blockIndexStr = blockIndex.ToString();
                    if (blockIndexStr.Length < 3)
                    {
                        int templength = blockIndexStr.Length;
                        for (int j = 0; j < 3 - templength; j++)
                        {
                            blockIndexStr = "0" + blockIndexStr;
                        }
                    }
                    // Every block after the first gets a 10-character header at its start: the two
                    // random digits, its three-digit block index, the three-digit total count and
                    // the checksum. Example: the second of five blocks, with random "07" and
                    // checksum "83", gets "0700200583".
                    if (i != 0)
                    {
                        allData = allData.Insert(i, firstBlock + blockIndexStr + indexStr + secondBlock);
                    }
                    else
                    {
                        // The first block already has its header from CreateHander, so only the
                        // two spaces at positions 12-13 are replaced by the checksum.
                        allData = allData.Remove(12, 2);
                        allData = allData.Insert(12, secondBlock);
                    }
                }
            }
            //插入的長度
            string TotalLengtoStr = Convert.ToString(allData.Length, 16);
            // The total length goes in as lowercase hex padded to four digits; for example, 150
            // characters give "0096". Lengths of 0x10000 or more give five digits, which shifts
            // everything after them by one.
            if (TotalLengtoStr.Length < 4)
            {
                int templength = TotalLengtoStr.Length;
                for (int i = 0; i < 4 - templength; i++)
                {
                    TotalLengtoStr = "0" + TotalLengtoStr;
                }
            }
            // The count is written at 9-11 before the length at 2-5. While the padded widths hold,
            // each step replaces exactly as many characters as it removes, so the block boundaries
            // found above stay in place.
            allData = allData.Remove(9, 3);
            allData = allData.Insert(9, indexStr);
            allData = allData.Remove(2, 4);
            allData = allData.Insert(2, TotalLengtoStr);
            LogHelp.WriteInfo("Finial Data : " + allData);
            return allData;
        }
        #endregion //1D


        #region Generate2DBarcode
        /// <summary>
        /// Creates the image.
        /// </summary>
        /// <param name="allData">All data.</param>
        /// <returns></returns>
        private List<Bitmap> CreateQRCodeImage(string allData, BarcodeAttr atrr)
        {
            EncodingOptions opt = new EncodingOptions();
            // Camera forces a 200 x 200 image with no margin, whatever BlockSize is. Otherwise
            // BlockSize 2048 gives 200, 1024 gives 150 and any other size gives 100 pixels square.
            if (atrr.Camera)
            {
                //Camera
                opt.Width = 200;
                opt.Height = 200;
                opt.Margin = 0;
            }
            else
            {
                switch (atrr.BlockSize)
                {
                    case 2048:
                        opt.Width = 200;
                        opt.Height = 200;
                        break;
                    case 1024:
                        opt.Width = 150;
                        opt.Height = 150;
                        break;
                    default:
                        opt.Width = 100;
                        opt.Height = 100;
                        break;
                }
            }


            var writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            writer.Options = opt;

            var bitmaps = new List<Bitmap>();
            try
            {
                // SetupWizard targets switch the helper to fixed "00" random and checksum fields.
                // BlockSize must be above 10: the helper divides by BlockSize - 10 and by
                // BlockSize, and a division by zero there ends in the catch below, which returns
                // null.
                var afterDesEncodeStr = InsertIndexToAllDataFor2D(allData, atrr.BlockSize, atrr.Target == BarcodeTarget.SetupWizard);
                int count;    //決定Pdf的頁數

                // Segments are BlockSize characters long, the same length the helper used when
                // placing headers.
                count = afterDesEncodeStr.Length / atrr.BlockSize;
                if (afterDesEncodeStr.Length % atrr.BlockSize != 0)
                {
                    count = count + 1;
                }

                string[] tempQRCode = new string[count];
                for (int j = 0; j < count; j++)
                {

                    for (int i = 0; i < atrr.BlockSize; i++)
                    {
                        if (i + j * atrr.BlockSize < afterDesEncodeStr.Length)
                        {
                            // Same null-start concatenation as Create1D; the last segment may be
                            // shorter than BlockSize.
                            tempQRCode[j] = tempQRCode[j] + afterDesEncodeStr[i + j * atrr.BlockSize].ToString();
                        }
                    }
                    LogHelp.WriteInfo(string.Format("[QRCode] Data = {0} ", tempQRCode[j]));

                    var image = writer.Write(tempQRCode[j]); //掃進去本就會置中，不用特別去剪
                    LogHelp.WriteInfo(string.Format("[QRCode] Width = {0} , Height = {1}", image.Width, image.Height));
                    bitmaps.Add(image);
                }

                // Segments are saved only after all of them render, so a rendering error stores
                // nothing.
                if (atrr.History)
                {
                    SaveDeliDataToDatabase(tempQRCode, atrr, "QRCode");
                }
            }
            catch (Exception e)
            {
                LogHelp.WriteError("[QRCode] error = " + e.Message);
                // Null signals failure; GenerateBarcode turns it into ToBarERR_CREATEPDF.
                return null;
            }
            LogHelp.WriteInfo("[QRCode] Image Count = " + bitmaps.Count);

            return bitmaps;
        }
        /// <summary>
        /// Creates the data matrix image.
        /// </summary>
        /// <param name="allData">All data.</param>
        /// <returns></returns>
        private List<Bitmap> CreateDataMatrixImage(string allData, BarcodeAttr atrr)
        {
            EncodingOptions opt = new EncodingOptions();

            // Only BlockSize 1024 enlarges the image, to 150. DataMatrix has no 2048 or Camera
            // case.
            switch (atrr.BlockSize)
            {
                case 1024:
                    opt.Width = 150;
                    opt.Height = 150;
                    break;
                default:
                    opt.Width = 100;
                    opt.Height = 100;
                    break;
            }


            var writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.DATA_MATRIX;
            writer.Options = opt;

            var bitmaps = new List<Bitmap>();
            try
            {
                // Same block layout and BlockSize rules as the QR path.
                var afterDesEncodeStr = InsertIndexToAllDataFor2D(allData, atrr.BlockSize, atrr.Target == BarcodeTarget.SetupWizard);
                int count;    //決定Pdf的頁數

                count = afterDesEncodeStr.Length / atrr.BlockSize;
                if (afterDesEncodeStr.Length % atrr.BlockSize != 0)
                {
                    count = count + 1;
                }

                string[] tempDataMatrix = new string[count];
                for (int j = 0; j < count; j++)
                {
                    for (int i = 0; i < atrr.BlockSize; i++)
                    {
                        if (i + j * atrr.BlockSize < afterDesEncodeStr.Length)
                        {
                            // Appending a char to a null string yields a one-character string, so
                            // each segment builds up from empty.
                            tempDataMatrix[j] += afterDesEncodeStr[i + j * atrr.BlockSize];
                        }
                    }
                    var image = writer.Write(tempDataMatrix[j]);
                    LogHelp.WriteInfo(string.Format("[Data Matrix] Width = {0} Height = {1}", image.Width, image.Height));

                    bitmaps.Add(image);
                }

                // Rows are tagged "DataMatrix", the name RegenerateBarcode accepts for this
                // format.
                if (atrr.History)
                {
                    SaveDeliDataToDatabase(tempDataMatrix, atrr, "DataMatrix");
                }
            }
            catch (Exception e)
            {
                LogHelp.WriteError("[Data Matrix] error = " + e.Message);
                return null;
            }
            LogHelp.WriteInfo("[Data Matrix] count = " + bitmaps.Count);

            return bitmaps;
        }
        /// <summary>
        /// Creates the PDF417 image.
        /// </summary>
        /// <param name="allData">All data.</param>
        /// <returns></returns>
        private List<Bitmap> CreatePDF417Image(string allData, BarcodeAttr atrr)
        {
            EncodingOptions opt = new EncodingOptions();
            // PDF417 always uses 100 x 100 with a 10-pixel margin, regardless of BlockSize and
            // Camera.
            opt.Height = 100;
            opt.Width = 100;
            opt.Margin = 10;

            var writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.PDF_417;
            writer.Options = opt;

            var bitmaps = new List<Bitmap>();
            try
            {
                // Segments are split exactly as in the QR and DataMatrix paths.
                var afterDesEncodeStr = InsertIndexToAllDataFor2D(allData, atrr.BlockSize, atrr.Target == BarcodeTarget.SetupWizard);
                int count;    //決定Pdf的頁數

                count = afterDesEncodeStr.Length / atrr.BlockSize;
                if (afterDesEncodeStr.Length % atrr.BlockSize != 0)
                {
                    count = count + 1;
                }
                string[] tempPDF416 = new string[count];
                for (int j = 0; j < count; j++)
                {
                    for (int i = 0; i < atrr.BlockSize; i++)
                    {
                        if (i + j * atrr.BlockSize < afterDesEncodeStr.Length)
                        {
                            tempPDF416[j] += afterDesEncodeStr[i + j * atrr.BlockSize];
                        }
                    }
                    var image = writer.Write(tempPDF416[j]);
                    LogHelp.WriteInfo(string.Format("[PDF417] Width = {0} Height = {1}", image.Width, image.Height));

                    bitmaps.Add(image);
                }

                // Rows are tagged "PDF417", matching the RegenerateBarcode case name.
                if (atrr.History)
                {
                    SaveDeliDataToDatabase(tempPDF416, atrr, "PDF417");
                }
            }
            catch (Exception e)
            {
                LogHelp.WriteError("[PDF417] error = " + e.Message);
                return null;
            }
            LogHelp.WriteInfo("[PDF417] count = " + bitmaps.Count);

            return bitmaps;
        }
        /// <summary>
        /// for 2D matrix
        /// </summary>
        /// <param name="allData"></param>
        /// <returns></returns>
        private string InsertIndexToAllDataFor2D(string allData, int TwoDSplitLen, bool special)
        {
            // Generalises the 1D estimate to TwoDSplitLen: each later block holds TwoDSplitLen -
            // 10 data characters. Example with 1024 and 3000 characters: (3000 + (1976 / 1014) *
            // 10) / 1024 = 3010 / 1024 = 2 remainder 962, so 3 blocks. For a string shorter than
            // TwoDSplitLen, the negative numerator truncates to 0 and the result is one block.
            int count = (allData.Length + (allData.Length - TwoDSplitLen) / (TwoDSplitLen - 10) * 10) / TwoDSplitLen;
            int blockIndex = 0;
            if ((allData.Length + (allData.Length - TwoDSplitLen) / (TwoDSplitLen - 10) * 10) % TwoDSplitLen > 0)
            {
                count = count + 1;
            }

            // Padded to three digits, as in the 1D helper.
            string indexStr = Convert.ToString(count).PadLeft(3, '0');
            string firstBlock;
            string secondBlock;

            // With special set, the random digits and checksum in every header are fixed to "00"
            // instead of being taken from the data.
            if (special)
            {
                firstBlock = "00";
                secondBlock = "00";
            }
            else
            {
                firstBlock = allData.Substring(0, 2);   //第一個塊
                secondBlock = CalculateChecksum(allData);
            }

            LogHelp.WriteInfo(string.Format("Random = {0} , Checksum = {1}", firstBlock, secondBlock));
            string blockIndexStr;
            // As in the 1D helper, the bound reads the growing length, so inserted headers are
            // stepped over on later passes.
            for (var i = 0; i < allData.Length; i++)
            {
                if (i % TwoDSplitLen == 0)
                {
                    blockIndex++;
                    blockIndexStr = Convert.ToString(blockIndex).PadLeft(3, '0');

                    if (i != 0)
                    {
                        allData = allData.Insert(i, firstBlock + blockIndexStr + indexStr + secondBlock);
                    }
                    else
                    {
                        // In special mode the random digits at 0-1 are also overwritten with "00",
                        // so the first block matches the fixed fields of the later ones.
                        if (special)
                        {
                            allData = allData.Remove(0, 2);
                            allData = allData.Insert(0, firstBlock);
                        }

                        // Positions 12-13 are the two spaces left by CreateHander.
                        allData = allData.Remove(12, 2);
                        allData = allData.Insert(12, secondBlock);
                    }
                }
            }
            LogHelp.WriteInfo("Finial Length: " + allData.Length);
            //插入的長度
            string TotalLengtoStr = Convert.ToString(allData.Length, 16).PadLeft(4, '0');
            // The count and then the length are patched into the first block's header at 9-11 and
            // 2-5. The length is the final length after all insertions; for example, 3020
            // characters give "0bcc".
            allData = allData.Remove(9, 3);
            allData = allData.Insert(9, indexStr);
            allData = allData.Remove(2, 4);
            allData = allData.Insert(2, TotalLengtoStr);
            return allData;
        }

        /// <summary>
        /// Sums the ASCII byte values and keeps the low 8 bits as two uppercase hex digits.
        /// Example: "AB" gives 65 + 66 = 131, which is "83". Encoding.ASCII counts any character
        /// outside ASCII as '?' (63).
        /// </summary>
        private string CalculateChecksum(string dataToCalculate)
        {
            byte[] byteToCalculate = Encoding.ASCII.GetBytes(dataToCalculate);
            int checksum = 0;

            foreach (byte b in byteToCalculate)
            {
                checksum += b;
            }

            // Masking keeps the result within 0-255. The int sum itself would overflow only on
            // strings of more than about eight million characters.
            checksum &= 0xFF;

            string str = checksum.ToString("X2");
            if (str.Length < 2)
            {
                int templength = str.Length;
                for (int i = 0; i < 2 - templength; i++)
                {
                    str = "0" + str;
                }
            }
            return str;
        }

        #endregion //2D
        /// <summary>
        /// Returns the Base64 text of the DES-encrypted UTF-8 bytes, or an empty string on any
        /// error. With the provider's default CBC mode and PKCS7 padding, n input bytes become 8 *
        /// (n / 8 + 1) bytes; for example, 10 bytes encrypt to 16, which Base64 turns into 24
        /// characters.
        /// </summary>
        private string desEncryptBase64(string source)
        {
            try
            {
                DES des = new DESCryptoServiceProvider();

                byte[] key = System.Text.Encoding.ASCII.GetBytes("12345678");
                byte[] iv = System.Text.Encoding.ASCII.GetBytes("87654321");

                // UTF-8 keeps any non-ASCII text from the values intact in the encrypted bytes.
                byte[] array = Encoding.UTF8.GetBytes(source);
                des.Key = key;
                des.IV = iv;

                string encode = "";

                using (var ms = new MemoryStream())
                {
                    using (var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(array, 0, array.Length);
                        // FlushFinalBlock writes the padded last block into ms; reading ms before
                        // this call would miss that block.
                        cs.FlushFinalBlock();

                        encode = Convert.ToBase64String(ms.ToArray());
                    }
                }

                return encode;
            }
            catch (Exception e)
            {
                // Logged at info level. The empty return is what GenerateBarcode treats as
                // ToBarERR_DESENCRYPT.
                LogHelp.WriteInfo("[Error] desEncryptBase64 : " + e.Message);
                return "";
            }
        }

#pragma warning disable CA1416 // 進行跨平台相容性分析
        /// <summary>
        /// AES with a 16-byte key and IV in CBC mode over the UTF-8 bytes, returned as Base64. Zero
        /// padding fills the last block with 0 bytes, and input that is already a multiple of 16
        /// bytes gets no padding.
        /// </summary>
        public static string Encrypt(string toEncrypt)
        {
            byte[] keyArray = Encoding.UTF8.GetBytes("1234567812345678");
            byte[] ivArray = Encoding.UTF8.GetBytes("8765432187654321");
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.IV = ivArray;
            rDel.Mode = CipherMode.CBC;
            rDel.Padding = PaddingMode.Zeros;
            ICryptoTransform cTransform = rDel.CreateEncryptor();
            // TransformFinalBlock processes the whole input in one call, so no stream is needed.
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }
        /// <summary>
        /// Reverses Encrypt with the same key, IV, mode and padding. Zero padding is not stripped,
        /// so the returned string ends with one '\0' per padding byte. An input that is not valid
        /// Base64 makes FromBase64String throw to the caller.
        /// </summary>
        public static string Decrypt(string toDecrypt)
        {
            byte[] keyArray = UTF8Encoding.UTF8.GetBytes("1234567812345678");
            byte[] ivArray = UTF8Encoding.UTF8.GetBytes("8765432187654321");
            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = keyArray;
            rDel.IV = ivArray;
            rDel.Mode = CipherMode.CBC;
            rDel.Padding = PaddingMode.Zeros;
            ICryptoTransform cTransform = rDel.CreateDecryptor();
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return UTF8Encoding.UTF8.GetString(resultArray);
        }
#pragma warning restore CA1416 // 進行跨平台相容性分析
        /// <summary>
        ///  CheckEncoderPalyload
        /// </summary>
        /// <param name="SPalyload"></param>
        private void CheckEncoderPalyload(string input, ref string SPalyload)
        {
            // When input equals the lowercase hex text of this constant, the payload is
            // AES-encrypted through Encrypt before joining; any other input is joined unchanged.
            // Either way the result has the "hexkey:payload" shape that GenerateBarcode builds.
            if (input.Equals(Convert.ToString(100728836, 16)) == true)
            {
                SPalyload = input + ":" + Encrypt(SPalyload);
            }
            else
            {
                SPalyload = input + ":" + SPalyload;
            }
        }
        /// <summary>
        /// CheckUpdata
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool CheckUpdata(object value)
        {
            // true 加入 false 不加
            bool vT = true;
            // Filters by runtime type name: empty strings and Int32 -1 are left out, while Boolean
            // and every other type are always kept. A null value would throw on GetType.
            switch (value.GetType().Name)
            {
                case "String":
                    // Only the exact empty string is rejected; a string of spaces is kept.
                    if (value.Equals("") == true)
                    {
                        vT = false;
                    }

                    break;
                case "Int32":
                    if (Convert.ToInt32(value) == -1)
                    {
                        vT = false;
                    }
                    break;
                case "Boolean":
                    break;
            }
            return vT;
        }
        /// <summary>
        /// Extra key-name rules for GenerateBarcode's keep-all-values branch. AUTORUN and APPLOCK
        /// names are judged by their last '_' segment, UHF and CUSTOM names by their second, and
        /// that segment must equal one of the listed words exactly. Example: "AUTORUN_1_FILEPATH"
        /// gives true and "AUTORUN_1_FLAG" gives false.
        /// </summary>
        private bool OteherItem(string[] item)
        {
            bool ret = false;
            // Prefixes are tested with IndexOf == 0, so a name such as "AUTORUNX" also enters this
            // branch.
            if (item[0].IndexOf("AUTORUN") == 0)
            {
                const string strPATH = "FILEPATH";
                const string strNAME = "FILENAME";
                const string strnumer = "NUMBER";

                // For AUTORUN only the last segment decides, so names with any number of middle
                // segments qualify.
                switch (item[item.Length - 1])
                {
                    case strPATH:
                        ret = true;
                        break;
                    case strNAME:
                        ret = true;
                        break;
                    case strnumer:
                        ret = true;
                        break;
                }
            }
            else if (item[0].IndexOf("APPLOCK") == 0)
            {
                const string PACKAGENAME = "PACKAGENAME";
                const string LABEL = "LABEL";
                const string NAME = "NAME";
                const string AUTOSTART = "AUTOSTART";
                const string WHITELIST = "WHITELIST";
                const string SITE = "SITE";
                const string LOCKTASK = "LOCKTASK";
                const string HIDE = "HIDE";
                const string ALLOWPKGRULE = "ALLOWPKGRULE";
                const string INTENT = "INTENT";
                const string CACHE = "CACHE";
                // Each listed word must match the last segment exactly and case-sensitively; for
                // example, "APPLOCK_2_LABEL" gives true.
                switch (item[item.Length - 1])
                {
                    case WHITELIST:
                        ret = true;
                        break;
                    case SITE:
                        ret = true;
                        break;
                    case HIDE:
                        ret = true;
                        break;
                    case LOCKTASK:
                        ret = true;
                        break;
                    case PACKAGENAME:
                        ret = true;
                        break;
                    case LABEL:
                        ret = true;
                        break;
                    case CACHE:
                        ret = true;
                        break;
                    case NAME:
                        ret = true;
                        break;
                    case AUTOSTART:
                        ret = true;
                        break;
                    case ALLOWPKGRULE:
                        ret = true;
                        break;
                    case INTENT:
                        ret = true;
                        break;
                }
            }
            else if (item[0].IndexOf("UHF") == 0)
            {
                const string GEN2 = "Q";
                const string GEN3 = "GEN";
                const string RFLINK = "RFLINK";
                // The name must contain at least one '_'. Without it, item[1] throws
                // IndexOutOfRangeException, which propagates out of GenerateBarcode because this
                // test runs outside its try.
                switch (item[1])
                {
                    case GEN2:
                        ret = true;
                        break;
                    case GEN3:
                        ret = true;
                        break;
                    case RFLINK:
                        ret = true;
                        break;
                }
            }
            else if (item[0].IndexOf("CUSTOM") == 0)
            {
                const string Uninstall = "UNINSTALL";
                const string Delete = "DELETE";
                // Same second-segment rule as UHF; only UNINSTALL and DELETE count.
                switch (item[1])
                {
                    case Uninstall:
                        ret = true;
                        break;
                    case Delete:
                        ret = true;
                        break;
                }
            }
            return ret;
        }
    }
}
