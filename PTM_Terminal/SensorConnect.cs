using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using PTM_API;

namespace PTM_Terminal
{
    public partial class SensorConnect : VirtualForm
    {
        /// <summary>
        /// Kept so the polling thread and the save handler reach the same port and sensor data.
        /// </summary>
        private API api;

        public SensorConnect(PTM_API.API api)
        {
            InitializeComponent();
            this.api = api;
            
            baudRateBox.DataSource = PTM.SupportedBaudRate;
            baudRateBox.SelectedItem = api.Ptm.Port.BaudRate.ToString();

            cBoxParity.DataSource = PTM.SupportedParity;
            cBoxParity.SelectedItem = api.Ptm.Port.Parity.ToString();

            cBoxStopBit.DataSource = PTM.SupportedStopBit;
            cBoxStopBit.SelectedItem = api.Ptm.Port.StopBits.ToString();

            slaveIDBox.Text = api.Ptm.Data.SlaveID.ToString();

            // Over a HART link only the ID box stays usable; the port settings are locked here.
            if (api.Ptm.IsHartConnect)
            {
                baudRateBox.Enabled = false;
                cBoxParity.Enabled = false;
                cBoxStopBit.Enabled = false;
            }
            // Created before PrepareMainThread() runs and started only after it, so the watch loop
            // begins once the form is filled.
            MainThread = new Thread(this.Main);
            PrepareMainThread();
            MainThread.Start();
        }

        /// <summary>
        /// Runs on its own thread and closes the form once the link drops. Close has to be
        /// marshalled through Invoke because it touches the UI. If the form is closed or disposed
        /// mid-Invoke, the exception that Invoke throws ends the loop quietly.
        /// </summary>
        private void Main()
        {
            try
            {
                while (true)
                {
                    // A 1 ms pause keeps the loop from spinning one core at full load.
                    Thread.Sleep(1);
                    if (IsFormClosing) break;
                    if (api.Ptm.Connection) continue;
                    Invoke(new MethodInvoker(delegate ()
                    {
                        Close();
                    }));
                    break;
                }
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException)
            { }
        }

        /// <summary>
        /// Writes in two steps: ID, parity and stop bits first, then the speed. Each value of 0xff,
        /// 0xffff, 0xffffffff marks a field as left unchanged. The speed goes last, so
        /// the first write still reaches the sensor at the old speed.
        /// </summary>
        private void SaveButton1_Click(object sender, EventArgs e)
        {
            // An empty box, or a number past the uint range, gives 0 here; both are refused further
            // down.
            uint.TryParse(slaveIDBox.Text, out uint slaveID);
            uint baud = Convert.ToUInt32(baudRateBox.Text);
            // The code sent is the item's index in the supported list.
            byte parityCode = (byte)Array.IndexOf(PTM.SupportedParity, cBoxParity.Text);  
            byte stopBitCode = (byte)Array.IndexOf(PTM.SupportedStopBit, cBoxStopBit.Text);
            // Only "One" stop bit is allowed once parity is anything other than "None".
            if (PTM.SupportedStopBit[stopBitCode] != "One" && PTM.SupportedParity[parityCode] != "None")
            {
                MessageBox.Show
                    ("Недопустимая комбинация бита четности и стопового бита.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            EnableElements(false);
            // Polling is paused so its traffic does not mix with the writes. Every exit after this
            // point has to resume it.
            api.Ptm.PausePoll(true);
            Dictionary<string, byte> slaveResult;
            if (slaveIDBox.Text != string.Empty)
            {
                if (slaveID > 0 && slaveID < 256)
                {
                    slaveResult = api.Ptm.SetSettings(0xffff, (byte)slaveID, parityCode, stopBitCode,
                        0xffffffff, 0xff, 100f,
                        0xff, 0xffff, false);
                }
                else
                {
                    MessageBox.Show(
                        "Введено недопустимое ID датчика.\nРазрешены значения от 1 до 255.",
                        "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    EnableElements(true);
                    api.Ptm.PausePoll(false);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Задайте ID датчика", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                EnableElements(true);
                api.Ptm.PausePoll(false);
                return;
            }
            // Gives the sensor time to apply the first write before the speed is sent.
            Thread.Sleep(2000);
            Dictionary<string, byte> result = api.Ptm.SetSettings(0xffff, 0xff, 0xff,
                        0xff, baud, 0xff, 100f,
                        0xff, 0xffff, false);
            // A result below 3 from either write counts as failure, and the boxes go back to the
            // port's current values.
            if (slaveResult["result"] < 3 || result["result"] < 3)
            {
                MessageBox.Show("Произошла ошибка при записи", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                baudRateBox.SelectedItem = api.Ptm.Port.BaudRate.ToString();
                slaveIDBox.Text = api.Ptm.Data.SlaveID.ToString();
                cBoxParity.SelectedItem = api.Ptm.Port.Parity.ToString();
                cBoxStopBit.SelectedItem = api.Ptm.Port.StopBits.ToString();
                api.Ptm.PausePoll(false);
                EnableElements(true);
                return;
            }
            // Waits for the sensor to restart on the new settings before reading them back.
            Thread.Sleep(4000);
            api.Ptm.ReadSettings();
            Thread.Sleep(200);
            api.Ptm.PausePoll(false);
            Close();
        }

        /// <summary>
        /// The parity and stop bit boxes are left as they are, and over a HART link the speed box
        /// stays locked.
        /// </summary>
        private void EnableElements(bool status)
        {
            if (status)
            {
                slaveIDBox.Enabled = true;
                SaveButton1.Enabled = true;
                baudRateBox.Enabled = !api.Ptm.IsHartConnect;
            }
            else
            {
                slaveIDBox.Enabled = false;
                SaveButton1.Enabled = false;
                baudRateBox.Enabled = false;
            }
        }

        private void SlaveIDBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char number = e.KeyChar;
            // Enter saves; the key press is still filtered below.
            if (e.KeyChar == (char)Keys.Enter) SaveButton1_Click(sender, e);
            if (!Char.IsDigit(number) && !Char.IsControl(number))
            {
                e.Handled = true;
            }
        }

        private void BaudRateBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            char number = e.KeyChar;
            if (e.KeyChar == (char)Keys.Enter) SaveButton1_Click(sender, e);
            if (!Char.IsDigit(number) && !Char.IsControl(number))
            {
                e.Handled = true;
            }
        }

        private void SensorConnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsFormClosing = true;
        }
    }
}
