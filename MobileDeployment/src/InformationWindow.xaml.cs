/*
 * Fills one list, list_project, with label/value rows once the window has loaded. The integer
 * passed to the constructor decides which rows appear. With 0, the window reads the project
 * description and device model from the Global singleton and adds rows through the Show* helpers,
 * chosen per device family. With any other value, it adds four fixed shortcut-key rows and
 * retitles the window. Each helper builds one Displayitem, resolves its label and usually its
 * value from application resources, and appends it, so the order of calls in Window_Loaded is the
 * order of the rows on screen.
 */
using AdcProductLib;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using Serilog;

namespace MobileDeployment
{
    /// <summary>
    /// Interaction logic for InformationWindow.xaml
    /// </summary>
    public partial class InformationWindow : Window
    {
        /// <summary>
        /// Set by the caller and read only in Window_Loaded: 0 selects the project information
        /// view, and every other value selects the shortcut list.
        /// </summary>
        private int DisplayType;

        /// <summary>
        /// Code-to-name table read only by ShowUHF; Value holds the stored country code and Text
        /// the shown label. As an instance field initializer it runs before the constructor body,
        /// so every key must already exist in the application resources when the window is created,
        /// or FindResource throws and construction fails. Lookup takes the first match. The entry
        /// with code RA uses a literal label instead of a resource.
        /// </summary>
        ComboBoxStringItem[] CountryChoice = new ComboBoxStringItem[]{
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_US"),Value="US"},//'United state'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Brazil"),Value="BR"},//'Brazil'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Philippines"),Value="PH"},//'Philippines'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_SouthKorea"),Value="KR"},//'Korean'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_SouthAfrica"),Value="SA"},//'South Africa'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Europe"),Value="EU"},//'Europe'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_UnitedKingdom"),Value="UK"},//'United Kingdom'
                new ComboBoxStringItem() { Text = "EAC", Value = "RA"},
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_India"),Value="IN"},//'India'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Morocco"),Value="MA"},//'Morocco'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_China"),Value="CN"},//'China'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_HongKong"),Value="HK"},//'HongKong'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_NewZealand"),Value="NZ"},//'New Zealand'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Australia"),Value="AU"},//'Australia'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Thailand"),Value="TH"},//'Thailand'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Malaysia"),Value="MY"},//'Malaysia'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Singapore"),Value="SG"},//'Singapore'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Indonesia"),Value="ID"},//'Indonesia'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Japan"),Value="JP"},//'Japan'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Taiwan"),Value="TW"},//'Taiwan'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Vietnam"),Value="VN"},//'Vietnam'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Israel"),Value="IL"},//'Israel'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Canada"),Value="CA"},//'Canada'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Chile"),Value="CL"},//'Chile'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Bangladesh"),Value="BD"},//'Bangladesh'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Bolivia"),Value="BO"},//'Bolivia'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Laos"),Value="LA"},//'Laos'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_SriLanka"),Value="LK"},//'SriLanka'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Peru"),Value="PE"},//'Peru'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Paraguay"),Value="PY"},//'Paraguay'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_Venezuela"),Value="VE"}, //'Venezuela'
                new ComboBoxStringItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_France"),Value="FR"} //'France'
            };

        /// <summary>
        /// Only stores the mode before InitializeComponent builds list_project; rows are added
        /// later in Window_Loaded.
        /// </summary>
        public InformationWindow(int type)
        {
            DisplayType = type;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (DisplayType == 0)
            {
                Global myGlobal = Global.getInstance();
                Helper.Include.Description bProject = myGlobal.GetDescribe();
                // The model enum both feeds the model row and picks which further rows the switch
                // below adds.
                DeviceModel bModel = myGlobal.GetModelID();
                // The information must be display in below list, you can use 'ShowName', 'ShowModel', 'ShowSDKLevel', 'ShowReaderID' fuction to display.
                ShowName(bProject.ProjectName);
                ShowModel(myGlobal.getDeviceName(bModel));
                // Qbit models get only a reader row, and it is given the fixed value 99999 instead
                // of the project's reader ID. The RK25 group adds SDK level, reader, UHF and
                // keypad. RK95/RK96 add SDK level, reader, keypad and cold chain. Every other
                // model gets SDK level, reader and keypad.
                switch (bModel)
                {
                    case DeviceModel.Device_Qbit:
                    case DeviceModel.Device_Qbit2:
                    case DeviceModel.Device_Qbit21:
                    case DeviceModel.Device_Qbit21j:
                        ShowReaderID(99999);
                        break;
                    case DeviceModel.Device_RK25:
                    case DeviceModel.Device_RS35:
                    case DeviceModel.Device_RS36:
                    case DeviceModel.Device_RK26:
                    case DeviceModel.Device_RS38:
                    case DeviceModel.Device_RS20:
                        ShowSDKLevel(bProject.DeviceVer);
                        ShowReaderID(bProject.ReaderID);
                        ShowUHF(bProject.RFIDModule, bProject.RFIDCountryCode);
                        ShowKeyboardID(bProject.KeypadMapping);
                        break;
                    case DeviceModel.Device_RK95:
                    case DeviceModel.Device_RK96:
                        ShowSDKLevel(bProject.DeviceVer);
                        ShowReaderID(bProject.ReaderID);
                        ShowKeyboardID(bProject.KeypadMapping);
                        ShowColdChain(bProject.IsExistColdChain);
                        break;
                    default:
                        ShowSDKLevel(bProject.DeviceVer);
                        ShowReaderID(bProject.ReaderID);
                        ShowKeyboardID(bProject.KeypadMapping);
                        break;
                }
            }
            else
            {
                // Any non-zero type lands here. The title and all four rows are hard-coded English
                // text, not resource strings, so they are not localized; the rows only list key
                // combinations, and this window attaches nothing to those keys.
                this.Title = "ADC Shortcut Key";
                Displayitem S1 = new Displayitem();
                S1.Name = "Engine mode";
                S1.Subject = "Shift + Alt + Ctrl + E";
                this.list_project.Items.Add(S1);

                Displayitem S2 = new Displayitem();
                S2.Name = "Json file encoding";
                S2.Subject = "Shift + Alt + Ctrl + J";
                this.list_project.Items.Add(S2);

                Displayitem S3 = new Displayitem();
                S3.Name = "Barcode content log";
                S3.Subject = "Shift + Alt + Ctrl + L";
                this.list_project.Items.Add(S3);

                Displayitem S4 = new Displayitem();
                S4.Name = "Unlock barcode";
                S4.Subject = "Shift + Alt + Ctrl + U";
                this.list_project.Items.Add(S4);
            }
            
        }

        /// <summary>
        /// Each Show* helper follows the same pattern: a new Displayitem with a resource label as
        /// Name and the value as Subject, appended to list_project. Calling a helper twice adds a
        /// second row rather than replacing the first.
        /// </summary>
        private void ShowName(string name)
        {
            Displayitem i1 = new Displayitem();
            i1.Name = (string)System.Windows.Application.Current.FindResource("STR_ProjectName"); ;
            i1.Subject = name;
            this.list_project.Items.Add(i1);
        }

        private void ShowModel(string model)
        {
            Displayitem i1 = new Displayitem();
            i1.Name = (string)System.Windows.Application.Current.FindResource("STR_DeviceModel"); ;
            i1.Subject = model;
            this.list_project.Items.Add(i1);
        }

        private void ShowSDKLevel(string level)
        {
            Displayitem i1 = new Displayitem();
            i1.Name = (string)System.Windows.Application.Current.FindResource("STR_AndroidVersion"); ;
            i1.Subject = level;
            this.list_project.Items.Add(i1);
        }

        /// <summary>
        /// Resolves the reader ID in one of two ways, depending on the operation type
        /// ProductCoreHelper reports. For the one company value checked here, only IDs 3 and 16
        /// have their own strings, and every other ID shows the None text; for example, 99999 from
        /// the Qbit branch shows None. For any other operation type, the ID goes to
        /// ProjectContent.GetReaderDisplayName with true as its second argument, and its result is
        /// shown unchanged.
        /// </summary>
        private void ShowReaderID(int type)
        {
            Displayitem i1 = new Displayitem();
            i1.Name = (string)System.Windows.Application.Current.FindResource("STR_ReaderModule"); ;
            if(ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.ValderiaWave)
            {
                switch (type)
                {
                    case 3:
                        // The interpolation wraps a single value, so Subject is just the resource
                        // string.
                        i1.Subject = $"{(string)System.Windows.Application.Current.FindResource("STR_ValderiaReader1")}";
                        break;
                    case 16:
                        i1.Subject = $"{(string)System.Windows.Application.Current.FindResource("STR_ValderiaReader2")}";
                        break;
                    default:
                        i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_None");
                        break;
                }
                
            }
            else
            {
                // A new ProjectContent is created on every call only to perform this lookup.
                ProjectContent data = new ProjectContent();

                i1.Subject = data.GetReaderDisplayName(type, true);
            }
            
            this.list_project.Items.Add(i1);
        }

        private void ShowKeyboardID(int type)
        {
            Displayitem i1 = new Displayitem();
            i1.Name = (string)System.Windows.Application.Current.FindResource("STR_KeypadType");

            // Maps a keypad mapping ID to resource text. IDs 5, 6, 7, 13, 14 and 15 are built as
            // the terminal-emulation label, a hyphen and one of six item labels; for example, 13
            // gives the terminal-emulation text, then '-', then the STR_Keypad_Item4 text. Note
            // that 14 maps to Item6 and 15 to Item5. Case labels are not in numeric order, so
            // check the whole switch before adding or reusing an ID.
            switch (type)
            {
                case 11:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_28_RK95");
                    break;
                case 3:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_AlphaNumeric");
                    break;
                case 4:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_NumericFunction");
                    break;
                case 12:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_38_RK95");
                    break;
                case 17:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_50_RK95");
                    break;
                case 18:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_41_RK95");
                    break;
                case 19:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_25_RK26");
                    break;
                case 20:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_28_RK26");
                    break;
                case 5:
                    i1.Subject = $"{(string)System.Windows.Application.Current.FindResource("STR_TerminalEmulation")}-{(string)System.Windows.Application.Current.FindResource("STR_Keypad_Item1")}";
                    break;
                case 6:
                    i1.Subject = $"{(string)System.Windows.Application.Current.FindResource("STR_TerminalEmulation")}-{(string)System.Windows.Application.Current.FindResource("STR_Keypad_Item2")}";
                    break;
                case 7:
                    i1.Subject = $"{(string)System.Windows.Application.Current.FindResource("STR_TerminalEmulation")}-{(string)System.Windows.Application.Current.FindResource("STR_Keypad_Item3")}";
                    break;
                case 8:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_25");
                    break;
                case 9:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_28_RK25");
                    break;
                case 13:
                    i1.Subject = $"{(string)System.Windows.Application.Current.FindResource("STR_TerminalEmulation")}-{(string)System.Windows.Application.Current.FindResource("STR_Keypad_Item4")}";
                    break;
                case 15:
                    i1.Subject = $"{(string)System.Windows.Application.Current.FindResource("STR_TerminalEmulation")}-{(string)System.Windows.Application.Current.FindResource("STR_Keypad_Item5")}";
                    break;
                case 14:
                    i1.Subject = $"{(string)System.Windows.Application.Current.FindResource("STR_TerminalEmulation")}-{(string)System.Windows.Application.Current.FindResource("STR_Keypad_Item6")}";
                    break;
                case 21:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_38_RK96");
                    break;
                case 22:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_41_RK96");
                    break;
                case 23:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_47_RK96");
                    break;
                case 24:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_53_RK96");
                    break;
                // 99 and any ID not listed, such as 1, 2, 10 or 16, fall through to the None text
                // rather than failing.
                case 99:
                default:
                    i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_None");
                    break;
            }
            this.list_project.Items.Add(i1);
        }

        private void ShowUHF(string name, string country_code)
        {
            Displayitem i1 = new Displayitem();
            i1.Name = (string)System.Windows.Application.Current.FindResource("STR_UHF");

            // A null or empty module name shows None whatever the country code is.
            if (string.IsNullOrEmpty(name))
            {
                i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_None");
            }
            else
            {
                bool find_flag = false;
                string result_country = string.Empty;
                // Linear scan of CountryChoice. string.Compare here is case- and
                // culture-sensitive, so 'br' does not match 'BR'. A null country_code compares
                // unequal to every entry and matches nothing.
                foreach(ComboBoxStringItem obj in CountryChoice)
                {
                    if(string.Compare(country_code, obj.Value) == 0)
                    {
                        find_flag = true;
                        result_country = obj.Text;
                        break;
                    }
                }

                // Example: name 'M1' with code 'BR' becomes 'M1 (' followed by the STR_Brazil text
                // and ')', while an unknown code such as 'XX' leaves just 'M1'.
                if(find_flag)
                {
                    i1.Subject = $"{name} ({result_country})";
                }
                else
                {
                    // If there is no country info, don't display '()'
                    i1.Subject = name;
                }
            }
            this.list_project.Items.Add(i1);
        }

        /// <summary>
        /// Adds a Yes/No row for the cold-chain flag; Window_Loaded calls it only for RK95 and
        /// RK96.
        /// </summary>
        private void ShowColdChain(bool flag)
        {
            Displayitem i1 = new Displayitem();
            i1.Name = (string)System.Windows.Application.Current.FindResource("STR_ColdChain");

            if (flag)
            {
                i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_Yes");
            }
            else
            {
                i1.Subject = (string)System.Windows.Application.Current.FindResource("STR_No");
            }

            this.list_project.Items.Add(i1);
        }

        /// <summary>
        /// Row model for list_project: Name is the label column and Subject the value. Both start
        /// as empty strings, so a row whose value is never set shows blank text; the helpers can
        /// still assign null if their argument is null.
        /// </summary>
        private class Displayitem
        {
            public string Name { get; set; } = string.Empty;
            public string Subject { get; set; } = string.Empty;
        }
    }
}
