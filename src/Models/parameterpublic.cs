/*
 * Holds a single bindable tray icon image. Setting NotifyIconLogo stores it and raises
 * PropertyChanged so bound views reload the image, and null is accepted.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using ClassManagement.ViewModel;
using System.Windows;
using System.Windows.Media;

namespace ClassManagement.Models
{
    /// <summary>
    /// 公共参数的Model
    /// </summary>
    public class parameterpublic : ObservableObject
    {
        private ImageSource _notifyIconLogo { get; set; }

        /// <summary>
        /// 系统托盘标志
        /// </summary>
        public ImageSource NotifyIconLogo
        {
            get { return _notifyIconLogo; }
            set
            {
                _notifyIconLogo = value;
                RaisePropertyChanged(() => NotifyIconLogo);

            }
        }
    }
}
