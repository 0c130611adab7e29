using System;
using System.Globalization;
using System.Windows.Forms;
using PTM_API;

/// <summary> Datchiki temperatury - класс окна настройки температурных датчиков</summary>
namespace PTM_Terminal
{
    /// <summary> Класс окна настройки температурных датчиков </summary>
    public partial class TempForm : VirtualForm
    {
        private API api;

        /// <summary> Конструктор класса окна настройки температурных датчиков </summary>
        /// <param name="api"> Подключенный API </param>
        public TempForm(API api)
        {
            InitializeComponent();
            this.api = api;

            countPointsBox.Text = api.Ptm.Data.CountPoints.ToString();
            pollPeriodBox.Text = api.Ptm.Data.PollPeriod.ToString();
            locatePointsBox.Text = api.Ptm.Data.LocatePoints.ToString();
            factoryIDBox.Text = api.Ptm.Data.FactoryID.ToString();

            // The thread is created before PrepareMainThread() and started after it. Main reads
            // IsFormClosing and api, so both must be ready before Start.
            MainThread = new System.Threading.Thread(Main);
            PrepareMainThread();
            MainThread.Start();
        }

        /// <summary>
        /// Runs on a background thread and watches the connection every 1 ms. When the connection
        /// drops, it closes the form through Invoke, because controls may only be touched on the UI
        /// thread. It exits once FormClosing has set IsFormClosing, or when the form closes between
        /// the check and the Invoke.
        /// </summary>
        private void Main()
        {
            while (true)
            {
                System.Threading.Thread.Sleep(1);

                if (!IsFormClosing)
                {
                    if (!api.Ptm.Connection)
                    {
                        try
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                Close();
                            }));
                        }
                        catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException) { }

