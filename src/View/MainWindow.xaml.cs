/*
 * Code-behind for the main window; its constructor only loads the window's XAML content.
 */
namespace ClassManagement.View
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
        }
    }
}
