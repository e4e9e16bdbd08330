using MobileDeployment.Helper.Document;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Newtonsoft.Json;

namespace MobileDeployment.ViewModel
{
    /// <summary>
    /// The programmable key list (data 3) of models without a keypad mapping, as shown by
    /// ButtonAssignmentPage.
    /// </summary>
    public class ButtonAssignmentViewModel
    {
        private readonly Global MDSHelper;

        public ButtonAssignmentViewModel(Global helper)
        {
            MDSHelper = helper;
        }

        /// <summary>
        /// The project's own list; edits to it are what the project saves.
        /// </summary>
        public ButtonSetting GetProgrammableList()
        {
            return MDSHelper.GetApplicationData((byte)DeviceDataItemID.BUTTON_ASSIGNMENT) as ButtonSetting;
        }

        /// <summary>
        /// A new list with the factory keys of the project's model, chosen as
        /// ButtonDocument.InitialModule chooses them.
        /// </summary>
        public ButtonSetting GetDefaultProgrammableList()
        {
            ButtonSetting list = new ButtonSetting();
            switch (MDSHelper.GetModelID())
            {
                case DeviceModel.Device_RS30:
                    list.InitialRS30();
                    break;
                case DeviceModel.Device_RS31_D:
                case DeviceModel.Device_RS31_C:
                    list.InitialRS31();
                    break;
                case DeviceModel.Device_RS50:
                    list.InitialRS50();
                    break;
                case DeviceModel.Device_Hera51:
                    list.InitialHera51();
                    break;
                default:
                    list.InitialRS51();
                    break;
            }
            return list;
        }

        /// <summary>
        /// Reads a key file taken from the device (encrypted or plain) and copies the code and
        /// wakeup of every key it names into the project's list. Numeric codes are named as
        /// ButtonDocument names them. Returns BUTTON_ASSIGNMENT_PARTIAL_UPDATE when only some of the
        /// project's keys are in the file, and BUTTON_ASSIGNMENT_NOT_FOUND when none are.
        /// </summary>
        public MDSErr LoadFile(string path)
        {
            ButtonSetting current = GetProgrammableList();
            if (current == null)
                return MDSErr.BUTTON_ASSIGNMENT_NOT_FOUND;
            if (!System.IO.File.Exists(path))
                return MDSErr.FILE_NOT_EXIST;

            string pack = JSONSerializerHelper.DecryptAndDeserialize(path);
            ButtonSetting device = !string.IsNullOrEmpty(pack)
                ? JsonConvert.DeserializeObject<ButtonSetting>(pack)
                : (ButtonSetting)JSONSerializerHelper.OnlyDeserialize(typeof(ButtonSetting), path);
            if (device == null)
                return MDSErr.BUTTON_ASSIGNMENT_NOT_FOUND;

            int found = 0;
            foreach (ButtonInfo info in current)
            {
                ButtonInfo match = device.Find(b => string.Compare(b.KeyName, info.KeyName) == 0);
                if (match == null)
                    continue;
                string code = match.KeyCode;
                if (int.TryParse(code, out int value))
                {
                    string name = ButtonDocument.NoKeyboradConverter(value);
                    if (!string.IsNullOrEmpty(name))
                        code = name;
                }
                info.KeyCode = code;
                info.Wakeup = match.Wakeup;
                found++;
            }
            if (found == 0)
                return MDSErr.BUTTON_ASSIGNMENT_NOT_FOUND;
            return found == current.Count ? MDSErr.NONE : MDSErr.BUTTON_ASSIGNMENT_PARTIAL_UPDATE;
        }
    }
}
