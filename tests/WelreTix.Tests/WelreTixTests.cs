using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WelreTix;
using WelreTix.Advanced;
using Xunit;

namespace WelreTix.Tests
{
    public class WelreTixTests
    {
        // Counts the control's repaint requests while pumping messages, until count or timeout.
        private static int Invalidations( Control control, Action change, int count )
        {
            int seen = 0;
            // Creates the handle; without one, Invalidate does nothing and raises no event.
            IntPtr handle = control.Handle;
            control.Invalidated += ( s, e ) => seen++;
            change( );
            Stopwatch watch = Stopwatch.StartNew( );
            while (seen < count && watch.ElapsedMilliseconds < 3000) Application.DoEvents( );
            return seen;
        }

        private static int InkPixels( Bitmap bitmap )
        {
            int ink = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel( x, y ).ToArgb( ) != Color.White.ToArgb( )) ink++;
            return ink;
        }

        private static Bitmap Draw( int width, int height, Action<Graphics> paint )
        {
            Bitmap bitmap = new Bitmap( width, height );
            using (Graphics g = Graphics.FromImage( bitmap ))
            {
                // A white ground, so InkPixels sees only what paint drew.
                g.Clear( Color.White );
                paint( g );
            }
            return bitmap;
        }

        [Fact]
        public void GaugeKeepsItsValueAndMovesTheNeedleThereInSteps( )
        {
            using (LanneliaGauge gauge = new LanneliaGauge( ))
            {
                // The needle moves to 50 in ten repaint steps.
                Assert.Equal( 10, Invalidations( gauge, ( ) => gauge.Value = 50, 10 ) );
                Assert.Equal( 50, gauge.Value );
            }
        }

        [Fact]
        public void BatteryKeepsItsValueAndAnimatesTheLevel( )
        {
            using (LanneliaBattery battery = new LanneliaBattery( ))
            {
                Assert.Equal( 10, Invalidations( battery, ( ) => battery.Value = 80, 10 ) );
                Assert.Equal( 80, battery.Value );
            }
        }

        [Fact]
        public void BlowerTurnsItsBladesOnTheTimer( )
        {
            // Blades turn on a timer; three ticks are awaited.
            using (LanneliaBlower blower = new LanneliaBlower( ))
                Assert.Equal( 3, Invalidations( blower, ( ) => blower.MoveSpeed = 0.5f, 3 ) );
        }

        [Fact]
        public void BottleKeepsItsLevelAndIgnoresOneOutOfRange( )
        {
            using (LanneliaBottle bottle = new LanneliaBottle( ))
            {
                bottle.Value = 100;
                // 120 is out of range and leaves 100 as it was.
                bottle.Value = 120;
                Assert.Equal( 100, bottle.Value );
            }
        }

        [Fact]
        public void DialPlateRepaintsForItsValueAndItsMarkValues( )
        {
            using (LanneliaDialPlate dial = new LanneliaDialPlate( ))
            {
                // One repaint for the value and one for the added mark.
                Assert.Equal( 2, Invalidations( dial, ( ) =>
                {
                    dial.Value = 35;
                    dial.MarkValues.Add( new MarkValue { Value = 90, Color = Color.Red, LineWidth = 2 } );
                }, 2 ) );
                Assert.Equal( 35, dial.Value );
                Assert.Equal( 90, dial.MarkValues[0].Value );
            }
        }

        [Fact]
        public void WithoutALicenceTheGatedControlsDrawNothing( )
        {
            // Must be false here, or the drawings below would not show the gating.
            Assert.False( Authorization.iashdiadasbdnajsdhjaf( ) );
            Action<Graphics>[] paints =
            {
                g => new LanneliaGauge { Value = 50 }.PaintWelreTix( g, 200, 150 ),
                g => new LanneliaBattery { Value = 50, IsTextRender = true }.PaintWelreTix( g, 200, 150 ),
                g => new LanneliaBlower( ).PaintWelreTix( g, 200, 150 ),
                g => new LanneliaBottle( ).PaintWelreTix( g, 200, 150 ),
                g => new LanneliaDialPlate( ).PaintWelreTix( g, 200, 150 ),
                g => new LanneliaBadge { Text = "WelreTix", Dock = DockStyle.Fill }.PaintWelreTix( g, 200, 150 ),
            };
            foreach (Action<Graphics> paint in paints)
                Assert.Equal( 0, InkPixels( Draw( 200, 150, paint ) ) );
        }

