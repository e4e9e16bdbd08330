/*
 * Collects configuration items keyed by numeric identifiers and turns them into barcodes, and also
 * draws any string as a QR code or Code 128 bitmap. AddItem splits a numeric index into an enum
 * key and, for some indexes, a low byte that is put in front of the value as decimal text.
 * CheckPluralItem and its helpers then decide from the key's top hex byte whether that key may
 * hold several values, before the item is stored in the shared multimap. GenerateBarcode and
 * RegenerateBarcode pass that multimap's contents on to barcode generation and turn any exception
 * into a logged parameter error. The log is opened in the constructor, and Dispose closes it and
 * releases the multimap.
 */
using Configuration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using ZXing;
using ZXing.Common;
using static Configuration.Util;

namespace ADCtoBarcode
{
	#region ToBarcode Class

	public class ToBarcode
	{
		#region ADC=>Barcode

		/// <summary>
		/// Holds every item added through AddItem, with a flag per key saying whether repeated
		/// values are kept; both generation methods work from it.
		/// </summary>
		private MultimapBK<ADCUniqueIdentifierEnum,object> multiMap = new MultimapBK<ADCUniqueIdentifierEnum, object>();

		public ToBarcode(string log) {
			LogHelp.Create(log);
		}

		~ToBarcode() {
			// Dispose(false) releases nothing, so the log and multimap are released only by an
			// explicit Dispose call.
			Dispose(false);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing) {
			if(disposing) {
				LogHelp.Dispose();
				multiMap.Dispose();
			}
		}

		/// <summary>
		/// Any exception from the multimap is logged by its message only and reported as
		/// ToBarERR_PARAMETER, so callers never see it thrown.
		/// </summary>
		public ToBarERR GenerateBarcode(BarcodeAttr atrr) {
			try {
				 ToBarERR ret= multiMap.GenerateBarcode(atrr);
				return ret;
				
			} catch(Exception ex) {
				LogHelp.WriteError(ex.Message);
				return ToBarERR.ToBarERR_PARAMETER;
			}
		}

		public ToBarERR RegenerateBarcode(List<string> encodedSegments, string barcodeTypeName, BarcodeAttr atrr) {
			try {
				// Segments and type name go to the multimap unchanged, with the same exception
				// handling as GenerateBarcode.
				return multiMap.RegenerateBarcode(encodedSegments, barcodeTypeName, atrr);
			} catch(Exception ex) {
				LogHelp.WriteError(ex.Message);
				return ToBarERR.ToBarERR_PARAMETER;
			}
		}
		public void AddItem(long index, object value) {
			ADCUniqueIdentifierEnum key;

			long index2 = 0;
			long offset = 0;

			// Below 0x20000000 the index is the key itself, except for the six listed indexes,
			// whose key is the index shifted right by one byte. At or above it the low byte is
			// always split off: 0x20000105 gives key 0x200001 and offset 5, so the value gets the
			// prefix "05".
			if(index < 536870912) {
				index2 = index;
				if(index2 == 256 || index2 == 512 || index2 == 768 || index2 == 1024 || index2 == 16777472 || index2 == 16777728) {
					index2 = index >> 8;
					offset = index % 256;
					if(offset.ToString().Length == 1) {
						// Here 0 + offset.ToString() is string concatenation, so a one-digit
						// offset is padded to two digits, while offsets of 100 or more give three.
						// For the six listed indexes the offset is 0, giving the prefix "00".
						value = 0 + offset.ToString() + value;
					}
					else {
						value = offset.ToString() + value;
					}
				}
			}
			else {
				index2 = index >> 8;
				offset = index % 256;
				if(offset.ToString().Length == 1) {
					value = 0 + offset.ToString() + value;
				}
				else {
					value = offset.ToString() + value;
				}
			}
			// The key is parsed case-sensitively from the decimal text of index2.
			key = (ADCUniqueIdentifierEnum)Enum.Parse(typeof(ADCUniqueIdentifierEnum), Convert.ToString(index2), false);

			{
				bool isPlural = CheckPluralItem(key);
				multiMap.Add(key, value, isPlural);
			}
		}