                        break;
                    }
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Toggles every editable control and the save button together, so no input can be changed
        /// or saved twice while a write is running.
        /// </summary>
        private void EnableElements(bool status)
        {
            countPointsBox.Enabled = status;
            pollPeriodBox.Enabled = status;
            locatePointsBox.Enabled = status;
            factoryIDBox.Enabled = status;
            saveButton1.Enabled = status;
        }

        /// <summary>
        /// Checks the four fields in a fixed order and stops at the first invalid one. The controls
        /// are disabled while it runs, and every early exit enables them again. Only after all four
        /// pass are they written to the device in a single SetSettings call.
        /// </summary>
        private void SaveButton1_Click(object sender, EventArgs e)
        {
            EnableElements(false);

            ushort newCountPoints;
            if (countPointsBox.Text != string.Empty)
            {
                // The KeyPress filter allows only digits, but pasted text or a number above 65535
                // still reaches the box; TryParse refuses them, and they get the range message.
                if (ushort.TryParse(countPointsBox.Text, out newCountPoints) && PTM.CheckCountPoints(newCountPoints))
                {
                    newCountPoints = Convert.ToUInt16(countPointsBox.Text);
                }
                else
                {
                    MessageBox.Show("Введено недопустимое количество точек измерения." +
                        "\nРазрешены значения от 0 до 32.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    EnableElements(true);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Введите количество точек измерения", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                EnableElements(true);
                return;
            }

            ushort newPollPeriod;
            if (pollPeriodBox.Text != string.Empty)
            {
                // The allowed poll period depends on the current SensorMode. No message is shown
                // when the check fails, so any feedback to the user must come from CheckPollPeriod
                // itself. Pasted text or a number above 65535 gives 0 here, which it refuses.
                ushort.TryParse(pollPeriodBox.Text, out newPollPeriod);
                if (PTM.CheckPollPeriod(newPollPeriod, api.Ptm.Data.SensorMode))
                {
                    newPollPeriod = Convert.ToUInt16(pollPeriodBox.Text);
                }
                else
                {
                    EnableElements(true);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Введите период опроса", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                EnableElements(true);
                return;
            }

            float newLocatePoints;
            if (locatePointsBox.Text != string.Empty)
            {
                // The text is read by Russian rules, where the comma is the decimal separator, so a
                // typed dot is turned into a comma first.
                if (locatePointsBox.Text.IndexOf(".") != -1)
                {
                    locatePointsBox.Text = locatePointsBox.Text.Replace(".", ",");
                }

                try
                {
                    if (PTM.CheckLocatePoints(Convert.ToSingle(locatePointsBox.Text, CultureInfo.GetCultureInfo("ru-RU"))))
                    {
                        newLocatePoints = Convert.ToSingle(locatePointsBox.Text, CultureInfo.GetCultureInfo("ru-RU"));
                    }
                    else
                    {
                        MessageBox.Show("Введено недопустимое расстояние между точками измерения.\nРазрешены значения от 0,00 до 25м.",
                            "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        EnableElements(true);
                        return;
                    }
                }
                catch (FormatException)
                {
                    MessageBox.Show($"{locatePointsBox.Text} - недопустимое представление числа.",
                                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    EnableElements(true);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Введите шаг расположения точек измерения", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                EnableElements(true);
                return;
            }

            ushort newFactoryID;
            if (factoryIDBox.Text != string.Empty)
            {
                if (ushort.TryParse(factoryIDBox.Text, out newFactoryID) && PTM.CheckFactoryID(newFactoryID))
                {
                    newFactoryID = Convert.ToUInt16(factoryIDBox.Text);
                }
                else
                {
                    MessageBox.Show("Введен недопустимый заводской ID.\nРазрешены значения от 0 до 65535.",
                                        "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    EnableElements(true);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Введите заводской ID", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                EnableElements(true);
                return;
            }

            // Polling is paused before the write and resumed on both branches below. Any new early
            // return after this line must also call PausePoll(false), or polling stays stopped.
            api.Ptm.PausePoll(true);

            // A "result" value below 3 counts as a failed write. The boxes are then refilled from
            // api.Ptm.Data, so the user sees what the device last reported, not the rejected
            // input.
            if (api.Ptm.SetSettings(writeFactoryID: newFactoryID, writeCountPoints: newCountPoints, writePollPeriod: newPollPeriod, 
                writeLocatePoints: newLocatePoints)["result"] < 3)
            {
                MessageBox.Show("Произошла ошибка при записи", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                countPointsBox.Text = api.Ptm.Data.CountPoints.ToString();
                pollPeriodBox.Text = api.Ptm.Data.PollPeriod.ToString();
                locatePointsBox.Text = api.Ptm.Data.LocatePoints.ToString();
                factoryIDBox.Text = api.Ptm.Data.FactoryID.ToString();

                api.Ptm.PausePoll(false);
                EnableElements(true);
            }
            else
            {
                // Waits 3000 ms after a successful write before re-reading, so the device has time
                // to apply the new settings; a shorter wait may re-read the old values.
                System.Threading.Thread.Sleep(3000);
                api.Ptm.ReadSettings();
                System.Threading.Thread.Sleep(200);

                api.Ptm.PausePoll(false);
                Close();
            }
        }

        private void CountPointsBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char keyboardLetter = e.KeyChar;
            // Enter triggers a save. The other characters are then filtered, so Enter, a control
            // character, is still passed on to the box.
            if (e.KeyChar == (char)Keys.Enter)
            {
                SaveButton1_Click(sender, e);
            }

            if (!Char.IsDigit(keyboardLetter) && !Char.IsControl(keyboardLetter))
            {
                e.Handled = true;
            }
        }

        private void PollPeriodBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char keyboardLetter = e.KeyChar;
            if (e.KeyChar == (char)Keys.Enter)
            {
                SaveButton1_Click(sender, e);
            }

            if (!Char.IsDigit(keyboardLetter) && !Char.IsControl(keyboardLetter))
            {
                e.Handled = true;
            }
        }
        private void LocatePointsBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char keyboardLetter = e.KeyChar;
            if (e.KeyChar == (char)Keys.Enter)
            {
                SaveButton1_Click(sender, e);
            }

            // Accepts both ',' and '.' as the decimal mark; the dot is turned into a comma at save
            // time.
            if (!Char.IsDigit(keyboardLetter) && !Char.IsControl(keyboardLetter) && keyboardLetter != ',' && keyboardLetter != '.')
            {
                e.Handled = true;
            }
        }

        private void TempForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tells the polling thread in Main to stop, so it does not call Invoke on a form that
            // is being closed.
            IsFormClosing = true;
        }

        private void FactoryIDBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char keyboardLetter = e.KeyChar;
            if (e.KeyChar == (char)Keys.Enter)
            {
                SaveButton1_Click(sender, e);
            }

            if (!Char.IsDigit(keyboardLetter) && !Char.IsControl(keyboardLetter))
            {
                e.Handled = true;
            }
        }
    }
}
