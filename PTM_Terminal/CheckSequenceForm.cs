/*
 * Runs a sensor-order check on the measurement points. The form snapshots every point's
 * temperature, then once a second compares live readings with that snapshot. Points are numbered
 * in the order their temperature moves by more than Δt. Timer1_Tick drives CompareTemperature,
 * which assigns the numbers, and UpdateInfo, which copies them into the list: green when a point
 * is found in its own place, red otherwise. When every point is numbered, one pass or fail message
 * appears; Reset takes a new snapshot and clears the results, and a background loop closes the
 * form when the device connection drops.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using System.Drawing;
using PTM_Terminal.Properties;
using PTM_API;

namespace PTM_Terminal
{
    public partial class CheckSequenceForm : VirtualForm
    {
#region Параметры
        private API api;

        /// <summary>
        /// Point count seen at the last UpdateInfo. It starts at 0, so the first tick with any
        /// points rebuilds the rows.
        /// </summary>
        private ushort previousCountPoints;
        
        /// <summary>
        /// Number of rows built by AddInfo and walked by ClearFields.
        /// </summary>
        private int inputCountPoints;

        // Входные данные
        private bool[] inputTempInitFlag;
        /// <summary>
        /// Status flags from the snapshot. ResetFindResult treats a point whose flag was false as
        /// already found.
        /// </summary>
        private bool[] inputTempStatusFlag;
        /// <summary>
        /// Snapshot temperatures that each live reading is compared against.
        /// </summary>
        private float[] inputTemperature;

        // Результат
        private bool[] isFindPoint;
        /// <summary>
        /// Order in which each point was found, starting at 1. A value of 0 means the point is not
        /// found yet, or was pre-marked because its snapshot status was false.
        /// </summary>
        private int[] actualNumber;

        /// <summary>
        /// Running count of found points; the next point found gets this value plus one.
        /// </summary>
        private int countFindPoints;

        /// <summary>
        /// Minimum change from the snapshot, in degrees, that marks a point as found; the test is
        /// strictly greater than.
        /// </summary>
        private float deltaTemperature;

        private bool endFlag;

        public Color colorNoSignal = Color.FromArgb(177, 177, 177);
        public Color colorInitNull = Color.FromArgb(242, 242, 242);
        public Color colorStatusNull = Color.FromArgb(240, 128, 128);
        public Color colorStatusOK = Color.FromArgb(152, 251, 152);
        /// <summary>
        /// Size of every per-point array. The snapshot, reset and comparison loops always cover all
        /// 32 entries, whatever CountPoints is.
        /// </summary>
        private const int MAXCOUNTPOINTS = 32;
#endregion

        public CheckSequenceForm(API api)
        {
            InitializeComponent();
            this.api = api;

            // Инициализация переменных
            endFlag = false;
            inputTempInitFlag = new bool[MAXCOUNTPOINTS];
            inputTempStatusFlag = new bool[MAXCOUNTPOINTS];
            inputTemperature = new float[MAXCOUNTPOINTS];
            isFindPoint = new bool[MAXCOUNTPOINTS];
            actualNumber = new int[MAXCOUNTPOINTS];
            countFindPoints = 0;

            inputCountPoints = this.api.Ptm.Data.CountPoints;

            // A stored value below 1 is replaced by 3.0 for this session, so a smaller Δt saved
            // with the button is overridden the next time the form opens.
            deltaTemperature = Settings.Default.DeltaTemperature;
            if (deltaTemperature < 1)
                deltaTemperature = 3.0F;
            deltatTextBox.Text = deltaTemperature.ToString("0.0");

            // The snapshot must come first, because ResetFindResult reads the snapshot status
            // flags to pre-mark points.
            RememberTempData();
            ResetFindResult();

            // Добавление информации
            AddInfo();

            // Запуск таймера и потока
            timer1.Enabled = true;           
            // This thread only watches the connection; all comparison work runs on the UI timer.
            MainThread = new Thread(Main);
            PrepareMainThread();
            MainThread.Start();
        }
        
        private void Main()
        {
            while (true)
            {
                Thread.Sleep(1);
                if (IsFormClosing)
                    break;

                if (api.Ptm.Connection == false)
                {
                    try
                    {
                        // Close must run on the UI thread, hence Invoke. The caught exceptions
                        // cover a form that is already disposed or has lost its handle, and the
                        // loop keeps running until IsFormClosing is set.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.Close();
                        }));
                    }
                    catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException) { }
                }                
            }
        }

        private void AddInfo()
        {
            listViewTmpPoints.Items.Clear();
            for (int i = 0; i < inputCountPoints; ++i)
            {
                ListViewItem item = new ListViewItem();
                listViewTmpPoints.Items.Add(item);

                // Needed so that the per-cell BackColor values set below take effect instead of
                // the row style.
                listViewTmpPoints.Items[i].UseItemStyleForSubItems = false;
                // Sub-item 0 is the row text in the zero-width column. Index 1 holds the expected
                // number i+1, index 2 the found number, and index 3 the temperature.
                listViewTmpPoints.Items[i].SubItems.Add((i + 1).ToString());
                listViewTmpPoints.Items[i].SubItems.Add("");
                listViewTmpPoints.Items[i].SubItems.Add(api.Ptm.Data.Temperature[i].ToString("0.00°C"));
                if (api.Ptm.Data.TempStatusFlags[i] == true)
                    listViewTmpPoints.Items[i].SubItems[3].BackColor = colorStatusOK;
                else
                    listViewTmpPoints.Items[i].SubItems[3].BackColor = colorStatusNull;
            }
        }

        private void UpdateInfo()
        {
            // A change in point count rebuilds all rows. The loop below then rewrites the found
            // numbers, because the new cells are empty.
            if (previousCountPoints != api.Ptm.Data.CountPoints)
            {
                listViewTmpPoints.Items.Clear();

                inputCountPoints = api.Ptm.Data.CountPoints;
                AddInfo();
            }

            for (int i = 0; i < api.Ptm.Data.CountPoints; ++i)
            {
                // Only non-zero numbers are written, so a point that is not found or was
                // pre-marked keeps an empty cell. Example: point index 2 found third gets "3" in
                // green; found first, it gets "1" in red.
                if (! (listViewTmpPoints.Items[i].SubItems[2].Text == actualNumber[i].ToString()) && actualNumber[i] != 0)
                {
                    listViewTmpPoints.Items[i].SubItems[2].Text = actualNumber[i].ToString();
                    if (actualNumber[i] == i+1)
                    {
                        listViewTmpPoints.Items[i].SubItems[1].BackColor = colorStatusOK;
                        listViewTmpPoints.Items[i].SubItems[2].BackColor = colorStatusOK;
                    }
                    else
                    {
                        listViewTmpPoints.Items[i].SubItems[1].BackColor = colorStatusNull;
                        listViewTmpPoints.Items[i].SubItems[2].BackColor = colorStatusNull;
                    }
                }

                if (listViewTmpPoints.Items[i].SubItems[3].Text != api.Ptm.Data.Temperature[i].ToString("0.00°C"))
                    listViewTmpPoints.Items[i].SubItems[3].Text = api.Ptm.Data.Temperature[i].ToString("0.00°C");

                Color newColor;
                if (api.Ptm.Data.TempStatusFlags[i] == true)
                    newColor = colorStatusOK;
                else
                    newColor = colorStatusNull;

                if (listViewTmpPoints.Items[i].SubItems[3].BackColor != newColor)
                    listViewTmpPoints.Items[i].SubItems[3].BackColor = newColor;
            }
            previousCountPoints = api.Ptm.Data.CountPoints;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // Dots are replaced with commas before parsing by Russian rules, so "2.5" is parsed as
            // "2,5" whatever the system's culture.
            if (deltatTextBox.Text.IndexOf(".") != -1)
            {
                deltatTextBox.Text = deltatTextBox.Text.Replace(".", ",");
            }
            float newDelta;
            if (!float.TryParse(deltatTextBox.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.GetCultureInfo("ru-RU"), out newDelta))
            {
                MessageBox.Show(string.Format("{0} - недопустимое представление числа.", deltatTextBox.Text),
                "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The new Δt applies from the next comparison tick and is saved, so later openings
            // start from it.
            deltaTemperature = newDelta;
            Settings.Default.DeltaTemperature = newDelta;
            Settings.Default.Save();
        }

        /// <summary>
        /// Clears only the found numbers and their colors; the temperature column is left to
        /// UpdateInfo.
        /// </summary>
        private void ClearFields()
        {
            for (int i = 0; i < inputCountPoints; ++i)
            {
                listViewTmpPoints.Items[i].SubItems[1].BackColor = SystemColors.Window;
                listViewTmpPoints.Items[i].SubItems[2].BackColor = SystemColors.Window;
                listViewTmpPoints.Items[i].SubItems[2].Text = "";
            }
        }

        /// <summary>
        /// A point whose snapshot status was false starts as found with number 0. It is never
        /// numbered and does not hold up the end of the run.
        /// </summary>
        private void ResetFindResult()
        {
            for (int i = 0; i < MAXCOUNTPOINTS; ++i)
            {
                isFindPoint[i] = !(inputTempStatusFlag[i]);
                actualNumber[i] = 0;
            }
            countFindPoints = 0;
            endFlag = false;
        }

        /// <summary>
        /// Each point is numbered once; after that, later changes are ignored until a reset.
        /// Example: with Δt 3.0, a snapshot of 20.0 and a live reading of 23.5, the change is 3.5.
        /// A point at index 2 that is the third found gets number 3 and plays Asterisk; any other
        /// order plays Beep.
        /// </summary>
        private void CompareTemperature()
        {
            for (int i = 0; i < MAXCOUNTPOINTS; ++i)
            {
                float tempNew = api.Ptm.Data.Temperature[i];
                if (isFindPoint[i] == false && Math.Abs(tempNew - inputTemperature[i]) > deltaTemperature)
                {
                    countFindPoints++;
                    isFindPoint[i] = true;
                    actualNumber[i] = countFindPoints;
                    if (actualNumber[i] == i+1)
                        SystemSounds.Asterisk.Play();
                    else
                        SystemSounds.Beep.Play();
                }
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            CompareTemperature();
            UpdateInfo();

            // endFlag keeps the pass/fail message to a single showing per run until Reset clears
            // it. The run ends once every point is found, a point already failed in the snapshot
            // included.
            if (isFindPoint.Take(api.Ptm.Data.CountPoints).All(isFound => isFound) && !endFlag)
            {
                endFlag = true;
                // Compares the expected and found number texts. A pre-marked point has an empty
                // found cell, so it also leads to the failure message.
                for (int i = 0; i < api.Ptm.Data.CountPoints; ++i)
                    if (listViewTmpPoints.Items[i].SubItems[1].Text != listViewTmpPoints.Items[i].SubItems[2].Text)
                    {
                        // The sleeps briefly block the UI thread before the modal box opens.
                        // Because endFlag is already set, ticks that arrive while the box is open
                        // do not show it again.
                        Thread.Sleep(500);
                        SystemSounds.Hand.Play();
                        Thread.Sleep(100);
                        MessageBox.Show("Порядок нарушен!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                Thread.Sleep(500);
                SystemSounds.Exclamation.Play();
                Thread.Sleep(100);
                MessageBox.Show("Успешно.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Snapshot first, then reset, because the reset reads the new status flags.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            RememberTempData();
            ResetFindResult();
            ClearFields();
        }

        private void ListViewTmpPoints_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Column widths are fixed, which keeps the hidden first column at zero width.
            e.Cancel = true;
            e.NewWidth = listViewTmpPoints.Columns[e.ColumnIndex].Width;
        }

        /// <summary>
        /// Copies all 32 entries regardless of CountPoints, so a later rise in point count still
        /// finds snapshot values.
        /// </summary>
        private void RememberTempData()
        {
            for (int i = 0; i < MAXCOUNTPOINTS; ++i)
            {
                inputTempInitFlag[i] = api.Ptm.Data.TempInitFlags[i];
                inputTempStatusFlag[i] = api.Ptm.Data.TempStatusFlags[i];
                inputTemperature[i] = api.Ptm.Data.Temperature[i];
            }
        }

        /// <summary>
        /// Takes a new snapshot without clearing the found results, so points already numbered stay
        /// numbered.
        /// </summary>
        private void RememberTemp_Click(object sender, EventArgs e)
        {
            RememberTempData();
        }
    }
}
