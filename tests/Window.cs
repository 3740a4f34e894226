/*
 * Opens Form1 on one end of a socat pseudo-terminal pair and runs the Converter on the other end,
 * so that form clicks become real serial traffic. The constructor must have the link in place
 * before the device opens it, and Dispose tears everything down again. The assembly attribute runs
 * tests one at a time, because they share Settings.Default and find dialogs through
 * Application.OpenForms.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Device;
using RSCommon.DLT645;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace USBApp1.Tests
{
    /// <summary>
    /// Form1 shown as the program shows it, with a socat pty link whose other end the device
    /// stand-in answers.
    /// </summary>
    internal sealed class Window : IDisposable
    {
        public readonly Form1 Form = new Form1();
        public readonly Converter Device;
        public readonly string AppPort;
        private readonly string link = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process socat;

        public Window()
        {
            // Each window gets a fresh temp directory, so its two pty links cannot clash with
            // those of another test.
            Directory.CreateDirectory(link);
            AppPort = Path.Combine(link, "app");
            string devicePort = Path.Combine(link, "device");
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + AppPort + " pty,raw,echo=0,link=" + devicePort);
            // socat creates the pair and its symlinks after Process.Start returns, so wait for the
            // device link before Converter opens it.
            WaitFor(() => File.Exists(devicePort));
            Device = new Converter(devicePort);
            Device.Start();
            Form.Show();
            // DoEvents lets the queued Shown event run before a test touches the controls.
            Application.DoEvents();
        }

        public string Log
        {
            get { return Get<RichTextBox>("richTextBox1").Text; }
        }

        public Serial Port
        {
            // Reads Form1's private rS field by reflection to reach the Serial that the form
            // actually talks through.
            get { return ((RSCommDLT645)typeof(Form1).GetField("rS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form)).Serial; }
        }

        public string[] Received
        {
            // Copies the list under the same lock the device's reader thread takes when appending,
            // so tests get a stable snapshot.
            get { lock (Device.Received) return Device.Received.ToArray(); }
        }

        public T Get<T>(string name) where T : Control
        {
            // Single throws when the name is missing or repeated, which fails the test at once.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        /// <summary>
        /// Clicks the button and answers the modal dialog it opens; returns the dialog's caption.
        /// </summary>
        public string Click(string button, Action<Form> answer)
        {
            string caption = null;
            // PerformClick on a button that opens a modal dialog does not return until the dialog
            // closes. The timer ticks inside that dialog's message loop, picks the first open form
            // other than Form and answers it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form);
                if (dialog == null) return;
                timer.Stop();
                caption = dialog.Text;
                answer(dialog);
            };
            timer.Start();
            Click(button);
            // caption stays null when no dialog was found.
            timer.Dispose();
            return caption;
        }

        public string ClickPastMessage(string button)
        {
            return Click(button, dialog => dialog.Close());
        }

        public void Open()
        {
            // Points the port combo at the app end of the link, then clicks the open button.
            Get<ComboBox>("comboBox2").Text = AppPort;
            Click("button4");
        }

        /// <summary>
        /// Sends one set command and waits until the device's reply has reached the log.
        /// </summary>
        public void Set(string button)
        {
            // Counts the lines that start with OK before the click. Waiting for one more, rather
            // than for any OK, keeps earlier replies from ending the wait.
            int replies = Regex.Matches(Log, "^OK", RegexOptions.Multiline).Count;
            Click(button);
            WaitFor(() => Regex.Matches(Log, "^OK", RegexOptions.Multiline).Count > replies);
        }

        public static void WaitFor(Func<bool> done)
        {
            // Pumps the message loop so that form and timer events keep running while waiting.
            // After five seconds the final assert fails the test instead of letting it hang.
            for (DateTime end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; Thread.Sleep(10)) Application.DoEvents();
            Assert.True(done());
        }

        public void Dispose()
        {
            // Closing the port first also ends the Serial watch thread, which loops only while the
            // port is open. The device and socat go next, then the temp directory.
            Port.Close();
            Form.Dispose();
            Device.Stop();
            socat.Kill();
            Directory.Delete(link, true);
        }
    }
}
