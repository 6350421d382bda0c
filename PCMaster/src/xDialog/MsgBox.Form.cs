using System.Drawing;
using System.Windows.Forms;

namespace xDialog
{
    /// <summary>The tip box: a caption, a text and an OK button. It does not block its caller.</summary>
    public partial class MsgBox : Form
    {
        public static void ShowMessage(string caption, string text)
        {
            MsgBox box = new MsgBox
            {
                Text = caption,
                ClientSize = new Size(360, 130),
                StartPosition = FormStartPosition.CenterScreen,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                TopMost = true
            };
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => box.Close();
            // The label goes in before the button because docking lays out later-added controls
            // first. The Bottom button takes its strip and the Fill label gets the rest.
            box.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            box.Controls.Add(ok);
            box.AcceptButton = ok;
            // Show rather than ShowDialog, so the caller returns at once while the box stays on
            // top.
            box.Show();
        }
    }
}
