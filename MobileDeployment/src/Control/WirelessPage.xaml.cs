/*
 * A WPF page that edits on/off switches for Wi-Fi, Bluetooth, two cellular radios and NFC, and
 * shows or hides the rows to suit the device model. It keeps these switches in step with the
 * Wireless object in slot 8 of the shared Global instance: UserControl_Loaded fills the switches
 * from it, SaveData writes them back, and SyncDeviceData refills them from a JSON file. A master
 * "all" toggle is kept in step with the single switches. A second column of output checkboxes
 * picks which settings ProductPDF turns into barcode items. Ticking or clearing those boxes raises
 * CountEventPost.
 */
using ADCtoBarcode;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using MobileDeployment.Properties;
using Serilog;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Control
{
	public partial class WirelessPage : UserControl
	{
		/// <summary>
		/// Raised with add true when an output checkbox is checked and false when it is unchecked;
		/// this page always passes 2 as the id.
		/// </summary>
		public delegate void PostCountHandler(bool add, int id);

		/// <summary>
		/// Only assigned in UserControl_Loaded, so SaveData, SetControlValue and the toggle
		/// handlers act on whatever value it holds before that has run.
		/// </summary>
		private DeviceModel Model;

		public event PostCountHandler CountEventPost;

		/// <summary>
		/// Slot 8 of this shared instance supplies both the Wireless object and the file name used
		/// by SyncDeviceData.
		/// </summary>
		private Global MDSHelper = global::MobileDeployment.Helper.Inner.Global.getInstance();

		public WirelessPage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Writes the switch states into the existing slot-8 Wireless object in place. It returns
		/// true even when that slot holds no Wireless and nothing is written, and returns false
		/// only when an exception is thrown.
		/// </summary>
		public bool SaveData()
		{
			try
			{
				if (MDSHelper.GetApplicationData(8) is global::MobileDeployment.Helper.Include.Wireless wireless)
				{
					wireless.WiFi = btn_wifi.IsChecked == true;
					wireless.Bluetooth = btn_bt.IsChecked == true;
					// Only the fields whose rows the model shows are written, and the rest keep
					// their stored values. For example, RS38 writes WiFi, Bluetooth, NFC and
					// Cellular1 but leaves Cellular2 unchanged.
					switch (Model)
					{
						case DeviceModel.Device_9700A:
						case DeviceModel.Device_Qbit:
							break;
						case DeviceModel.Device_Hera51:
							wireless.Cellular1 = btn_cellular1.IsChecked == true;
							break;
						case DeviceModel.Device_RS38:
							wireless.NFC = btn_nfc.IsChecked == true;
							wireless.Cellular1 = btn_cellular1.IsChecked == true;
							break;
						default:
							wireless.Cellular1 = btn_cellular1.IsChecked == true;
							wireless.Cellular2 = btn_cellular2.IsChecked == true;
							wireless.NFC = btn_nfc.IsChecked == true;
							break;
						case DeviceModel.Device_RK95:
						case DeviceModel.Device_Q51:
						case DeviceModel.Device_Q53:
							wireless.NFC = btn_nfc.IsChecked == true;
							break;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				LoggerManager.Print(ex);
				return false;
			}
		}

		public void ResetData(string source = "ResetControlModule")
		{
			Log.Information("<Wireless> ResetData = " + source);
			// The chained assignment runs right to left, so btn_nfc is cleared first and btn_all
			// last.
			btn_all.IsChecked = (btn_wifi.IsChecked = (btn_bt.IsChecked = (btn_cellular1.IsChecked = (btn_cellular2.IsChecked = (btn_nfc.IsChecked = false)))));
		}

		/// <summary>
		/// Reads a Wireless object from the slot-8 file name under path. It returns
		/// WIRELESS_NOT_FOUND when deserialization gives null. It only updates the controls and
		/// does not replace the slot-8 object, so a later SaveData writes the loaded values into
		/// the existing object.
		/// </summary>
		public MDSErr SyncDeviceData(string path)
		{
			string bin = Path.Combine(path, MDSHelper.GetFilename(8));
			global::MobileDeployment.Helper.Include.Wireless Data = JSONSerializerHelper.OnlyDeserialize(typeof(global::MobileDeployment.Helper.Include.Wireless), bin) as global::MobileDeployment.Helper.Include.Wireless;
			if (Data == null)
			{
				return MDSErr.WIRELESS_NOT_FOUND;
			}
			// Invoke blocks until the UI thread has applied the values, so this can be called off
			// the UI thread. A failure inside is only logged, and NONE is still returned.
			base.Dispatcher.Invoke(delegate
			{
				try
				{
					if (Data != null)
					{
						SetControlValue(Data);
						Log.Information("WirelessPage update ok");
					}
				}
				catch (Exception ex)
				{
					LoggerManager.Print(ex);
				}
			});
			return MDSErr.NONE;
		}

		/// <summary>
		/// Turns on Wi-Fi and Bluetooth plus only the extra switches shown for the model, using the
		/// same model groups as UserControl_Loaded.
		/// </summary>
		private void btn_allon_Checked(object sender, RoutedEventArgs e)
		{
			btn_wifi.IsChecked = (btn_bt.IsChecked = true);
			switch (Model)
			{
				case DeviceModel.Device_Hera51:
					btn_cellular1.IsChecked = true;
					break;
				case DeviceModel.Device_RS38:
					btn_cellular1.IsChecked = (btn_nfc.IsChecked = true);
					break;
				default:
					btn_cellular1.IsChecked = (btn_cellular2.IsChecked = (btn_nfc.IsChecked = true));
					break;
				case DeviceModel.Device_RK95:
				case DeviceModel.Device_Q51:
				case DeviceModel.Device_Q53:
					btn_nfc.IsChecked = true;
					break;
				case DeviceModel.Device_9700A:
				case DeviceModel.Device_Qbit:
					break;
			}
		}

		/// <summary>
		/// Mirror of btn_allon_Checked: clears Wi-Fi, Bluetooth and the model's visible extra
		/// switches.
		/// </summary>
		private void btn_alloff_Checked(object sender, RoutedEventArgs e)
		{
			btn_wifi.IsChecked = (btn_bt.IsChecked = false);
			switch (Model)
			{
				case DeviceModel.Device_Hera51:
					btn_cellular1.IsChecked = false;
					break;
				case DeviceModel.Device_RS38:
					btn_cellular1.IsChecked = (btn_nfc.IsChecked = false);
					break;
				default:
					btn_cellular1.IsChecked = (btn_cellular2.IsChecked = (btn_nfc.IsChecked = false));
					break;
				case DeviceModel.Device_RK95:
				case DeviceModel.Device_Q51:
				case DeviceModel.Device_Q53:
					btn_nfc.IsChecked = false;
					break;
				case DeviceModel.Device_9700A:
				case DeviceModel.Device_Qbit:
					break;
			}
		}

		/// <summary>
		/// Re-checks the master toggle once every switch the model shows is on. It never clears the
		/// master; the Unchecked handlers do that.
		/// </summary>
		private void btn_single_Checked(object sender, RoutedEventArgs e)
		{
			switch (Model)
			{
				case DeviceModel.Device_9700A:
				case DeviceModel.Device_Qbit:
					if (btn_wifi.IsChecked == true && btn_bt.IsChecked == true)
					{
						btn_all.IsChecked = true;
					}
					break;
				case DeviceModel.Device_RK95:
				case DeviceModel.Device_Q51:
				case DeviceModel.Device_Q53:
					if (btn_wifi.IsChecked == true && btn_bt.IsChecked == true && btn_nfc.IsChecked == true)
					{
						btn_all.IsChecked = true;
					}
					break;
				case DeviceModel.Device_Hera51:
					if (btn_wifi.IsChecked == true && btn_bt.IsChecked == true && btn_cellular1.IsChecked == true)
					{
						btn_all.IsChecked = true;
					}
					break;
				case DeviceModel.Device_RS38:
					if (btn_wifi.IsChecked == true && btn_bt.IsChecked == true && btn_cellular1.IsChecked == true && btn_nfc.IsChecked == true)
					{
						btn_all.IsChecked = true;
					}
					break;
				default:
					if (btn_wifi.IsChecked == true && btn_bt.IsChecked == true && btn_cellular1.IsChecked == true && btn_cellular2.IsChecked == true && btn_nfc.IsChecked == true)
					{
						btn_all.IsChecked = true;
					}
					break;
			}
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				// Rows a model lacks are hidden by setting their height to zero. For example,
				// Hera51 hides the SIM2 and NFC rows, which leaves Wi-Fi, Bluetooth and cellular
				// 1.
				Model = MDSHelper.GetModelID();
				switch (Model)
				{
					case DeviceModel.Device_9700A:
					case DeviceModel.Device_Qbit:
						item_sim1.Height = (item_sim2.Height = (item_nfc.Height = new GridLength(0.0)));
						break;
					case DeviceModel.Device_Hera51:
						item_sim2.Height = (item_nfc.Height = new GridLength(0.0));
						break;
					case DeviceModel.Device_RS38:
						item_sim2.Height = new GridLength(0.0);
						break;
					case DeviceModel.Device_RK95:
					case DeviceModel.Device_Q51:
					case DeviceModel.Device_Q53:
						item_sim1.Height = (item_sim2.Height = new GridLength(0.0));
						break;
					default:
						break;
				}
				if (MDSHelper.GetApplicationData(8) is global::MobileDeployment.Helper.Include.Wireless wireless)
				{
					SetControlValue(wireless);
					// Output checkboxes are cleared for WorkMode 1, and only when slot 8 holds a
					// Wireless object.
					if (Settings.Default.WorkMode == 1)
					{
						ClearBarcodeState();
					}
				}
			}
			catch (Exception ex)
			{
				LoggerManager.Print(ex);
			}
		}

		/// <summary>
		/// The master toggle is set before the single switches and is true only when every field
		/// the model shows is true. For example, Q51 with WiFi and Bluetooth true but NFC false
		/// gives btn_all false.
		/// </summary>
		private void SetControlValue(global::MobileDeployment.Helper.Include.Wireless current)
		{
			switch (Model)
			{
				case DeviceModel.Device_9700A:
				case DeviceModel.Device_Qbit:
				{
					btn_all.IsChecked = (current.WiFi && current.Bluetooth);
					btn_wifi.IsChecked = current.WiFi;
					btn_bt.IsChecked = current.Bluetooth;
					break;
				}
				case DeviceModel.Device_RK95:
				case DeviceModel.Device_Q51:
				case DeviceModel.Device_Q53:
				{
					btn_all.IsChecked = (current.WiFi && current.Bluetooth && current.NFC);
					btn_wifi.IsChecked = current.WiFi;
					btn_bt.IsChecked = current.Bluetooth;
					btn_nfc.IsChecked = current.NFC;
					break;
				}
				case DeviceModel.Device_Hera51:
				{
					btn_all.IsChecked = (current.WiFi && current.Bluetooth && current.Cellular1);
					btn_wifi.IsChecked = current.WiFi;
					btn_bt.IsChecked = current.Bluetooth;
					btn_cellular1.IsChecked = current.Cellular1;
					break;
				}
				case DeviceModel.Device_RS38:
				{
					btn_all.IsChecked = (current.WiFi && current.Bluetooth && current.Cellular1 && current.NFC);
					btn_wifi.IsChecked = current.WiFi;
					btn_bt.IsChecked = current.Bluetooth;
					btn_cellular1.IsChecked = current.Cellular1;
					btn_nfc.IsChecked = current.NFC;
					break;
				}
				default:
				{
					btn_all.IsChecked = (current.WiFi && current.Bluetooth && current.Cellular1 && current.Cellular2 && current.NFC);
					btn_wifi.IsChecked = current.WiFi;
					btn_bt.IsChecked = current.Bluetooth;
					btn_cellular1.IsChecked = current.Cellular1;
					btn_cellular2.IsChecked = current.Cellular2;
					btn_nfc.IsChecked = current.NFC;
					break;
				}
			}
		}

		/// <summary>
		/// If the master was on, the other switches are read first, btn_all is cleared, and those
		/// values are written back. This undoes any change to them that clearing btn_all causes, so
		/// only the switch the user turned off ends up off. A null IsChecked is restored as false.
		/// </summary>
		private void btn_wifi_Unchecked(object sender, RoutedEventArgs e)
		{
			if (btn_all.IsChecked == true)
			{
				bool bluetooth = btn_bt.IsChecked ?? false;
				bool cellular1 = btn_cellular1.IsChecked ?? false;
				bool cellular2 = btn_cellular2.IsChecked ?? false;
				bool nfc = btn_nfc.IsChecked ?? false;
				btn_all.IsChecked = false;
				btn_bt.IsChecked = bluetooth;
				btn_cellular1.IsChecked = cellular1;
				btn_cellular2.IsChecked = cellular2;
				btn_nfc.IsChecked = nfc;
			}
		}

		/// <summary>
		/// Same snapshot-and-restore as btn_wifi_Unchecked, keeping every switch except Bluetooth.
		/// </summary>
		private void btn_bt_Unchecked(object sender, RoutedEventArgs e)
		{
			if (btn_all.IsChecked == true)
			{
				bool wifi = btn_wifi.IsChecked ?? false;
				bool cellular1 = btn_cellular1.IsChecked ?? false;
				bool cellular2 = btn_cellular2.IsChecked ?? false;
				bool nfc = btn_nfc.IsChecked ?? false;
				btn_all.IsChecked = false;
				btn_wifi.IsChecked = wifi;
				btn_cellular1.IsChecked = cellular1;
				btn_cellular2.IsChecked = cellular2;
				btn_nfc.IsChecked = nfc;
			}
		}

		/// <summary>
		/// Same snapshot-and-restore, keeping every switch except cellular 1.
		/// </summary>
		private void btn_cellular1_Unchecked(object sender, RoutedEventArgs e)
		{
			if (btn_all.IsChecked == true)
			{
				bool bluetooth = btn_bt.IsChecked ?? false;
				bool wifi = btn_wifi.IsChecked ?? false;
				bool nfc = btn_nfc.IsChecked ?? false;
				bool cellular2 = btn_cellular2.IsChecked ?? false;
				btn_all.IsChecked = false;
				btn_bt.IsChecked = bluetooth;
				btn_wifi.IsChecked = wifi;
				btn_nfc.IsChecked = nfc;
				btn_cellular2.IsChecked = cellular2;
			}
		}

		/// <summary>
		/// Same snapshot-and-restore, keeping every switch except cellular 2.
		/// </summary>
		private void btn_cellular2_Unchecked(object sender, RoutedEventArgs e)
		{
			if (btn_all.IsChecked == true)
			{
				bool bluetooth = btn_bt.IsChecked ?? false;
				bool wifi = btn_wifi.IsChecked ?? false;
				bool nfc = btn_nfc.IsChecked ?? false;
				bool cellular1 = btn_cellular1.IsChecked ?? false;
				btn_all.IsChecked = false;
				btn_bt.IsChecked = bluetooth;
				btn_wifi.IsChecked = wifi;
				btn_nfc.IsChecked = nfc;
				btn_cellular1.IsChecked = cellular1;
			}
		}

		/// <summary>
		/// Same snapshot-and-restore, keeping every switch except NFC.
		/// </summary>
		private void btn_nfc_Unchecked(object sender, RoutedEventArgs e)
		{
			if (btn_all.IsChecked == true)
			{
				bool bluetooth = btn_bt.IsChecked ?? false;
				bool wifi = btn_wifi.IsChecked ?? false;
				bool cellular1 = btn_cellular1.IsChecked ?? false;
				bool cellular2 = btn_cellular2.IsChecked ?? false;
				btn_all.IsChecked = false;
				btn_bt.IsChecked = bluetooth;
				btn_wifi.IsChecked = wifi;
				btn_cellular1.IsChecked = cellular1;
				btn_cellular2.IsChecked = cellular2;
			}
		}

		/// <summary>
		/// Shows the output checkbox column at width 50 or collapses it to 0.
		/// </summary>
		public void SetBarcodeMode(bool flag)
		{
			if (flag)
			{
				colOne.Width = new GridLength(50.0);
			}
			else
			{
				colOne.Width = new GridLength(0.0);
			}
		}

		/// <summary>
		/// Counts the checked output boxes whatever the model, including boxes on hidden rows, so
		/// the result is 0 to 5.
		/// </summary>
		public int GetCheckedCount()
		{
			int count = 0;
			if (chk_output_wifi.IsChecked == true)
			{
				count++;
			}
			if (chk_output_bluetooth.IsChecked == true)
			{
				count++;
			}
			if (chk_output_cellular1.IsChecked == true)
			{
				count++;
			}
			if (chk_output_cellular2.IsChecked == true)
			{
				count++;
			}
			if (chk_output_nfc.IsChecked == true)
			{
				count++;
			}
			return count;
		}

		/// <summary>
		/// Clears all five output checkboxes in one chained assignment.
		/// </summary>
		public void ClearBarcodeState()
		{
			chk_output_wifi.IsChecked = (chk_output_bluetooth.IsChecked = (chk_output_cellular1.IsChecked = (chk_output_cellular2.IsChecked = (chk_output_nfc.IsChecked = false))));
		}

		/// <summary>
		/// Adds one barcode item per checked output box, each carrying that switch's current state,
		/// and returns the same count GetCheckedCount would give. For example, with the Wi-Fi and
		/// NFC output boxes checked, Wi-Fi on and NFC off, it adds WIRELESS_WIFI true and
		/// WIRELESS_NFC false and returns 2.
		/// </summary>
		public int ProductPDF(ref ToBarcode AdcB)
		{
			int count = 0;
			if (chk_output_wifi.IsChecked == true)
			{
				AdcB.AddItem(ADCUniqueIdentifier.WIRELESS_WIFI, btn_wifi.IsChecked == true);
				count++;
			}
			if (chk_output_bluetooth.IsChecked == true)
			{
				AdcB.AddItem(ADCUniqueIdentifier.WIRELESS_BLUETOOTH, btn_bt.IsChecked == true);
				count++;
			}
			if (chk_output_cellular1.IsChecked == true)
			{
				AdcB.AddItem(ADCUniqueIdentifier.WIRELESS_CELLULAR1, btn_cellular1.IsChecked == true);
				count++;
			}
			if (chk_output_cellular2.IsChecked == true)
			{
				AdcB.AddItem(ADCUniqueIdentifier.WIRELESS_CELLULAR2, btn_cellular2.IsChecked == true);
				count++;
			}
			if (chk_output_nfc.IsChecked == true)
			{
				AdcB.AddItem(ADCUniqueIdentifier.WIRELESS_NFC, btn_nfc.IsChecked == true);
				count++;
			}
			// The log line is written only when at least one item was added.
			if (count > 0)
			{
				Log.Information($"Wireless <barcode = {count}>");
			}
			return count;
		}

		/// <summary>
		/// The null-conditional call means nothing happens when no handler is subscribed.
		/// </summary>
		private void Chk_output_Checked(object sender, RoutedEventArgs e)
		{
			this.CountEventPost?.Invoke(true, 2);
		}

		/// <summary>
		/// Counterpart of Chk_output_Checked, reporting the removal with add false.
		/// </summary>
		private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
		{
			this.CountEventPost?.Invoke(false, 2);
		}
	}
}
