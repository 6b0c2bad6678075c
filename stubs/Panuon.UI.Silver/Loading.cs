// Stand-in for the Panuon.UI.Silver package, which can't be had here: a busy indicator shown while IsRunning is true.
using System.Windows;
using System.Windows.Controls;

namespace Panuon.UI.Silver
{
    public class Loading : ContentControl
    {
        public static readonly DependencyProperty IsRunningProperty = DependencyProperty.Register(
            "IsRunning", typeof(bool), typeof(Loading), new PropertyMetadata(false, OnIsRunningChanged));

        /// <summary>
        /// This stub shows a plain indeterminate progress bar, while Panuon's Loading draws
        /// animated marks in the style its LoadingStyle picks.
        /// </summary>
        private readonly ProgressBar 进度条 = new ProgressBar
        {
            IsIndeterminate = true,
            Width = 60,
            Height = 6,
            Visibility = Visibility.Collapsed
        };

        public Loading()
        {
            this.Content = this.进度条;
        }

        public bool IsRunning
        {
            get { return (bool)this.GetValue(IsRunningProperty); }
            set { this.SetValue(IsRunningProperty, value); }
        }

        private static void OnIsRunningChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Loading)d).进度条.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
