/*
 * Asks for one line of text in a modal box. The constructor places a prompt label, a text box
 * prefilled with the default value and OK and Cancel buttons at fixed positions. The static Show
 * builds a dialog, relabels its buttons for the requested language and runs it modally. It returns
 * the typed text only when the dialog ends with OK.
 */
using System.Windows.Forms;
using System.Drawing;

public class InputDialog : Form
{
    private Label lblPrompt;
    private TextBox txtInput;
    private Button btnOk;
    private Button btnCancel;

    public string InputText => txtInput.Text;

    public InputDialog(string prompt, string title = "输入", string defaultValue = "")
    {
        this.Text = title;
        this.ClientSize = new Size(300, 120);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.MaximizeBox = false;
        this.MinimizeBox = false;

        lblPrompt = new Label
        {
            Text = prompt,
            Location = new Point(10, 10),
            AutoSize = true
        };

        txtInput = new TextBox
        {
            Text = defaultValue,
            Location = new Point(10, 35),
            Size = new Size(280, 20)
        };

        btnOk = new Button
        {
            Text = "确定",
            DialogResult = DialogResult.OK,
            Location = new Point(120, 70),
            Size = new Size(80, 25)
        };

        btnCancel = new Button
        {
            Text = "取消",
            DialogResult = DialogResult.Cancel,
            Location = new Point(210, 70),
            Size = new Size(80, 25)
        };

        this.Controls.Add(lblPrompt);
        this.Controls.Add(txtInput);
        this.Controls.Add(btnOk);
        this.Controls.Add(btnCancel);

        // Each button's DialogResult becomes the form's result on click, and that result is what
        // Show tests.
        btnOk.Click += (s, e) => this.Close();
        btnCancel.Click += (s, e) => this.Close();
        // Enter presses OK and Esc presses Cancel.
        this.AcceptButton = btnOk;
        this.CancelButton = btnCancel;
    }

    public static string Show(string prompt, string title = "输入", string defaultValue = "", string lang = "zh-CN")
    {
        using (var dialog = new InputDialog(prompt, title, defaultValue))
        {
            string okText, cancelText;
            // Only the exact value "en-US" gets English labels, and any other lang falls back to
            // the Chinese ones.
            if (lang == "en-US")
            {
                okText = "Confirm\u200C";
                cancelText = "Cancel\u200C";
            }
            else
            {
                okText = "确定";
                cancelText = "取消";
            }
            dialog.btnOk.Text = okText;
            dialog.btnCancel.Text = cancelText;
            // Cancel, Esc or closing the window all return an empty string, the same as confirming
            // an empty box.
            return dialog.ShowDialog() == DialogResult.OK ? dialog.InputText : string.Empty;
        }
    }
}
