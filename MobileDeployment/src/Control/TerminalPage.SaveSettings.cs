/*
 * Copies terminal session settings between a TE_setting object and the TerminalPage controls.
 * SetSSH and SetOther load stored values into the controls, and the Save methods read the controls
 * back into the same object, which is passed by reference. Many values are stored through
 * combo-box indexes, so each load mapping must stay the inverse of its save mapping: timeouts are
 * multiples of 50 or 5000, and proxy types are stored as names. SaveSetting and SaveAlarm branch
 * on setting.isTN, which SaveHostAndKeyMapping sets from the terminal type, so that method has to
 * run first when a fresh object is filled. Passwords are encrypted on save and decrypted on load
 * when their Encrypt flag is set.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using AdcProductLib;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Helper;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
namespace MobileDeployment.Control
{
	public partial class TerminalPage : UserControl, global::System.Windows.Markup.IComponentConnector
	{
		/// <summary>
		/// Loads the SSH tab from the stored settings. It is the inverse of SaveSSH: an Authtype of
		/// true selects index 0 and false selects index 1.
		/// </summary>
		private void SetSSH(ref TE_setting settings)
		{
			chk_ssh.IsChecked = new bool?(settings.SSH);
			chk_ssh_log.IsChecked = new bool?(settings.isSaveSSHLog);
			if (settings.Authtype)
			{
				cbo_auth.SelectedIndex = 0;
			}
			else
			{
				cbo_auth.SelectedIndex = 1;
			}
			// Timeouts are stored as multiples of 50, and the index is value/50 - 1. For example,
			// an IdleTimeout of 150 selects index 2, and SaveSSH turns index 2 back into (2+1)*50
			// = 150. Values that are not multiples of 50 are truncated by the integer division.
			cbo_idle.SelectedIndex = settings.IdleTimeout / 50 - 1;
			cbo_read.SelectedIndex = settings.ReadTimeout / 50 - 1;
			txt_login_name.Text = settings.SSHName;
			// A stored password is decrypted only when SSHPasswordEncrypt is set. Otherwise it is
			// shown as stored, and a null or empty value clears the box.
			string sshPassword = settings.SSHPassword;
			if (!string.IsNullOrEmpty(sshPassword))
			{
				if (!settings.SSHPasswordEncrypt)
					txt_login_password.Password = sshPassword;
				else
					txt_login_password.Password = UtilityHelp.DecryptStringFromBytes_Aes(sshPassword);
			}
			else
			{
				txt_login_password.Password = string.Empty;
			}
			chk_no_delay.IsChecked = new bool?(settings.Ssh_TcpNoDelay);
			chk_no_pseudo.IsChecked = new bool?(settings.Ssh_NoPseudoTer);
			chk_no_hostshell.IsChecked = new bool?(settings.Ssh_NoHostShell);
			chk_60min.IsChecked = new bool?(settings.Ssh_ReKey60min);
			chk_traffic.IsChecked = new bool?(settings.Ssh_ReKey1G);
			var tempVar = settings.Ssh_ProxyType;
			var tempVar2 = "SOCKS4";
			// The stored proxy type is compared ordinally, case-sensitively, against the names
			// GetProxyType writes. Any other value, including null, selects index 0. The indexes must match
			// the ones GetProxyType returns.
			if (string.Compare(tempVar, tempVar2 == null ? "" : tempVar2.ToString()) == 0)
			{
				cbo_proxy_type.SelectedIndex = 1;
			}
			else
			{
				var tempVar3 = settings.Ssh_ProxyType;
				var tempVar4 = "SOCKS5";
				if (string.Compare(tempVar3, tempVar4 == null ? "" : tempVar4.ToString()) == 0)
				{
					cbo_proxy_type.SelectedIndex = 2;
				}
				else
				{
					var tempVar5 = settings.Ssh_ProxyType;
					var tempVar6 = "HTTP";
					if (string.Compare(tempVar5, tempVar6 == null ? "" : tempVar6.ToString()) == 0)
						cbo_proxy_type.SelectedIndex = 3;
					else
						cbo_proxy_type.SelectedIndex = 0;
				}
			}
			txt_proxy_address.Text = settings.Ssh_ProxyHost;
			// An empty port shows 0. Any other text is parsed with Convert.ToInt32, which throws
			// on text that is not numeric, so the value must be the plain number that SaveSSH
			// writes.
			if (string.IsNullOrEmpty(settings.Ssh_ProxyPort))
				updown_proxy_port.Value = 0m;
			else
				updown_proxy_port.Value = (decimal)Convert.ToInt32(settings.Ssh_ProxyPort);
			txt_proxy_user.Text = settings.Ssh_ProxyUser;
			string sshProxyPassword = settings.Ssh_ProxyPassword;
			// The proxy password follows the same rule as the SSH password: decrypt only when
			// Ssh_ProxyPasswordEncrypt is set, and clear the box on null or empty.
			if (sshProxyPassword != null && !string.IsNullOrEmpty(sshProxyPassword))
			{
				if (!settings.Ssh_ProxyPasswordEncrypt)
					txt_proxy_password.Password = sshProxyPassword;
				else
					txt_proxy_password.Password = UtilityHelp.DecryptStringFromBytes_Aes(sshProxyPassword);
			}
			else
				txt_proxy_password.Password = string.Empty;
			// The full key path is kept in KeyFullPath, and only the file name is displayed.
			// SaveSSH writes KeyFullPath back rather than the text box, so the directory survives
			// a round trip.
			KeyFullPath = settings.SSHKeyPath;
			txt_key_path.Text = Path.GetFileName(KeyFullPath);
			ip_dns1.setIP(settings.Ssh_CustomDNS1);
			ip_dns2.setIP(settings.Ssh_CustomDNS2);
			chk_ssh_tls.IsChecked = new bool?(settings.Ssh_TLS);
		}
		/// <summary>
		/// Maps ConnectTimeout in milliseconds to a combo index. Any unlisted value selects index
		/// 0, so a stored 7000 is saved back by SaveOther as (0+1)*5000 = 5000.
		/// </summary>
		private void SetOther(ref TE_setting settings)
{
    int connectTimeout = settings.ConnectTimeout;
    switch (connectTimeout)
    {
        case 5000:
            cbo_connect_timeout.SelectedIndex = 0;
            break;
        case 10000:
            cbo_connect_timeout.SelectedIndex = 1;
            break;
        case 15000:
            cbo_connect_timeout.SelectedIndex = 2;
            break;
        case 20000:
            cbo_connect_timeout.SelectedIndex = 3;
            break;
        default:
            // Default value if none of the cases match
            cbo_connect_timeout.SelectedIndex = 0;
            break;
    }
    chk_log.IsChecked = new bool?(settings.isSaveLog);
}

        /// <summary>
        /// Stores the terminal type, the key mappings and the host/login fields. Indexes 0 and 1
        /// are the IBM TN types and set isTN = 1. Indexes 2–5 are VT types and set isTN = 0. VT100
        /// and VT102 share VT100_102KeyConfig, and VT220 and ANSI share VT220KeyConfig. A VT save
        /// also clears the matching server config. An index outside 0–5 leaves isTN, the terminal
        /// name and every key array unchanged.
        /// </summary>
        private void SaveHostAndKeyMapping(ref TE_setting setting)
		{
			// An untyped list collects the elements, and ToArray(typeof(...)) builds a typed array
			// from it. When no mapping qualifies, the result is a zero-length array, not null.
			ArrayList MappingArray = new ArrayList();
			int u;
			switch (cbo_type.SelectedIndex)
			{
				case 0:
				{
					setting.isTN = 1;
					setting.TermNameTN = "ibm5250";
					foreach (Mapping map in MappingList.Items)
					{
						// A physical key code of 0 means the function key has no binding, so that
						// entry is dropped rather than saved.
						if (map.PhyKeyCode != 0)
						{
							TNElem tne = new TNElem(){TNFunKeyVal = map.FunKeyVal, TNPhyKeyCode = map.PhyKeyCode};
							MappingArray.Add(tne);
						}
					}
					setting.TN5250KeyConfig = null;
					setting.TN5250KeyConfig = (TNElem[])MappingArray.ToArray(typeof(TNElem));
					break;
				}
				case 1:
				{
					setting.isTN = 1;
					setting.TermNameTN = "ibm3270";
					foreach (Mapping map in MappingList.Items)
					{
						if (map.PhyKeyCode != 0)
						{
							TNElem tne = new TNElem(){TNFunKeyVal = map.FunKeyVal, TNPhyKeyCode = map.PhyKeyCode};
							MappingArray.Add(tne);
						}
					}
					setting.TN3270KeyConfig = null;
					setting.TN3270KeyConfig = (TNElem[])MappingArray.ToArray(typeof(TNElem));
					break;
				}
				case 2:
				{
					setting.isTN = 0;
					setting.TermName = "vt100";
					foreach (Mapping map in MappingList.Items)
					{
						if (map.PhyKeyCode != 0)
						{
							VTElem vte = new VTElem(){VTFunKeyVal = map.FunKeyVal, VTPhyKeyCode = map.PhyKeyCode};
							MappingArray.Add(vte);
						}
					}
					setting.VT100_102KeyConfig = null;
					setting.VT100_102KeyConfig = (VTElem[])MappingArray.ToArray(typeof(VTElem));
					{
						setting.VT100_102ServerConfig = null;
					}
					break;
				}
				case 3:
				{
					setting.isTN = 0;
					setting.TermName = "vt102";
					foreach (Mapping map in MappingList.Items)
					{
						if (map.PhyKeyCode != 0)
						{
							VTElem vte = new VTElem(){VTFunKeyVal = map.FunKeyVal, VTPhyKeyCode = map.PhyKeyCode};
							MappingArray.Add(vte);
						}
					}
					setting.VT100_102KeyConfig = null;
					setting.VT100_102KeyConfig = (VTElem[])MappingArray.ToArray(typeof(VTElem));
					{
						setting.VT100_102ServerConfig = null;
					}
					break;
				}
				case 4:
				{
					setting.isTN = 0;
					setting.TermName = "vt220";
					foreach (Mapping map in MappingList.Items)
					{
						if (map.PhyKeyCode != 0)
						{
							VTElem vte = new VTElem(){VTFunKeyVal = map.FunKeyVal, VTPhyKeyCode = map.PhyKeyCode};
							MappingArray.Add(vte);
						}
					}
					setting.VT220KeyConfig = null;
					setting.VT220KeyConfig = (VTElem[])MappingArray.ToArray(typeof(VTElem));
					{
						setting.VT220ServerConfig = null;
					}
					break;
				}
				case 5:
				{
					setting.isTN = 0;
					setting.TermName = "ansi";
					foreach (Mapping map in MappingList.Items)
					{
						if (map.PhyKeyCode != 0)
						{
							VTElem vte = new VTElem(){VTFunKeyVal = map.FunKeyVal, VTPhyKeyCode = map.PhyKeyCode};
							MappingArray.Add(vte);
						}
					}
					setting.VT220KeyConfig = null;
					setting.VT220KeyConfig = (VTElem[])MappingArray.ToArray(typeof(VTElem));
					{
						setting.VT220ServerConfig = null;
					}
					break;
				}
			}
			setting.SessionName = txt_session_title.Text;
			setting.HostIPorName = txt_domain.Text;
			// The port is split into two bytes, low byte first. For example, 8023 = 0x1F57 gives
			// TelnetPort[0] = 0x57 and TelnetPort[1] = 0x1F. TelnetPort must already hold at least
			// two bytes, and bits above 16 are lost.
			u = Convert.ToInt32(updown_port.Value);
			setting.TelnetPort[1] = (byte)(u >> 8);
			setting.TelnetPort[0] = (byte)(u & 0xFF);
			// IsChecked.Value throws InvalidOperationException when a check box is in the
			// indeterminate (null) state, so every check box read this way must be two-state.
			setting.bAutoConnect = chk_connect.IsChecked.Value;
			setting.bAutoSignOn = chk_signon.IsChecked.Value;
			setting.LoginName = txt_user.Text;
			// A non-empty password is stored encrypted and sets LoginPasswordEncrypt. An empty
			// password stores an empty string and leaves the flag as it was.
			string pass = password_user.Password;
			if (string.IsNullOrEmpty(pass))
			{
				setting.LoginPassword = string.Empty;
			}
			else
			{
				setting.LoginPassword = UtilityHelp.EncryptStringToBytes_Aes(pass);
				setting.LoginPasswordEncrypt = true;
			}
			// A null or empty prompt is normalised to string.Empty, so the setting never holds
			// null here.
			if (!string.IsNullOrEmpty(txt_login_prompt.Text))
			{
				setting.NamePrompt = txt_login_prompt.Text;
			}
			else
			{
				setting.NamePrompt = string.Empty;
			}
			if (!string.IsNullOrEmpty(txt_password_prompt.Text))
			{
				setting.PassPrompt = txt_password_prompt.Text;
			}
			else
			{
				setting.PassPrompt = string.Empty;
			}
			setting.TermLogin = cbo_term_login.SelectedIndex;
			setting.LoginCommand = txt_auto_command.Text;
			setting.CommandPrompt = txt_command_prompt.Text;
		}

		/// <summary>
		/// Saves the general options. The fields depend on isTN, which SaveHostAndKeyMapping must
		/// already have set: TN sessions take the IBM options, and VT sessions take the buffering,
		/// echo, answerback and character options.
		/// </summary>
		private void SaveSetting(ref TE_setting setting)
		{
			setting.ScreenOrientation = cbo_orientation.SelectedIndex;
			if (setting.isTN == 1)
			{
				setting.bUpperCase = chk_tn_uppercase.IsChecked.Value;
				setting.TELanguage = cbo_lanuage.SelectedIndex;
				setting.bIBMAutoReset = chk_auto_unlock.IsChecked.Value;
				setting.OverrideAutoEnter = chk_tn_override_field.IsChecked.Value;
				setting.cCheckFieldLength = cbo_fieldlength.SelectedIndex;
				setting.LocalName = !string.IsNullOrEmpty(txt_devicename.Text) ? txt_devicename.Text : string.Empty;
				setting.errorRowIndex = Convert.ToInt32(updown_error.Value);
				setting.isPupUpErrorDialog = chk_popup.IsChecked.Value;
				setting.IsClearingFieldBeforeInputtingScanData = chk_clear_field.IsChecked.Value;
			}
			else
			{
				setting.bUpperCase = chk_vt_uppercase.IsChecked.Value;
				// Only an explicit false turns buffering off. An indeterminate (null) check box
				// counts as buffered and stores 1.
				if (chk_buffer.IsChecked == false)
				{
					setting.LineBuffer = 0;
				}
				else
				{
					setting.LineBuffer = 1;
				}
				setting.bEcho = chk_echo.IsChecked.Value;
				// strSend holds raw bytes. They are turned into a string with the platform default
				// encoding, and null becomes empty.
				setting.sendStringOnConnect = strSend != null ? System.Text.Encoding.Default.GetString(strSend) : string.Empty;
				setting.answerBack = txt_answer.Text;
				setting.nCharSet = cbo_character.SelectedIndex;
				setting.bDataUnConvert = chk_replace_char.IsChecked.Value;
				setting.SkipAppMode = chk_skip_app_mode.IsChecked.Value;
				// The combo index selects the replacement character, where index 0 means none
				// (empty string). An index outside 0–6 leaves the previous RepaceChar unchanged.
				switch (cbo_replace_char.SelectedIndex)
				{
					case 0:
						{
							setting.RepaceChar = "";
							break;
						}

					case 1:
						{
							setting.RepaceChar = "X";
							break;
						}

					case 2:
						{
							setting.RepaceChar = "%";
							break;
						}

					case 3:
						{
							setting.RepaceChar = "&";
							break;
						}

					case 4:
						{
							setting.RepaceChar = "*";
							break;
						}

					case 5:
						{
							setting.RepaceChar = "-";
							break;
						}

					case 6:
						{
							setting.RepaceChar = "_";
							break;
						}
				}
			}
		}


		/// <summary>
		/// Saves the display, keyboard, cursor, font and colour options from the screen tab.
		/// </summary>
		private void SaveScreen(ref TE_setting setting)
		{
			setting.isScreenScale = chk_scale.IsChecked.Value;
			setting.isScreenPanning = chk_panning.IsChecked.Value;
			// Each step down the list lowers button opacity by 0.1, so index 3 stores 0.7. Any
			// unlisted index leaves ButtonTranslucent unchanged.
			switch (cbo_transparency.SelectedIndex)
			{
				case 0:
					{
						setting.ButtonTranslucent = 1f;
						break;
					}

				case 1:
					{
						setting.ButtonTranslucent = 0.9f;
						break;
					}

				case 2:
					{
						setting.ButtonTranslucent = 0.8f;
						break;
					}

				case 3:
					{
						setting.ButtonTranslucent = 0.7f;
						break;
					}

				case 4:
					{
						setting.ButtonTranslucent = 0.6f;
						break;
					}

				case 5:
					{
						setting.ButtonTranslucent = 0.5f;
						break;
					}

				case 6:
					{
						setting.ButtonTranslucent = 0.4f;
						break;
					}
			}

			setting.SessionKeyboard.KbdFeedbackVibration = chk_feedback.IsChecked.Value;
			setting.SessionKeyboard.KbdPreviewPopup = chk_preview.IsChecked.Value;
			setting.SessionKeyboard.KbdLayout = cbo_kbd_layout.SelectedIndex;
			setting.SessionKeyboard.KbdType = cbo_kbd_sys.SelectedIndex;
			setting.SessionKeyboard.KbdBin = BinName;
			setting.isAutoPopSIPOnConn = chk_sip.IsChecked.Value;
			setting.CursorType = cbo_cursor.SelectedIndex;
			setting.bCursorTracking = chk_tracking.IsChecked.Value;
			// The three tracking modes are exclusive: each case sets exactly one of visible,
			// center or locked. An unlisted index leaves all three flags as they were.
			switch (cbo_tracking.SelectedIndex)
			{
				case 0:
					{
						setting.bCursorVisible = true;
						setting.bCursorCenter = false;
						setting.bCursorLocked = false;
						break;
					}

				case 1:
					{
						setting.bCursorVisible = false;
						setting.bCursorCenter = true;
						setting.bCursorLocked = false;
						break;
					}

				case 2:
					{
						setting.bCursorVisible = false;
						setting.bCursorCenter = false;
						setting.bCursorLocked = true;
						break;
					}
			}

			setting.nCursorLockCol = Convert.ToInt32(updown_col.Value);
			setting.nCursorLockRow = Convert.ToInt32(updown_row.Value);
			setting.nFontType = cbo_fontfamily.SelectedIndex;
			// The font-size list depends on the operation type. The UNION list has four sizes, and
			// the other list has eight, so the same index can mean different sizes: index 3 is
			// 10x20 for UNION but 9x18 otherwise. In both tables the height is twice the width,
			// and an unmatched index keeps the previous size.
			if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.UNION)
			{
				switch (cbo_fontsize.SelectedIndex)
				{
					case 0:
						{
							setting.nFontWidth = 5;
							setting.nFontHeight = 10;
							break;
						}

					case 1:
						{
							setting.nFontWidth = 6;
							setting.nFontHeight = 12;
							break;
						}

					case 2:
						{
							setting.nFontWidth = 8;
							setting.nFontHeight = 16;
							break;
						}

					case 3:
						{
							setting.nFontWidth = 10;
							setting.nFontHeight = 20;
							break;
						}

					default:
						{
							break;
						}
				}
			}
			else
			{
				switch (cbo_fontsize.SelectedIndex)
				{
					case 0:
						{
							setting.nFontWidth = 5;
							setting.nFontHeight = 10;
							break;
						}

					case 1:
						{
							setting.nFontWidth = 6;
							setting.nFontHeight = 12;
							break;
						}

					case 2:
						{
							setting.nFontWidth = 8;
							setting.nFontHeight = 16;
							break;
						}

					case 3:
						{
							setting.nFontWidth = 9;
							setting.nFontHeight = 18;
							break;
						}

					case 4:
						{
							setting.nFontWidth = 10;
							setting.nFontHeight = 20;
							break;
						}

					case 5:
						{
							setting.nFontWidth = 11;
							setting.nFontHeight = 22;
							break;
						}

					case 6:
						{
							setting.nFontWidth = 12;
							setting.nFontHeight = 24;
							break;
						}

					case 7:
						{
							setting.nFontWidth = 14;
							setting.nFontHeight = 28;
							break;
						}
				}
			}

			// Copies only the first three elements of each colour into the setting's existing
			// arrays, so both the source and the target must hold at least three.
			Array.Copy(CurrentForeground, setting.fontColor, 3);
			Array.Copy(CurrentBackground, setting.fontBgColor, 3);
			Array.Copy(CurrentCursor, setting.CursorColor, 3);
			// Colour type index 1 overrides the server colours, and index 2 enables the custom
			// palette below.
			setting.OverrideServerColor = cbo_color_type.SelectedIndex == 1;
			// The mapping is cleared first so that entries from an earlier save do not survive.
			// Only colours that differ from the listed hex defaults are added. The comparison is
			// ordinal and case-sensitive, so "ff0000" for red counts as custom and is stored.
			setting.ColorMapping.Clear();
			if (cbo_color_type.SelectedIndex == 2)
			{
				string color = txt_black.Text;
				if (!color.Equals("000000"))
				{
					setting.ColorMapping.Add(new TECustomColor(TEColorType.Black, color));
				}

				color = txt_red.Text;
				if (!color.Equals("FF0000"))
				{
					setting.ColorMapping.Add(new TECustomColor(TEColorType.Red, color));
				}

				color = txt_green.Text;
				if (!color.Equals("00FF00"))
				{
					setting.ColorMapping.Add(new TECustomColor(TEColorType.Green, color));
				}

				color = txt_yellow.Text;
				if (!color.Equals("FFFF00"))
				{
					setting.ColorMapping.Add(new TECustomColor(TEColorType.Yellow, color));
				}

				color = txt_blue.Text;
				if (!color.Equals("0000FF"))
				{
					setting.ColorMapping.Add(new TECustomColor(TEColorType.Blue, color));
				}

				color = txt_magenta.Text;
				if (!color.Equals("FF00FF"))
				{
					setting.ColorMapping.Add(new TECustomColor(TEColorType.Magenta, color));
				}

				color = txt_cyan.Text;
				if (!color.Equals("00FFFF"))
				{
					setting.ColorMapping.Add(new TECustomColor(TEColorType.Cyan, color));
				}

				color = txt_white.Text;
				if (!color.Equals("FFFFFF"))
				{
					setting.ColorMapping.Add(new TECustomColor(TEColorType.White, color));
				}
			}

			setting.isAutoFullScreen = chk_fullscreen.IsChecked.Value;
			setting.isShowTaskBarOnFullScreen = chk_statusbar.IsChecked.Value;
			setting.LineSpacing = Convert.ToInt32(updown_spacing.Value);
		}

		/// <summary>
		/// Saves the scanner feedback options. TN sessions use the message and error path boxes. VT
		/// sessions also save scanner control, escape sequences and feedback text, and read their
		/// paths from separate boxes.
		/// </summary>
		private void SaveAlarm(ref TE_setting setting)
		{
			if (setting.isTN == 1)
			{
				// GoodSoundPath decides whether a path is kept, but the stored value is the text
				// box content. Both values are passed to MDSHelper.SetItemToWavList. When
				// GoodSoundPath is empty, the stored path is cleared.
				if (!string.IsNullOrEmpty(GoodSoundPath))
				{
					setting.g_ReaderParam.goodFeedBackSoundPath = txt_msg_path.Text;
					MDSHelper.SetItemToWavList(GoodSoundPath, setting.g_ReaderParam.goodFeedBackSoundPath);
				}
				else
				{
					setting.g_ReaderParam.goodFeedBackSoundPath = string.Empty;
				}

				setting.g_ReaderParam.goodFeedVibrationTime = cbo_msg_vibrator.SelectedIndex;
				setting.g_ReaderParam.goodFeedBackSoundIndex = cbo_msg_sound.SelectedIndex;
				if (!string.IsNullOrEmpty(ErrorSoundPath))
				{
					setting.g_ReaderParam.errorFeedBackSoundPath = txt_err_path.Text;
					MDSHelper.SetItemToWavList(ErrorSoundPath, setting.g_ReaderParam.errorFeedBackSoundPath);
				}
				else
				{
					setting.g_ReaderParam.errorFeedBackSoundPath = string.Empty;
				}

				setting.g_ReaderParam.errorFeedVibrationTime = cbo_err_vibrator.SelectedIndex;
				setting.g_ReaderParam.errorFeedBackSoundIndex = cbo_err_sound.SelectedIndex;
			}
			else
			{
				setting.bScanControl = chk_ctrl_reader.IsChecked.Value;
				setting.isControlFeedbackByCmd = chk_ctrl_feedback.IsChecked.Value;
				// Escape sequences are kept as byte arrays and are turned into strings with the
				// platform default encoding. A null array stores an empty string.
				if (strEnable != null)
				{
					setting.g_ReaderParam.scannerEnableESC = System.Text.Encoding.Default.GetString(strEnable);
				}
				else
				{
					setting.g_ReaderParam.scannerEnableESC = string.Empty;
				}

				if (strDisable != null)
				{
					setting.g_ReaderParam.scannerDisableESC = System.Text.Encoding.Default.GetString(strDisable);
				}
				else
				{
					setting.g_ReaderParam.scannerDisableESC = string.Empty;
				}

				// The command sound follows the same rule as the good and error sounds:
				// CommandSoundPath decides, and txt_cmd_path supplies the stored text.
				if (!string.IsNullOrEmpty(CommandSoundPath))
				{
					setting.g_ReaderParam.cmdScannerSoundPath = txt_cmd_path.Text;
					MDSHelper.SetItemToWavList(CommandSoundPath, setting.g_ReaderParam.cmdScannerSoundPath);
				}
				else
				{
					setting.g_ReaderParam.cmdScannerSoundPath = string.Empty;
				}

				setting.g_ReaderParam.cmdScannerVibrationTime = cbo_cmd_vibrator.SelectedIndex;
				setting.g_ReaderParam.scannerSoundIndex = cbo_cmd_sound.SelectedIndex;
				setting.g_ReaderParam.goodFeedBackType = cbo_good_type.SelectedIndex;
				setting.g_ReaderParam.goodFeedBackText = txt_good_text.Text;
				if (strGoodFeedBack != null)
				{
					setting.g_ReaderParam.goodFeedBackESC = System.Text.Encoding.Default.GetString(strGoodFeedBack);
				}
				else
				{
					setting.g_ReaderParam.goodFeedBackESC = string.Empty;
				}

				if (!string.IsNullOrEmpty(GoodSoundPath))
				{
					setting.g_ReaderParam.goodFeedBackSoundPath = txt_good_feedback_path.Text;
					MDSHelper.SetItemToWavList(GoodSoundPath, setting.g_ReaderParam.goodFeedBackSoundPath);
				}
				else
				{
					setting.g_ReaderParam.goodFeedBackSoundPath = string.Empty;
				}

				setting.g_ReaderParam.goodFeedVibrationTime = cbo_good_vibrator.SelectedIndex;
				setting.g_ReaderParam.goodFeedBackSoundIndex = cbo_good_sound.SelectedIndex;
				setting.g_ReaderParam.errorFeedBackType = cbo_error_type.SelectedIndex;
				setting.g_ReaderParam.errorFeedBackText = txt_error_text.Text;
				if (strErrorFeedBack != null)
				{
					setting.g_ReaderParam.errorFeedBackESC = System.Text.Encoding.Default.GetString(strErrorFeedBack);
				}
				else
				{
					setting.g_ReaderParam.errorFeedBackESC = string.Empty;
				}

				if (!string.IsNullOrEmpty(ErrorSoundPath))
				{
					setting.g_ReaderParam.errorFeedBackSoundPath = txt_err_feedback_path.Text;
					MDSHelper.SetItemToWavList(ErrorSoundPath, setting.g_ReaderParam.errorFeedBackSoundPath);
				}
				else
				{
					setting.g_ReaderParam.errorFeedBackSoundPath = string.Empty;
				}

				setting.g_ReaderParam.errorFeedVibrationTime = cbo_error_vibrator.SelectedIndex;
				setting.g_ReaderParam.errorFeedBackSoundIndex = cbo_error_sound.SelectedIndex;
			}
		}

		/// <summary>
		/// The inverse of SetSSH: it writes the SSH tab back into the setting.
		/// </summary>
		private void SaveSSH(ref TE_setting setting)
		{
			setting.SSH = chk_ssh.IsChecked.Value;
			setting.isSaveSSHLog = chk_ssh_log.IsChecked.Value;
			setting.SSHName = txt_login_name.Text;
			// A non-empty password is encrypted and sets SSHPasswordEncrypt so that SetSSH will
			// decrypt it. An empty password leaves the flag unchanged.
			string pass = txt_login_password.Password;
			if (string.IsNullOrEmpty(pass))
			{
				setting.SSHPassword = string.Empty;
			}
			else
			{
				setting.SSHPassword = UtilityHelp.EncryptStringToBytes_Aes(pass);
				setting.SSHPasswordEncrypt = true;
			}
			if (cbo_auth.SelectedIndex == 0)
			{
				setting.Authtype = true;
			}
			else
			{
				setting.Authtype = false;
			}
			// The inverse of the /50 - 1 mapping in SetSSH: index 0 saves 50, and index 2 saves
			// 150.
			setting.IdleTimeout = (cbo_idle.SelectedIndex + 1) * 50;
			setting.ReadTimeout = (cbo_read.SelectedIndex + 1) * 50;
			setting.Ssh_TcpNoDelay = chk_no_delay.IsChecked.Value;
			setting.Ssh_NoPseudoTer = chk_no_pseudo.IsChecked.Value;
			setting.Ssh_NoHostShell = chk_no_hostshell.IsChecked.Value;
			setting.Ssh_ReKey60min = chk_60min.IsChecked.Value;
			setting.Ssh_ReKey1G = chk_traffic.IsChecked.Value;
			setting.Ssh_ProxyType = GetProxyType();
			setting.Ssh_ProxyHost = txt_proxy_address.Text;
			// The port is stored as text, and SetSSH parses it back with Convert.ToInt32.
			setting.Ssh_ProxyPort = updown_proxy_port.Value.ToString();
			setting.Ssh_ProxyUser = txt_proxy_user.Text;
			pass = txt_proxy_password.Password;
			if (string.IsNullOrEmpty(pass))
			{
				setting.Ssh_ProxyPassword = string.Empty;
			}
			else
			{
				setting.Ssh_ProxyPassword = UtilityHelp.EncryptStringToBytes_Aes(pass);
				setting.Ssh_ProxyPasswordEncrypt = true;
			}
			setting.SSHKeyPath = KeyFullPath;
			setting.Ssh_CustomDNS1 = (ip_dns1.getIP());
			setting.Ssh_CustomDNS2 = (ip_dns2.getIP());
			setting.Ssh_TLS = chk_ssh_tls.IsChecked.Value;
		}

		/// <summary>
		/// Maps the proxy combo index to the name that SetSSH compares against. Any index other
		/// than 1–3, including -1 for no selection, returns "None", and SetSSH maps that back to
		/// index 0.
		/// </summary>
		private string GetProxyType()
		{
			switch (cbo_proxy_type.SelectedIndex)
			{
				default:
					{
						return "None";
					}

				case 1:
					{
						return "SOCKS4";
					}

				case 2:
					{
						return "SOCKS5";
					}
				case 3:
					{
						return "HTTP";
					}
			}
		}
		private void SaveOther(ref TE_setting setting)
		{
			// The inverse of SetOther: index 2 gives 15000 ms. An index of -1 (no selection)
			// stores 0, which SetOther then shows as index 0.
			setting.ConnectTimeout = (cbo_connect_timeout.SelectedIndex + 1) * 5000;
			setting.isSaveLog = chk_log.IsChecked.Value;
		}
	}
}
