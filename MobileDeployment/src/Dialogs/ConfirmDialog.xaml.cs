/*
 * Code-behind for a confirmation control that always shows the Question image and binds its
 * content to the given ADCDialogModel.
 */
using MobileDeployment.Model;
using System;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// ConfirmDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ConfirmDialog : UserControl
    {
        public ConfirmDialog(ADCDialogModel viewModel)
        {
            InitializeComponent();
            // The pack URI loads the image from the application's resources; no choice depends on
            // the view model, unlike SimpleDialog.
            img_type.Source = new BitmapImage(new Uri("pack://application:,,,/Image/Question.png"));
            DataContext = viewModel;
        }
    }
}
