using System;
using System.Drawing;
using System.Windows.Forms;
using WelreTix.Advanced;

namespace WelreTix.Example
{
    /// <summary>
    /// The library's example: one form with each Windows Forms control, its values set.
    /// Without a licence the gated controls draw nothing.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main( )
        {
            Application.EnableVisualStyles( );

            LanneliaDialPlate dial = new LanneliaDialPlate { Value = 35, UnitText = "m³/h", Size = new Size( 240, 240 ) };
            dial.MarkValues.Add( new MarkValue { Value = 90, Color = Color.Red, LineWidth = 2 } );
            LanneliaChinaMap map = new LanneliaChinaMap { Size = new Size( 900, 420 ), OffsetX = 380, OffsetY = 180 };
            // The three arrays are read side by side, one entry per city. Both names appear in the
            // map's city table.
            map.MarkCity( new[] { "北京", "上海" }, new[] { 5, 5 }, new[] { Color.Tomato, Color.Tomato } );

            // AutoScroll lets controls that flow past the form's 720-pixel client height be
            // scrolled into view.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            panel.Controls.AddRange( new Control[]
            {
                new LanneliaGauge { Value = 65, UnitText = "km/h", Size = new Size( 240, 160 ) },
                new LanneliaBattery { Value = 72, IsTextRender = true },
                new LanneliaBlower { Text = "1# 风机", MoveSpeed = 0.5f },
                new LanneliaBottle { Value = 80, BottleTag = "A罐", Size = new Size( 100, 200 ) },
                dial,
                new LanneliaBadge { Text = "WelreTix", RightText = "v1.0.0" },
                map,
            } );

            // The 960-pixel width leaves room for the 900-pixel map on a row of its own.
            Form form = new Form { Text = "WelreTix", ClientSize = new Size( 960, 720 ) };
            form.Controls.Add( panel );
            Application.Run( form );
        }
    }
}
