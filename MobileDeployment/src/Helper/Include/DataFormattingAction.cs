/*
 * Lists formatting actions with explicit codes grouped by tens: sends 1 to 5, cursor moves 21 to
 * 25, replacements 41 and 42, removals 51 and 52, a key event at 61 and a send at 71. The second
 * block adds aliases that share those codes.
 */
namespace MobileDeployment.Helper.Include
{
    public enum DataFormattingAction
    {
        None = 0,

        Send_All_Data_That_Remains_And_Skip_Last = 1,

        Send_All_Data_That_Remains = 2,

        Send_Data_Up_To_Specific = 3,

        Send_Data_Up_To = 4,

        Send_Data_Next = 5,

        Move_Cursor_To_Specific = 21,

        Move_Cursor_To_Start = 22,

        Move_Cursor_To_End = 23,

        Move_Cursor_To_Next = 24,

        Move_Cursor_To = 25,

        Replace_Data = 41,

        Replace_Char = 42,

        Remove_Data = 51,

        Remove_Char = 52,

        Send_KeyEvent = 61,

        Send = 71,

        // Short names used by EditActionWindow's TypeChoice, in its order.
        SD_SP = Send_Data_Up_To,
        /// <summary>
        /// Aliases share values with the long names, so Enum.Parse accepts either name, while
        /// ToString on a shared value may return either one.
        /// </summary>
        SD_BP = Send_Data_Next,
        ST_SP = Send_Data_Up_To_Specific,
        ED_SP = Send_All_Data_That_Remains,
        ED_BP = Send_All_Data_That_Remains_And_Skip_Last,
        LEFT = Move_Cursor_To_Start,
        RIGHT = Move_Cursor_To_End,
        FORWARD = Move_Cursor_To,
        BACKWARD = Move_Cursor_To_Next,
        MOVE = Move_Cursor_To_Specific,
        REPLACE_ALL = Replace_Data,
        REPLACE = Replace_Char,
        REMOVE_STRING = Remove_Data,
        REMOVE = Remove_Char,
        SEND_KEYCODE = Send,
        LOAD_KEYCODE = Send_KeyEvent
    }
}
