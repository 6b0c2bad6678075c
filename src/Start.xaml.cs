/*
 * A startup window that deletes update.exe and update.bat left by an earlier update in the working
 * directory. It then waits two seconds, opens MainWindow and closes itself.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace MinecraftTools
{
    /// <summary>
    /// Start.xaml 的交互逻辑
    /// </summary>
    public partial class Start : Panuon.UI.Silver.WindowX
    {
        public Start()
        {
            InitializeComponent();
        }

        private async void WindowX_Loaded(object sender, RoutedEventArgs e)
        {
            // The relative paths resolve against the current working directory, the same place the
            // download window writes both files.
            if (System.IO.File.Exists("update.exe"))
            {
                System.IO.File.Delete("update.exe");
            }

            if (System.IO.File.Exists("update.bat"))
            {
                System.IO.File.Delete("update.bat");
            }

            await Task.Delay(2000);

            // After the await, execution is back on the UI thread, so creating and showing a
            // window here is allowed.
            MainWindow MainWindow = new MainWindow();
            MainWindow.Show();
            this.Close();
        }
    }
}
