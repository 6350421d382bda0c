/*
 * An animated WPF user control that moves two pairs of rectangles into one of six placements
 * chosen by integer codes, and spins a StartAngle value with a repeating animation. Entrance and
 * Export each pass their change callback through UpdatePipe: Entrance moves rect1 and rect2, and
 * Export moves rect3 and rect4. MoveSpeed's callback rebuilds the StartAngle animation, with the
 * sign choosing the direction and zero stopping it. The constructor calls InitializeComponent
 * first and starts the default-speed animation itself, because WPF runs no change callback for a
 * property's default value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace WelreTix.WPF
{
    /// <summary>
    /// LanneliaPumpOne.xaml 的交互逻辑
    /// </summary>
    public partial class LanneliaPumpOne : UserControl
    {
        #region 通常构造方法

        /// <summary>
        /// 实例化一个默认的对象
        /// </summary>
        public LanneliaPumpOne( )
        {
            // InitializeComponent loads the control's XAML content and assigns its named elements,
            // such as rect1 to rect4. It has to come first because the setup after it and the
            // later pipe updates reach into that content.
            InitializeComponent( );

            // A 10/3-second turn equals 1 / 0.3, the duration UpdateMoveSpeed would pick for
            // MoveSpeed's default of 0.3, so the control starts at its default speed. WPF does not
            // run MoveSpeedDependencyPropertyChanged for a default value, which is why the
            // animation is started here.
            doubleAnimation = new DoubleAnimation( 0, 360, TimeSpan.FromSeconds( 10.0d / 3 ) );
            // Forever repeats the 0 to 360 sweep, so each cycle starts again from 0.
            doubleAnimation.RepeatBehavior = RepeatBehavior.Forever;
            this.BeginAnimation( StartAngleProperty, doubleAnimation );
        }

        #endregion

        /// <summary>
        /// Places two rectangles for a direction code by replacing their RenderTransform with newly
        /// built transforms. Only codes 1 to 6 are handled; any other value, including 0 or a
        /// negative number, leaves the current transforms as they are. Render transforms change
        /// only where an element is drawn, not the layout around it.
        /// </summary>
        private void UpdatePipe( Rectangle rectangle1, Rectangle rectangle2, int dir )
        {
            if (dir > 0 && dir < 7)
            {
                if (dir == 1)
                {
                    // Code 1 clears the transforms, so both rectangles draw where layout puts
                    // them; every other code is an offset from that position.
                    rectangle1.RenderTransform = null;
                    rectangle2.RenderTransform = null;
                }
                else if (dir == 2)
                {
                    // Code 2 lifts both rectangles by 35 units, so a rectangle laid out at y 100
                    // draws at y 65.
                    rectangle1.RenderTransform = new TranslateTransform( 0, -35 );
                    rectangle2.RenderTransform = new TranslateTransform( 0, -35 );
                }
                else if (dir == 3)
                {
                    // A TransformGroup applies its children in order, so each rectangle is first
                    // rotated 90 degrees about its render origin and only then shifted. The two
                    // offsets differ by 3 on each axis, so rect2 ends up 3 units right of and 3
                    // units below rect1.
                    TransformGroup transformGroup = new TransformGroup( );
                    transformGroup.Children.Add( new RotateTransform( 90 ) );
                    transformGroup.Children.Add( new TranslateTransform( 45, -55 ) );
                    rectangle1.RenderTransform = transformGroup;

                    transformGroup = new TransformGroup( );
                    transformGroup.Children.Add( new RotateTransform( 90 ) );
                    transformGroup.Children.Add( new TranslateTransform( 48, -52 ) );
                    rectangle2.RenderTransform = transformGroup;
                }
                else if (dir == 4)
                {
                    // Code 4 is code 3 moved 35 units further right: 80 instead of 45 and 83
                    // instead of 48, with the same vertical offsets.
                    TransformGroup transformGroup = new TransformGroup( );
                    transformGroup.Children.Add( new RotateTransform( 90 ) );
                    transformGroup.Children.Add( new TranslateTransform( 80, -55 ) );
                    transformGroup.Value.Translate( 80, -55 );
                    rectangle1.RenderTransform = transformGroup;

                    transformGroup = new TransformGroup( );
                    transformGroup.Children.Add( new RotateTransform( 90 ) );
                    transformGroup.Children.Add( new TranslateTransform( 83, -52 ) );
                    rectangle2.RenderTransform = transformGroup;
                }
                else if (dir == 5)
                {
                    // Code 5 shifts the rectangles right by different amounts, 50 and 97, and
                    // lifts both by 35 as code 2 does. Code 6 uses the same horizontal shifts
                    // without the lift.
                    rectangle1.RenderTransform = new TranslateTransform( 50, -35 );
                    rectangle2.RenderTransform = new TranslateTransform( 97, -35 );
                }
                else if (dir == 6)
                {
                    rectangle1.RenderTransform = new TranslateTransform( 50, 0 );
                    rectangle2.RenderTransform = new TranslateTransform( 97, 0 );
                }
                else
                {
                }
            }
        }

        #region Entrance

        /// <summary>
        /// <see cref="Entrance"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty EntranceProperty = DependencyProperty.Register( "Entrance", typeof( int ), typeof( LanneliaPumpOne ), new PropertyMetadata( 1, EntranceDependencyPropertyChanged ) );

        /// <summary>
        /// 入口的方向，1，2，3，4，5，6分别代表了各个不同的方向
        /// </summary>
        public int Entrance
        {
            get
            {
                return (int)GetValue( EntranceProperty );
            }
            set
            {
                // XAML and bindings call SetValue directly and skip this setter, so the placement
                // update belongs in EntranceDependencyPropertyChanged, not here.
                SetValue( EntranceProperty, value );
            }
        }

        /// <summary>
        /// 更新水泵入口信息
        /// </summary>
        public void UpdateEntrance( )
        {
            // Entrance codes act on rect1 and rect2. Because callbacks skip defaults, the default
            // of 1 is applied only after Entrance changes or this method is called directly.
            UpdatePipe( rect1, rect2, Entrance );
        }

        /// <summary>
        /// 正在修改入口的依赖属性
        /// </summary>
        /// <param name="dependency"></param>
        /// <param name="e"></param>
        public static void EntranceDependencyPropertyChanged( DependencyObject dependency, DependencyPropertyChangedEventArgs e )
        {
            // The callback is static and shared by every instance, so the cast recovers the
            // instance whose property changed. The null check returns only for objects of another
            // type. Setting Entrance to the value it already holds raises no callback.
            LanneliaPumpOne lanneliaPump = dependency as LanneliaPumpOne;
            if (null == lanneliaPump) return;

            lanneliaPump.UpdateEntrance( );
        }

        #endregion

        #region Export

        /// <summary>
        /// <see cref="Export"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty ExportProperty = DependencyProperty.Register( "Export", typeof( int ), typeof( LanneliaPumpOne ), new PropertyMetadata( 4, ExportDependencyPropertyChanged ) );

        /// <summary>
        /// 出口信息
        /// </summary>
        public int Export
        {
            get
            {
                return (int)GetValue( ExportProperty );
            }
            set
            {
                SetValue( ExportProperty, value );
            }
        }

        /// <summary>
        /// 更新出口信息
        /// </summary>
        public void UpdateExport( )
        {
            // Export uses the same six codes as Entrance but moves rect3 and rect4. Like Entrance,
            // its default of 4 takes effect only after a change or a direct call.
            UpdatePipe( rect3, rect4, Export );
        }

        /// <summary>
        /// 正在修改出口设定信息
        /// </summary>
        /// <param name="dependency"></param>
        /// <param name="e"></param>
        public static void ExportDependencyPropertyChanged( DependencyObject dependency, DependencyPropertyChangedEventArgs e )
        {
            // This is the same dispatch as the Entrance callback, forwarding to UpdateExport.
            LanneliaPumpOne lanneliaPump = dependency as LanneliaPumpOne;
            if (null == lanneliaPump) return;

            lanneliaPump.UpdateExport( );
        }

        #endregion

        #region Color信息

        /// <summary>
        /// 动画信息
        /// </summary>
        private DoubleAnimation doubleAnimation;

        /// <summary>
        /// <see cref="StartAngle"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty StartAngleProperty = DependencyProperty.Register( "StartAngle", typeof( double ), typeof( LanneliaPumpOne ), new PropertyMetadata( 0.0d ) );

        /// <summary>
        /// 起始角度
        /// </summary>
        public double StartAngle
        {
            get
            {
                // StartAngle has no change callback. While an animation runs, the animated value
                // overrides any value set through this property's setter.
                return (double)GetValue( StartAngleProperty );
            }
            set
            {
                SetValue( StartAngleProperty, value );
            }
        }

        /// <summary>
        /// <see cref="MoveSpeed"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty MoveSpeedProperty = DependencyProperty.Register( "MoveSpeed", typeof( double ), typeof( LanneliaPumpOne ), new PropertyMetadata( 0.3d, MoveSpeedDependencyPropertyChanged ) );

        /// <summary>
        /// 速度信息
        /// </summary>
        public double MoveSpeed
        {
            get
            {
                return (double)GetValue( MoveSpeedProperty );
            }
            set
            {
                SetValue( MoveSpeedProperty, value );
            }
        }

        /// <summary>
        /// 更新速度的信息
        /// </summary>
        public void UpdateMoveSpeed( )
        {
            // MoveSpeed is read as turns per second, and the duration is 1 / speed. For example,
            // 0.5 gives 2 seconds per 0 to 360 sweep, and -0.25 runs 0 to -360 over 4 seconds in
            // the other direction. Zero and NaN fail both comparisons and end in the else branch.
            if (MoveSpeed > 0)
            {
                // BeginAnimation replaces the running animation, so the new sweep restarts from 0
                // instead of continuing from the current angle. Speeds below about 1.1e-12 in
                // magnitude give more seconds than TimeSpan can hold, and FromSeconds throws
                // OverflowException.
                doubleAnimation = new DoubleAnimation( 0, 360, TimeSpan.FromSeconds( 1 / MoveSpeed ) );
                doubleAnimation.RepeatBehavior = RepeatBehavior.Forever;
                this.BeginAnimation( StartAngleProperty, doubleAnimation );
            }
            else if (MoveSpeed < 0)
            {
                doubleAnimation = new DoubleAnimation( 0, -360, TimeSpan.FromSeconds( 1 / Math.Abs( MoveSpeed ) ) );
                doubleAnimation.RepeatBehavior = RepeatBehavior.Forever;
                this.BeginAnimation( StartAngleProperty, doubleAnimation );
            }
            else
            {
                // Passing null removes the animation, so StartAngle returns to its base value
                // instead of freezing at the current angle. That base value is 0 unless a value
                // was set.
                this.BeginAnimation( StartAngleProperty, null );
            }
        }
        /// <summary>
        /// 正在修改速度的功能属性
        /// </summary>
        /// <param name="dependency"></param>
        /// <param name="e"></param>
        public static void MoveSpeedDependencyPropertyChanged( DependencyObject dependency, DependencyPropertyChangedEventArgs e )
        {
            LanneliaPumpOne lanneliaPump = dependency as LanneliaPumpOne;
            if (null == lanneliaPump) return;

            // This runs on every change of MoveSpeed, so the constructor's animation is replaced
            // only once MoveSpeed moves away from 0.3.
            lanneliaPump.UpdateMoveSpeed( );
        }

        #region Color

        /// <summary>
        /// <see cref="Color1"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty Color1Property = DependencyProperty.Register( "Color1", typeof( Color ), typeof( LanneliaPumpOne ), new PropertyMetadata( Color.FromRgb( 0xC7, 0xCD, 0xD3 ) ) );

        /// <summary>
        /// 数据1的颜色
        /// </summary>
        public Color Color1
        {
            get
            {
                // Color1 to Color7 register only a default colour and no change callback. Setting
                // one therefore runs no method of this control and takes effect wherever the
                // property is read.
                return (Color)GetValue( Color1Property );
            }
            set
            {
                SetValue( Color1Property, value );
            }
        }

        /// <summary>
        /// <see cref="Color2"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty Color2Property = DependencyProperty.Register( "Color2", typeof( Color ), typeof( LanneliaPumpOne ), new PropertyMetadata( Color.FromRgb( 0x9D, 0xA4, 0xAD ) ) );

        /// <summary>
        /// 数据2的颜色
        /// </summary>
        public Color Color2
        {
            get
            {
                return (Color)GetValue( Color2Property );
            }
            set
            {
                SetValue( Color2Property, value );
            }
        }

        /// <summary>
        /// <see cref="Color3"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty Color3Property = DependencyProperty.Register( "Color3", typeof( Color ), typeof( LanneliaPumpOne ), new PropertyMetadata( Color.FromRgb( 0xC3, 0xC8, 0xCF ) ) );

        /// <summary>
        /// 数据3的颜色
        /// </summary>
        public Color Color3
        {
            get
            {
                return (Color)GetValue( Color3Property );
            }
            set
            {
                SetValue( Color3Property, value );
            }
        }

        /// <summary>
        /// <see cref="Color4"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty Color4Property = DependencyProperty.Register( "Color4", typeof( Color ), typeof( LanneliaPumpOne ), new PropertyMetadata( Color.FromRgb( 0xCC, 0xD0, 0xD6 ) ) );

        /// <summary>
        /// 数据4的颜色
        /// </summary>
        public Color Color4
        {
            get
            {
                return (Color)GetValue( Color4Property );
            }
            set
            {
                SetValue( Color4Property, value );
            }
        }

        /// <summary>
        /// <see cref="Color5"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty Color5Property = DependencyProperty.Register( "Color5", typeof( Color ), typeof( LanneliaPumpOne ), new PropertyMetadata( Color.FromRgb( 0xD0, 0xD5, 0xDC ) ) );

        /// <summary>
        /// 数据5的颜色
        /// </summary>
        public Color Color5
        {
            get
            {
                return (Color)GetValue( Color5Property );
            }
            set
            {
                SetValue( Color5Property, value );
            }
        }

        /// <summary>
        /// <see cref="Color6"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty Color6Property = DependencyProperty.Register( "Color6", typeof( Color ), typeof( LanneliaPumpOne ), new PropertyMetadata( Color.FromRgb( 0x99, 0xA0, 0xA9 ) ) );

        /// <summary>
        /// 数据6的颜色
        /// </summary>
        public Color Color6
        {
            get
            {
                return (Color)GetValue( Color6Property );
            }
            set
            {
                SetValue( Color6Property, value );
            }
        }

        /// <summary>
        /// <see cref="Color7"/> 属性的依赖项
        /// </summary>
        public static readonly DependencyProperty Color7Property = DependencyProperty.Register( "Color7", typeof( Color ), typeof( LanneliaPumpOne ), new PropertyMetadata( Color.FromRgb( 0x5C, 0x64, 0x6F ) ) );

        /// <summary>
        /// 数据7的颜色
        /// </summary>
        public Color Color7
        {
            get
            {
                // Each getter unboxes the stored value. The cast holds because the property is
                // registered with type Color, so only Color values can be stored.
                return (Color)GetValue( Color7Property );
            }
            set
            {
                SetValue( Color7Property, value );
            }
        }

        #endregion

        #endregion

    }
}
