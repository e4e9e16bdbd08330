/*
 * Edits one intent definition in a modal window: callers assign Record to load it, then read
 * Record again once Save closes the window with DialogResult true. The delivery combo box drives
 * the rest, because its selected value decides which rows are shown, which fields must be filled
 * before Save is enabled, and which fields the getter copies out. The combo box has no items until
 * Record is set, and the four am start modes are added only when the enhance option's
 * IntentAdvanced flag is on at that moment. Extras live directly in the list box's Items, capped
 * at five, and are edited through dialogs on the IntentDialogHost host.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Model;

namespace MobileDeployment.UI.Intent
{
    public partial class IntentDetailEditWindow : Window
    {
        #region Private Member

        /// <summary>
        /// Identifier of the dialog host used for every extra-editing, confirmation and error
        /// dialog this window opens.
        /// </summary>
        private string    HostIdentifier = "IntentDialogHost";
        /// <summary>
        /// Copied from the enhance option in the Record setter and kept as it was when
        /// GetEnhanceOption returns null; while false, the delivery list holds only the three
        /// broadcast modes, values 0 to 2.
        /// </summary>
        private bool    IntentAdvanced = false;

        #endregion

        #region Constructor

        public IntentDetailEditWindow()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Each get builds a new IntentDefinition from the current control state, so the object
        /// given to set is never returned or updated in place.
        /// </summary>
        public IntentDefinition    Record
        {
            get
            {
                // Fields whose text box is collapsed come out as string.Empty, so text typed
                // before switching to a mode that hides the box is dropped. Example: in mode 1
                // only Package and ActionName keep their text, while Class and MIME become empty.
                var item = new IntentDefinition()
                {
                    ProfileName = this.Title,
                    Package                = (this.txt_package.Visibility == Visibility.Collapsed) ? string.Empty : this.txt_package.Text,
                    Class                    = (this.txt_class.Visibility == Visibility.Collapsed) ? string.Empty : this.txt_class.Text,
                    ActionName            = (this.txt_action.Visibility == Visibility.Collapsed) ? string.Empty : this.txt_action.Text,
                    MIME                    = (this.txt_mime.Visibility == Visibility.Collapsed) ? string.Empty : this.txt_mime.Text
                };

                // SelectedIndex equals the item Value because CreateDeliveryList adds items in
                // value order. Indexes 0 to 2 are broadcast modes and 3 to 6 are am start modes.
                // An index of -1 matches no case and leaves Delivery as IntentDefinition
                // initialises it.
                switch (this.cbo_delivery.SelectedIndex)
                {
                    case 0: // Action Only
                    case 1: // Action + Package
                    case 2: // Action + Component
                        item.Delivery = DeliveryType.BroadcastIntent;
                        break;

                    case 3: // Action + Component + MIME
                    case 4: // Action + Component
                    case 5: // Componet + MIME
                    case 6: // Component
                        item.Delivery = DeliveryType.StartActivity;
                        break;
                }

                // ExtraDefinition is a reference type (the update handler casts to it with as), so
                // the returned record shares these objects with the list rather than holding
                // copies.
                foreach (ExtraDefinition ed in this.extra_list.Items)
                {
                    item.ActionList.Add(ed);
                }

                return item;
            }

            set
            {
                // The window title doubles as the profile name, and the getter reads ProfileName
                // back from Title.
                this.Title            = value.ProfileName;
                this.txt_package.Text = value.Package;
                this.txt_class.Text = value.Class;
                this.txt_action.Text = value.ActionName;

                // Handle Intent delivery behaviors
                var    enhance = TalvavelProduct.GetEnhanceOption();
                // Without an enhance option the flag is not reset, so on a fresh window it stays
                // false.
                if (enhance != null)
                {
                    this.IntentAdvanced = enhance.IntentAdvanced;
                }
                

                // Assigning a new ItemsSource leaves nothing selected, so the SelectedIndex chosen
                // below is what picks the mode for this record.
                this.cbo_delivery.ItemsSource = this.CreateDeliveryList();

                // Presence is tested on the text boxes after assignment, so a null field and an
                // empty string both count as absent.
                var    action_check = !string.IsNullOrEmpty(this.txt_action.Text);
                var    package_check = !string.IsNullOrEmpty(this.txt_package.Text);
                var    class_check   = !string.IsNullOrEmpty(this.txt_class.Text);
                // MIME is loaded and tested only in advanced mode; otherwise mime_check stays
                // false and txt_mime keeps whatever text it already had.
                var    mime_check    = false;
                // Infers the mode from which fields are filled, testing the most specific patterns
                // first. Example: package and class with no action and no MIME gives 6; add a MIME
                // and it gives 5. Package, class and MIME with an action reaches the third test
                // and gives 3, because the no-action case was already taken by 5.
                if (this.IntentAdvanced == true)
                {
                    this.txt_mime.Text = value.MIME;
                    mime_check = !string.IsNullOrEmpty(this.txt_mime.Text);

                    if (action_check == false && mime_check == false && package_check == true && class_check == true)
                    {
                        this.cbo_delivery.SelectedIndex = 6;
                    }
                    else if (action_check == false && mime_check == true && package_check == true && class_check == true)
                    {
                        this.cbo_delivery.SelectedIndex = 5;
                    }
                    else if (package_check == true && class_check == true && mime_check == true)
                    {
                        this.cbo_delivery.SelectedIndex = 3;
                    }
                    else if (package_check == true && class_check == true && mime_check == false)
                    {
                        // Package+class with no MIME means either "am broadcast -n" (2) or "am
                        // start -a -n" (4). The stored Delivery breaks the tie, mapping
                        // BroadcastIntent to 2 and anything else to 4, as the getter maps them.
                        if (value.Delivery == DeliveryType.BroadcastIntent)
                        {
                            this.cbo_delivery.SelectedIndex = 2;
                        }
                        else
                        {
                            this.cbo_delivery.SelectedIndex = 4;
                        }
                    }
                    else if (package_check == true && class_check == false && mime_check == false)
                    {
                        // Package without class or MIME maps to 1, regardless of whether an action
                        // is present.
                        this.cbo_delivery.SelectedIndex = 1;
                    }
                    else
                    {
                        // Every remaining combination falls back to Action Only, for example class
                        // without package, or package plus MIME without class.
                        this.cbo_delivery.SelectedIndex = 0;
                    }
                }
                else
                {
                    // With only the broadcast modes available, the stored Delivery and MIME are
                    // not consulted. A record saved as StartActivity with package and class
                    // reopens as mode 2, and the getter then returns it as BroadcastIntent.
                    if (package_check == true && class_check == true)
                    {
                        this.cbo_delivery.SelectedIndex = 2;
                    }
                    else if (package_check == true && class_check == false)
                    {
                        this.cbo_delivery.SelectedIndex = 1;
                    }
                    else
                    {
                        this.cbo_delivery.SelectedIndex = 0;
                    }
                }

                // Clearing first makes a second assignment of Record replace the extras instead of
                // appending to them. The list then holds the record's own ExtraDefinition objects.
                this.extra_list.Items.Clear();
                foreach (ExtraDefinition e in value.ActionList)
                {
                    this.extra_list.Items.Add(e);
                }

                // Sets Save's enabled state from the loaded values and the mode just selected,
                // before the user has changed anything.
                this.CheckExitBtnStatus(action_check,package_check,class_check,mime_check);
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// An empty box gets ADCTextStyle2 and a non-empty one ADCTextStyle1, then Save is
        /// re-evaluated. Only the sending box is restyled, and a sender that is not a TextBox is
        /// ignored entirely.
        /// </summary>
        private void    Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox    box = sender as TextBox;

            if (box != null)
            {
                if (box.Text.Length == 0)
                {
                    box.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    box.Style = this.FindResource("ADCTextStyle1") as Style;
                }

                this.UpdateStatus();
            }
        }

        /// <summary>
        /// Reads all four boxes, including a hidden MIME box. CheckExitBtnStatus then uses only the
        /// fields the selected mode needs, so hidden text cannot enable Save.
        /// </summary>
        private void    UpdateStatus()
        {
            var action_check = !string.IsNullOrEmpty(this.txt_action.Text);
            var package_check = !string.IsNullOrEmpty(this.txt_package.Text);
            var class_check = !string.IsNullOrEmpty(this.txt_class.Text);
            var mime_check = !string.IsNullOrEmpty(this.txt_mime.Text);
            this.CheckExitBtnStatus(action_check, package_check, class_check, mime_check);
        }

        /// <summary>
        /// Enables Save only when every field the selected mode uses is filled. The cases are
        /// constant patterns, so they match only when SelectedValue is a boxed int. With nothing
        /// selected, BtnSave keeps its previous state. Example: mode 5 with package and class but
        /// an empty MIME disables Save.
        /// </summary>
        private void    CheckExitBtnStatus(bool action_check, bool package_check, bool class_check, bool mime_check)
        {
            var value = this.cbo_delivery.SelectedValue;
            if (value != null)
            {
                switch (value)
                {
                    // The action alone decides here, so package, class and MIME text typed earlier
                    // does not matter.
                    case 0: // Action Only
                        this.BtnSave.IsEnabled = action_check;
                        break;

                    case 1: // Action + Package
                        if (action_check == true && package_check == true)
                        {
                            this.BtnSave.IsEnabled = true;
                        }
                        else
                        {
                            this.BtnSave.IsEnabled = false;
                        }
                        break;

                    // Modes 2 and 4 require the same three fields; they differ only in the
                    // Delivery the getter assigns.
                    case 2: // Action + Component
                    case 4: // Action + Component
                        if (action_check == true && package_check == true && class_check == true)
                        {
                            this.BtnSave.IsEnabled = true;
                        }
                        else
                        {
                            this.BtnSave.IsEnabled = false;
                        }
                        break;

                    case 3: // Action + Component + MIME
                        if (action_check == true && package_check == true && class_check == true && mime_check == true)
                        {
                            this.BtnSave.IsEnabled = true;
                        }
                        else
                        {
                            this.BtnSave.IsEnabled = false;
                        }
                        break;

                    // Unlike mode 3, no action is needed, matching the setter's choice of 5 only
                    // when the action is empty.
                    case 5: // Componet + MIME
                        if (package_check == true && class_check == true && mime_check == true)
                        {
                            this.BtnSave.IsEnabled = true;
                        }
                        else
                        {
                            this.BtnSave.IsEnabled = false;
                        }
                        break;

                    case 6: // Component
                        if (package_check == true && class_check == true)
                        {
                            this.BtnSave.IsEnabled = true;
                        }
                        else
                        {
                            this.BtnSave.IsEnabled = false;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Refuses to add a sixth extra, then opens IntentDialog on a fresh ExtraDefinition. The
        /// result is added only if the dialog returns true and a name or a value was entered, so an
        /// entry with a value but no name is still accepted.
        /// </summary>
        private async void    Btn_extra_add_Click(object sender, RoutedEventArgs e)
        {
            if (this.extra_list.Items.Count >= 5)
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_ExtraLimit") as string, this.HostIdentifier);
                return;
            }

            ADCDialogModel inputInfo = new ADCDialogModel()
            {
                Title = Application.Current.FindResource("STR_IntentExtraData") as string,
                Message = string.Empty,
            };

            IntentDialog dialog = new IntentDialog(inputInfo);
            dialog.Item = new ExtraDefinition();

            // The as-cast turns any close parameter that is not a bool into null, and every result
            // other than true is handled as a cancel.
            var rtn = await DialogHost.Show(dialog, HostIdentifier) as bool?;

            if (object.Equals(true, rtn))
            {
                if (string.IsNullOrEmpty(dialog.Item.ExtraName) == true && string.IsNullOrEmpty(dialog.Item.ExtraValue) == true)
                {
                    DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_InputParameters") as string, HostIdentifier);
                }
                else
                {
                    this.extra_list.Items.Add(dialog.Item);

                    // The list is now non-empty, so both edit buttons become usable even if
                    // nothing is selected yet.
                    this.btn_extra_update.IsEnabled = this.btn_extra_del.IsEnabled = true;
                }
            }

            // Focus goes back to the list whether the dialog was confirmed, cancelled or rejected.
            this.extra_list.Focus();
        }

        /// <summary>
        /// Edits the selected extra in place: the dialog is given that same object, and on a true
        /// result the type, name and value of its returned Item are copied onto the selected
        /// object. Because the list holds that object, no re-insert is needed. Nothing happens when
        /// no row is selected, which also covers a double-click on empty space.
        /// </summary>
        private async void    Btn_extra_update_Click(object sender, RoutedEventArgs e)
        {
            if (this.extra_list.SelectedIndex != -1)
            {
                ADCDialogModel inputInfo = new ADCDialogModel()
                {
                    Title = Application.Current.FindResource("STR_IntentExtraData") as string,
                    Message = string.Empty,
                };

                IntentDialog dialog = new IntentDialog(inputInfo);
                var select = this.extra_list.SelectedItem as ExtraDefinition;
                if (select != null)
                {
                    // If the selected item is not an ExtraDefinition, the dialog keeps its own
                    // default Item and nothing is written back.
                    dialog.Item = select;
                }

                var rtn = await DialogHost.Show(dialog, HostIdentifier) as bool?;

                if (object.Equals(true, rtn))
                {
                    var item = dialog.Item;
                    if (select != null)
                    {
                        select.ExtraType    = item.ExtraType;
                        select.ExtraName    = item.ExtraName;
                        select.ExtraValue   = item.ExtraValue;
                    }
                    

                    this.btn_extra_update.IsEnabled = this.btn_extra_del.IsEnabled = true;
                }

                this.extra_list.Focus();
            }
        }

        /// <summary>
        /// Removes the selected extra after a confirmation dialog. It then selects the item that
        /// moved into its place, or the new last item when the last one was removed. Example: with
        /// three items, deleting index 2 leaves two items, and index 1 becomes selected. Emptying
        /// the list disables both edit buttons.
        /// </summary>
        private async void    Btn_extra_del_Click(object sender, RoutedEventArgs e)
        {
            if (this.extra_list.SelectedIndex != -1)
            {
                var rtn = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                {
                    Title = Application.Current.FindResource("STR_Delete") as string,
                    Message = Application.Current.FindResource("STR_DeleteSummary") as string
                }), HostIdentifier) as bool?;

                if (object.Equals(true, rtn))
                {
                    // The index and item are captured before Remove, because after removal the
                    // list's selection no longer points at the removed position.
                    var index = this.extra_list.SelectedIndex;
                    var item = (ExtraDefinition)this.extra_list.SelectedItem;
                    this.extra_list.Items.Remove(item);

                    if (this.extra_list.Items.Count == 0)
                    {
                        this.btn_extra_update.IsEnabled = this.btn_extra_del.IsEnabled = false;
                    }
                    else if (index <= (this.extra_list.Items.Count - 1))
                    {
                        this.extra_list.SelectedIndex = index;
                    }
                    else if (index > (this.extra_list.Items.Count - 1))
                    {
                        this.extra_list.SelectedIndex = this.extra_list.Items.Count - 1;
                    }
                    else
                    {
                        this.extra_list.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Only ever enables the buttons; in this class they are disabled again only when a delete
        /// empties the list.
        /// </summary>
        private void    Extra_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.extra_list.SelectedIndex != -1)
            {
                this.btn_extra_update.IsEnabled = this.btn_extra_del.IsEnabled = true;
            }
        }

        /// <summary>
        /// Reuses the update flow, which does nothing when no row is selected.
        /// </summary>
        private void    Extra_list_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Btn_extra_update_Click(this, new RoutedEventArgs());
        }

        /// <summary>
        /// The only MIME check is for a slash, so "text/plain" passes and "text" is refused: the
        /// box is restyled, focused and an error is shown. The text is checked even when the MIME
        /// row is collapsed, although the getter would then discard it.
        /// </summary>
        private void    BtnSave_Click(object sender, RoutedEventArgs e)
        {
            // Check MIME_TYPE
            var mime = this.txt_mime.Text;
            if (string.IsNullOrEmpty(mime) == false)
            {
                var idx = mime.IndexOf('/');
                if (idx == -1)
                {
                    this.txt_mime.Style = this.FindResource("ADCTextStyle2") as Style;

                    this.txt_mime.Focus();

                    DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_ErrorMIME") as string, this.HostIdentifier);

                    return;
                }
            }
            
            // Nothing is stored here; closing with DialogResult true is the caller's cue to read
            // Record.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Lays out the form for the chosen mode: each field's row gets height 40 when used and 0
        /// when not, and its text box is shown or collapsed to match. That visibility is also what
        /// makes the Record getter keep or blank each field. UpdateStatus runs even when the value
        /// is not an int, which leaves the layout untouched.
        /// </summary>
        private void    Cbo_delivery_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Handle Intent delivery behaviors
            ComboBox    cbo = sender as ComboBox;
            if (cbo != null)
            {
                var value = cbo.SelectedValue;
                if (value is int state)
                {
                    switch (state)
                    {
                        case 0:
                            // Action Only
                            this.item_action.Height = new GridLength(40);
                            this.item_package_name.Height = this.item_class_name.Height = this.item_mime_type.Height = new GridLength(0);
                            this.txt_action.Visibility = Visibility.Visible;
                            this.txt_package.Visibility = this.txt_class.Visibility = this.txt_mime.Visibility = Visibility.Collapsed;
                            break;

                        case 1:
                            // Action + Package
                            this.item_action.Height = this.item_package_name.Height = new GridLength(40);
                            this.item_class_name.Height = this.item_mime_type.Height = new GridLength(0);
                            this.txt_action.Visibility = this.txt_package.Visibility = Visibility.Visible;
                            this.txt_class.Visibility = this.txt_mime.Visibility = Visibility.Collapsed;
                            break;

                        case 2:
                        case 4:
                            // Action + Component
                            this.item_action.Height = this.item_package_name.Height = this.item_class_name.Height = new GridLength(40);
                            this.item_mime_type.Height = new GridLength(0);
                            this.txt_action.Visibility = this.txt_package.Visibility = this.txt_class.Visibility = Visibility.Visible;
                            this.txt_mime.Visibility = Visibility.Collapsed;
                            break;

                        // Mode 3 is the only one that shows all four rows, so it needs no
                        // collapses.
                        case 3:
                            // Action + Component + MIME_TYPE
                            this.item_action.Height = this.item_package_name.Height = this.item_class_name.Height = this.item_mime_type.Height = new GridLength(40);
                            this.txt_action.Visibility = this.txt_package.Visibility = this.txt_class.Visibility = this.txt_mime.Visibility = Visibility.Visible;
                            break;

                        // Hiding the action row here and in mode 6 means the getter returns an
                        // empty ActionName for these am start modes.
                        case 5:
                            // Componet + MIME_TYPE
                            this.item_action.Height = new GridLength(0);
                            this.txt_action.Visibility = Visibility.Collapsed;
                            this.item_package_name.Height = this.item_class_name.Height = this.item_mime_type.Height = new GridLength(40);
                            this.txt_package.Visibility = this.txt_class.Visibility = this.txt_mime.Visibility = Visibility.Visible;
                            break;

                        case 6:
                            // Component
                            this.item_action.Height = this.item_mime_type.Height = new GridLength(0);
                            this.txt_mime.Visibility = this.txt_action.Visibility = Visibility.Collapsed;
                            this.item_package_name.Height = this.item_class_name.Height = new GridLength(40);
                            this.txt_package.Visibility = this.txt_class.Visibility = Visibility.Visible;
                            break;
                    }
                }

                this.UpdateStatus();
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Each item's Text is the shell am command template for its mode, and its Value is the
        /// mode number used throughout this class. Items are added in value order so SelectedIndex
        /// equals Value, and modes 3 to 6 are appended only while IntentAdvanced is set.
        /// </summary>
        private List<ComboBoxIntegerItem>    CreateDeliveryList()
        {
            List<ComboBoxIntegerItem> source = new List<ComboBoxIntegerItem>();
            source.Add(new ComboBoxIntegerItem() { Text = "shell am broadcast -a [ACTION]", Value = 0 });
            source.Add(new ComboBoxIntegerItem() { Text = "shell am broadcast -a [ACTION] -p [PACKAGE]", Value = 1 });
            source.Add(new ComboBoxIntegerItem() { Text = "shell am broadcast -a [ACTION] -n [COMPONENT]", Value = 2 });

            if (this.IntentAdvanced == true)
            {
                source.Add(new ComboBoxIntegerItem() { Text = "shell am start -a [ACTION] -t [MIME_TYPE] -n [COMPONENT]", Value = 3 });
                source.Add(new ComboBoxIntegerItem() { Text = "shell am start -a [ACTION] -n [COMPONENT]", Value = 4 });
                source.Add(new ComboBoxIntegerItem() { Text = "shell am start -t [MIME_TYPE] -n [COMPONENT]", Value = 5 });
                source.Add(new ComboBoxIntegerItem() { Text = "shell am start -n [COMPONENT]", Value = 6 });
            }
            
            return source;
        }

        #endregion
    }
}
