/*
 * Runs the login window: at startup it loads the logo and tray-icon images and fetches a
 * verification-code image with its uuid from an HTTP endpoint. The login command checks the typed
 * fields, posts them with that uuid as JSON, and on success sets the window's DialogResult and
 * hides the tray icon. loginModel holds the user's input, the uuid and the images, so the code
 * fetch must run before a login can send a matching uuid. Other commands minimize or restore the
 * window, and a DispatcherTimer swaps the tray icon between two images until it is stopped.
 */
using ClassManagement.Common;
using ClassManagement.Http;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using System;
using System.Windows;
using System.IO;
using MessageBox = System.Windows.MessageBox;
using ClassManagement.Models;
using System.Windows.Media.Imaging;
using System.Web;
using System.IO.Compression;

using System.Threading;
using System.Security.Cryptography;
using System.Dynamic;
using System.Windows.Threading;



namespace ClassManagement.ViewModel
{
    public class LoginViewModel : ViewModelBase
    {
        /// <summary>
        /// 登录界面
        /// </summary>
        //全局路径
        public string rootpath { get; set; } = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
        //登陆Image
        public BitmapImage LogoJpg { get; set; }
        //登陆状态
        private int Loginstate;
        //定时器
        private DispatcherTimer timer = new DispatcherTimer();
        //http services
        public Http.Http http { get; set; } = new Http.Http();
        public RelayCommand GetCheckedUpdateProducts { get; set; }
        /// <summary>
        /// 登录
        /// </summary>
        public CommandBase LoginCommand { get; set; }
        /// <summary>
        /// 获取验证码
        /// </summary>
        public CommandBase GetVerificationCodeCommand { get; set; }
        /// <summary>
        /// 关闭窗口
        /// </summary>
        public CommandBase CloseWindowCommand { get; set; }
        /// <summary>
        /// 全局窗口
        /// </summary>
        public Window window { get; set; }
        public RelayCommand<object> MinimizeWindowCommand { get; set; }
        public RelayCommand<object> MaximizedWindowCommand { get; set; }
        public RelayCommand NotifyIconTimerCommand { get; set; }
        public RelayCommand NotifyIconTimerStopCommand { get; set; }
        /// <summary>
        /// 数据层
        /// </summary>
        public LoginModel loginModel { get; set; } = new LoginModel();

        /// <summary>
        /// 构造
        /// </summary>
        public LoginViewModel()
        {
            // In the designer, none of this runs: no files are read, no HTTP call is made, and the
            // commands stay null.
            if (!IsInDesignMode)
            {
                // rootpath has its trailing backslash trimmed, so appending "/Assets/..." gives
                // one separator and an absolute file Uri under the application folder.
                LogoJpg = new BitmapImage(new Uri(rootpath + "/Assets/Images/Logo.jpg"));
                loginModel.NotifyIconLogo = new BitmapImage(new Uri(rootpath + "/Assets/ico/Logoleave.ico"));
                // The tray icon stays visible while the login window is open and is collapsed only
                // after a successful login.
                loginModel.NotifyIconLogoState = Visibility.Visible;
                GetCheckedUpdateProducts = new RelayCommand(new Action(CheckUpdate));
                MinimizeWindowCommand = new RelayCommand<object>(MinimizeWindow);
                MaximizedWindowCommand = new RelayCommand<object>(MaximizedWindow);

                NotifyIconTimerCommand = new RelayCommand(NotifyIconTimer);
                NotifyIconTimerStopCommand = new RelayCommand(NotifyIconTimerStop);

                CloseWindowCommand = new CommandBase();
                // The command parameter must be the Window itself; the application shuts down
                // first, then that window is closed.
                CloseWindowCommand.DoExecute = new Action<object>(o =>
                {
                    Application.Current.Shutdown();
                    (o as Window).Close();
                });
                CloseWindowCommand.DoCanExecute = new Func<object, bool>(o => true);

                // The first verification image is fetched here, before any command exists; the
                // argument is ignored.
                GetVerificationCode("");
                GetVerificationCodeCommand = new CommandBase();
                GetVerificationCodeCommand.DoExecute = new Action<object>(GetVerificationCode);
                GetVerificationCodeCommand.DoCanExecute = new Func<object, bool>(o => true);

                LoginCommand = new CommandBase();
                LoginCommand.DoExecute = new Action<object>(DoLogin);
                LoginCommand.DoCanExecute = new Func<object, bool>(o => true);

            }
        }

        /// <summary>
        /// 执行登录
        /// </summary>
        /// <param name="e"></param>
        private void DoLogin(object e)
        {
            // The checks run in order and the first empty or whitespace field sets ErrorMessage
            // and returns, so no request is sent with a missing value.
            if (string.IsNullOrWhiteSpace(loginModel.UserName))
            {
                loginModel.ErrorMessage = "请输入账号";
                return;
            }
            if (string.IsNullOrWhiteSpace(loginModel.Password))
            {
                loginModel.ErrorMessage = "请输入密码";
                return;
            }
            if (string.IsNullOrWhiteSpace(loginModel.ValidationCode))
            {
                loginModel.ErrorMessage = "请输入验证码";
                return;
            }
                // Login blocks on the HTTP post, and any failure message has already been shown by
                // Login itself.
                if (Login())
                {
                    // Setting DialogResult to true closes a window opened with ShowDialog and
                    // reports success to its caller.
                    Application.Current.Dispatcher.Invoke(new Action(() => { 
                    (e as Window).DialogResult = true;
                    loginModel.NotifyIconLogoState = Visibility.Collapsed;
                }));

            }
            
        }

