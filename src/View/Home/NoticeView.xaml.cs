/*
 * Code-behind for the notice user control; its constructor only loads the layout defined in its
 * XAML.
 */
using System.Windows.Controls;

namespace ClassManagement.View.Home
{
    /// <summary>
    /// NoticeView.xaml 的交互逻辑
    /// </summary>
    public partial class NoticeView : UserControl
    {
        public NoticeView()
        {
            InitializeComponent();
        }
    }
}
