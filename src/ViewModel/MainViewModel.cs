using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.UI;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ClassManagement.Common;
using ClassManagement.Models;
using ClassManagement.View.Home;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
namespace ClassManagement.ViewModel
{
    public partial class MainViewModel:ViewModelBase
    {
     
        /// <summary>
        /// Image paths below are built from the executable's folder, whatever the working directory.
        /// </summary>
        public string rootpath { get; set; } = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
        public Window window { get; set; }
        public MainWindowModel mainWindowModel { get; set; } = new MainWindowModel();
        public RelayCommand<Object> CloseWindowCommand { get; set; }
        public RelayCommand<Object> MinimizeWindowCommand { get; set; }
        public RelayCommand<Object> MaximizedWindowCommand { get;set; }
        public RelayCommand AddClassCommand { get; set; }
        public ObservableCollection<AllClasses> AllPersonClass { get; set; }
        public ObservableCollection<NoticeData> AllNoticeData { get; set; }
        public RelayCommand NoticeCommand { get; set; }
        public int NotificationNum = 10;//通知栏最大条数
        public DispatcherTimer timer = new DispatcherTimer();
        public DispatcherTimer NotifyTimer = new DispatcherTimer();
        public RelayCommand NotifyIconTimerCommand { get; set; }
        public RelayCommand NotifyIconTimerStopCommand { get; set; }
        /// <summary>
        /// Both timer Tick handlers read and flip this one flag, so it alternates between 0 and 1
        /// across both timers together.
        /// </summary>
        private int BlinkState;//通知栏未读状态
        /// <summary>
        /// Static, so the connection is shared by every MainViewModel instance.
        /// </summary>
        private static Socket soc;                       //创建套接字变量
        public MainViewModel() {

            // In design mode only a sample notice is created; no timers, commands or socket thread
            // exist there.
            if (IsInDesignMode)
            {
                //当为设计模式时
                AllNoticeData = new ObservableCollection<NoticeData>();
                AllNoticeData.Add(new NoticeData()
                {
                    Content="hehhehe",
                    Left=125,
                    Top=45
                });
            }
            else
            {
                //运行是执行其他命令
                //班级图片
                BitmapImage ClassImgSource = new BitmapImage(
                    new Uri(rootpath + @"/Assets/Images/Class.jpg"));
                //初始化通知栏数组
                AllNoticeData = new ObservableCollection<NoticeData>();
                //开启定时器轮询
                NoticeStart();
                //通知栏
                NotifyIconTimer();
               
                //班级容器
                AllPersonClass = new ObservableCollection<AllClasses>();
                //默认的班级数据
                AllPersonClass.Add(new AllClasses()
                {
                    ClassName = "初三",
                    Teacher = "王老师",
                    Students_Number = 30,
                    RecentlyAddedNum = 0,
                    Top=145,
                    Left=218,
                    ClassImg= ClassImgSource
                });
                 
                //默认的系统托盘logo
                BitmapImage LogoOnlineImg = new BitmapImage(
                    new Uri(rootpath + @"/Assets/ico/LogoOn-line.ico"));
               
                // The tray starts with the online logo shown; the blink timer later swaps it with
                // null.
                mainWindowModel.NotifyIconLogo = LogoOnlineImg;
                mainWindowModel.NotifyIconLogoState = Visibility.Visible;
                //关闭窗口的命令
                CloseWindowCommand = new RelayCommand<Object>(CloseWindow);
                //最小化窗口的命令
                MinimizeWindowCommand = new RelayCommand<Object>(MinimizeWindow);
                //最大化窗口的命令
                MaximizedWindowCommand = new RelayCommand<object>(MaximizedWindow);
                //添加班级命令
                AddClassCommand = new RelayCommand(AddClass);
                //通知功能
                NoticeCommand = new RelayCommand(Notice);
                //重置通知栏数量
                mainWindowModel.NoticeNum = 0;
                // The counter, badge flag and latest text start empty until the first socket
                // message arrives.
                mainWindowModel.NoticeState = false;
                mainWindowModel.NoticeData = "";
                //开启Socket监听服务
                 
               main();
            }
            
        }
        /// <summary>
        /// 打开通知栏
        /// </summary>
        private void Notice()
        {
            //打开对话框
            HandyControl.Controls.Dialog.Show(new NoticeView());
            //停止定时器
            NoticeTimerStop();
            // Opening the panel stops both blink timers and restores a steady badge and logo; the
            // next message starts them again.
            NotifyIconTimerStop();
            //未读消息归0
            mainWindowModel.NoticeState = false;
            mainWindowModel.NoticeNum = 0;
                
        }
        /// <summary>
        /// 执行关闭项目函数
        /// </summary>
        /// <param name="e"></param>
        private void CloseWindow(Object e) {
         
            // Shutdown ends the application; the window passed as the command parameter is then
            // closed too.
            Application.Current.Shutdown();
            (e as Window).Close();
            
         
           
        }
        //最小化框体
        private void MinimizeWindow(Object e) {
           

            window = (Window)e;
            window.WindowState = WindowState.Minimized;

           
        }
       
