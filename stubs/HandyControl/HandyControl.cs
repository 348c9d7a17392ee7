// Stand-in for the HandyControl UI library (no registry here serves it). It holds only what
// ClassManagement calls: MessageBox.Success/Error, Dialog.Show and the NotifyIcon element.
// The NotifyIcon puts nothing in the system tray: it shows its Icon where it stands in the window.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("https://handyorg.github.io/handycontrol", "HandyControl.Controls")]

namespace HandyControl.Controls
{
    public static class MessageBox
    {
        public static MessageBoxResult Success(string messageBoxText, string caption)
        {
            return System.Windows.MessageBox.Show(messageBoxText, caption ?? "", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static MessageBoxResult Error(string messageBoxText, string caption)
        {
            return System.Windows.MessageBox.Show(messageBoxText, caption ?? "", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    public static class Dialog
    {
        /// <summary>
        /// Shows the content in a window owned by the main window.
        /// </summary>
        public static Window Show(object content)
        {
            var window = new Window
            {
                Content = content,
                SizeToContent = SizeToContent.WidthAndHeight,
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            window.Show();
            return window;
        }
    }

    /// <summary>
    /// A small image of Icon in the window; its ContextMenu opens with a right click.
    /// </summary>
    public class NotifyIcon : Image
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            nameof(Icon), typeof(ImageSource), typeof(NotifyIcon),
            new PropertyMetadata(null, (d, e) => ((Image)d).Source = (ImageSource)e.NewValue));

        public NotifyIcon()
        {
            Width = 16;
            Height = 16;
        }

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
