// Stand-in for the Panuon.UI.Silver package, which can't be had here: once SlideInFromRight is set true,
// the element slides in from the right, starting BeginTimeSeconds later and lasting DurationSeconds.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Panuon.UI.Silver
{
    public static class AnimationHelper
    {
        private const double 滑入距离 = 100;

        public static readonly DependencyProperty BeginTimeSecondsProperty = DependencyProperty.RegisterAttached(
            "BeginTimeSeconds", typeof(double), typeof(AnimationHelper), new PropertyMetadata(0.0));

        public static readonly DependencyProperty DurationSecondsProperty = DependencyProperty.RegisterAttached(
            "DurationSeconds", typeof(double), typeof(AnimationHelper), new PropertyMetadata(0.5));

        public static readonly DependencyProperty SlideInFromRightProperty = DependencyProperty.RegisterAttached(
            "SlideInFromRight", typeof(bool), typeof(AnimationHelper), new PropertyMetadata(false, OnSlideInFromRightChanged));

        public static void SetBeginTimeSeconds(DependencyObject element, double value)
        {
            element.SetValue(BeginTimeSecondsProperty, value);
        }

        public static void SetDurationSeconds(DependencyObject element, double value)
        {
            element.SetValue(DurationSecondsProperty, value);
        }

        public static void SetSlideInFromRight(DependencyObject element, bool value)
        {
            element.SetValue(SlideInFromRightProperty, value);
        }

        private static void OnSlideInFromRightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue)
            {
                return;
            }

            TranslateTransform 平移 = new TranslateTransform(滑入距离, 0);
            ((UIElement)d).RenderTransform = 平移;
            DoubleAnimation 动画 = new DoubleAnimation(滑入距离, 0, TimeSpan.FromSeconds((double)d.GetValue(DurationSecondsProperty)))
            {
                BeginTime = TimeSpan.FromSeconds((double)d.GetValue(BeginTimeSecondsProperty))
            };
            平移.BeginAnimation(TranslateTransform.XProperty, 动画);
        }
    }
}
