/*
 * Builds one API for the program, fills the link panel from the serial ports and PTM's supported
 * lists, and connects through api.Ptm.Connect. UpdateInfo redraws the window from api.Ptm on each
 * timer tick, after connect or disconnect, and after each modal window closes. The modal windows
 * and the two non-modal ones all get the same api. ManufactureForm and SpecialFunctions each also
 * get this window, and they clear its reference through ManufactFormClosed and
 * SpecialFuncFormClosed, which keeps one instance of each open. Closing the window disconnects.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using PTM_API;

namespace PTM_Terminal
{
    /// <summary> Главное окно: подключение к датчику, его точки измерения и окна настройки </summary>
    public partial class MainWindow : Form
    {
        // The one API of the program; every window gets this reference.
        private API api;
        // The open non-modal windows, null once closed, so their buttons open one instance each.
        private ManufactureForm manufactureForm;
        private SpecialFunctions specialFunctions;

        // The colours of CheckSequenceForm.
        private Color colorNoSignal = Color.FromArgb(177, 177, 177);
        private Color colorInitNull = Color.FromArgb(242, 242, 242);
        private Color colorStatusNull = Color.FromArgb(240, 128, 128);
        private Color colorStatusOK = Color.FromArgb(152, 251, 152);

        public MainWindow()
        {
            InitializeComponent();
            api = new API();

            // The port list is read once, when the window is built, so a port that appears later
            // is not offered until restart; with no ports nothing is selected and the port text
            // stays empty.
            portNameBox.Items.AddRange(SerialPort.GetPortNames());
            if (portNameBox.Items.Count > 0)
                portNameBox.SelectedIndex = 0;
            baudRateBox.DataSource = PTM.SupportedBaudRate;
            // The default link speed, selected before any connection; once connected, UpdateInfo
            // replaces it with the port's actual speed.
            baudRateBox.SelectedItem = "19200";
            parityBox.DataSource = PTM.SupportedParity;
            stopBitBox.DataSource = PTM.SupportedStopBit;

            // Runs before any connection, so the window buttons start disabled and the link panel
            // starts editable.
            UpdateInfo();
        }

        /// <summary>
        /// Connects with the settings of the panel. While connected the panel follows the link
        /// settings that PTM holds, so a reconnect after a command finds the sensor on them.
        /// </summary>
        public void StartInit(object sender, EventArgs e)
        {
            byte slaveID;
            // TryParse into a byte rejects text and anything above 255 (e.g. "256"), and 0 is
            // refused separately, which leaves 1 to 255.
            if (!byte.TryParse(slaveIDBox.Text, out slaveID) || slaveID == 0)
            {
                MessageBox.Show("Введено недопустимое ID датчика.\nРазрешены значения от 1 до 255.",
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Cursor = Cursors.WaitCursor;
            // Parity and stop bits go over as the selected positions in their lists, not as the
            // shown text. The call runs on the UI thread, so the wait cursor stays up until the
            // sensor answers or Connect gives up.
            bool isConnected = api.Ptm.Connect(portNameBox.Text, slaveID, Convert.ToUInt32(baudRateBox.Text),
                (byte)parityBox.SelectedIndex, (byte)stopBitBox.SelectedIndex);
            Cursor = Cursors.Default;
            // Redraws before the error box, so the panel already shows the failed state while the
            // message is up.
            UpdateInfo();
            if (!isConnected)
            {
                MessageBox.Show(string.Format("Датчик не отвечает (порт {0}).", portNameBox.Text),
                    "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ManufactFormClosed()
        {
            manufactureForm = null;
        }

        public void SpecialFuncFormClosed()
        {
            specialFunctions = null;
        }

        private void DisconnectButton_Click(object sender, EventArgs e)
        {
            api.Ptm.Disconnect();
            UpdateInfo();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Polling is what notices a link that drops while no window is open, because nothing
            // else calls UpdateInfo then.
            UpdateInfo();
        }

        /// <summary>
        /// Shows the link state, the sensor's settings and one row per point, coloured by its
        /// flags as in CheckSequenceForm.
        /// </summary>
        private void UpdateInfo()
        {
            bool isConnected = api.Ptm.Connection;
            EnableElements(isConnected);
            if (!isConnected)
            {
                statusLabel.Text = "Нет связи с датчиком";
                // Keeps the rows and their last temperatures but greys the cells, so a lost link
                // shows without the list being emptied.
                foreach (ListViewItem item in listViewPoints.Items)
                    item.SubItems[1].BackColor = colorNoSignal;
                return;
            }

            DataPTM data = api.Ptm.Data;
            statusLabel.Text = "Связь с датчиком установлена";
            slaveIDBox.Text = data.SlaveID.ToString();
            // The items are matched by their text, so the port's BaudRate 9600 selects the item
            // "9600".
            baudRateBox.SelectedItem = api.Ptm.Port.BaudRate.ToString();
            parityBox.SelectedItem = api.Ptm.Port.Parity.ToString();
            stopBitBox.SelectedItem = api.Ptm.Port.StopBits.ToString();

            avrgTempLabel.Text = data.AvrgTemp.ToString("0.00°C");
            sensorModeLabel.Text = api.Ptm.GetSensorModeAsString();
            factoryIDLabel.Text = data.FactoryID.ToString();
            countPointsLabel.Text = data.CountPoints.ToString();
            locatePointsLabel.Text = data.LocatePoints.ToString() + " м";
            pollPeriodLabel.Text = data.PollPeriod.ToString() + " сек.";

            // The rows are rebuilt only when the point count changes (e.g. 8 to 10 after TempForm
            // writes a new count). Otherwise the existing rows are reused and only their cells
            // change.
            if (listViewPoints.Items.Count != data.CountPoints)
            {
                listViewPoints.Items.Clear();
                for (int i = 0; i < data.CountPoints; ++i)
                {
                    ListViewItem item = new ListViewItem((i + 1).ToString());
                    // Without this the row's style would override the sub-item, and the flag
                    // colours set below would not show.
                    item.UseItemStyleForSubItems = false;
                    item.SubItems.Add("");
                    listViewPoints.Items.Add(item);
                }
            }
            for (int i = 0; i < data.CountPoints; ++i)
            {
                ListViewItem.ListViewSubItem temp = listViewPoints.Items[i].SubItems[1];
                string text = data.Temperature[i].ToString("0.00°C");
                // An uninitialised point gets colorInitNull whatever its status. An initialised
                // point gets colorStatusOK when its status flag is set, and colorStatusNull when
                // it is not.
                Color color = !data.TempInitFlags[i] ? colorInitNull : data.TempStatusFlags[i] ? colorStatusOK : colorStatusNull;
                // Assigns only when the value changed, so cells that did not change are not set
                // again on every tick.
                if (temp.Text != text)
                    temp.Text = text;
                if (temp.BackColor != color)
                    temp.BackColor = color;
            }
        }

        /// <summary>
        /// The windows open only while connected; the link panel can be changed only while not.
        /// </summary>
        private void EnableElements(bool isConnected)
        {
            portNameBox.Enabled = slaveIDBox.Enabled = baudRateBox.Enabled = parityBox.Enabled
                = stopBitBox.Enabled = connectButton.Enabled = !isConnected;
            disconnectButton.Enabled = sensorConnectButton.Enabled = tempFormButton.Enabled
                = displayFormButton.Enabled = checkSequenceButton.Enabled = manufactureButton.Enabled
                = specialFunctionsButton.Enabled = isConnected;
        }

        private void ShowModal(Form form)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it once the dialog returns.
            using (form)
            {
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
            }
            // The modal windows can change the link settings or lose the link, so the panel is
            // redrawn as soon as one returns.
            UpdateInfo();
        }

        private void SensorConnectButton_Click(object sender, EventArgs e)
        {
            ShowModal(new SensorConnect(api));
        }

        private void TempFormButton_Click(object sender, EventArgs e)
        {
            ShowModal(new TempForm(api));
        }

        private void DisplayFormButton_Click(object sender, EventArgs e)
        {
            ShowModal(new DisplayForm(api));
        }

        private void CheckSequenceButton_Click(object sender, EventArgs e)
        {
            ShowModal(new CheckSequenceForm(api));
        }

        private void ManufactureButton_Click(object sender, EventArgs e)
        {
            // The field is null until the first click and again after ManufactFormClosed. A second
            // click only brings the existing window to the front.
            if (manufactureForm == null)
            {
                manufactureForm = new ManufactureForm(api, this);
                manufactureForm.Show(this);
            }
            manufactureForm.Activate();
        }

        private void SpecialFunctionsButton_Click(object sender, EventArgs e)
        {
            if (specialFunctions == null)
            {
                specialFunctions = new SpecialFunctions(api, this);
                specialFunctions.Show(this);
            }
            specialFunctions.Activate();
        }

        private void ServiceButton_Click(object sender, EventArgs e)
        {
            // This window is not tracked and gets no api, so each click opens another instance.
            new ServiceForm().Show(this);
        }

        private void MainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            api.Ptm.Disconnect();
        }
    }
}
