/*
 * Shows the tool's start window: loading it starts a thread that downloads a text page from the
 * address under the "InfoPageUrl" app setting and copies its bracketed fields into labels and text
 * boxes. The thread marshals every control change onto the UI thread with Dispatcher.Invoke, and
 * hides the loading indicators whether the download succeeds or fails. After either outcome, it
 * compares the current and latest version labels to decide whether to reveal the update badges and
 * download button. Double-clicking an entry opens a tool window and minimizes this one, and
 * closing this window ends the whole process.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Panuon.UI.Silver;

namespace MinecraftTools
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : WindowX
    {

        public MainWindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the text after the first 前文 up to the next 后文, e.g. "[version:v3.1]" gives
        /// "v3.1". A value that contains 后文 is cut there, and a missing 前文 or 后文 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string 取中间文本(string 原文, string 前文, string 后文)
        {
            int 前文位置 = 原文.IndexOf(前文);
            if (前文位置 < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(前文));
            }
            // Traced with "[version:v3.1]" and 前文 "[version:": 前文位置 is 0 and the prefix is 9
            // characters long, so newtext is "v3.1]"; the "]" is at index 4, which gives "v3.1".
            string newtext = 原文.Substring(前文位置 + 前文.Length);
            string result = newtext.Substring(0, newtext.IndexOf(后文));
            return result;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Selects the second tab of 选项卡; index 2 below selects the third.
            this.选项卡.SelectedIndex = 1;
        }

        private void Label_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.选项卡.SelectedIndex = 2;
        }

        private void WindowX_Loaded(object sender, RoutedEventArgs e)
        {
            // The download runs off the UI thread so the window stays responsive while the network
            // read blocks.
            ThreadStart 连接服务器 = new ThreadStart(this.连接服务器);
            Thread 目标线程 = new Thread(连接服务器);
            目标线程.Start();
        }

        public void 连接服务器()
        {
            // 检查更新服务器是否可用
            try
            {
                System.Net.WebClient MyWebClient = new System.Net.WebClient(); //创建WebClient实例 
                // Sets TLS 1.2 for every later request in the process, not only this one, and must
                // run before OpenRead.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                System.IO.Stream MyStream = MyWebClient.OpenRead(System.Configuration.ConfigurationManager.AppSettings["InfoPageUrl"]); //打开网上的文件 
                System.IO.StreamReader MyStreamReader = new System.IO.StreamReader(MyStream, Encoding.UTF8);               //获取内容 
                string 服务器信息 = MyStreamReader.ReadToEnd(); //返回读取的内容值 
                MyStream.Close(); //关闭流对象
                MyStreamReader.Close(); //关闭流读取对象

                // Controls belong to the UI thread, so they are changed inside a synchronous
                // Invoke on the window's dispatcher.
                this.Dispatcher.Invoke(new System.Action(() => {
                    this.加载_1.Visibility = Visibility.Hidden;
                    this.加载_2.Visibility = Visibility.Hidden;
                    this.加载_3.Visibility = Visibility.Hidden;
                    this.加载_4.Visibility = Visibility.Hidden;
                    this.加载_5.Visibility = Visibility.Hidden;
                    this.加载_6.Visibility = Visibility.Hidden;
                     
                    this.标签_状态栏.Content = "服务器连接正常。";

                    // If a tag is missing, 取中间文本 throws inside the delegate and Invoke rethrows it
                    // here. The catch then overwrites the status text with the failure message,
                    // while any fields already filled stay filled.
                    this.标签_最新版本.Content = 取中间文本(服务器信息, "[version:", "]");
                    this.文本_公告.Text = 取中间文本(服务器信息, "[announcement:", "]");
                    this.文本_已知BUG.Text = 取中间文本(服务器信息, "[bug:", "]");
                    this.文本_更新日志.Text = 取中间文本(服务器信息, "[updatelog:", "]");
                    this.文本_赞助名单.Text = 取中间文本(服务器信息, "[sponsorlist:", "]");
                    this.标签_统计.Content = 取中间文本(服务器信息, "[statistics:", "]");
                }));
            }
            catch (Exception)
            {
                this.Dispatcher.Invoke(new System.Action(() => {
                    this.标签_状态栏.Content = "服务器连接失败。";

                    this.加载_1.Visibility = Visibility.Hidden;
                    this.加载_2.Visibility = Visibility.Hidden;
                    this.加载_3.Visibility = Visibility.Hidden;
                    this.加载_4.Visibility = Visibility.Hidden;
                    this.加载_5.Visibility = Visibility.Hidden;
                    this.加载_6.Visibility = Visibility.Hidden;
                }));
            } 

            // Runs after both the success and the failure path, so it reads whatever the version
            // label holds by then.
            this.Dispatcher.Invoke(new System.Action(() => {
                if (this.标签_最新版本.Content.ToString() == "v0.0.0.0")
                {
                    this.标签_版本状态.Content = "服务器连接失败。";
                }
                else
                {
                    // The comparison is exact string equality, so "v3.1" against "v3.1.0" counts
                    // as an available update.
                    if (this.标签_当前版本.Content.ToString() == this.标签_最新版本.Content.ToString())
                    {
                        this.标签_版本状态.Content = "当前为最新版本！";
                    }
                    else
                    {
                        if (this.标签_当前版本.Content.ToString() != this.标签_最新版本.Content.ToString())
                        {

                            this.勋章_更新1.Visibility = Visibility.Visible;
                            AnimationHelper.SetBeginTimeSeconds(勋章_更新1, 0);         //动画表情0秒后开始
                            AnimationHelper.SetDurationSeconds(勋章_更新1, 0.8);        //动画持续时间0.8秒
                            AnimationHelper.SetSlideInFromRight(勋章_更新1, true);

                            this.勋章_更新2.Visibility = Visibility.Visible;

                            this.标签_更新提示.Visibility = Visibility.Visible;
                            AnimationHelper.SetBeginTimeSeconds(标签_更新提示, 0);         //动画文本0秒后开始
                            AnimationHelper.SetDurationSeconds(标签_更新提示, 0.8);        //动画持续时间0.8秒
                            AnimationHelper.SetSlideInFromRight(标签_更新提示, true);

                            this.按钮_下载更新.Visibility = Visibility.Visible;

                            this.标签_版本状态.Content = "更新可用！";
                        }
                    }
                }
            }));
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://tools-site.example");
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://afdian.net/@example-author");
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://jq.qq.com/?_wv=1027&k=QQ_GROUP_KEY_PLACEHOLDER"); 
        }

        private void WindowX_Closed(object sender, EventArgs e)
        {
            // Ends the process, including the download thread and any tool windows still open.
            Environment.Exit(0);
        }

        private void 按钮_下载更新_Click(object sender, RoutedEventArgs e)
        {
            Download Child = new Download();
            // ShowDialog is modal and blocks this handler until the download window closes.
            Child.ShowDialog();
        }

        private void GroupManager用户组_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GroupManager GroupManager用户组 = new GroupManager();
            // Show is non-modal, so the tool window and the minimized main window stay open side
            // by side.
            GroupManager用户组.Show();
            this.WindowState = WindowState.Minimized;
        }

        private void Unicode_字符_转换_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            UCConversion Child = new UCConversion();
            Child.Show();
            this.WindowState = WindowState.Minimized;
        }

        private void MD5_加密_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MD5 md5 = new MD5();
            md5.Show();
            this.WindowState = WindowState.Minimized;
        }

        private void SHA_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SHA sha = new SHA();
            sha.Show();
            this.WindowState = WindowState.Minimized;
        }
    }
}
