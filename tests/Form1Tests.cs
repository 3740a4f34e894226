/*
 * Drives Form1 through its buttons and controls, and checks what the form shows and the exact AT
 * command lines that the device end of the serial link received. Every test but the first builds a
 * Window, which connects the form to a pty pair answered by the Converter, and disposes it at the
 * end. The first test uses the form alone with the shared user settings. Set commands go through
 * Window.Set, or a WaitFor on the log, so that the device's reply has arrived before anything is
 * asserted.
 */
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;
using Settings = CDAA07A.Properties.Settings;

namespace USBApp1.Tests
{
    public class Form1Tests
    {
        [Fact]
        public void ShownRestoresAndClosingSavesTheSettings()
        {
            // These values all differ from the Settings defaults (000000000001, COM1, 0, 2), so
            // the asserts below can tell a restore from a first run.
            Settings.Default.Mid = "000000000042";
            Settings.Default.Port1 = "/dev/ttyS7";
            Settings.Default.Bt1 = 3;
            Settings.Default.Pt1 = 1;
            Form1 form = new Form1();
            form.Show();
            // Show queues the Shown event, and DoEvents lets it run before the controls are read.
            Application.DoEvents();
            Assert.Equal("000000000042", form.Controls.Find("textBox1", true)[0].Text);
            Assert.Equal("/dev/ttyS7", form.Controls.Find("comboBox2", true)[0].Text);
            // comboBox8 is restored from Bt1 and comboBox9 from Pt1, both as selected indexes; the
            // open test shows them to be the baud and parity choices.
            Assert.Equal(3, ((ComboBox)form.Controls.Find("comboBox8", true)[0]).SelectedIndex);
            Assert.Equal(1, ((ComboBox)form.Controls.Find("comboBox9", true)[0]).SelectedIndex);

            form.Controls.Find("textBox1", true)[0].Text = "000000000043";
            form.Controls.Find("comboBox2", true)[0].Text = "/dev/ttyUSB0";
            ((ComboBox)form.Controls.Find("comboBox8", true)[0]).SelectedIndex = 7;
            ((ComboBox)form.Controls.Find("comboBox9", true)[0]).SelectedIndex = 0;
            form.Close();
            // Close runs the form's closing handler. Reload then drops the in-memory values and
            // reads the stored ones, so the asserts see what was persisted.
            Settings.Default.Reload();
            Assert.Equal("000000000043", Settings.Default.Mid);
            Assert.Equal("/dev/ttyUSB0", Settings.Default.Port1);
            Assert.Equal(7, Settings.Default.Bt1);
            Assert.Equal(0, Settings.Default.Pt1);
        }

        [Fact]
        public void OpenAppliesThePortSettingsAndCloseBlocksCommands()
        {
            using (Window window = new Window())
            {
                // Index 4 of comboBox8 gives 19200 baud, index 1 of comboBox9 odd parity, index 0
                // of comboBox10 seven data bits and index 2 of comboBox11 two stop bits, as
                // asserted below.
                window.Get<ComboBox>("comboBox8").SelectedIndex = 4;
                window.Get<ComboBox>("comboBox9").SelectedIndex = 1;
                window.Get<ComboBox>("comboBox10").SelectedIndex = 0;
                window.Get<ComboBox>("comboBox11").SelectedIndex = 2;
                window.Open();
                Assert.Contains("串口已打开！", window.Log);
                Assert.True(window.Port.IsOpen);
                Assert.Equal(window.AppPort, window.Port.PortName);
                Assert.Equal(19200, window.Port.BaudRate);
                Assert.Equal(Parity.Odd, window.Port.Parity);
                Assert.Equal(7, window.Port.DataBits);
                Assert.Equal(StopBits.Two, window.Port.StopBits);
                // While the port is open, the open button stays disabled.
                Assert.False(window.Get<Button>("button4").Enabled);

                // button5 closes the port and re-enables the port settings. A query on button15
                // afterwards only raises a 提示 message box and sends nothing.
                window.Click("button5");
                Assert.False(window.Port.IsOpen);
                Assert.True(window.Get<ComboBox>("comboBox2").Enabled);
                Assert.Equal("提示", window.ClickPastMessage("button15"));
                Assert.Empty(window.Received);
            }
        }

        [Fact]
        public void OpenOnAMissingPortFailsWithTheSettingsEnabled()
        {
            using (Window window = new Window())
            {
                // A path that does not exist, so opening must fail with a message box and leave
                // the port controls enabled.
                window.Get<ComboBox>("comboBox2").Text = window.AppPort + ".missing";
                Assert.Equal("提示", window.ClickPastMessage("button4"));
                Assert.False(window.Port.IsOpen);
                Assert.DoesNotContain("串口已打开！", window.Log);
                Assert.True(window.Get<Button>("button4").Enabled);
                Assert.True(window.Get<ComboBox>("comboBox8").Enabled);
            }
        }

