/*
 * Two WPF user controls for an HMI display. LanneliaMotorTwo draws one of four motor bitmaps in
 * OnRender, chosen by the MotorColors dependency property and stretched over the control's actual
 * size. MotorColors is registered with AffectsRender, so setting it causes a redraw.
 * LanneliaMoveText slides label1 across canvas1 from right to left in an endless loop.
 * OnInitialized starts the first pass, and each animation's Completed event calls the same method
 * again to build the next one, reading MoveSpeed anew each time; a MoveSpeed of zero ends the
 * loop.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.ComponentModel;
using System.Windows.Controls.Primitives;

namespace WelreTix.WPF
{
    /// <summary>
    /// A motor image whose color shows its state, with four states
    /// </summary>
    public partial class LanneliaMotorTwo : UserControl
    {
        /// <summary>
        /// Defines the color the motor is drawn in
        /// </summary>
        public enum MotorColor
        {
            /// <summary>
            /// Gray
            /// </summary>
            Gray,
            /// <summary>
            /// Green
            /// </summary>
            Green,
            /// <summary>
            /// Red
            /// </summary>
            Red,
            /// <summary>
            /// Yellow
            /// </summary>
            Yellow
        }




        /// <summary>
        /// Identifies the <see cref="LanneliaMotorTwo.MotorColors"/> dependency property.
        /// </summary>
        public static DependencyProperty MotorColorsProperty = DependencyProperty.Register(
          "MotorColors", typeof(MotorColor), typeof(LanneliaMotorTwo), new FrameworkPropertyMetadata(MotorColor.Gray, FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Gets or sets the current status of the motor
        /// </summary>
        [Category( "HMI" )]
        public MotorColor MotorColors
        {
            get { return (MotorColor)GetValue( MotorColorsProperty ); }
            // Setting a new value invalidates rendering through the AffectsRender option, so
            // OnRender runs again and draws the matching image.
            set { SetValue( MotorColorsProperty, value ); }
        }



        /// <summary>
        /// Identifies the Value dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
         "Value", typeof( bool ), typeof( LanneliaMotorTwo ), new PropertyMetadata(false));

        /// <summary>
        /// Identifies the PLCAddressValue dependency property.
        /// </summary>
        public static readonly DependencyProperty PLCAddressValueProperty = DependencyProperty.Register(
          "PLCAddressValue", typeof(string), typeof(LanneliaMotorTwo), new FrameworkPropertyMetadata("0"));




        /// <summary>
        /// Holds the bitmap from the latest render; OnRender replaces it on every call and nothing
        /// else reads it.
        /// </summary>
        private ImageSource imageSource;

        ///<inheritdoc/>
        public LanneliaMotorTwo( )
        {
            InitializeComponent( );
        }

        ///<inheritdoc/>
        protected override void OnRender( System.Windows.Media.DrawingContext drawingContext )
        {
            // When this call returns false the method returns before drawing, so the control stays
            // blank.
            if(!Authorization.iashdiadasbdnajsdhjaf()) return;
            // The image fills the whole laid-out area and its aspect ratio is not kept; for
            // example, a 200 by 50 control stretches the bitmap to 200 by 50.
            double width = ActualWidth;
            double height = ActualHeight;

            switch (MotorColors)
            {
                case MotorColor.Gray:
                    {
                        // A new BitmapImage is created from a pack URI on every render, even when
                        // MotorColors has not changed.
                        imageSource=new BitmapImage(new Uri( "pack://application:,,,/WelreTix;component/Properties/../images/MotorGray.png" )); ;
                        drawingContext.DrawImage(imageSource, new Rect( 0, 0, width, height ));
                        break;
                    }
                case MotorColor.Green:
                    {
                        imageSource=new BitmapImage(new Uri( "pack://application:,,,/WelreTix;component/Properties/../images/MotorGreen.png" )); ;
                        drawingContext.DrawImage(imageSource, new Rect( 0, 0, width, height ));
                        break;
                    }
                case MotorColor.Red:
                    {
                        imageSource=new BitmapImage(new Uri( "pack://application:,,,/WelreTix;component/Properties/../images/MotorRed.png" ) ); ;
                        drawingContext.DrawImage(imageSource, new Rect( 0, 0, width, height ));
                        break;
                    }
                case MotorColor.Yellow:
                    {
                        imageSource=new BitmapImage(new Uri( "pack://application:,,,/WelreTix;component/Properties/../images/MotorYellow.png" ) ); ;
                        drawingContext.DrawImage(imageSource, new Rect( 0, 0, width, height ));
                        break;
                    }
                // Reached only when MotorColors holds an integer cast to the enum outside the four
                // named members, and it falls back to the gray image.
                default:
                    {


                        imageSource=new BitmapImage(new Uri( "pack://application:,,,/WelreTix;component/Properties/../images/MotorGray.png" )); ;
                        drawingContext.DrawImage(imageSource, new Rect( 0, 0, width, height ));
                        break;
                    }
            }
        }



        ///<inheritdoc/>
        protected override void OnInitialized( EventArgs e )
        {
            base.OnInitialized( e );
        }
    }







    /// <summary>
    /// A text that scrolls across the control automatically
    /// </summary>
    public partial class LanneliaMoveText : UserControl
    {

        /// <summary>
        /// Identifies the <see cref="LanneliaMoveText.MoveSpeed"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty MoveSpeedProperty = DependencyProperty.Register(
            "MoveSpeed", typeof( double ), typeof( LanneliaMoveText ), new PropertyMetadata( 1d ));


        /// <summary>
        /// Identifies the <see cref="LanneliaMoveText.Text"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof( string ), typeof( LanneliaMoveText ), new PropertyMetadata( "LanneliaMoveText" ) );


        /// <summary>
        /// Instantiates a scrolling text
        /// </summary>
        public LanneliaMoveText()
        {
            InitializeComponent( );
        }

        #region *****代码扩展类 start*****

        /// <summary>
        /// Start moving animation immediatelly
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            DoubleAnimation_Completed( null, new EventArgs() );
        }

        /// <summary>
        /// Serves both as the starter and as the Completed handler, so each finished pass schedules
        /// the next one.
        /// </summary>
        private async void DoubleAnimation_Completed(object sender, EventArgs e)
        {
            // The first run comes from OnInitialized, before any layout pass, when the ActualWidth
            // values are still 0. The pause moves the width reads below to a later point.
            await System.Threading.Tasks.Task.Delay( 50 );

            // Returning here attaches no Completed handler, so the loop stops. Nothing here
            // restarts it if MoveSpeed later becomes non-zero.
            if (this.MoveSpeed == 0)
            {
                return;
            }

                // Canvas.Left moves from the canvas's right edge to just past its left edge, a
                // distance of canvas width plus label width, at 50 × MoveSpeed units per second.
                // For example, canvas 300, label 100 and speed 1 give 400 / 50 / 1 = 8 seconds,
                // and speed 2 gives 4 seconds.
                DoubleAnimation animation = new DoubleAnimation(this.canvas1.ActualWidth, -this.label1.ActualWidth, 
                TimeSpan.FromSeconds((this.canvas1.ActualWidth + this.label1.ActualWidth) / 50.0 / this.MoveSpeed));
                animation.Completed += new EventHandler(DoubleAnimation_Completed);
                // Starting a new animation on Canvas.Left replaces the finished one, so each pass
                // restarts from the right edge.
                label1.BeginAnimation(Canvas.LeftProperty, animation);
        }
        /// <summary>
        /// 运行速度
        /// </summary>
        public double MoveSpeed
        {
            get { return (double)GetValue( MoveSpeedProperty ); }
            set { SetValue( MoveSpeedProperty, value ); }
        }

        /// <summary>
        /// 设置的文本
        /// </summary>
        public string Text
        {
            get { return (string)GetValue( TextProperty ); }
            set { SetValue( TextProperty, value ); }
        }

        #endregion

    }
}
