/*
 * Code-behind for a message dialog whose icon is chosen from the view model's Value, and whose
 * content binds to that model.
 */
using MobileDeployment.Model;
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// SimplDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SimpleDialog : UserControl
    {
        public SimpleDialog(ADCDialogModel viewModel)
        {
            InitializeComponent();
            // 0 loads info.png and 1 loads warning.png, the values DialogAgent passes for normal
            // and error messages; any other value leaves img_type unchanged.
            switch (viewModel.Value)
            {
                case 0:
                    img_type.Source = new BitmapImage(new Uri("pack://application:,,,/Image/info.png"));
                    break;
                case 1:
                    img_type.Source = new BitmapImage(new Uri("pack://application:,,,/Image/warning.png"));
                    break;
            }            
            DataContext = viewModel;
        }

    }
}
