/*
 * Holds the main window's bindable state: the tray icon and its visibility, a Visibility toggled
 * for the notice indicator, the unread notice count, a flag for unread notices and the latest
 * notice text. Each setter stores the value and raises PropertyChanged with no equality check, so
 * assigning the same value still notifies. PropertyChanged is raised on whichever thread calls the
 * setter.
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
    /// 主窗口的Model
    /// </summary>
    public class MainWindowModel : ObservableObject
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
        private Visibility _notifyIconLogoState { get; set; }
        /// <summary>
        /// 系统托盘标志状态
        /// </summary>
        public Visibility NotifyIconLogoState
        {
            get { return _notifyIconLogoState; }
            set
            {
                _notifyIconLogoState = value;
                RaisePropertyChanged(() => NotifyIconLogoState);

            }
        }
        /// <summary>
        /// Visibility defaults to Visible, so an element bound to Notice shows until a value is
        /// assigned.
        /// </summary>
        private Visibility _notice { get; set; }
        /// <summary>
        /// 通知循环状态
        /// </summary>
        public Visibility Notice
        {
            get { return _notice; }
            set
            {
                _notice = value;
                RaisePropertyChanged(() => Notice);

            }
        }

        /// <summary>
        /// The count starts at 0 as the int default. Incrementing past int.MaxValue wraps to a
        /// negative number in an unchecked context.
        /// </summary>
        private int _noticeNum { get; set; }
        /// <summary>
        /// 通知信息数量
        /// </summary>
        public int NoticeNum
        {
            get { return _noticeNum; }
            set
            {
                _noticeNum = value;
                RaisePropertyChanged(() => NoticeNum);

            }
        }

        private bool _noticeState { get; set; }
        /// <summary>
        /// 最新通知状态
        /// </summary>
        public bool NoticeState
        {
            get { return _noticeState; }
            set
            {
                _noticeState = value;
                RaisePropertyChanged(() => NoticeState);

            }
        }

        /// <summary>
        /// The text is null, not an empty string, until it is first assigned.
        /// </summary>
        private string _noticeData { get; set; }
        /// <summary>
        /// 最新通知内容
        /// </summary>
        public string NoticeData
        {
            get { return _noticeData; }
            set
            {
                _noticeData = value;
                RaisePropertyChanged(() => NoticeData);

            }
        }
    }
}
