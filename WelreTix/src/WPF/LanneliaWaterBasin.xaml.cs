/*
 * Draws a tank whose fill level follows Value, from 0 to 100, and animates thirteen bubble paths
 * rising to the water surface. Setting Value clamps it and animates ValueProperty. Each change
 * reaches ValuePropertyChangedCallback, which calls ValueUpdate to rebuild the water shape, move
 * the surface elements and restart the bubbles through AnimationIni. OnRender also calls
 * AnimationIni, so the bubbles start on first render. All vertical positions use one mapping:
 * surface y = (100 - Value) / 2, with the bottom at y 50.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace WelreTix.WPF
{
    /// <summary>
    /// 水池液位控件
    /// </summary>
    public partial class LanneliaWaterBasin : System.Windows.Controls.UserControl
    {
        #region Constructor

        /// <summary>
        /// 实例化一个空的对象
        /// </summary>
        public LanneliaWaterBasin( )
        {
            // Creates the named elements that the other methods use: pathWater, path_out,
            // Group_Air_Bubbles and path1 to path13. It must run before any of them is touched.
            InitializeComponent( );
        }

        #endregion

        #region Override Method

        protected override void OnRender( DrawingContext drawingContext )
        {
            base.OnRender( drawingContext );
            // Every render pass rebuilds and restarts all bubble animations, so each re-render
            // sends the bubbles back through their start delays.
            AnimationIni( );
        }

        /// <summary>
        /// 初始化气泡运动的动画特效
        /// </summary>
        public void AnimationIni( )
        {
            // When Authorization.iashdiadasbdnajsdhjaf returns false, no bubble animation is
            // created or restarted.
            if (!Authorization.iashdiadasbdnajsdhjaf( )) return;

            // Each bubble moves Canvas.Top from 45 to the surface, (100 - Value) / 2, over
            // WaterSpeed * Value / 100 ms, and repeats forever. With the defaults WaterSpeed 5000
            // and Value 80, that is 45 to 10 in 4000 ms. At Value 0 the duration is zero.
            animation1 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation1.RepeatBehavior = RepeatBehavior.Forever;
            // BeginTime staggers the bubbles; path1 waits WaterSpeed * 0.2, which is 1000 ms at
            // the default. The delay applies once, before the first cycle, not between repeats.
            animation1.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.2 );
            // BeginAnimation with the default handoff replaces any animation already on path1's
            // Canvas.Top, so repeated calls do not stack animations.
            this.path1.BeginAnimation( Canvas.TopProperty, animation1 );

            animation2 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation2.RepeatBehavior = RepeatBehavior.Forever;
            animation2.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.8 );
            this.path2.BeginAnimation( Canvas.TopProperty, animation2 );

            animation3 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation3.RepeatBehavior = RepeatBehavior.Forever;
            animation3.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.1 );
            this.path3.BeginAnimation( Canvas.TopProperty, animation3 );

            animation4 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation4.RepeatBehavior = RepeatBehavior.Forever;
            animation4.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.7 );
            this.path4.BeginAnimation( Canvas.TopProperty, animation4 );

            animation5 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation5.RepeatBehavior = RepeatBehavior.Forever;
            animation5.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.4 );
            this.path5.BeginAnimation( Canvas.TopProperty, animation5 );

            animation6 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation6.RepeatBehavior = RepeatBehavior.Forever;
            animation6.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.8 );
            this.path6.BeginAnimation( Canvas.TopProperty, animation6 );

            animation7 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation7.RepeatBehavior = RepeatBehavior.Forever;
            animation7.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.3 );
            this.path7.BeginAnimation( Canvas.TopProperty, animation7 );

            animation8 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation8.RepeatBehavior = RepeatBehavior.Forever;
            animation8.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.9 );
            this.path8.BeginAnimation( Canvas.TopProperty, animation8 );

            animation9 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation9.RepeatBehavior = RepeatBehavior.Forever;
            animation9.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.95 );
            this.path9.BeginAnimation( Canvas.TopProperty, animation9 );

            animation10 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation10.RepeatBehavior = RepeatBehavior.Forever;
            animation10.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.25 );
            this.path10.BeginAnimation( Canvas.TopProperty, animation10 );

            animation11 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation11.RepeatBehavior = RepeatBehavior.Forever;
            animation11.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.75 );
            this.path11.BeginAnimation( Canvas.TopProperty, animation11 );

            animation12 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation12.RepeatBehavior = RepeatBehavior.Forever;
            animation12.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.35 );
            this.path12.BeginAnimation( Canvas.TopProperty, animation12 );

            // All thirteen bubbles share one duration and end point and differ only in delay
            // factor. path2 and path6 both use 0.8, so they start together.
            animation13 = new DoubleAnimation( 45, (100 - this.Value) / 2, TimeSpan.FromMilliseconds( this.WaterSpeed * this.Value / 100 ) );
            animation13.RepeatBehavior = RepeatBehavior.Forever;
            animation13.BeginTime = TimeSpan.FromMilliseconds( this.WaterSpeed * 0.65 );
            this.path13.BeginAnimation( Canvas.TopProperty, animation13 );
        }

        /// <summary>
        /// Each field holds the animation built for the matching pathN on the latest AnimationIni
        /// call, and that call replaces all thirteen.
        /// </summary>
        private DoubleAnimation animation1 = null;
        private DoubleAnimation animation2 = null;
        private DoubleAnimation animation3 = null;
        private DoubleAnimation animation4 = null;
        private DoubleAnimation animation5 = null;
        private DoubleAnimation animation6 = null;
        private DoubleAnimation animation7 = null;
        private DoubleAnimation animation8 = null;
        private DoubleAnimation animation9 = null;
        private DoubleAnimation animation10 = null;
        private DoubleAnimation animation11 = null;
        private DoubleAnimation animation12 = null;
        private DoubleAnimation animation13 = null;

        #endregion
        #region Dependency Property

        /// <summary>
        /// 气泡的速度
        /// </summary>
        public double WaterSpeed
        {
            // WaterSpeed is a time scale in milliseconds. It sets both the bubble cycle length,
            // scaled by Value, and each bubble's start delay. Its property has no change callback,
            // so a new speed takes effect only at the next AnimationIni call, from a render or a
            // Value change.
            get { return (double)GetValue( WaterSpeedProperty ); }
            set { SetValue( WaterSpeedProperty, value ); }
        }

        /// <summary>
        /// 气泡是否显示
        /// </summary>
        public System.Windows.Visibility BubblesVisibility
        {
            get { return (System.Windows.Visibility)GetValue( BubblesVisibilityProperty ); }
            set { SetValue( BubblesVisibilityProperty, value ); }
        }

        /// <summary>
        /// 液位值
        /// </summary>
        public double Value
        {
            // The default of 80 comes from the property metadata and does not raise the change
            // callback, so ValueUpdate first runs only when Value actually changes.
            get { return (double)GetValue( ValueProperty ); }
            set
            {
                // The clamp is applied only in this wrapper. For example, 120 becomes 100 and -5
                // becomes 0 before the animation is built. ValueUpdate uses Value as it stands.
                if (value<0)
                {
                    value = 0;
                }
                 if (value>100)
                {
                    value = 100;
                }
                // The setter stores the value and animates ValueProperty toward
                // it over 200 ms. Value therefore reads the old value until the animation
                // advances, and the change callback fires on every animation frame rather than
                // once.
                DoubleAnimation animation = new DoubleAnimation( this.Value, value, TimeSpan.FromMilliseconds( 200 ) );
                // FillBehavior.Stop drops the animated value once the 200 ms end, so the stored
                // local value becomes the effective value. Later SetValue calls are then not
                // masked by a held animation end value.
                animation.FillBehavior = FillBehavior.Stop;
                this.BeginAnimation( ValueProperty, animation );
                SetValue( ValueProperty, value );
            }
        }

        /// <summary>
        /// 液位值发生变化
        /// </summary>
        /// <param name="dependency"></param>
        /// <param name="e"></param>
        public static void ValuePropertyChangedCallback( DependencyObject dependency, DependencyPropertyChangedEventArgs e )
        {
            // The callback is registered only for LanneliaWaterBasin, so this cast holds.
            LanneliaWaterBasin control = (LanneliaWaterBasin)dependency;
            // ValueUpdate reads the control's current Value rather than e.NewValue, so it draws
            // whatever level the property holds when it runs.
            control.ValueUpdate( );
        }

        /// <summary>
        /// 更新 value 值的动画演示
        /// </summary>
        public void ValueUpdate( )
        {
            // Builds a filled rectangle between x 5 and 95 with its bottom edge at y 50 and its
            // top at the surface. Value 80 gives a surface at y 10 and a fill 40 units high. Value
            // 0 gives y 50 and zero height. Value 100 gives y 0.
            StreamGeometry geometry = new StreamGeometry( );
            using (StreamGeometryContext context = geometry.Open( ))
            {
                // isFilled and isClosed are both true, so the figure closes from the last point
                // back to this start, which draws the right edge without another LineTo.
                context.BeginFigure( new Point( 95, 50 ), true, true );
                context.LineTo( new Point( 5, 50 ), true, false );
                context.LineTo( new Point( 5, (100 - this.Value) / 2 ), true, false );
                context.LineTo( new Point( 95, (100 - this.Value) / 2 ), true, false );
            }
            pathWater.Data = geometry;
            // Raises path_out by its own height so its bottom edge sits on the water surface; at
            // Value 80 and height h, its top is 10 - h.
            Canvas.SetTop( path_out, (100 - this.Value) / 2 - path_out.Height );
            // Group_Air_Bubbles gets the same placement, with its bottom on the surface.
            Canvas.SetTop( Group_Air_Bubbles, (100 - this.Value) / 2 - Group_Air_Bubbles.Height );

            // Restarting here makes the bubbles' end point follow the new surface, because
            // animations built earlier keep their old target.
            AnimationIni( );
        }

        /// <summary>
        /// 污水的颜色
        /// </summary>
        public System.Windows.Media.Color WaterColor
        {
            get { return (System.Windows.Media.Color)GetValue( WaterColorProperty ); }
            set { SetValue( WaterColorProperty, value ); }
        }

        /// <summary>
        /// 气泡动画的速度
        /// </summary>
        public static readonly DependencyProperty WaterSpeedProperty = DependencyProperty.Register(
                    "WaterSpeed", typeof( double ), typeof( LanneliaWaterBasin ), new PropertyMetadata( 5000d ) );

        /// <summary>
        /// 气泡是否可见
        /// </summary>
        public static readonly DependencyProperty BubblesVisibilityProperty = DependencyProperty.Register(
                    "BubblesVisibility", typeof( System.Windows.Visibility ), typeof( LanneliaWaterBasin ), new PropertyMetadata( Visibility.Visible ) );

        /// <summary>
        /// 指示液位值
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
                    "Value", typeof( double ), typeof( LanneliaWaterBasin ), new PropertyMetadata( 80d, new PropertyChangedCallback( ValuePropertyChangedCallback ) ) );

        /// <summary>
        /// 液体的颜色
        /// </summary>
        public static readonly DependencyProperty WaterColorProperty = DependencyProperty.Register(
                    "WaterColor", typeof( System.Windows.Media.Color ), typeof( LanneliaWaterBasin ), new PropertyMetadata( System.Windows.Media.Color.FromRgb(115, 135, 140) ) );

        #endregion
    }
}