        [Fact]
        public void GaugeRangeSettersTestTheNewValue( )
        {
            using (LanneliaGauge gauge = new LanneliaGauge( ))
            {
                gauge.ValueStart = 150;
                // 150 is above the maximum of 100, and ValueStart becomes 99.
                Assert.Equal( 99, gauge.ValueStart );
                gauge.ValueMax = 50;
                // 50 is refused and the maximum stays 100, while 300 is taken.
                Assert.Equal( 100, gauge.ValueMax );
                gauge.ValueMax = 300;
                Assert.Equal( 300, gauge.ValueMax );
            }
        }

        private class Canvas : NoBoundaryControl
        {
            public void Drag( )
            {
                // The offset is press minus move: 100 − 60 = 40 and 100 − 70 = 30.
                OnMouseDown( new MouseEventArgs( MouseButtons.Left, 1, 100, 100, 0 ) );
                OnMouseMove( new MouseEventArgs( MouseButtons.Left, 0, 60, 70, 0 ) );
            }
        }

        [Fact]
        public void DraggingTheCanvasMovesAndRepaintsIt( )
        {
            using (Canvas canvas = new Canvas( ))
            {
                // One move, one repaint.
                Assert.Equal( 1, Invalidations( canvas, canvas.Drag, 1 ) );
                Assert.Equal( new Point( 40, 30 ), new Point( canvas.OffsetX, canvas.OffsetY ) );
            }
        }

        [Fact]
        public void MapDrawsADashedLineBetweenTwoCapitals( )
        {
            using (LanneliaChinaMap map = new LanneliaChinaMap( ))
            {
                // Beijing (1051, 480) to Shanghai (1207, 728) in map pixels.
                Bitmap bitmap = Draw( 1300, 1100, g => map.DrawLineAndImage( g, "北京", "上海", 50, null ) );
                // A dashed line leaves gaps, so the ink is bounded on both sides.
                Assert.InRange( InkPixels( bitmap ), 100, 400 );
                // A pixel next to Beijing's point at (1051, 480).
                Assert.NotEqual( Color.White.ToArgb( ), bitmap.GetPixel( 1053, 483 ).ToArgb( ) );
                // A city that isn't on the map draws nothing.
                Assert.Equal( 0, InkPixels( Draw( 1300, 1100, g => map.DrawLineAndImage( g, "北京", "纽约", 50, null ) ) ) );
            }
        }

        [Fact]
        public void CurveHelperDrawsTheLineAndTheMarkPoint( )
        {
            LanneliaCurveItem line = new LanneliaCurveItem { LineColor = Color.Red, LineThickness = 3 };
            LanneliaMarkText mark = new LanneliaMarkText { MarkText = "42", CircleBrush = Brushes.Blue };
            Bitmap bitmap = Draw( 100, 100, g =>
            {
                LanneliaCurveHelper.DrawLineCore( g, line, new System.Collections.Generic.List<PointF> { new PointF( 10, 50 ), new PointF( 90, 50 ) }, 0 );
                LanneliaCurveHelper.DrawLanneliaMarkTextPoint( g, mark, new PointF( 50, 80 ), SystemFonts.DefaultFont, MarkTextPositionStyle.Up );
            } );
            // A point on the 3-wide line along y = 50.
            Assert.Equal( Color.Red.ToArgb( ), bitmap.GetPixel( 30, 50 ).ToArgb( ) );
            // The mark's circle is centred on its point.
            Assert.Equal( Color.Blue.ToArgb( ), bitmap.GetPixel( 50, 80 ).ToArgb( ) );
            // The mark text sits above the point.
            Assert.True( InkPixels( Bitmap( bitmap, new Rectangle( 0, 55, 100, 20 ) ) ) > 0 );
        }

