/*
 * Turns a DataFormattingAction value into the text shown for that action by looking up a string
 * key in the application's resources, so the wording comes from whichever string dictionaries are
 * loaded. Convert only works one way: an action with no case yields an empty string, and
 * ConvertBack throws, so bindings using it must stay one-way.
 */
using MobileDeployment.Helper.Include;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace MobileDeployment.Helper.Converter
{
    // 데이터포맷 정보 표시 변환
    [ValueConversion(typeof(DataFormattingAction), typeof(String))]
    public class ActionNameConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Unboxing a null value throws here, before any resource lookup is tried.
            DataFormattingAction action = (DataFormattingAction)value;
            switch (action)
            {
                // The key numbers do not follow the order of the cases. Send_Data_Up_To is Item1,
                // Send_Data_Next is Item2, Send_Data_Up_To_Specific is Item3,
                // Send_All_Data_That_Remains is Item4 and its skip-last variant is Item5.
                case DataFormattingAction.Send_All_Data_That_Remains_And_Skip_Last:
                    // FindResource throws when no loaded dictionary holds the key, so every key
                    // named here must exist in the string resources.
                    return (String)Application.Current.FindResource("STR_SendBarocdeItem5");
                case DataFormattingAction.Send_All_Data_That_Remains:
                    return (String)Application.Current.FindResource("STR_SendBarocdeItem4");
                case DataFormattingAction.Send_Data_Up_To_Specific:
                    return (String)Application.Current.FindResource("STR_SendBarocdeItem3");
                case DataFormattingAction.Send_Data_Up_To:
                    return (String)Application.Current.FindResource("STR_SendBarocdeItem1");
                case DataFormattingAction.Send_Data_Next:
                    return (String)Application.Current.FindResource("STR_SendBarocdeItem2");
                // The cursor keys are numbered out of case order in the same way: To_Start is
                // Item1, To_End is Item2, Move_Cursor_To is Item3, To_Next is Item4 and
                // To_Specific is Item5.
                case DataFormattingAction.Move_Cursor_To_Specific:
                    return (String)Application.Current.FindResource("STR_MoveCursorItem5");
                case DataFormattingAction.Move_Cursor_To_Start:
                    return (String)Application.Current.FindResource("STR_MoveCursorItem1");
                case DataFormattingAction.Move_Cursor_To_End:
                    return (String)Application.Current.FindResource("STR_MoveCursorItem2");
                case DataFormattingAction.Move_Cursor_To_Next:
                    return (String)Application.Current.FindResource("STR_MoveCursorItem4");
                case DataFormattingAction.Move_Cursor_To:
                    return (String)Application.Current.FindResource("STR_MoveCursorItem3");
                case DataFormattingAction.Replace_Data:
                    return (String)Application.Current.FindResource("STR_ReplaceDataItem1");
                case DataFormattingAction.Replace_Char:
                    return (String)Application.Current.FindResource("STR_ReplaceDataItem2");
                case DataFormattingAction.Remove_Data:
                    return (String)Application.Current.FindResource("STR_RemoveDataItem1");
                case DataFormattingAction.Remove_Char:
                    return (String)Application.Current.FindResource("STR_RemoveDataItem2");
                case DataFormattingAction.Send_KeyEvent:
                    return (String)Application.Current.FindResource("STR_SendKeyEvent");
                case DataFormattingAction.Send:
                    return (String)Application.Current.FindResource("STR_SendCharacters");
            }
            // Only an action without a case above reaches this line.
            return String.Empty;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
