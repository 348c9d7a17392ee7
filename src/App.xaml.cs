using ClassManagement.View;
using System.Windows;

namespace ClassManagement
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The login dialog comes first; the main window opens only when it returns true.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (new LoginView().ShowDialog() == true)
            {
                MainWindow = new MainWindow();
                ShutdownMode = ShutdownMode.OnMainWindowClose;
                MainWindow.Show();
            }
            else
            {
                Shutdown();
            }
        }
    }
}