		private bool CheckPluralItem(ADCUniqueIdentifierEnum index) {
			bool bSuccess = false;
			// The hex text is padded to eight digits only when it has seven, and a one-digit key
			// becomes "00"; other lengths are used as they are. The first two digits pick the
			// group: 0x0E030005 becomes "0E030005", group "0E".
			string value = Convert.ToString((int)index, 16);

			if(value.Length == 7) {
				value = "0" + value;
			}
			if(value.Length == 1) {
				value = "00";
			}

			string typeID = value.Substring(0, 2).ToUpper();

			switch(typeID) {
				case "03":
					if(index == ADCUniqueIdentifierEnum.AUTORUN_FILENAME
					                                    || index == ADCUniqueIdentifierEnum.AUTORUN_FILEPATH
					                                    || index == ADCUniqueIdentifierEnum.AUTORUN_NUMBER) {
						bSuccess = true;
					}
					break;
				case "05":	
					if(index == ADCUniqueIdentifierEnum.READER_RULE_RECORD
					   || index == ADCUniqueIdentifierEnum.READER_ACTION_RECORD) {
						bSuccess = true;
					}
					break;
				case "06":
					// Third and fourth hex digits; subgroups 00 and 01 of group 06 are plural
					// whatever the rest of the key is.
					string typeSubID = value.Substring(2, 2).ToUpper();
					if(typeSubID.Equals("00") || typeSubID.Equals("01")) {
						bSuccess = true;
					}
					else if(index == ADCUniqueIdentifierEnum.WIFI_DELETE_SSID
					        || index == ADCUniqueIdentifierEnum.WIFI_SET_CHANNEL_DATA) {
						bSuccess = true;
					}
					break;
				// Every key in these groups is plural; groups not listed in the switch are not.
				case "01":
				case "02":
				case "04":
				case "07":
				case "08":
				case "0B":
					{
						bSuccess = true;
						break;
					}
				case "09":
					{
						bSuccess = CheckAppLockRules(index);
						break;
					}
				case "10":
					{
						bSuccess = CheckCustomRules(index);
						break;
					}
				case "0D":
					{
						bSuccess = CheckUHFRules(index);
						break;
					}
				case "0E":
					{
						bSuccess = CheckColdChainRules(index);
						break;
					}
				default:
					break;
			}
			return bSuccess;
		}

		public void Clear() {
			// Releases the multimap through its Dispose; the log stays open.
			multiMap.Dispose();
		}

		private bool CheckAppLockRules(ADCUniqueIdentifierEnum value) {
			bool bSuccess = false;
			// Identifiers 0x9000001 to 0x9000009, plus the two named app-lock entries, are plural.
			if((uint)value == 0x9000001
			    || (uint)value == 0x9000002
			    || (uint)value == 0x9000003
			    || (uint)value == 0x9000004
			    || (uint)value == 0x9000005
			    || (uint)value == 0x9000006
			    || (uint)value == 0x9000007
			    || (uint)value == 0x9000008
			    || (uint)value == 0x9000009
			    || value == ADCUniqueIdentifierEnum.APPLOCK_BLACKLIST_SITE
			    || value == ADCUniqueIdentifierEnum.APPLOCK_LIST_ALLOWPKGRULE
			   ) {
				bSuccess = true;
			}
			return bSuccess;
		}

		private bool CheckUHFRules(ADCUniqueIdentifierEnum value) {
			bool bSuccess = false;
			switch(value) {
				case ADCUniqueIdentifierEnum.UHF_RFLINK:
				case ADCUniqueIdentifierEnum.UHF_Q_DYNAMIC:
				case ADCUniqueIdentifierEnum.UHF_Q_VALUE:
				case ADCUniqueIdentifierEnum.UHF_Q_MIN:
				case ADCUniqueIdentifierEnum.UHF_Q_MAX:
				case ADCUniqueIdentifierEnum.UHF_Q_AUTO:
				case ADCUniqueIdentifierEnum.UHF_GEN_SESSION:
				case ADCUniqueIdentifierEnum.UHF_GEN_INVENTORYSTATUS:
					bSuccess = true;
					break;
				// These three give the same false result as the default case, but each one is also
				// written to the trace.
				case ADCUniqueIdentifierEnum.UHF_FAST_SWITCHING_MODE:
				case ADCUniqueIdentifierEnum.UHF_GDTI96:
				case ADCUniqueIdentifierEnum.UHF_GSRNP:
					bSuccess = false;
					Trace.WriteLine(string.Format("value = {0} bSuccess = {1}",value,bSuccess));
					break;
				default:
					break;
			}
			return bSuccess;
		}

