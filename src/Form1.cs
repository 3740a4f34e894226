/*
 * Drives a converter device over a serial port by sending text commands of the form
 * "AT+NAME=value\r\n" and, for queries, "AT+NAME=?\r\n", and shows all traffic in a log box. The
 * port is opened with the settings in the right-hand panel; until then flaguart stays false and
 * every command handler stops with a message box. Set handlers build a value string from the
 * controls and send it through commset, and the serial DataReceived handler echoes the device's
 * reply into the log. Query handlers instead set flagnotprint so that handler leaves the incoming
 * bytes alone, then wait for a fixed-length reply, decode it as UTF-8 and copy fixed character
 * positions back into the controls. The meter number and port settings are saved on close and
 * restored when the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using RSCommon.DLT645;

namespace USBApp1
{
    /// <summary>
    /// Apart from RSSerial_DataReceived, which the port raises on its own thread, all members here
    /// run on the UI thread, and query handlers read WaitForData's result there before returning.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Only commset and commread clear this flag, and only the query handlers set it. After a
        /// query, unsolicited device output is not echoed until the next set command.
        /// </summary>
        private bool flagnotprint;  // false:打印，true:不打印
        /// <summary>
        /// Wraps the serial port used for all traffic; its Serial property is configured and opened
        /// in button4_Click and closed in button5_Click.
        /// </summary>
        private RSCommDLT645 rS = new RSCommDLT645();
        /// <summary>
        /// True only between a successful Open in button4_Click and button5_Click; it gates every
        /// send.
        /// </summary>
        private bool flaguart;

        private IContainer components;
        private Panel panel1;
        private Splitter splitter1;
        private Panel panel6;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel1;
        private Panel panel2;
        private Button button6;
        private Button button5;
        private Button button4;
        private Label label2;
        private ComboBox comboBox2;
        private Button button7;
        private Panel panel4;
        private GroupBox groupBox5;
        private Button button12;
        private Button button13;
        private TextBox textBox3;
        private GroupBox groupBox4;
        private Button button10;
        private Button button11;
        private TextBox textBox2;
        private GroupBox groupBox2;
        private ComboBox comboBox7;
        private Label label9;
        private ComboBox comboBox6;
        private Label label8;
        private TextBox textBox5;
        private Label label7;
        private Label label6;
        private Button button2;
        private TextBox textBox1;
        private Button button9;
        private GroupBox groupBox3;
        private Button button14;
        private Button button3;
        private GroupBox groupBox1;
        private Button button16;
        private Button button8;
        private Label label5;
        private Label label4;
        private Label label3;
        private ComboBox comboBox5;
        private Label label1;
        private ComboBox comboBox4;
        private ComboBox comboBox3;
        private ComboBox comboBox1;
        private Button button15;
        private Button button1;
        private ComboBox comboBox8;
        private Label label10;
        private ComboBox comboBox9;
        private Label label11;
        private Label label13;
        private ComboBox comboBox11;
        private ComboBox comboBox10;
        private Label label12;
        private Panel panel3;
        private RichTextBox richTextBox1;
        private Panel panel7;
        private CheckBox checkBox1;
        private GroupBox groupBox6;
        private Button button18;
        private Button button17;
        private GroupBox groupBox9;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private GroupBox groupBox8;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private GroupBox groupBox7;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private GroupBox groupBox10;
        private Button button20;
        private Button button19;
        private TextBox textBox4;

        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 设置指令
        /// </summary>
        /// <param name="comm">指令</param>
        private void commset(string comm)
        {
            // Without an open port the command is dropped, and nothing is written to the log.
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); return; }
            // Clearing the flag lets RSSerial_DataReceived read the reply to this command and
            // append it to the log.
            flagnotprint = false;
            // The command is echoed before it is written, so the log shows it ahead of the
            // device's reply.
            printmessage(comm);
            rS.Serial.Write(comm);
        }

        /// <summary>
        /// Follows the same steps as commset; button14 uses it, so the reply to AT+READ=? appears
        /// only through the DataReceived echo and is never parsed.
        /// </summary>
        private void commread(string comm)
        {
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); return; }
            flagnotprint = false;
            printmessage(comm);
            rS.Serial.Write(comm);
        }
        /// <summary>
        /// Touches the RichTextBox directly, so it must be called on the UI thread; the serial
        /// handler uses BeginInvoke instead of calling this.
        /// </summary>
        private void printmessage(string str)
        {
            richTextBox1.AppendText(str);
            richTextBox1.ScrollToCaret();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string pwd = string.Empty;
            // The typed password must equal the fixed string or nothing is sent; button8 sends the
            // same fields for UAR1 without this check.
            FrmPasswordInput.Show(out pwd);
            if (pwd != "PASSWORD_PLACEHOLDER") { printmessage("密码错误！"); return; }
            printmessage("设置协议转换器串口参数！\n");
            button1.Enabled = false;
            // The value is four characters: baud index, data-bits text, parity index and stop-bits
            // index. With the defaults set in Form1_Load (indices 0, "8", 2, 0) the command
            // becomes "AT+UAR2=0820\r\n".
            string str = comboBox1.SelectedIndex.ToString() + comboBox3.Text + comboBox4.SelectedIndex.ToString() + comboBox5.SelectedIndex.ToString();
            str = "AT+UAR2=" + str + "\r\n"; commset(str);
            button1.Enabled = true;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // These defaults take effect before Form1_Shown, which then overrides the port, baud
            // and parity choices with saved settings.
            comboBox1.SelectedIndex = 0;
            comboBox3.SelectedIndex = 1;
            comboBox4.SelectedIndex = 2;
            comboBox5.SelectedIndex = 0;
            comboBox6.SelectedIndex = 0;
            comboBox7.SelectedIndex = 0;
            comboBox8.SelectedIndex = 0;
            comboBox9.SelectedIndex = 2;
            comboBox10.SelectedIndex = 1;
            comboBox11.SelectedIndex = 1;
            // The registration button stays hidden in both the designer and here, so button7_Click
            // is reachable only if it is made visible.
            button7.Visible = false;
            ActiveControl = button1;
            string[] ArryPort = SerialPort.GetPortNames();
            // The designer fills this box with baud-rate strings; they are discarded here and
            // replaced by the port names present on this machine.
            comboBox2.Items.Clear();
            for (int i = 0; i < ArryPort.Length; ++i) comboBox2.Items.Add(ArryPort[i]);
            // With no ports found, nothing is selected and the box stays empty unless Form1_Shown
            // writes a saved name into it.
            if (comboBox2.Items.Count > 0) comboBox2.SelectedIndex = 0;
            // Subscribed once at load; the handler stays attached across later open and close
            // cycles.
            rS.Serial.DataReceived += RSSerial_DataReceived;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // All port settings must be assigned before Open. For example, baud text "9600"
                // parses to 9600 and data-bits text "8" parses to 8.
                rS.Serial.BaudRate = int.Parse(comboBox8.Text); //设置波特率
                rS.Serial.DataBits = int.Parse(comboBox10.Text);　//设置数据位
                // The combo items "0", "1", "2", "1.5" sit at the same positions as StopBits None,
                // One, Two and OnePointFive, so the index casts straight to the enum.
                rS.Serial.StopBits = (StopBits)comboBox11.SelectedIndex;　　//设置停止位
                // Index 0, 1, 2 ("无校验", "奇校验", "偶校验") matches Parity None, Odd and Even.
                rS.Serial.Parity = (Parity)comboBox9.SelectedIndex; //设置校验位
                rS.Serial.PortName = comboBox2.Text.Trim();　　//设置COM口
                rS.WaitTimeout = 3000;
                rS.Serial.Open(); //打开串口
                printmessage("串口已打开！\n");
                flaguart = true;
                comboBox2.Enabled = false;
                comboBox8.Enabled = false;
                comboBox9.Enabled = false;
                comboBox10.Enabled = false;
                comboBox11.Enabled = false;
                // The settings boxes and the open button are locked while the port is open so the
                // shown settings keep matching the live port.
                button4.Enabled = false;
            }
            catch
            {
                MessageBox.Show("串口打开失败！", "提示");
                // Any exception from parsing or opening lands here; the port is closed and the
                // controls are unlocked so the user can correct the choice and retry.
                rS.Serial.Close();
                comboBox2.Enabled = true;
                comboBox8.Enabled = true;
                comboBox9.Enabled = true;
                comboBox10.Enabled = true;
                comboBox11.Enabled = true;
                button4.Enabled = true;
            }
        }

        /// <summary>
        /// Clearing flaguart makes every later command stop at its guard until the port is
        /// reopened.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            rS.Serial.Close();//关闭串口
            button4.Enabled = true;
            comboBox2.Enabled = true;
            comboBox8.Enabled = true;
            comboBox9.Enabled = true;
            comboBox10.Enabled = true;
            comboBox11.Enabled = true;
            flaguart = false;
        }
        private void button2_Click(object sender, EventArgs e)
        {
            button2.Enabled = false;
            printmessage("设置被抄表表号！\n");

            if (textBox1.Text == "") { printmessage("请输入表号！\n"); button2.Enabled = true; return; }
            if (comboBox6.Text == "") { printmessage("请输入协议类型！\n"); button2.Enabled = true; return; }
            // Index 4 is the "9-Test" entry, so it is sent as "9" to match the digit in its item
            // text.
            string protocol = comboBox6.SelectedIndex.ToString();
            if (protocol == "4") { protocol = "9"; }
            // The value is "0", the protocol digit, "0", then the meter number padded to 12
            // digits. For protocol 0 and meter "123" this gives "AT+MID=000000000000123\r\n".
            string str = "0" + protocol + "0" + textBox1.Text.PadLeft(12, '0');
            str = "AT+MID=" + str + "\r\n";
            commset(str);
            // With auto-increment on, the last four digits of the meter number go up by one after
            // each set that was sent. For example, "000000000009" becomes "000000000010". A
            // shorter number is first padded to four digits, and the number must be numeric.
            if (checkBox1.Checked && flaguart)
            {
                string rxstr = textBox1.Text.PadLeft(4, '0');
                string str1 = rxstr.Substring(rxstr.Length - 4, 4);
                string str2 = rxstr.Substring(0, rxstr.Length - 4);
                // The sum is padded back to four digits. "9999" + 1 gives "0000" and carries one
                // into the digits before it, so "000000009999" becomes "000000010000".
                int sum = int.Parse(str1) + 1;
                // With only four digits there is nothing in front to carry into, so "9999" becomes
                // "10000".
                if (sum > 9999 && str2 != "") { str2 = (long.Parse(str2) + 1).ToString().PadLeft(str2.Length, '0'); sum = 0; }
                str2 += sum.ToString().PadLeft(4, '0');
                textBox1.Text = str2;
            }
            button2.Enabled = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            button3.Enabled = false;
            printmessage("初始化！\n");
            // Sent without any confirmation step, through the same path as the other set commands.
            string str = "AT+INIT=0\r\n";
            commset(str);
            button3.Enabled = true;
        }
        private void button6_Click(object sender, EventArgs e)
        {
            richTextBox1.Clear();
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // Opens a fixed web page through the shell's default handler.
            System.Diagnostics.Process.Start("http://www.device-maker.example/");
        }

        private void linkLabel2_Click(object sender, EventArgs e)
        {
            // Opens a second fixed web page the same way.
            System.Diagnostics.Process.Start("http://shop.device-maker.example/");
        }

        private void button7_Click(object sender, EventArgs e)
        {
            string rx = string.Empty;
            // The input string is both logged and passed on; CreatFile returning "1" is the only
            // case reported as success.
            FrmInput.Show(out rx);
            printmessage(rx + "\n");
            if (DESEncrypt.CreatFile(rx) == "1") printmessage("注册成功，请重启程序！\n");
            else printmessage("注册失败！\n");
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so these saved values replace the defaults picked in
            // Form1_Load.
            textBox1.Text = CDAA07A.Properties.Settings.Default.Mid;

            // Setting Text accepts a saved name that is no longer in the port list; button4_Click
            // then tries to open that name as typed.
            comboBox2.Text = CDAA07A.Properties.Settings.Default.Port1;
            comboBox8.SelectedIndex = CDAA07A.Properties.Settings.Default.Bt1;
            comboBox9.SelectedIndex = CDAA07A.Properties.Settings.Default.Pt1;
        }

        private void button8_Click(object sender, EventArgs e)
        {
            button8.Enabled = false;
            printmessage("设置电表端串口参数！\n");
            // Builds the same four-character value as button1_Click but sends it as AT+UAR1.
            string str = comboBox1.SelectedIndex.ToString() + comboBox3.Text + comboBox4.SelectedIndex.ToString() + comboBox5.SelectedIndex.ToString();
            str = "AT+UAR1=" + str + "\r\n";
            commset(str);
            button8.Enabled = true;
        }

        private void button10_Click(object sender, EventArgs e)
        {
            button10.Enabled = false;
            printmessage("设置设备号！\n");
            if (textBox2.Text == "") { printmessage("请输入设备号！"); button10.Enabled = true; return; }
            // A device number of "42" is sent as "AT+ID=000000000042\r\n".
            string str = textBox2.Text.PadLeft(12, '0');
            str = "AT+ID=" + str + "\r\n";
            commset(str);
            button10.Enabled = true;
        }

        private void button12_Click(object sender, EventArgs e)
        {
            button12.Enabled = false;
            printmessage("设置上行Modbus协议的节点号！\n");
            if (textBox3.Text == "") { printmessage("请输入上行Modbus协议的节点号！\n"); button12.Enabled = true; return; }
            // Accepted values are 1 to 255, and any text that is not an integer is rejected.
            if (!int.TryParse(textBox3.Text, out int node) || node > 255 || node < 1)
            { printmessage("节点号输入范围（0~255）！\n"); button12.Enabled = true; return; }
            // The node is padded to four digits, so "5" is sent as "AT+NETID=0005\r\n".
            string str = textBox3.Text.PadLeft(4, '0');
            str = "AT+NETID=" + str + "\r\n";
            commset(str);
            button12.Enabled = true;
        }

        private void button15_Click(object sender, EventArgs e)
        {
            printmessage("查询协议转换器串口参数！\n");
            button15.Enabled = false;
            string command = "AT+UAR2=?\r\n";
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); button15.Enabled = true; return; }
            // The reply is read as exactly 17 bytes.
            byte[] buffer = new byte[44 - 27];
            // Set before the write so RSSerial_DataReceived returns without reading and leaves the
            // reply bytes for WaitForData.
            flagnotprint = true;
            printmessage(command);
            rS.ClearBuffer();
            rS.Serial.Write(command); //发送指令
            // A return above zero is treated as a reply; anything else is logged as a timeout and
            // the controls stay unchanged.
            if (rS.Serial.WaitForData(buffer, 0, 44 - 27, 2000) > 0)
            {
                string str = Encoding.UTF8.GetString(buffer);
                printmessage("rx:" + str + "\n");
                // Characters 11 to 14 carry the same four fields that button1_Click sends. For
                // example, "3801" selects 9600 baud, 8 data bits, no parity and 2 stop bits.
                string Uart = str.Substring(11, 4);
                string pb = string.Empty;
                int i = int.Parse(Uart.Substring(0, 1));
                comboBox1.SelectedIndex = i;
                switch (i)
                {
                    case 0: pb = "1200"; break;
                    case 1: pb = "2400"; break;
                    case 2: pb = "4800"; break;
                    case 3: pb = "9600"; break;
                    case 4: pb = "19200"; break;
                    case 5: pb = "38400"; break;
                    case 6: pb = "57600"; break;
                    case 7: pb = "115200"; break;
                    default: pb = "Error"; break;
                }
                pb = "波特率：" + pb;
                pb += "\n数据位：" + Uart.Substring(1, 1);
                pb += "\n校验位：";
                // Only "7" selects the first data-bits entry; any other character selects "8".
                if (Uart.Substring(1, 1) == "7")
                    comboBox3.SelectedIndex = 0;
                else
                    comboBox3.SelectedIndex = 1;
                i = int.Parse(Uart.Substring(2, 1));
                comboBox4.SelectedIndex = i;
                switch (i)
                {
                    case 0: pb += "无校验"; break;
                    case 1: pb += "奇校验"; break;
                    case 2: pb += "偶校验"; break;
                    default: pb += "Error"; break;
                }
                pb += "\n停止位：";
                i = int.Parse(Uart.Substring(3, 1));
                comboBox5.SelectedIndex = i;
                switch (i)
                {
                    case 0: pb += "1"; break;
                    case 1: pb += "2"; break;
                    default: pb += "Error"; break;
                }
                printmessage(pb + "\n");
            }
            else
            {
                printmessage("返回超时！！！\n\n");
            }
            button15.Enabled = true;
        }

        private void button16_Click(object sender, EventArgs e)
        {
            printmessage("查询电表端串口参数！\n");
            button16.Enabled = false;
            // Same request and decoding as button15_Click, for the meter-side port (AT+UAR1).
            string command = "AT+UAR1=?\r\n";
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); button16.Enabled = true; return; }
            byte[] buffer = new byte[44 - 27];
            flagnotprint = true;
            printmessage(command);
            rS.ClearBuffer();
            rS.Serial.Write(command); //发送指令
            if (rS.Serial.WaitForData(buffer, 0, 44 - 27, 2000) > 0)
            {
                string str = Encoding.UTF8.GetString(buffer);
                printmessage("rx:" + str + "\n");
                string Uart = str.Substring(11, 4);
                string pb = string.Empty;
                int i = int.Parse(Uart.Substring(0, 1));
                switch (i)
                {
                    case 0: pb = "1200"; break;
                    case 1: pb = "2400"; break;
                    case 2: pb = "4800"; break;
                    case 3: pb = "9600"; break;
                    case 4: pb = "19200"; break;
                    case 5: pb = "38400"; break;
                    case 6: pb = "57600"; break;
                    case 7: pb = "115200"; break;
                    default: pb = "Error"; break;
                }
                // The baud index is applied to the same combo box as the upstream query, so both
                // queries overwrite the shared settings controls.
                comboBox1.SelectedIndex = i;
                if (Uart.Substring(1, 1) == "7")
                    comboBox3.SelectedIndex = 0;
                else
                    comboBox3.SelectedIndex = 1;
                pb = "波特率：" + pb;
                pb += "\n数据位：" + Uart.Substring(1, 1);
                pb += "\n校验位：";
                i = int.Parse(Uart.Substring(2, 1));
                comboBox4.SelectedIndex = i;
                switch (i)
                {
                    case 0: pb += "无校验"; break;
                    case 1: pb += "奇校验"; break;
                    case 2: pb += "偶校验"; break;
                    default: pb += "Error"; break;
                }
                pb += "\n停止位：";
                i = int.Parse(Uart.Substring(3, 1));
                comboBox5.SelectedIndex = i;
                switch (i)
                {
                    case 0: pb += "1"; break;
                    case 1: pb += "2"; break;
                    default: pb += "Error"; break;
                }
                printmessage(pb + "\n");
            }
            else
            {
                printmessage("返回超时！！！\n\n");
            }
            button16.Enabled = true;
        }

        private void button9_Click(object sender, EventArgs e)
        {
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); button9.Enabled = true; return; }
            printmessage("查询被抄表表号！\n");
            button9.Enabled = false;
            // The box is cleared first, so a timeout or a short reply leaves it empty.
            textBox1.Text = "";
            string command = "AT+MID=?\r\n";
            // The reply is read as exactly 27 bytes.
            byte[] buffer = new byte[27];
            flagnotprint = true;
            printmessage(command);
            rS.ClearBuffer();
            rS.Serial.Write(command); //发送指令
            if (rS.Serial.WaitForData(buffer, 0, 27, 2000) > 0)
            {
                string str = Encoding.UTF8.GetString(buffer);
                printmessage("rx:" + str + "\n");
                // The length test needs all 27 bytes to have decoded into single characters before
                // positions 11 and 13 to 24 are read.
                if (str.Length > 26)
                {
                    string protocol = str.Substring(11, 1);
                    // "9" maps back to index 4, the reverse of the mapping in button2_Click; any
                    // other digit is used directly as the index.
                    if (protocol == "9")
                        comboBox6.SelectedIndex = 4;
                    else
                        comboBox6.SelectedIndex = int.Parse(protocol);
                    // Characters 13 to 24 are the 12-digit meter number.
                    str = str.Substring(13, 12);
                    textBox1.Text = str;
                    printmessage("协议：" + comboBox6.Text + "\n");
                    printmessage("表号：" + str + "\n");
                }
            }
            else
            {
                printmessage("返回超时！！！\n\n");
            }
            button9.Enabled = true;
        }

        private void button11_Click(object sender, EventArgs e)
        {
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); button11.Enabled = true; return; }
            printmessage("查询设备号！\n");
            button11.Enabled = false;
            textBox2.Text = "";
            string command = "AT+ID=?\r\n";
            // The reply is read as exactly 23 bytes, and the check below needs all 23 characters.
            byte[] buffer = new byte[36 - 13];
            flagnotprint = true;
            printmessage(command);
            rS.ClearBuffer();
            rS.Serial.Write(command); //发送指令
            if (rS.Serial.WaitForData(buffer, 0, 36 - 13, 2000) > 0)
            {
                string str = Encoding.UTF8.GetString(buffer);
                printmessage("rx:" + str + "\n");
                if (str.Length > (36 - 14))
                {
                    // Characters 9 to 20 are the 12-digit device number.
                    str = str.Substring(9, 12);
                    textBox2.Text = str;
                }
            }
            else
            {
                printmessage("返回超时！！！\n\n");
            }
            button11.Enabled = true;
        }

        private void button14_Click(object sender, EventArgs e)
        {
            printmessage("查询参数！\n");
            button14.Enabled = false;
            // Goes through commread, so the reply is only echoed to the log.
            string command = "AT+READ=?\r\n";
            commread(command);
            button14.Enabled = true;
        }

        /// <summary>
        /// This label and the two below print help text when clicked; label9 and label7 are hidden
        /// in the designer.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            printmessage("协议类型\n");
        }

        private void label9_Click(object sender, EventArgs e)
        {
            printmessage("数据项：0-正向有功总电量；1 - 反向有功总电量；2 - 正向总有功数据块；3 - 反向总有功数据块\n");
        }

        private void label7_Click(object sender, EventArgs e)
        {
            printmessage("序号：范围为0-15。1只表时，序号为0\n");
        }

        private void button13_Click(object sender, EventArgs e)
        {
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); button11.Enabled = true; return; }
            button13.Enabled = false;
            textBox3.Text = "";
            printmessage("查询上行Modbus协议的节点号！\n");
            string command = "AT+NETID=?\r\n";
            // An 18-byte reply is read, and characters 12 to 15 hold the four-digit node number.
            byte[] buffer = new byte[18];
            flagnotprint = true;
            printmessage(command);
            rS.ClearBuffer();
            rS.Serial.Write(command); //发送指令
            if (rS.Serial.WaitForData(buffer, 0, 18, 2000) > 0)
            {
                string str = Encoding.UTF8.GetString(buffer);
                printmessage("rx:" + str + "\n");
                if (str.Length > 17)
                {
                    str = str.Substring(12, 4);
                    textBox3.Text = str;
                }
            }
            else
            {
                printmessage("返回超时！！！\n\n");
            }
            button13.Enabled = true;
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            // The hint is printed only when the box becomes checked, not when it is cleared.
            if (checkBox1.Checked)
            {
                printmessage("勾选该项后，设置成功后，输入框里的表号+1\n");
            }
        }

        /// <summary>
        /// This runs on the serial port's worker thread, so the text is marshalled to the UI thread
        /// through BeginInvoke. It is skipped entirely while a query is waiting for its reply bytes.
        /// </summary>
        private void RSSerial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (flagnotprint) { return; }
            // Reads only the bytes buffered at this moment; bytes arriving later raise the event
            // again.
            byte[] ReDatas = new byte[rS.Serial.BytesToRead];
            rS.Serial.Read(ReDatas, 0, ReDatas.Length);
            // BeginInvoke hands the text to the UI thread without waiting, so closing the port never
            // waits on a handler that waits on the UI thread.
            richTextBox1.BeginInvoke(new MethodInvoker(() =>
            {
                richTextBox1.AppendText(Encoding.ASCII.GetString(ReDatas));
                richTextBox1.ScrollToCaret();    //设置光标的位置到文本尾
            }));
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The four values written here are the ones Form1_Shown reads back; Save writes them
            // for the next start.
            CDAA07A.Properties.Settings.Default.Mid = textBox1.Text;
            CDAA07A.Properties.Settings.Default.Port1 = comboBox2.Text;
            CDAA07A.Properties.Settings.Default.Bt1 = comboBox8.SelectedIndex;
            CDAA07A.Properties.Settings.Default.Pt1 = comboBox9.SelectedIndex;
            CDAA07A.Properties.Settings.Default.Save();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            button17.Enabled = false;
            printmessage("设置上行MODBUS回传的数据格式！\n");
            string m1 = "";
            string m2 = "";
            string m3 = "";
            // The three characters are ordered address compression, read register, then data
            // format. The designer defaults (radioButton5, radioButton4, radioButton1) give
            // "AT+DATAMODE=030\r\n".
            if (radioButton6.Checked) { m3 = "1"; }
            if (radioButton5.Checked) { m3 = "0"; }
            if (radioButton4.Checked) { m2 = "3"; }
            if (radioButton3.Checked) { m2 = "4"; }
            if (radioButton2.Checked) { m1 = "1"; }
            if (radioButton1.Checked) { m1 = "0"; }
            string str = m3 + m2 + m1;
            str = "AT+DATAMODE=" + str + "\r\n";
            commset(str);
            button17.Enabled = true;
        }

        private void button18_Click(object sender, EventArgs e)
        {
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); button11.Enabled = true; return; }
            button18.Enabled = false;
            printmessage("查询上行Modbus回传的数据格式！\n");
            string command = "AT+DATAMODE=?\r\n";
            byte[] buffer = new byte[20];
            flagnotprint = true;
            printmessage(command);
            rS.ClearBuffer();
            rS.Serial.Write(command); //发送指令
            // This query waits 3000 instead of 2000 for its 20-byte reply.
            if (rS.Serial.WaitForData(buffer, 0, 20, 3000) > 0)
            {
                string str = Encoding.UTF8.GetString(buffer);
                printmessage("rx:" + str + "\n");
                if (str.Length > 17)
                {
                    printmessage("DL698.45协议地址:");
                    // Characters 15, 16 and 17 decode in the same order button17_Click encodes
                    // them.
                    if (str.Substring(15, 1) == "0")
                    { printmessage("不压缩\n"); radioButton5.Checked = true; }
                    else { printmessage("压缩\n"); radioButton6.Checked = true; }
                    printmessage("读命令寄存器:");
                    if (str.Substring(16, 1) == "3")
                    { printmessage("0x03\n"); radioButton4.Checked = true; }
                    else { printmessage("0x04\n"); radioButton3.Checked = true; }
                    printmessage("数据格式:");
                    if (str.Substring(17, 1) == "0")
                    { printmessage("16进制\n"); radioButton1.Checked = true; }
                    else { printmessage("浮点数\n"); radioButton2.Checked = true; }
                }
            }
            else
            {
                printmessage("返回超时！！！\n\n");
            }
            button18.Enabled = true;
        }

        private void button19_Click(object sender, EventArgs e)
        {
            button19.Enabled = false;
            printmessage("下行DL698协议的客户机地址数据格式！\n");
            if (textBox4.Text == "") { printmessage("请输入下行DL698协议的客户机地址数据格式！\n"); button19.Enabled = true; return; }
            // A single digit is padded, so "1" is sent as "AT+CLIENTID=01\r\n".
            string str = textBox4.Text.PadLeft(2, '0');
            str = "AT+CLIENTID=" + str + "\r\n";
            commset(str);
            button19.Enabled = true;
        }

        private void button20_Click(object sender, EventArgs e)
        {
            if (!flaguart) { MessageBox.Show("请打开串口", "提示"); button11.Enabled = true; return; }
            button20.Enabled = false;
            textBox4.Text = "";
            printmessage("查询下行DL698协议的客户机地址数据格式！\n");
            string command = "AT+CLIENTID=?\r\n";
            byte[] buffer = new byte[33 - 14];
            flagnotprint = true;
            printmessage(command);
            rS.ClearBuffer();
            rS.Serial.Write(command); //发送指令
            // Characters 15 and 16 of the reply are taken as the two-digit client address format.
            if (rS.Serial.WaitForData(buffer, 0, 33 - 15, 2000) > 0)
            {
                string str = Encoding.UTF8.GetString(buffer);
                printmessage("rx:" + str + "\n");
                if (str.Length > (33 - 15))
                {
                    str = str.Substring(15, 2);
                    textBox4.Text = str;
                }
            }
            else
            {
                printmessage("返回超时！！！\n\n");
            }
            button20.Enabled = true;
        }

        /// <summary>
        /// Releases the designer's component container before the base form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. panel4 docks to the bottom with the settings groups, panel7 docks
        /// right with the port settings, and the log box fills the rest. Every click, Load, Shown
        /// and FormClosing handler above is attached here, and layout is suspended while the
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            panel1 = new Panel();
            panel2 = new Panel();
            panel3 = new Panel();
            richTextBox1 = new RichTextBox();
            panel7 = new Panel();
            button5 = new Button();
            button4 = new Button();
            label13 = new Label();
            comboBox11 = new ComboBox();
            label2 = new Label();
            button6 = new Button();
            comboBox2 = new ComboBox();
            comboBox10 = new ComboBox();
            label10 = new Label();
            label12 = new Label();
            comboBox8 = new ComboBox();
            comboBox9 = new ComboBox();
            label11 = new Label();
            panel4 = new Panel();
            groupBox6 = new GroupBox();
            button18 = new Button();
            button17 = new Button();
            groupBox9 = new GroupBox();
            radioButton5 = new RadioButton();
            radioButton6 = new RadioButton();
            groupBox8 = new GroupBox();
            radioButton3 = new RadioButton();
            radioButton4 = new RadioButton();
            groupBox7 = new GroupBox();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            groupBox5 = new GroupBox();
            button12 = new Button();
            button13 = new Button();
            textBox3 = new TextBox();
            comboBox7 = new ComboBox();
            label9 = new Label();
            groupBox2 = new GroupBox();
            checkBox1 = new CheckBox();
            comboBox6 = new ComboBox();
            label8 = new Label();
            label6 = new Label();
            button2 = new Button();
            textBox1 = new TextBox();
            button9 = new Button();
            textBox5 = new TextBox();
            groupBox3 = new GroupBox();
            button14 = new Button();
            button3 = new Button();
            groupBox4 = new GroupBox();
            button10 = new Button();
            button11 = new Button();
            textBox2 = new TextBox();
            label7 = new Label();
            groupBox1 = new GroupBox();
            button16 = new Button();
            button8 = new Button();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            comboBox5 = new ComboBox();
            label1 = new Label();
            comboBox4 = new ComboBox();
            comboBox3 = new ComboBox();
            comboBox1 = new ComboBox();
            button15 = new Button();
            button1 = new Button();
            panel6 = new Panel();
            linkLabel2 = new LinkLabel();
            button7 = new Button();
            linkLabel1 = new LinkLabel();
            splitter1 = new Splitter();
            groupBox10 = new GroupBox();
            textBox4 = new TextBox();
            button19 = new Button();
            button20 = new Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel7.SuspendLayout();
            panel4.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox1.SuspendLayout();
            panel6.SuspendLayout();
            groupBox10.SuspendLayout();
            SuspendLayout();
            // panel1
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(panel6);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(834, 524);
            panel1.TabIndex = 4;
            // panel2
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(panel7);
            panel2.Controls.Add(panel4);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(834, 499);
            panel2.TabIndex = 7;
            // panel3
            panel3.Controls.Add(richTextBox1);
            panel3.Controls.Add(groupBox4);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(658, 248);
            panel3.TabIndex = 15;
            // richTextBox1
            richTextBox1.BorderStyle = BorderStyle.FixedSingle;
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.Location = new Point(0, 0);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(658, 248);
            richTextBox1.TabIndex = 8;
            richTextBox1.Text = "";
            // panel7
            panel7.Controls.Add(button5);
            panel7.Controls.Add(button4);
            panel7.Controls.Add(label13);
            panel7.Controls.Add(comboBox11);
            panel7.Controls.Add(label2);
            panel7.Controls.Add(button6);
            panel7.Controls.Add(comboBox2);
            panel7.Controls.Add(comboBox10);
            panel7.Controls.Add(label10);
            panel7.Controls.Add(label12);
            panel7.Controls.Add(comboBox8);
            panel7.Controls.Add(comboBox9);
            panel7.Controls.Add(label11);
            panel7.Dock = DockStyle.Right;
            panel7.Location = new Point(658, 0);
            panel7.Name = "panel7";
            panel7.Size = new Size(176, 248);
            panel7.TabIndex = 14;
            // button5
            button5.Location = new Point(94, 179);
            button5.Name = "button5";
            button5.Size = new Size(65, 33);
            button5.TabIndex = 9;
            button5.Text = "关闭";
            button5.UseVisualStyleBackColor = true;
            button5.Click += button5_Click;
            // button4
            button4.Location = new Point(17, 179);
            button4.Name = "button4";
            button4.Size = new Size(65, 33);
            button4.TabIndex = 9;
            button4.Text = "打开";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // label13
            label13.AutoSize = true;
            label13.Location = new Point(21, 152);
            label13.Name = "label13";
            label13.Size = new Size(47, 12);
            label13.TabIndex = 17;
            label13.Text = "停止位:";
            // comboBox11
            comboBox11.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox11.FormattingEnabled = true;
            comboBox11.Items.AddRange(new object[] { "0", "1", "2", "1.5" });
            comboBox11.Location = new Point(74, 150);
            comboBox11.Name = "comboBox11";
            comboBox11.Size = new Size(85, 20);
            comboBox11.TabIndex = 16;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(21, 25);
            label2.Name = "label2";
            label2.Size = new Size(59, 12);
            label2.TabIndex = 8;
            label2.Text = "通讯串口:";
            // button6
            button6.Location = new Point(17, 218);
            button6.Name = "button6";
            button6.Size = new Size(65, 23);
            button6.TabIndex = 10;
            button6.Text = "清除记录";
            button6.UseVisualStyleBackColor = true;
            button6.Click += button6_Click;
            // comboBox2
            comboBox2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox2.FormattingEnabled = true;
            comboBox2.Items.AddRange(new object[] { "1200", "2400", "4800", "9600" });
            comboBox2.Location = new Point(86, 18);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(73, 22);
            comboBox2.TabIndex = 7;
            // comboBox10
            comboBox10.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox10.FormattingEnabled = true;
            comboBox10.Items.AddRange(new object[] { "7", "8" });
            comboBox10.Location = new Point(74, 118);
            comboBox10.Name = "comboBox10";
            comboBox10.Size = new Size(85, 20);
            comboBox10.TabIndex = 15;
            // label10
            label10.AutoSize = true;
            label10.Location = new Point(21, 56);
            label10.Name = "label10";
            label10.Size = new Size(47, 12);
            label10.TabIndex = 8;
            label10.Text = "波特率:";
            // label12
            label12.AutoSize = true;
            label12.Location = new Point(21, 121);
            label12.Name = "label12";
            label12.Size = new Size(47, 12);
            label12.TabIndex = 14;
            label12.Text = "数据位:";
            // comboBox8
            comboBox8.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox8.FormattingEnabled = true;
            comboBox8.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            comboBox8.Location = new Point(74, 53);
            comboBox8.Name = "comboBox8";
            comboBox8.Size = new Size(85, 20);
            comboBox8.TabIndex = 12;
            // comboBox9
            comboBox9.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox9.FormattingEnabled = true;
            comboBox9.Items.AddRange(new object[] { "无校验", "奇校验", "偶校验" });
            comboBox9.Location = new Point(74, 85);
            comboBox9.Name = "comboBox9";
            comboBox9.Size = new Size(85, 20);
            comboBox9.TabIndex = 13;
            // label11
            label11.AutoSize = true;
            label11.Location = new Point(21, 88);
            label11.Name = "label11";
            label11.Size = new Size(47, 12);
            label11.TabIndex = 8;
            label11.Text = "校验位:";
            // panel4
            panel4.BorderStyle = BorderStyle.Fixed3D;
            panel4.Controls.Add(groupBox10);
            panel4.Controls.Add(groupBox6);
            panel4.Controls.Add(groupBox5);
            panel4.Controls.Add(comboBox7);
            panel4.Controls.Add(label9);
            panel4.Controls.Add(groupBox2);
            panel4.Controls.Add(textBox5);
            panel4.Controls.Add(groupBox3);
            panel4.Controls.Add(label7);
            panel4.Controls.Add(groupBox1);
            panel4.Dock = DockStyle.Bottom;
            panel4.Location = new Point(0, 248);
            panel4.Name = "panel4";
            panel4.Size = new Size(834, 251);
            panel4.TabIndex = 12;
            // groupBox6
            groupBox6.Controls.Add(button18);
            groupBox6.Controls.Add(button17);
            groupBox6.Controls.Add(groupBox9);
            groupBox6.Controls.Add(groupBox8);
            groupBox6.Controls.Add(groupBox7);
            groupBox6.Location = new Point(485, 17);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(189, 227);
            groupBox6.TabIndex = 21;
            groupBox6.TabStop = false;
            groupBox6.Text = "上行MODBUS回传的数据格式设置";
            // button18
            button18.Location = new Point(91, 186);
            button18.Name = "button18";
            button18.Size = new Size(83, 33);
            button18.TabIndex = 1;
            button18.Text = "查询";
            button18.UseVisualStyleBackColor = true;
            button18.Click += button18_Click;
            // button17
            button17.Location = new Point(6, 186);
            button17.Name = "button17";
            button17.Size = new Size(83, 33);
            button17.TabIndex = 1;
            button17.Text = "设置";
            button17.UseVisualStyleBackColor = true;
            button17.Click += button17_Click;
            // groupBox9
            groupBox9.Controls.Add(radioButton5);
            groupBox9.Controls.Add(radioButton6);
            groupBox9.Location = new Point(6, 123);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(168, 44);
            groupBox9.TabIndex = 0;
            groupBox9.TabStop = false;
            groupBox9.Text = "DL698.45协议地址";
            // radioButton5
            radioButton5.AutoSize = true;
            radioButton5.Checked = true;
            radioButton5.Location = new Point(102, 21);
            radioButton5.Name = "radioButton5";
            radioButton5.Size = new Size(59, 16);
            radioButton5.TabIndex = 1;
            radioButton5.TabStop = true;
            radioButton5.Text = "不压缩";
            radioButton5.UseVisualStyleBackColor = true;
            // radioButton6
            radioButton6.AutoSize = true;
            radioButton6.Location = new Point(12, 22);
            radioButton6.Name = "radioButton6";
            radioButton6.Size = new Size(47, 16);
            radioButton6.TabIndex = 0;
            radioButton6.Text = "压缩";
            radioButton6.UseVisualStyleBackColor = true;
            // groupBox8
            groupBox8.Controls.Add(radioButton3);
            groupBox8.Controls.Add(radioButton4);
            groupBox8.Location = new Point(6, 73);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(168, 44);
            groupBox8.TabIndex = 0;
            groupBox8.TabStop = false;
            groupBox8.Text = "读命令寄存器地址";
            // radioButton3
            radioButton3.AutoSize = true;
            radioButton3.Location = new Point(102, 21);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new Size(47, 16);
            radioButton3.TabIndex = 1;
            radioButton3.Text = "0x04";
            radioButton3.UseVisualStyleBackColor = true;
            // radioButton4
            radioButton4.AutoSize = true;
            radioButton4.Checked = true;
            radioButton4.Location = new Point(12, 22);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new Size(47, 16);
            radioButton4.TabIndex = 0;
            radioButton4.TabStop = true;
            radioButton4.Text = "0x03";
            radioButton4.UseVisualStyleBackColor = true;
            // groupBox7
            groupBox7.Controls.Add(radioButton2);
            groupBox7.Controls.Add(radioButton1);
            groupBox7.Location = new Point(6, 23);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(168, 44);
            groupBox7.TabIndex = 0;
            groupBox7.TabStop = false;
            groupBox7.Text = "数据格式";
            // radioButton2
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(102, 21);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(59, 16);
            radioButton2.TabIndex = 1;
            radioButton2.Text = "浮点数";
            radioButton2.UseVisualStyleBackColor = true;
            // radioButton1
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.Location = new Point(12, 22);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(71, 16);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = "十六进制";
            radioButton1.UseVisualStyleBackColor = true;
            // groupBox5
            groupBox5.Controls.Add(button12);
            groupBox5.Controls.Add(button13);
            groupBox5.Controls.Add(textBox3);
            groupBox5.ForeColor = Color.MidnightBlue;
            groupBox5.Location = new Point(262, 176);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(217, 67);
            groupBox5.TabIndex = 17;
            groupBox5.TabStop = false;
            groupBox5.Text = "上行Modbus协议的节点号";
            // button12
            button12.Location = new Point(57, 20);
            button12.Name = "button12";
            button12.Size = new Size(56, 33);
            button12.TabIndex = 15;
            button12.Text = "设置";
            button12.UseVisualStyleBackColor = true;
            button12.Click += button12_Click;
            // button13
            button13.Location = new Point(119, 20);
            button13.Name = "button13";
            button13.Size = new Size(56, 33);
            button13.TabIndex = 16;
            button13.Text = "查询";
            button13.UseVisualStyleBackColor = true;
            button13.Click += button13_Click;
            // textBox3
            textBox3.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            textBox3.Location = new Point(12, 27);
            textBox3.MaxLength = 4;
            textBox3.Name = "textBox3";
            textBox3.Size = new Size(39, 23);
            textBox3.TabIndex = 12;
            textBox3.Text = "0001";
            // comboBox7
            comboBox7.FormattingEnabled = true;
            comboBox7.Items.AddRange(new object[] { "0-正向有功总电量", "1-反向有功总电量", "2-正向总有功数据块", "3-反向总有功数据块" });
            comboBox7.Location = new Point(870, 157);
            comboBox7.Name = "comboBox7";
            comboBox7.Size = new Size(53, 20);
            comboBox7.TabIndex = 20;
            comboBox7.Visible = false;
            // label9
            label9.AutoSize = true;
            label9.Font = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, 134);
            label9.ForeColor = SystemColors.MenuHighlight;
            label9.Location = new Point(886, 129);
            label9.Name = "label9";
            label9.Size = new Size(47, 12);
            label9.TabIndex = 19;
            label9.Text = "数据项:";
            label9.Visible = false;
            label9.Click += label9_Click;
            // groupBox2
            groupBox2.Controls.Add(checkBox1);
            groupBox2.Controls.Add(comboBox6);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(button2);
            groupBox2.Controls.Add(textBox1);
            groupBox2.Controls.Add(button9);
            groupBox2.ForeColor = Color.Blue;
            groupBox2.Location = new Point(262, 17);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(217, 150);
            groupBox2.TabIndex = 12;
            groupBox2.TabStop = false;
            groupBox2.Text = "被抄表表号";
            // checkBox1
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(8, 100);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(60, 16);
            checkBox1.TabIndex = 19;
            checkBox1.Text = "表号+1";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.Click += checkBox1_Click;
            // comboBox6
            comboBox6.FormattingEnabled = true;
            comboBox6.Items.AddRange(new object[] { "0-DL645-2007", "1-DL645-1997", "2-透传", "3-698", "9-Test" });
            comboBox6.Location = new Point(78, 55);
            comboBox6.Name = "comboBox6";
            comboBox6.Size = new Size(121, 20);
            comboBox6.TabIndex = 18;
            // label8
            label8.AutoSize = true;
            label8.Font = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, 134);
            label8.ForeColor = Color.DodgerBlue;
            label8.Location = new Point(6, 58);
            label8.Name = "label8";
            label8.Size = new Size(59, 12);
            label8.TabIndex = 17;
            label8.Text = "协议类型:";
            label8.Click += label8_Click;
            // label6
            label6.AutoSize = true;
            label6.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label6.Location = new Point(6, 23);
            label6.Name = "label6";
            label6.Size = new Size(42, 14);
            label6.TabIndex = 14;
            label6.Text = "表号:";
            // button2
            button2.Location = new Point(78, 91);
            button2.Name = "button2";
            button2.Size = new Size(56, 33);
            button2.TabIndex = 10;
            button2.Text = "设置";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // textBox1
            textBox1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            textBox1.Location = new Point(79, 20);
            textBox1.MaxLength = 12;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(116, 23);
            textBox1.TabIndex = 12;
            textBox1.Text = "000000000001";
            // button9
            button9.Location = new Point(143, 91);
            button9.Name = "button9";
            button9.Size = new Size(56, 33);
            button9.TabIndex = 13;
            button9.Text = "查询";
            button9.UseVisualStyleBackColor = true;
            button9.Click += button9_Click;
            // textBox5
            textBox5.Location = new Point(879, 97);
            textBox5.MaxLength = 2;
            textBox5.Name = "textBox5";
            textBox5.Size = new Size(44, 21);
            textBox5.TabIndex = 16;
            textBox5.Text = "0";
            textBox5.Visible = false;
            // groupBox3
            groupBox3.Controls.Add(button14);
            groupBox3.Controls.Add(button3);
            groupBox3.ForeColor = Color.DarkRed;
            groupBox3.Location = new Point(680, 17);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(140, 98);
            groupBox3.TabIndex = 13;
            groupBox3.TabStop = false;
            groupBox3.Text = "设备参数初始化";
            // button14
            button14.Location = new Point(12, 58);
            button14.Name = "button14";
            button14.Size = new Size(115, 33);
            button14.TabIndex = 16;
            button14.Text = "查询参数";
            button14.UseVisualStyleBackColor = true;
            button14.Click += button14_Click;
            // button3
            button3.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, 134);
            button3.ForeColor = Color.Red;
            button3.Location = new Point(12, 20);
            button3.Name = "button3";
            button3.Size = new Size(115, 33);
            button3.TabIndex = 13;
            button3.Text = "初始化";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // groupBox4
            groupBox4.Controls.Add(button10);
            groupBox4.Controls.Add(button11);
            groupBox4.Controls.Add(textBox2);
            groupBox4.ForeColor = Color.Teal;
            groupBox4.Location = new Point(487, 18);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(159, 102);
            groupBox4.TabIndex = 17;
            groupBox4.TabStop = false;
            groupBox4.Text = "设备号";
            groupBox4.Visible = false;
            // button10
            button10.Location = new Point(12, 56);
            button10.Name = "button10";
            button10.Size = new Size(56, 33);
            button10.TabIndex = 15;
            button10.Text = "设置";
            button10.UseVisualStyleBackColor = true;
            button10.Click += button10_Click;
            // button11
            button11.Location = new Point(74, 55);
            button11.Name = "button11";
            button11.Size = new Size(56, 33);
            button11.TabIndex = 16;
            button11.Text = "查询";
            button11.UseVisualStyleBackColor = true;
            button11.Click += button11_Click;
            // textBox2
            textBox2.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            textBox2.Location = new Point(12, 24);
            textBox2.MaxLength = 12;
            textBox2.Name = "textBox2";
            textBox2.Size = new Size(118, 23);
            textBox2.TabIndex = 12;
            textBox2.Text = "000000000001";
            // label7
            label7.AutoSize = true;
            label7.Font = new Font("宋体", 9F, FontStyle.Underline, GraphicsUnit.Point, 134);
            label7.ForeColor = SystemColors.Highlight;
            label7.Location = new Point(862, 183);
            label7.Name = "label7";
            label7.Size = new Size(71, 12);
            label7.TabIndex = 15;
            label7.Text = "序号(0~15):";
            label7.Visible = false;
            label7.Click += label7_Click;
            // groupBox1
            groupBox1.Controls.Add(button16);
            groupBox1.Controls.Add(button8);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(comboBox5);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(comboBox4);
            groupBox1.Controls.Add(comboBox3);
            groupBox1.Controls.Add(comboBox1);
            groupBox1.Controls.Add(button15);
            groupBox1.Controls.Add(button1);
            groupBox1.Location = new Point(14, 17);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(242, 226);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            groupBox1.Text = "串口参数设置";
            // button16
            button16.Location = new Point(123, 186);
            button16.Name = "button16";
            button16.Size = new Size(105, 33);
            button16.TabIndex = 8;
            button16.Text = "查询电表端串口";
            button16.UseVisualStyleBackColor = true;
            button16.Click += button16_Click;
            // button8
            button8.Location = new Point(123, 145);
            button8.Name = "button8";
            button8.Size = new Size(105, 33);
            button8.TabIndex = 8;
            button8.Text = "设置电表端串口";
            button8.UseVisualStyleBackColor = true;
            button8.Click += button8_Click;
            // label5
            label5.AutoSize = true;
            label5.Location = new Point(6, 112);
            label5.Name = "label5";
            label5.Size = new Size(47, 12);
            label5.TabIndex = 7;
            label5.Text = "停止位:";
            // label4
            label4.AutoSize = true;
            label4.Location = new Point(6, 83);
            label4.Name = "label4";
            label4.Size = new Size(47, 12);
            label4.TabIndex = 7;
            label4.Text = "校验位:";
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(6, 55);
            label3.Name = "label3";
            label3.Size = new Size(47, 12);
            label3.TabIndex = 7;
            label3.Text = "数据位:";
            // comboBox5
            comboBox5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox5.FormattingEnabled = true;
            comboBox5.Items.AddRange(new object[] { "1", "2" });
            comboBox5.Location = new Point(73, 107);
            comboBox5.Name = "comboBox5";
            comboBox5.Size = new Size(111, 20);
            comboBox5.TabIndex = 4;
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(6, 27);
            label1.Name = "label1";
            label1.Size = new Size(47, 12);
            label1.TabIndex = 7;
            label1.Text = "波特率:";
            // comboBox4
            comboBox4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox4.FormattingEnabled = true;
            comboBox4.Items.AddRange(new object[] { "无校验", "奇校验", "偶校验" });
            comboBox4.Location = new Point(73, 78);
            comboBox4.Name = "comboBox4";
            comboBox4.Size = new Size(111, 20);
            comboBox4.TabIndex = 4;
            // comboBox3
            comboBox3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox3.FormattingEnabled = true;
            comboBox3.Items.AddRange(new object[] { "7", "8" });
            comboBox3.Location = new Point(73, 50);
            comboBox3.Name = "comboBox3";
            comboBox3.Size = new Size(111, 20);
            comboBox3.TabIndex = 4;
            // comboBox1
            comboBox1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            comboBox1.Location = new Point(73, 22);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(111, 20);
            comboBox1.TabIndex = 4;
            // button15
            button15.ForeColor = Color.DarkViolet;
            button15.Location = new Point(8, 186);
            button15.Name = "button15";
            button15.Size = new Size(109, 33);
            button15.TabIndex = 5;
            button15.Text = "查询上行串口";
            button15.UseVisualStyleBackColor = true;
            button15.Click += button15_Click;
            // button1
            button1.ForeColor = Color.DarkViolet;
            button1.Location = new Point(8, 145);
            button1.Name = "button1";
            button1.Size = new Size(109, 33);
            button1.TabIndex = 5;
            button1.Text = "设置上行串口";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // panel6
            panel6.BorderStyle = BorderStyle.Fixed3D;
            panel6.Controls.Add(linkLabel2);
            panel6.Controls.Add(button7);
            panel6.Controls.Add(linkLabel1);
            panel6.Dock = DockStyle.Bottom;
            panel6.Location = new Point(0, 499);
            panel6.Name = "panel6";
            panel6.Size = new Size(834, 25);
            panel6.TabIndex = 6;
            // linkLabel2
            linkLabel2.AutoSize = true;
            linkLabel2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            linkLabel2.Location = new Point(365, 9);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new Size(137, 12);
            linkLabel2.TabIndex = 20;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "欢迎光临示例淘宝商城";
            linkLabel2.Click += linkLabel2_Click;
            // button7
            button7.ForeColor = Color.DarkRed;
            button7.Location = new Point(652, 0);
            button7.Name = "button7";
            button7.Size = new Size(75, 23);
            button7.TabIndex = 11;
            button7.Text = "注册";
            button7.UseVisualStyleBackColor = true;
            button7.Visible = false;
            button7.Click += button7_Click;
            // linkLabel1
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            linkLabel1.Location = new Point(10, 9);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(149, 12);
            linkLabel1.TabIndex = 21;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "示例电子有限公司";
            linkLabel1.Click += linkLabel1_Click;
            // splitter1
            splitter1.Dock = DockStyle.Top;
            splitter1.Location = new Point(0, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(834, 3);
            splitter1.TabIndex = 6;
            splitter1.TabStop = false;
            // groupBox10
            groupBox10.Controls.Add(button20);
            groupBox10.Controls.Add(button19);
            groupBox10.Controls.Add(textBox4);
            groupBox10.Location = new Point(680, 129);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(140, 114);
            groupBox10.TabIndex = 22;
            groupBox10.TabStop = false;
            groupBox10.Text = "DL698.45协议数据格式";
            // textBox4
            textBox4.Location = new Point(12, 20);
            textBox4.MaxLength = 2;
            textBox4.Name = "textBox4";
            textBox4.Size = new Size(100, 21);
            textBox4.TabIndex = 0;
            textBox4.Text = "01";
            // button19
            button19.Location = new Point(12, 47);
            button19.Name = "button19";
            button19.Size = new Size(100, 28);
            button19.TabIndex = 2;
            button19.Text = "设置";
            button19.UseVisualStyleBackColor = true;
            button19.Click += button19_Click;
            // button20
            button20.Location = new Point(12, 81);
            button20.Name = "button20";
            button20.Size = new Size(100, 28);
            button20.TabIndex = 3;
            button20.Text = "查询";
            button20.UseVisualStyleBackColor = true;
            button20.Click += button20_Click;
            // Form1
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(834, 524);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "Form1";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "数据转换器参数设置";
            FormClosing += Form1_FormClosing;
            Load += Form1_Load;
            Shown += Form1_Shown;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            ResumeLayout(false);
        }
    }
}
