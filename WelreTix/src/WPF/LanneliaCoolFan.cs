/*
 * Spins the control by animating its StartAngle dependency property endlessly from 0 to ±360
 * degrees. The constructor starts a default forward spin. Later MoveSpeed changes pass through the
 * change callback into UpdateMoveSpeed, which replaces the running animation with one lasting
 * 1/|MoveSpeed| seconds per turn. EdgeColor and CenterColor are color properties with preset
 * defaults.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace WelreTix.WPF
{
    public partial class LanneliaCoolFan : UserControl
    {
        public LanneliaCoolFan()
        {
            this.InitializeComponent();
            // 3.33333 seconds is about 1 / 0.3, the default MoveSpeed, so the first spin matches
            // what UpdateMoveSpeed would build for that speed. It starts here because the change
            // callback does not run for a default value.
            doubleAnimation = new DoubleAnimation(0, 360, TimeSpan.FromSeconds(3.33333));
            doubleAnimation.RepeatBehavior = RepeatBehavior.Forever;
            this.BeginAnimation(StartAngleProperty, doubleAnimation);
        }

        /// <summary>
        /// Holds the animation most recently started on StartAngle; each speed change replaces it.
        /// </summary>
        private DoubleAnimation doubleAnimation;

        public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register("StartAngle", typeof(double), typeof(LanneliaCoolFan), new PropertyMetadata(0.0));

        public double StartAngle
        {
            get { return (double)GetValue(StartAngleProperty); }
            set { SetValue(StartAngleProperty, value); }
        }


        /// <summary>
        /// MoveSpeed is read as turns per second: its sign sets the direction and zero stops the
        /// spin.
        /// </summary>
        public static readonly DependencyProperty MoveSpeedProperty = DependencyProperty.Register("MoveSpeed", typeof(double), typeof(LanneliaCoolFan), new PropertyMetadata(0.3, MoveSpeedDependencyPropertyChanged ));

        public double MoveSpeed
        {
            get { return (double)GetValue(MoveSpeedProperty); }
            set { SetValue(MoveSpeedProperty, value); }
        }

        /// <summary>
        /// 更新动画速度
        /// </summary>
        public void UpdateMoveSpeed( )
        {
            // When this check returns false, the current animation keeps running unchanged.
            if (!Authorization.iashdiadasbdnajsdhjaf()) return;
            if (MoveSpeed > 0)
            {
                // For example, MoveSpeed 2 gives a period of 1.0 / 2 = 0.5 s per full turn.
                doubleAnimation = new DoubleAnimation(0, 360, TimeSpan.FromSeconds(1.0 / MoveSpeed));
                doubleAnimation.RepeatBehavior = RepeatBehavior.Forever;
                this.BeginAnimation(StartAngleProperty, doubleAnimation);
            }
            else if (MoveSpeed < 0)
            {
                // For example, MoveSpeed -0.5 gives a 2 s turn counting down to -360.
                doubleAnimation = new DoubleAnimation(0, -360, TimeSpan.FromSeconds(1.0 / Math.Abs(MoveSpeed)));
                doubleAnimation.RepeatBehavior = RepeatBehavior.Forever;
                this.BeginAnimation(StartAngleProperty, doubleAnimation);
            }
            else
            {
                // Passing null removes the animation, so StartAngle falls back to its base value,
                // 0 unless it was set.
                this.BeginAnimation(StartAngleProperty, null);
            }
        }

        /// <summary>
        /// 依赖属性发生了变更
        /// </summary>
        /// <param name="dependency">依赖对象</param>
        /// <param name="e">事件</param>
        public static void MoveSpeedDependencyPropertyChanged(DependencyObject dependency, DependencyPropertyChangedEventArgs e)
        {
            // WPF calls this only when the MoveSpeed value actually changes, so setting the same
            // speed again does not restart the turn.
            if (dependency is LanneliaCoolFan control)
            {
                control.UpdateMoveSpeed();
            }
        }
        #region 主题颜色


        public static readonly DependencyProperty EdgeColorProperty = DependencyProperty.Register("EdgeColor", typeof(Color), typeof(LanneliaCoolFan), new PropertyMetadata(Color.FromRgb(0X4C, 0X4C, 0X4C)));

        public Color EdgeColor
        {
            get { return (Color)GetValue(EdgeColorProperty); }
            set { SetValue(EdgeColorProperty, value); }
        }


        public static readonly DependencyProperty CenterColorProperty = DependencyProperty.Register("CenterColor", typeof(Color), typeof(LanneliaCoolFan), new PropertyMetadata(Color.FromRgb(0X5B, 0X5C, 0X5F)));


        public Color CenterColor
        {
            get { return (Color)GetValue(CenterColorProperty); }
            set { SetValue(CenterColorProperty, value); }
        }

        #endregion
    }
}
