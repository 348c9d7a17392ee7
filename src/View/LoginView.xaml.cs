using ClassManagement.Bases;
using ClassManagement.Extensions;
using ClassManagement.LocalCore;
using ClassManagement.Methods;
using ClassManagement.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using HandyControl.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static ClassManagement.ViewModel.UserManager;

namespace ClassManagement.View
{
    /// <summary>
    /// LoginView.xaml 的交互逻辑
    /// </summary>
    public partial class LoginView : System.Windows.Window
    {
        public LoginView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Attached to the top border's MouseLeftButtonDown, so dragging that bar moves the window.
        /// </summary>
        private void WinMove_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is still down, hence the check.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Collapsed hides the window without closing it.
            this.Visibility = Visibility.Collapsed;
        }
    }
}
