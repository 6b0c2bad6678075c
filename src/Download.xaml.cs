/*
 * Downloads the package named by the UpdatePackageUrl app setting into update.exe, shows progress
 * in the window, then writes and runs update.bat and ends the process. WindowX_Loaded starts 下载 on
 * a new thread. 下载 does its network and file work off the UI thread and sends every control change
 * through Dispatcher.Invoke. The names update.exe and update.bat are shared with Start, which
 * deletes both files on the next launch. Any exception closes whichever streams were opened and
 * shows a failure message.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace MinecraftTools
{
    /// <summary>
    /// Download.xaml 的交互逻辑
    /// </summary>
    public partial class Download : Panuon.UI.Silver.WindowX
    {
        public Download()
        {
            InitializeComponent();
        }

        private void WindowX_Loaded(object sender, RoutedEventArgs e)
        {
            // 下载 is async void, so this thread only runs it up to its first await. The rest
            // continues on a thread-pool thread, which is why every control access below goes
            // through the Dispatcher.
            ThreadStart threadStart = new ThreadStart(下载);
            Thread thread = new Thread(threadStart);
            thread.Start();
        }

        public async void 下载()
        {
            await Task.Delay(2000);

            Stream myStream = null;
            System.IO.Stream ReceiveStream = null;

            try
            {
                System.Net.HttpWebRequest httpWebRequest = WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["UpdatePackageUrl"]) as HttpWebRequest;

                // GetResponse blocks until the response arrives. A non-success status throws a
                // WebException, which lands in the catch below.
                System.Net.HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;   

                myStream = httpWebResponse.GetResponseStream();

                // FileMode.Create replaces any update.exe already in the working directory.
                ReceiveStream = new System.IO.FileStream("update.exe", System.IO.FileMode.Create);

                byte[] bArr = new byte[1024];

                // The first chunk is read before the loop, so an empty body skips the loop
                // entirely. A read of 0 marks the end of the stream.
                int size = myStream.Read(bArr, 0, bArr.Length);

                this.Dispatcher.Invoke(new Action(delegate
                {
                    this.进度条.IsIndeterminate = false;
                }));

                while (size > 0)
                {
                    this.Dispatcher.Invoke(new Action(delegate
                    {
                        this.标签_状态.Content = "正在下载更新包";
                    }));

                    // Progress compares the file's length on disk, in KB, with ContentLength in
                    // KB. For example, 1,048,576 bytes on disk against a 2,097,152-byte response
                    // gives 1024 / 2048 × 100 = 50 %.
                    System.IO.FileInfo File = new System.IO.FileInfo("update.exe");
                    long FileSize = File.Length / 1024;
                    long DownloadSize = httpWebResponse.ContentLength / 1024;

                    float 下载百分比 = 0f;
                    // ContentLength is -1 when the server sends no length, and below 1024 bytes it
                    // truncates to 0. In both cases the percentage stays 0.
                    if (DownloadSize > 0)
                    {
                        下载百分比 = (float)FileSize / DownloadSize * 100;
                    }

                    this.Dispatcher.Invoke(new Action(delegate
                    {
                        // DownloadSize is already in KB, so dividing by 1024 gives MB, formatted
                        // with two decimals by "N".
                        this.标签_更新包大小.Content = "更新包大小：" + (DownloadSize / 1024f).ToString("N") + " MB";

                        this.下载进度.Content = "已下载：" + Convert.ToInt32(Math.Round(下载百分比)).ToString() + " %";

                        // The bar's Maximum and Value are both in KB.
                        this.进度条.Maximum = DownloadSize;

                        this.进度条.Value = FileSize;
                    }));

                    ReceiveStream.Write(bArr, 0, size);

                    size = myStream.Read(bArr, 0, bArr.Length);
                }

                // Both streams are closed before the batch is written and started, so update.exe
                // is no longer held open by this process.
                ReceiveStream.Close();

                myStream.Close();

                this.Dispatcher.Invoke(new Action(delegate
                {
                    this.标签_状态.Content = "准备安装更新包";
                }));

                await Task.Delay(5000);

                // Encoding.Default writes the batch in the system's ANSI code page rather than
                // UTF-8.
                System.IO.StreamWriter StreamWriter = new System.IO.StreamWriter("update.bat", false, System.Text.Encoding.Default);

                // The script waits 5 seconds, starts update.exe, waits 8 more seconds and exits.
                // Environment.Exit below runs right after it is launched, so the first wait begins
                // as this process is ending.
                string updatebat =  "@echo off\r\ntitle MinecraftTools\r\necho ----------------------------------------\r\necho 准备安装 MinecraftTools 更新包......\r\necho ----------------------------------------\r\ntimeout /T 5 /NOBREAK\r\necho.\r\necho.\r\nstart update.exe\r\necho ----------------------------------------\r\necho 安装完成，稍后请手动打开MinecraftTools！\r\necho.\r\necho 更新残余文件将在您打开MinecraftTools后自动删除！\r\necho ----------------------------------------\r\ntimeout /T 8 /NOBREAK\r\nexit\r\npause";

                StreamWriter.Write(updatebat);

                StreamWriter.Close();

                System.Diagnostics.Process process = new System.Diagnostics.Process();

                process.StartInfo.FileName = "update.bat";

                process.Start();

                Environment.Exit(0);
            }
            catch(Exception)
            {
                // Either stream may still be null if the failure came before it was opened.
                ReceiveStream?.Close();
                myStream?.Close();

                this.Dispatcher.Invoke(new Action(delegate
                {
                    // Indeterminate is cleared here too, because the failure may come before the
                    // first read.
                    this.进度条.IsIndeterminate = false;
                    this.标签_状态.Content = "更新失败。";
                }));
            }
        }
    }
}