        /// <summary>
        /// Copies the rectangle out of the source bitmap; the rectangle must lie inside the source.
        /// </summary>
        private static Bitmap Bitmap( Bitmap source, Rectangle part ) => source.Clone( part, source.PixelFormat );

        [Fact]
        public void AuxiliaryLineWritesItsValueOnTheChosenSide( )
        {
            AuxiliaryLine aux = new AuxiliaryLine { Value = 75, PaintValue = 50, LineColor = Color.Black, TextLocation = AuxiliaryTextLocation.RightUp };
            Bitmap bitmap = Draw( 300, 100, g => aux.DrawText( g, SystemFonts.DefaultFont, 300 ) );
            // RightUp keeps the left 200 px blank.
            Assert.Equal( 0, InkPixels( Bitmap( bitmap, new Rectangle( 0, 0, 200, 100 ) ) ) );
            // The text sits just above PaintValue 50, at the right end of the 300 px width.
            Assert.True( InkPixels( Bitmap( bitmap, new Rectangle( 200, 30, 100, 20 ) ) ) > 0 );
        }

        [Fact]
        public void MarkSignsAreDrawnInTheirColour( )
        {
            Bitmap add = (Bitmap)LanneliaMarkText.CreateAddSign( Color.Green );
            Assert.Equal( Color.Green.ToArgb( ), add.GetPixel( 6, 2 ).ToArgb( ) );
            Bitmap circle = (Bitmap)LanneliaMarkText.CreateCircleSign( Brushes.Green );
            Assert.Equal( Color.Green.ToArgb( ), circle.GetPixel( 6, 6 ).ToArgb( ) );
        }
            // The chart helpers below take no WPF type, so they run under Mono.
        [Fact]
        public void ChartValuesMapFromTheTopOfTheBandToItsBottom( )
        {
            // y = height − (value − min) / (max − min) · height. For 25: 200 − 0.25 · 200 = 150. A
            // value equal to the minimum gives the bottom, 200.
            Assert.Equal( 0, LanneliaHelper.ComputePaintLocationY( 100, 0, 200, 100 ) );
            Assert.Equal( 150, LanneliaHelper.ComputePaintLocationY( 100, 0, 200, 25 ) );
            Assert.Equal( 200, LanneliaHelper.ComputePaintLocationY( 100, 20, 200, 20 ) );
        }

        [Fact]
        public void CurveDataKeepsOnlyTheNewestPointsInStepWithTheirMarks( )
        {
            float[] data = null;
            string[] marks = null;
            // A null array starts empty; at most 4 of the newest entries are kept.
            LanneliaHelper.AddArrayData( ref data, new float[] { 1, 2, 3 }, 4 );
            LanneliaHelper.AddArrayData( ref marks, new string[] { "a", "b", "c" }, 4 );
            // 1,2,3 plus 4,5 exceed 4, so the oldest, 1, drops, and the marks drop in step.
            LanneliaHelper.AddArrayData( ref data, new float[] { 4, 5 }, 4 );
            LanneliaHelper.AddArrayData( ref marks, new string[] { "d", "e" }, 4 );
            Assert.Equal( new float[] { 2, 3, 4, 5 }, data );
            Assert.Equal( new[] { "b", "c", "d", "e" }, marks );
        }

        [Fact]
        public void BarChartAxisMaximumCoversTheDataRoundedUp( )
        {
            Dictionary<string, double[]> bars = new Dictionary<string, double[]> { { "", LanneliaHelper.TranlateArrayToDouble( new[] { 12, 87 } ) }, { "b", new double[] { 40 } } };
            // The largest value, 87, rounds up to 90.
            Assert.Equal( 90, LanneliaHelper.CalculateMaxSectionFrom( bars ) );
            // With no values at all, the maximum is 5.
            Assert.Equal( 5, LanneliaHelper.CalculateMaxSectionFrom( new Dictionary<string, double[]> { { "", new double[0] } } ) );
        }
}
}