        /// <summary>
        /// 还原窗口大小
        /// </summary>
        /// <param name="e"></param>
        private void MaximizedWindow(Object e) {
           
            // Sets Normal rather than Maximized, so this command restores the window it is given.
            (e as Window).WindowState = WindowState.Normal;
        }
        /// <summary>
        /// 添加班级的逻辑
        /// </summary>
        private void AddClass()
        {
            //获取班级数量
            int Alllen = AllPersonClass.Count;
           
            //判断数量是否合法，最多添加6个班级
            if (Alllen >= 6)
            {
                //提示报错
                HandyControl.Controls.MessageBox.Error("只允许添加六个班级", "错误");
                
                // At six cards nothing is added and only the error box is shown.
                return;
            }
            else
            {
                //4-6已近加过一次了，所以只需要加145就可以了,
                //7，8，9则加两次，去掉余数
                int Top = Alllen / 3 > 0 ? 145 * ((Alllen / 3) + 1) + 60 : 145;
                //计算Left
                int Left = Alllen % 3 == 0 ? 218 : AllPersonClass[Alllen - 1].Left + 327;


                // Cards go three per row. Indexes 0–2 get Top 145 and indexes 3–5 get Top 145*2+60
                // = 350. Left restarts at 218 in each row and grows by 327, giving 218, 545, 872.
                // Cards added here get no ClassImg.
                AllPersonClass.Add(new AllClasses()
                {
                    ClassName = "初三",
                    Teacher = "王老师",
                    Students_Number = 30,
                    RecentlyAddedNum = 0,
                    //传入计算好的Top和Left
                    Top = Top,
                    Left = Left
                });
            }
        }
        /// <summary>
        /// 定时器开启轮询
        /// </summary>
        private void NoticeStart()
        {
            //设置定时间隔
            timer.Interval = new TimeSpan(3000000);
            // 3000000 ticks is 0.3 s. The timer is only configured here; NotificationSocket starts
            // it. The handler is attached once because this runs from the constructor.
            timer.Tick += NoticeTimer;

        }
        /// <summary>
        /// 定时器执行函数,显示状态在Visible和Hidden之间轮询->和BlinkState轮询统一
        /// </summary>
        private void NoticeTimer(object sender, EventArgs e) {
            //判断BlinkState的用法
           
            //默认状态
            Visibility visibility = Visibility.Hidden;
            // Each tick flips the badge between Visible and Hidden, which makes it blink.
            if (BlinkState == 0)
            {
                visibility = Visibility.Visible;
                BlinkState = 1;
            }
            else
            {
                visibility = Visibility.Hidden;
                BlinkState = 0;
            }
            //导向绑定
            mainWindowModel.Notice = visibility;
        }
        /// <summary>
        /// 停止定时器
        /// </summary>
        private void NoticeTimerStop()
        {
            timer.Stop();
            // When stopped, the badge is left visible instead of in whichever phase the last tick
            // set.
            mainWindowModel.Notice = Visibility.Visible;
        }

