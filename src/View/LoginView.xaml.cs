/*
 * Code-behind for the login window: a left-button press moves the window, a button hides it, and
 * password edits are copied into the view model.
 */
using ClassManagement.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using HandyControl.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ClassManagement.View
{
    /// <summary>
    /// LoginView.xaml 的交互逻辑
    /// </summary>
    public partial class LoginView : System.Windows.Window
    {
        public LoginView()
        {
            // Must run before anything touches the controls declared in XAML.
            this.InitializeComponent();
        }

        private void WinMove_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence this check.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Collapsing hides the window without closing it, so the instance and its state
            // remain.
            this.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// A PasswordBox cannot be bound, so its text is handed to the model here.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((LoginViewModel)DataContext).loginModel.Password = ((PasswordBox)sender).Password;
        }
    }
}
