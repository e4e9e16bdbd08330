/*
 * Project fields use 0 to 9 and remote fields add 1000 to the matching project code, so
 * Remote_Keypad_ID (1007) pairs with Project_Keypad_ID (7); Project_Name and Project_RFID_Firmware
 * have no remote counterpart.
 */
namespace MobileDeployment.Helper.Inner
{
    public enum DescriptionContent
    {
        Project_Name = 0,
        Project_Device_Name = 1,
        Project_Client_Version = 2,
        Project_Android_Version = 3,
        Project_RFID_Country = 4,
        Project_RFID_Module = 5,
        Project_Reader_ID = 6,
        Project_Keypad_ID = 7,
        Project_KeyMapping_ID = 8,
        Project_RFID_Firmware = 9,
        Remote_Device_Name = 1001,
        Remote_Client_Version = 1002,
        Remote_Android_Version = 1003,
        Remote_RFID_Country = 1004,
        Remote_RFID_Module = 1005,
        Remote_Reader_ID = 1006,
        Remote_Keypad_ID = 1007,
        Remote_KeyMapping_ID = 1008
    }
}