        public void GetVerificationCode(object e)
        {
            // The response is read by key as "uuid" and "img"; a null result shows the fail.png
            // image in its place.
            dynamic result = http.HttpGet("http://api.schoolservice.example/api/User/getVierificationCode", "");
            if (result == null)
            {
                loginModel.ValidationCodeImg = new BitmapImage(new Uri("../Assets/Images/fail.png", UriKind.Relative));
            }
            else
            {
                // The uuid is stored so that Login sends it together with the code the user reads
                // from this image.
                loginModel.UUID = (string)result["uuid"];
                //Base64转字节
                byte[] bytes = Convert.FromBase64String((string)result["img"]);
                BitmapImage bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.StreamSource = new MemoryStream(bytes);
                bitmap.EndInit();
                //显示图片
                loginModel.ValidationCodeImg = bitmap;
            }

        }

        /// <summary>
        /// 登陆提交
        /// </summary>
        private bool Login()
        {
            // The property names of LoginRequest become the JSON keys, so they are kept exactly as
            // the server reads them.
            LoginRequest loginRequest = new LoginRequest() { userName = loginModel.UserName, passWord = loginModel.Password, verificationCode = loginModel.ValidationCode, UUID = loginModel.UUID };
            string json = JsonConvert.SerializeObject(loginRequest);
            string url = "http://api.schoolservice.example/api/user/login";
            dynamic result;
            try
            {
                // Only a WebException is caught and shown; any other exception from the post goes
                // up to the caller.
                result = http.HttpPost(url, json);
            }
            catch (System.Net.WebException ex)
            {
                //服务不可用或返回错误状态
                MessageBox.Show(ex.Message);
                return false;
            }
            // A status of false shows the server's message and fails the login; any other status
            // counts as success.
            if (result["status"] == false)
            {
                MessageBox.Show(result["message"]);
                return false;
            }
            else
            return true;
        }

        /// <summary>
        /// 最小化
        /// </summary>
        private void MinimizeWindow(object e)
        {
            (e as Window).WindowState = WindowState.Minimized;
            // The minimized window is kept in the window property.
            window = (e as Window);
        }

        /// <summary>
        /// 还原窗口
        /// </summary>
        private void MaximizedWindow(object e)
        {
            (e as Window).WindowState = WindowState.Normal;
        }

        /// <summary>
        /// NotifyIcon跳动
        /// </summary>
        private void NotifyIconTimer()
        {
            // One TimeSpan tick is 100 ns, so 2,000,000 ticks is 0.2 s.
            timer.Interval = new TimeSpan(2000000);//间隔0.2秒
            timer.Start();
            // Removing the handler before adding it keeps a single Timer handler even when this
            // command runs more than once.
            timer.Tick -= Timer;
            timer.Tick += Timer;
        }

        /// <summary>
        /// Each tick flips Loginstate: 0 becomes 1 and shows the online icon, 1 becomes 0 and shows
        /// the leave icon, so one full blink takes 0.4 s.
        /// </summary>
        private void Timer(object sender, EventArgs e)
        {
            if (Loginstate == 0)
            {
                Loginstate = 1;
                loginModel.NotifyIconLogo = new BitmapImage(new Uri(rootpath + "/Assets/ico/LogoOn-line.ico"));
            }
            else
            {
                Loginstate = 0;
                loginModel.NotifyIconLogo = new BitmapImage(new Uri(rootpath + "/Assets/ico/Logoleave.ico"));
            }
        }

        /// <summary>
        /// 停止NotifyIcon跳动
        /// </summary>
        private void NotifyIconTimerStop()
        {
            timer.Stop();
            // Stopping puts back the leave icon that was set at startup.
            loginModel.NotifyIconLogo = new BitmapImage(new Uri(rootpath + "/Assets/ico/Logoleave.ico"));
        }

        private void CheckUpdate()
        {
            // The update command only shows a fixed message box.
            MessageBox.Show("呵呵");
        }

        /// <summary>
        /// The JSON body sent by Login: the user name, the password, the typed code and the uuid
        /// from the last code fetch.
        /// </summary>
        public class LoginRequest
        {
            public string userName { get; set; }
            public string passWord { get; set; }
            public string verificationCode { get; set; }
            public string UUID { get; set; }

        }
        public class test2
        {
            public string client_id { get; set; }
            public string grant_type { get; set; }
            public string sign { get; set; }
            public string scope { get; set; }
            public string timestamp { get; set; }
            public string id { get; set; }
        }
    }
}
