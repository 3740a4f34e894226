namespace USBApp1
{
    /// <summary>
    /// 密码输入对话框: the input dialog with what is typed masked.
    /// </summary>
    public class FrmPasswordInput : FrmInput
    {
        public FrmPasswordInput()
        {
            textBox1.PasswordChar = '*';
            Name = "FrmPasswordInput";
            Text = "请输入密码";
        }

        /// <summary>
        /// Opens the dialog and hands back the password typed, empty when it is closed without OK.
        /// </summary>
        public static new void Show(out string text)
        {
            Show(new FrmPasswordInput(), out text);
        }
    }
}