        [Fact]
        public void SetUpstreamPortSendsTheComboIndexesBehindThePassword()
        {
            using (Window window = new Window())
            {
                window.Open();
                // Indexes 4, 0, 1, 1 are sent as 4711. The baud, parity and stop digits are the
                // indexes themselves, while data-bits index 0 goes out as 7.
                window.Get<ComboBox>("comboBox1").SelectedIndex = 4;
                window.Get<ComboBox>("comboBox3").SelectedIndex = 0;
                window.Get<ComboBox>("comboBox4").SelectedIndex = 1;
                window.Get<ComboBox>("comboBox5").SelectedIndex = 1;
                // A wrong password only logs an error, and nothing reaches the device.
                window.Click("button1", dialog => Answer(dialog, "wrong"));
                Assert.Contains("密码错误！", window.Log);
                Assert.Empty(window.Received);

                window.Click("button1", dialog => Answer(dialog, "PASSWORD_PLACEHOLDER"));
                // Wait until the device's OK reaches the log before reading what it received.
                Window.WaitFor(() => window.Log.Contains("OK"));
                Assert.Equal(new[] { "AT+UAR2=4711\r\n" }, window.Received);
            }
        }

        [Fact]
        public void QueryUpstreamPortShowsTheDeviceValue()
        {
            using (Window window = new Window())
            {
                window.Open();
                window.Click("button15");
                // The device starts with UAR2 at 3820, so the query selects baud index 3 and logs
                // 9600 baud, 8 data bits, even parity and 1 stop bit.
                Assert.Equal("AT+UAR2=?\r\n", window.Received[0]);
                Assert.Equal(3, window.Get<ComboBox>("comboBox1").SelectedIndex);
                Assert.Contains("波特率：9600\n数据位：8\n校验位：偶校验\n停止位：1\n", window.Log);
            }
        }

        [Fact]
        public void SetAndQueryMeterSidePort()
        {
            using (Window window = new Window())
            {
                window.Open();
                // 7, 0, 0, 1 are sent as 7701, which the query later logs as 115200 baud, 7 data
                // bits, no parity and 2 stop bits.
                window.Get<ComboBox>("comboBox1").SelectedIndex = 7;
                window.Get<ComboBox>("comboBox3").SelectedIndex = 0;
                window.Get<ComboBox>("comboBox4").SelectedIndex = 0;
                window.Get<ComboBox>("comboBox5").SelectedIndex = 1;
                window.Set("button8");
                Assert.Equal("AT+UAR1=7701\r\n", window.Received[0]);

                // Scramble the combos so the query has to set each one back from the device's
                // 7701.
                window.Get<ComboBox>("comboBox1").SelectedIndex = 0;
                window.Get<ComboBox>("comboBox3").SelectedIndex = 1;
                window.Get<ComboBox>("comboBox4").SelectedIndex = 2;
                window.Get<ComboBox>("comboBox5").SelectedIndex = 0;
                window.Click("button16");
                Assert.Equal("AT+UAR1=?\r\n", window.Received[1]);
                Assert.Equal(7, window.Get<ComboBox>("comboBox1").SelectedIndex);
                Assert.Equal(0, window.Get<ComboBox>("comboBox3").SelectedIndex);
                Assert.Equal(0, window.Get<ComboBox>("comboBox4").SelectedIndex);
                Assert.Equal(1, window.Get<ComboBox>("comboBox5").SelectedIndex);
                Assert.Contains("波特率：115200\n数据位：7\n校验位：无校验\n停止位：2\n", window.Log);
            }
        }

        [Fact]
        public void SetMeterNumberSendsTheLayoutAndRaisesTheNumber()
        {
            using (Window window = new Window())
            {
                window.Open();
                // An empty number only logs a prompt.
                window.Get<TextBox>("textBox1").Text = "";
                window.Click("button2");
                Assert.Contains("请输入表号！", window.Log);

                window.Get<TextBox>("textBox1").Text = "12349999";
                window.Get<ComboBox>("comboBox6").SelectedIndex = 4;
                window.Get<CheckBox>("checkBox1").Checked = true;
                // Protocol index 4 is sent as 9 between two zeros, ahead of the number padded to
                // 12 digits (0, 9, 0, 000012349999). With checkBox1 checked, the box then goes up
                // by one, to 12350000.
                window.Set("button2");
                Assert.Equal(new[] { "AT+MID=090000012349999\r\n" }, window.Received);
                Assert.Equal("12350000", window.Get<TextBox>("textBox1").Text);

                window.Get<TextBox>("textBox1").Text = "12";
                // A short number is padded to 12 digits in the command, but the raised number
                // comes back as 0013.
                window.Set("button2");
                Assert.Equal("AT+MID=090000000000012\r\n", window.Received[1]);
                Assert.Equal("0013", window.Get<TextBox>("textBox1").Text);
            }
        }

