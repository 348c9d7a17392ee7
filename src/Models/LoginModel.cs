/*
 * Holds the login form's bindable state: account, password, verification code with its uuid and
 * image, an error message, and the tray icon with its visibility. Every public setter stores the
 * value in its backing property and then raises PropertyChanged, with the name taken from the
 * lambda, so WPF bindings refresh. Setters raise the event even when the new value equals the old
 * one.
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
    /// 登录页面的Model
    /// </summary>
    public class LoginModel : ObservableObject
    {
        /// <summary>
        /// The backing store is a private auto-property rather than a field, and it is read and
        /// written only through UserName.
        /// </summary>
        private string _userName { get; set; }
        /// <summary>
        /// 登录账号
        /// </summary>
        public string UserName
        {
            get => _userName;
            set
            {
                _userName = value;
                // The expression form takes the name from the property itself, so a rename keeps
                // the notification in step, unlike a string literal.
                RaisePropertyChanged(() => UserName);
            }
        }
        private string _password { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }
        private string _validationCode { get; set; }
        /// <summary>
        /// 验证码
        /// </summary>
        public string ValidationCode
        {
            get => _validationCode;
            set
            {
                _validationCode = value;
                RaisePropertyChanged(() => ValidationCode);
            }
        }
        private string _uuid { get; set; }
        /// <summary>
        /// 验证码uuid
        /// </summary>
        public string UUID
        {
            get => _uuid;
            set
            {
                _uuid = value;
                RaisePropertyChanged(() => UUID);
            }
        }
        private ImageSource _validationCodeImg { get; set; }
        /// <summary>
        /// 母板图
        /// </summary>
        public ImageSource ValidationCodeImg
        {
            get => _validationCodeImg;
            set
            {
                _validationCodeImg = value;
                RaisePropertyChanged(() => ValidationCodeImg);
            }
        }
        private string _errorMessage { get; set; }
        /// <summary>
        /// 错误提示
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }
        /// <summary>
        /// This follows the same pattern as NotifyIconLogo in MainWindowModel and parameterpublic,
        /// but each model keeps its own copy, so setting one does not change the others.
        /// </summary>
        private ImageSource _notifyIconLogo { get; set; }

        /// <summary>
        /// 系统托盘标志
        /// </summary>
        public ImageSource NotifyIconLogo
        {
            get {return _notifyIconLogo; }
            set 
            {
                _notifyIconLogo = value;
                RaisePropertyChanged(() => NotifyIconLogo);

            }
        }
        /// <summary>
        /// Visibility defaults to Visible, its zero value, so an element bound here starts visible
        /// until something assigns it.
        /// </summary>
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
        
       
    }
}