		private bool CheckCustomRules(ADCUniqueIdentifierEnum value) {
			bool bSuccess = false;
			switch(value) {
				case ADCUniqueIdentifierEnum.CUSTOM_UNINSTALL:
				case ADCUniqueIdentifierEnum.CUSTOM_DELETE:

				case ADCUniqueIdentifierEnum.PERMISSION_NAME:
				case ADCUniqueIdentifierEnum.PERMISSION_PACKAGE_NAME:
				case ADCUniqueIdentifierEnum.PERMISSION_ALL_PERMISSIONS:
				case ADCUniqueIdentifierEnum.PERMISSION_DEVICE_ADMIN:
				case ADCUniqueIdentifierEnum.PERMISSION_INSTALL_UNKNOWN:
				case ADCUniqueIdentifierEnum.PERMISSION_DEVICE_OWNER:
				case ADCUniqueIdentifierEnum.PERMISSION_CLASS_NAME:
				case ADCUniqueIdentifierEnum.PERMISSION_ACCESSIBILITY:
				case ADCUniqueIdentifierEnum.PERMISSION_DND_ACCESS:

				case ADCUniqueIdentifierEnum.INTENT_PROFILENAME:
				case ADCUniqueIdentifierEnum.INTENT_PACKAGE:
				case ADCUniqueIdentifierEnum.INTENT_CLASS:
				case ADCUniqueIdentifierEnum.INTENT_ACTIONNAME:
				case ADCUniqueIdentifierEnum.INTENT_EXTRA_COUNT:
				case ADCUniqueIdentifierEnum.INTENT_EXTRA_TYPE:
				case ADCUniqueIdentifierEnum.INTENT_EXTRA_NAME:
				case ADCUniqueIdentifierEnum.INTENT_EXTRA_VALUE:

				case ADCUniqueIdentifierEnum.CERTIFICATION_NAME:
				case ADCUniqueIdentifierEnum.CERTIFICATION_FILEPATH:
				case ADCUniqueIdentifierEnum.CERTIFICATION_LOCALPATH:

				case ADCUniqueIdentifierEnum.CERTIFICATION_PASSWORD:
				case ADCUniqueIdentifierEnum.CERTIFICATION_TYPE:
				case ADCUniqueIdentifierEnum.CERTIFICATION_CONTENT:

					bSuccess = true;
					break;
				default:
					break;
			}
			return bSuccess;
		}

		private bool CheckColdChainRules(ADCUniqueIdentifierEnum value) {
			bool bSuccess = false;
			// Inclusive range 0x0E030000 to 0x0E030011, which is 18 identifiers; each match is
			// written to the trace.
			if((uint)value >= 0x0E030000
				&& (uint)value <= 0x0E030011
			   ) {
					bSuccess = true;
					Trace.WriteLine(string.Format("value = {0} bSuccess = {1}",value,bSuccess));

			}
			return bSuccess;
		}

		#endregion


		#region Barcode=>Bitmap

		/// <summary>
		/// 生成条形码字符串
		/// </summary>
		public Bitmap CreateBarcode(string content,int type) {
			EncodingOptions options = new EncodingOptions() {
				PureBarcode = true, // 是否要求仅包含条形码，即空白处不包含文本信息（true 仅条形码，false 条形码下方有文本内容），默认false
				Margin = 10, // 左右页边距
			};
			BarcodeWriter bw = new BarcodeWriter();
			// Type 1 gives a QR code with width and height set to 1. Any other value gives Code
			// 128 with height 50, and PureBarcode leaves out the text under the bars.
			switch(type) {
				case 1:
					options.Width = 1;// 条宽
					options.Height = 1;// 条高
					bw.Format = BarcodeFormat.QR_CODE;
					break;
				case 0:
				default:
					options.Width = 1;// 条宽
					options.Height = 50;// 条高
					bw.Format = BarcodeFormat.CODE_128;
					break;
			}

			bw.Options = options; // 设置参数				           
			// The writer encodes the content with the format and options chosen above.
			Bitmap bmp = bw.Write(content); // 生成条码
			return bmp;
		}

		#endregion
	}

	#endregion
}