        /// <summary>
        /// 托盘图标定时器
        /// </summary>
        private void NotifyIconTimer()
        {
            //设置定时间隔
            NotifyTimer.Interval = new TimeSpan(2000000);
            // 2000000 ticks is 0.2 s. It is started only by NotificationSocket.
            NotifyTimer.Tick += NotifyIconTimer;
        }
        /// <summary>
        /// 停止托盘图标定时器
        /// </summary>
        private void NotifyIconTimerStop()
        {
            // Putting the online logo back keeps the tray icon from staying blank if it stopped in
            // the null phase.
            NotifyTimer.Stop();
            BitmapImage LogoOnlineImg = new BitmapImage(
                 new Uri(rootpath + @"/Assets/ico/LogoOn-line.ico"));
            //切换托盘图标
            mainWindowModel.NotifyIconLogo = LogoOnlineImg;
        }
        /// <summary>
        ///  执行托盘图标定时器
        /// </summary>
        private void NotifyIconTimer(object sender, EventArgs e)
        {
            BitmapImage LogoOnlineImg;
            //判断BlinkState在0|1态循环
            if (BlinkState == 0)
            {
                
                // A null image blanks the tray icon for one tick, which produces the flash.
                LogoOnlineImg = null;
                
                BlinkState = 1;
            }
            else
            {
                LogoOnlineImg = new BitmapImage(
                new Uri(rootpath + @"/Assets/ico/LogoOn-line.ico"));
                BlinkState = 0;
            }
            //导向绑定切换系统最小化小图标
            mainWindowModel.NotifyIconLogo = LogoOnlineImg;
        }
        /// <summary>
        /// Socket数据到达触发器，将数据传入到通知栏
        /// </summary>
        /// <param name="Content"></param>
        public void NotificationSocket(string Content) {
            //判断定时器为开启状态
            if (!timer.IsEnabled) {
                // Each timer is started only when it is not already running, so a burst of
                // messages keeps the same blink cycle.
                timer.Start();
            }
            if (!NotifyTimer.IsEnabled) {
                NotifyTimer.Start();
            }
            
            //设置循环动画为开启
            mainWindowModel.NoticeNum = mainWindowModel.NoticeNum + 1;
            mainWindowModel.NoticeState = true;
            // The counter goes up once per received chunk. NoticeData holds the raw text without a
            // timestamp.
            mainWindowModel.NoticeData = Content;
            //修改异步线程
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Application.Current.Dispatcher));
            // This runs on the receive callback thread, and the bound collection must change on
            // the UI dispatcher, so the add is posted there. Top is read there too, after the
            // earlier adds: the first notice gets 45, the next 85, then 125.
            SynchronizationContext.Current.Post(pl =>
            { 
                //计算Top
                int Alllen = AllNoticeData.Count;
                //动态数据新增页面Top为+40
                int Top = Alllen > 0 ? AllNoticeData[Alllen - 1].Top + 40 : 45;
                AllNoticeData.Add(new NoticeData()
                {
                    //调用通知封包格式方法（内容）
                    Content =DateTime.Now+"："+ Content,
                    //固定Left
                    Left = 125,
                    Top = Top
                });
            }, null);
            

            
        }
        /// <summary>
        /// The read buffer is static. Text is decoded from the whole 10000 bytes with NULs
        /// stripped, so the unused tail drops out. A message longer than 10000 bytes arrives as
        /// several notices.
        /// </summary>
        static byte[] buff = new byte[10000];
        static string Content = "";
        public void main()
        {
            
            // A background thread keeps the blocking connect off the UI and does not hold the
            // process open on exit.
            new Thread(Start) { IsBackground = true }.Start();
        }
        public void Start()
        {
            while (true)
            {
                // A new socket is created on every attempt.
                soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//实例化
                try
                {
                    // This connects to port 5555 on the local machine. On failure the socket is
                    // closed and Start tries again a second later, until the service accepts.
                    soc.Connect(IPAddress.Parse("127.0.0.1"), 5555);//连接服务端
                    break;
                }
                catch
                {
                    soc.Close();
                    Thread.Sleep(1000);
                }
            }
            // Receive completes on a thread pool thread and calls ReceiveCallback.
            soc.BeginReceive(buff, 0, buff.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), soc);//异步接受数据
        }
        private void ReceiveCallback(IAsyncResult ar)
        {
            Socket s = (Socket)ar.AsyncState;
            //接收到服务端发来的数据
            int len = 0;
            try { len = s.EndReceive(ar); } catch { }
            if (len == 0)
            {
                // The service closed the connection or the read failed: wait for it again.
                s.Close();
                main();
                return;
            }
            //将数据进行转码，并赋值给Content
            Content = Encoding.UTF8.GetString(buff).Replace("\0", ""); 
            //执行通知触发
            NotificationSocket(Content);
            //清空缓冲区
            buff = new byte[10000];
            //继续读取
            try
            {
                // The buffer is replaced before re-arming, so the next read fills a fresh array
                // instead of the one just decoded.
                soc.BeginReceive(buff, 0, buff.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), soc);
            }
            catch
            {
                // If re-arming throws, no further reads are queued and notifications stop. The box
                // is shown on the UI thread, since this runs on a pool thread.
                Application.Current.Dispatcher.Invoke(new Action(() => HandyControl.Controls.MessageBox.Error("客户端退出", null)));
              
            }
        }
    }
}