        [Fact]
        public void QueryMeterNumberFillsNumberAndProtocol()
        {
            using (Window window = new Window())
            {
                window.Open();
                window.Get<TextBox>("textBox1").Text = "000000000123";
                window.Get<ComboBox>("comboBox6").SelectedIndex = 4;
                // Set 000000000123 with protocol 9 so that the device holds a known MID, then move
                // the combo away so the query must restore both the number and the protocol.
                window.Set("button2");
                window.Get<ComboBox>("comboBox6").SelectedIndex = 1;
                window.Click("button9");
                Assert.Equal("AT+MID=?\r\n", window.Received[1]);
                Assert.Equal("000000000123", window.Get<TextBox>("textBox1").Text);
                Assert.Equal("9-Test", window.Get<ComboBox>("comboBox6").Text);
            }
        }

        [Fact]
        public void SetAndQueryModbusNode()
        {
            using (Window window = new Window())
            {
                window.Open();
                // 256 is refused and nothing is sent. 17 goes out padded to four digits, and the
                // query shows it in that form.
                window.Get<TextBox>("textBox3").Text = "256";
                window.Click("button12");
                Assert.Empty(window.Received);

                window.Get<TextBox>("textBox3").Text = "17";
                window.Set("button12");
                window.Click("button13");
                Assert.Equal(new[] { "AT+NETID=0017\r\n", "AT+NETID=?\r\n" }, window.Received);
                Assert.Equal("0017", window.Get<TextBox>("textBox3").Text);
            }
        }

        [Fact]
        public void SetAndQueryModbusDataFormat()
        {
            using (Window window = new Window())
            {
                window.Open();
                window.Get<RadioButton>("radioButton6").Checked = true;
                window.Get<RadioButton>("radioButton3").Checked = true;
                window.Get<RadioButton>("radioButton2").Checked = true;
                // Checking radio buttons 6, 3 and 2 sends 141. Checking the other three before the
                // query shows that the query sets the radios back from the device.
                window.Set("button17");
                Assert.Equal("AT+DATAMODE=141\r\n", window.Received[0]);

                window.Get<RadioButton>("radioButton5").Checked = true;
                window.Get<RadioButton>("radioButton4").Checked = true;
                window.Get<RadioButton>("radioButton1").Checked = true;
                window.Click("button18");
                Assert.True(window.Get<RadioButton>("radioButton6").Checked);
                Assert.True(window.Get<RadioButton>("radioButton3").Checked);
                Assert.True(window.Get<RadioButton>("radioButton2").Checked);
            }
        }

        [Fact]
        public void SetAndQueryClientAddress()
        {
            using (Window window = new Window())
            {
                window.Open();
                // An empty address sends nothing. 7 is sent and shown back as the two digits 07.
                window.Get<TextBox>("textBox4").Text = "";
                window.Click("button19");
                Assert.Empty(window.Received);

                window.Get<TextBox>("textBox4").Text = "7";
                window.Set("button19");
                window.Click("button20");
                Assert.Equal(new[] { "AT+CLIENTID=07\r\n", "AT+CLIENTID=?\r\n" }, window.Received);
                Assert.Equal("07", window.Get<TextBox>("textBox4").Text);
            }
        }

        [Fact]
        public void InitialiseThenReadAllParametersIntoTheLog()
        {
            using (Window window = new Window())
            {
                window.Open();
                // CLIENTID is changed to 09 first, so finding CLIENTID:01 in the full read shows
                // that INIT put the device defaults back.
                window.Get<TextBox>("textBox4").Text = "9";
                window.Set("button19");
                // button3 sends AT+INIT=0 and button14 sends AT+READ=?. The multi-line reply to
                // the read is awaited through its CLIENTID line.
                window.Set("button3");
                window.Click("button14");
                Window.WaitFor(() => window.Log.Contains("CLIENTID:01"));
                Assert.Equal(new[] { "AT+CLIENTID=09\r\n", "AT+INIT=0\r\n", "AT+READ=?\r\n" }, window.Received);
                Assert.Contains("UAR2:3820", window.Log);

                // button6 empties the log.
                window.Click("button6");
                Assert.Equal("", window.Log);
            }
        }

        [Fact]
        public void QueryWithoutReplyTimesOut()
        {
            using (Window window = new Window())
            {
                window.Open();
                // Stop ends the device's reader thread and closes its end, so nothing answers the
                // query and the form must log the timeout message.
                window.Device.Stop();
                window.Click("button13");
                Assert.Contains("返回超时！！！", window.Log);
            }
        }

        /// <summary>
        /// Fills the dialog's textBox1 and clicks its AcceptButton. On FrmInput that button carries
        /// DialogResult.OK, so Show hands the typed text to the caller.
        /// </summary>
        private static void Answer(Form dialog, string text)
        {
            dialog.Controls.Find("textBox1", true)[0].Text = text;
            ((IButtonControl)dialog.AcceptButton).PerformClick();
        }
    }
}
