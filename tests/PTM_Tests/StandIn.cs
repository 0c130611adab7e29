using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SensorStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PTM_Tests
{
    /// <summary>
    /// The sensor stand-in on one end of a socat pseudo-terminal pair; Port is the terminal's end.
    /// Log holds what the stand-in printed.
    /// </summary>
    sealed class StandIn : IDisposable
    {
        public readonly string Folder;
        public readonly string Port;
        public readonly Sensor Sensor;
        public readonly StringWriter Log = new StringWriter();
        private readonly Process socat;

        public StandIn()
        {
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            Port = Path.Combine(Folder, "terminal");
            string sensorPort = Path.Combine(Folder, "sensor");
            socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Port, sensorPort)) { UseShellExecute = false });
            Ui.WaitFor(() => File.Exists(Port) && File.Exists(sensorPort));
            Sensor = new Sensor(sensorPort, TextWriter.Synchronized(Log));
            Sensor.Start();
        }

        public void Dispose()
        {
            Sensor.Stop();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    static class Ui
    {
        /// <summary>
        /// Keeps the windows of this thread running until condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("The condition did not come true in time.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Clicks a button that shows a modal window of type T and runs act on it, as below.
        /// </summary>
        public static void OnModal<T>(Control owner, string button, Action<T> act) where T : Form
        {
            OnModal(() => Click(owner, button), form => form is T, form => act((T)form));
        }

        /// <summary>
        /// Runs show, which shows a message box, closes the box as the operator does and returns
        /// its text. Under Mono a message box is a form that keeps its text in a field of its own.
        /// </summary>
        public static string Message(Action show)
        {
            string text = null;
            OnModal(show, form => form.GetType().Name == "MessageBoxForm", box =>
            {
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            });
            return text;
        }

        /// <summary>
        /// Runs show, which shows a file dialog, types path into it and presses its «Open» or
        /// «Save» button. Under Mono a file dialog is a form while shown.
        /// </summary>
        public static void ChooseFile(Action show, string path)
        {
            OnModal(show, form => form.GetType().Name == "DialogForm", dialog =>
            {
                Controls(dialog).OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Controls(dialog).OfType<Button>().Single(button => button.Text == "Open" || button.Text == "Save").PerformClick();
            });
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Controls(child)));
        }

        /// <summary>
        /// Runs show, which shows a modal window that isWindow picks, runs act on that window while
        /// it is shown, and returns once it is closed. A window still open after act and 20 seconds
        /// is closed and fails the test, as does what act throws.
        /// </summary>
        private static void OnModal(Action show, Func<Form, bool> isWindow, Action<Form> act)
        {
            bool isActed = false, isLeftOpen = false;
            Exception failure = null;
            DateTime deadline = DateTime.MaxValue;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (!isWindow(form) || !form.Visible)
                            continue;
                        if (!isActed)
                        {
                            isActed = true;
                            timer.Stop();
                            try
                            {
                                act(form);
                            }
                            catch (Exception ex)
                            {
                                failure = ex;
                                form.Close();
                            }
                            deadline = DateTime.Now.AddSeconds(20);
                            timer.Start();
                        }
                        else if (DateTime.Now > deadline)
                        {
                            isLeftOpen = true;
                            form.Close();
                        }
                        return;
                    }
                };
                timer.Start();
                show();
            }
            if (failure != null)
                throw failure;
            Assert.True(isActed, "The window did not open.");
            Assert.False(isLeftOpen, "The window did not close.");
        }
    }
}
