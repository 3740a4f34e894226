/*
 * Modal one-line text prompt. Show builds the form and runs it modally, then reads textBox1 only
 * when the dialog ends with OK, which button1 or Enter gives through AcceptButton. The protected
 * overload lets a subclass pass its own instance, and using disposes it afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace USBApp1
{
    /// <summary>
    /// 输入对话框: a text box and an OK button.
    /// </summary>
    public class FrmInput : Form
    {
        protected TextBox textBox1;
        private Button button1;

        public FrmInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the dialog and hands back what was typed, empty when it is closed without OK.
        /// </summary>
        public static void Show(out string text)
        {
            Show(new FrmInput(), out text);
        }

        protected static void Show(FrmInput frm, out string text)
        {
            using (frm)
            {
                text = frm.ShowDialog() == DialogResult.OK ? frm.textBox1.Text : string.Empty;
            }
        }

        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            button1 = new Button();
            SuspendLayout();
            // textBox1
            textBox1.Location = new Point(12, 12);
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(200, 21);
            textBox1.TabIndex = 0;
            // button1
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(218, 10);
            button1.Name = "button1";
            button1.Size = new Size(75, 25);
            button1.TabIndex = 1;
            button1.Text = "确定";
            button1.UseVisualStyleBackColor = true;
            // FrmInput
            AcceptButton = button1;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(305, 45);
            Controls.Add(textBox1);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmInput";
            StartPosition = FormStartPosition.CenterParent;
            Text = "请输入";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
