/*
 * A settings dialog for one sensor, reached through the PTM_API object, that shows two columns of
 * labels. The left column holds values to send to the device, and the right "current" column
 * mirrors api.Ptm.Data. The left column can be filled from a seven-line text file; checkSettings
 * validates it and ShowDifference paints red any field that differs from the device. Writing takes
 * two SetSettings calls and, when needed, a command-register write; each accepted field is then
 * copied to the right column. The factoryID and currentFactoryID fields hold the numeric factory
 * IDs behind the two "#"-formatted labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using PTM_API;
using PTM_Terminal.Properties;

namespace PTM_Terminal
{
    // Класс формы для записи настроек датчика
    public class ManufactureForm : Form
    {
        // Ссылка на API для работы с датчиком
        private API api = null;
        // Ссылка на основную форму
        private MainWindow mainWindow = null;
        // Заводской ID датчика
        private int factoryID = 0;
        // Заводской ID датчика для отправки в датчик
        private int currentFactoryID = 0;
        // Координаты правого края
        private const int rightLabelSide = 316;
        // Координаты правого края для текущих данных
        private const int currentRightLabelSide = 94;
        // Описания, которые будут появляться в качестве дефолтных значений
        private const string defaultSensorMode = "TEXAS";
        private const string defaultFactoryID = "#00000";
        private const string defaultModbusID = "1";
        private const string defaultBaudRate = "19200";
        private const string defaultCountPoints = "0";
        private const string defaultLocatePoints = "0.0";
        private const string defaultPollPeriod = "1";
        // Цвет, если настройки в датчике актуальны
        private Color actualDataColor = SystemColors.ControlText;
        // Цвет, если настройки в датчике НЕ актуальны
        private Color needDownloadColor = Color.Red;
        // Временные стринги для чтения настроек из файла;
        private String fromFileSensorMode;
        /// <summary>
        /// TempSettingsFromFile fills these fields from the left column's label texts after a
        /// successful import or write; the factory ID text is stored with its "#" prefix.
        /// </summary>
        private String fromFileFactoryID;
        private String fromFileModbusID;
        private String fromFileBaudRate;
        private String fromFileCountPoints;
        private String fromFileLocatePoints;
        private String fromFilePollPeriod;

        // Конструктор
        public ManufactureForm(API api, MainWindow mainWindow)
        {
            // The labels are created in InitializeComponent, so it has to run before any label is
            // assigned below.
            InitializeComponent();
            this.api = api;
            this.mainWindow = mainWindow;
            // setDefaultMeanings(true) below overwrites this label with the device's mode string.
            if (this.api.Ptm.Data.SensorMode)
            {
                this.sensorModeLabel.Text = "DALLAS";
            }
            else
            {
                this.sensorModeLabel.Text = defaultSensorMode;
            }
            // Loads both columns from api.Ptm.Data, so the two columns match when the form opens.
            // ShowDifference is not called here, so the labels keep their designer colours.
            this.setDefaultMeanings(true);
        }

        // Метод, устанавливающий значения полей по умолчанию
        private void setDefaultMeanings(bool flag=true)
        {
            // В случае установки по умолчанию в обеих столбцах - данные берутся из датчика, нужно это проверять в начале, иначе будет поиск в null
            if (flag)
            {
                // With flag true the left column is rebuilt from the device as well, and the
                // numeric factoryID is reset. This undoes a failed import, including any value
                // checkSettings has already written into factoryID.
                this.sensorModeLabel.Text = this.api.Ptm.GetSensorModeAsString();
                this.factoryID = this.api.Ptm.Data.FactoryID;
                this.modbusIDLabel.Text = this.api.Ptm.Data.SlaveID.ToString();
                this.baudRateLabel.Text = this.api.Ptm.Data.BaudRate.ToString();
                this.countPointsLabel.Text = this.api.Ptm.Data.CountPoints.ToString();
                this.locatePointsLabel.Text = this.api.Ptm.Data.LocatePoints.ToString();
                this.pollPeriodLabel.Text = this.api.Ptm.Data.PollPeriod.ToString();
            }
            // The right column is always rebuilt from api.Ptm.Data, whatever the flag is.
            this.currentSensorModeLabel.Text = this.api.Ptm.GetSensorModeAsString();
            this.currentFactoryID = this.api.Ptm.Data.FactoryID;
            this.currentModbusIDLabel.Text = this.api.Ptm.Data.SlaveID.ToString();
            this.currentBaudRateLabel.Text = this.api.Ptm.Data.BaudRate.ToString();
            this.currentCountPointsLabel.Text = this.api.Ptm.Data.CountPoints.ToString();
            this.currentLocatePointsLabel.Text = this.api.Ptm.Data.LocatePoints.ToString();
            this.currentPollPeriodLabel.Text = this.api.Ptm.Data.PollPeriod.ToString();
            // The ID is padded to five digits with a "#" prefix. For example, 7 is shown as
            // "#00007".
            this.factoryIDLabel.Text = string.Format("#{0:d5}", this.factoryID);
            this.currentFactoryIDLabel.Text = string.Format("#{0:d5}", this.currentFactoryID);
        }

        // Метод, реагирующий на нажатие кнопки чтения параметров из файла
        private void ImportButton_Click(object sender, EventArgs e)
        {
            // This is the folder SetLastPath stored after the last open or save dialog.
            string path = Settings.Default.LastFolderToSaveSettingsPTM;
            // The dialog starts in the remembered folder. The first filter entry shows all files,
            // so text files saved by SaveToFileButton_Click are visible.
            OpenFileDialog openFileDialog1 = new OpenFileDialog()
            {
                InitialDirectory = @path,
                Filter = "Все файлы(*.*)|*.*|Документ Adobe Reader(*.pdf)|*.pdf",
                DefaultExt = "*.*",
                FileName = "",
                Title = "Укажите директорию и имя файла для сохранения"
        };

            // On Cancel nothing changes: both columns and the remembered folder stay as they were.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The folder is remembered as soon as a file is chosen, before its contents are
                // checked.
                this.SetLastPath(openFileDialog1.FileName);
                // ReadLine returns null once the file runs out, which leaves the label empty. A
                // short file therefore fails the check at its first missing line, and the order of
                // the seven lines must match the order that SaveToFileButton_Click writes.
                using (StreamReader streamReader = new StreamReader(openFileDialog1.OpenFile()))
                {
                    // Считываем данные из файла построчно
                    this.sensorModeLabel.Text = streamReader.ReadLine();
                    // The file holds the factory ID as plain decimal without the "#" prefix, which
                    // is how SaveToFileButton_Click writes it, for example "42".
                    this.factoryIDLabel.Text = streamReader.ReadLine();
                    this.modbusIDLabel.Text = streamReader.ReadLine();
                    this.baudRateLabel.Text = streamReader.ReadLine();
                    this.countPointsLabel.Text = streamReader.ReadLine();
                    this.locatePointsLabel.Text = streamReader.ReadLine();
                    this.pollPeriodLabel.Text = streamReader.ReadLine();
                }
                // The check has to run before the "#" prefix is added, because int.TryParse would
                // reject "#00042". When it fails, both columns are reset from the device, which
                // drops the partly imported text.
                if (this.checkSettings())
                {
                    // Преобразуем на десятичное представление
                    this.factoryID = Convert.ToInt32(this.factoryIDLabel.Text);
                    // For example, "42" is converted to 42 and shown as "#00042". checkSettings
                    // has already stored the same number in factoryID through its out argument.
                    this.factoryIDLabel.Text = string.Format("#{0:d5}", Convert.ToInt32(this.factoryIDLabel.Text));
                    // The snapshot is taken after formatting, so fromFileFactoryID holds the
                    // "#00042" form.
                    this.TempSettingsFromFile();
                    // Colours each left label red or normal against the device values.
                    this.ShowDifference();
                }
                else 
                {
                    // checkSettings has already shown a message naming the bad line. Later lines
                    // of the file were never checked.
                    this.setDefaultMeanings(true);
                    this.ShowDifference();
                }
            }
        }

        // Метод, временно сохраняющий в стринги настроек из файла (для восстановления значений при кривой записи в датчик)
        private void TempSettingsFromFile()
        {
            // Copies the seven left-column texts as they stand. After an import or a successful
            // write they form the current snapshot.
            this.fromFileSensorMode = this.sensorModeLabel.Text;
            this.fromFileFactoryID = this.factoryIDLabel.Text;
            this.fromFileModbusID = this.modbusIDLabel.Text;
            this.fromFileBaudRate = this.baudRateLabel.Text;
            this.fromFileCountPoints = this.countPointsLabel.Text;
            this.fromFileLocatePoints = this.locatePointsLabel.Text;
            this.fromFilePollPeriod = this.pollPeriodLabel.Text;
        }

        // Метод, показывающий разницу между настройками из файла и настройками из датчика
        private void ShowDifference()
        {
            // Data.SensorMode true corresponds to "DALLAS", as in the constructor. A label naming
            // the other mode is painted red. The comparison is exact and case-sensitive, while
            // checkSettings accepts the mode text in any case.
            if (this.sensorModeLabel.Text == defaultSensorMode && this.api.Ptm.Data.SensorMode)
            {
                this.sensorModeLabel.ForeColor = this.needDownloadColor;
            }
            else if (this.sensorModeLabel.Text == "DALLAS" && !this.api.Ptm.Data.SensorMode)
            {
                this.sensorModeLabel.ForeColor = this.needDownloadColor;
            }
            else
            {
                this.sensorModeLabel.ForeColor = this.actualDataColor;
            }
            // factoryID is an int, while the device value is compared through its string form, so
            // both sides are rendered as plain decimal text.
            if (this.factoryID.ToString() != this.api.Ptm.Data.FactoryID.ToString())
            {
                this.factoryIDLabel.ForeColor = this.needDownloadColor;
            }
            else
            {
                this.factoryIDLabel.ForeColor = this.actualDataColor;
            }
            // The remaining fields compare label text with the device value's ToString, so the
            // text itself must match. For example, "019200" passes checkSettings as 19200 but
            // differs from "19200" and shows red.
            if (this.modbusIDLabel.Text != this.api.Ptm.Data.SlaveID.ToString())
            {
                this.modbusIDLabel.ForeColor = this.needDownloadColor;
            }
            else
            {
                this.modbusIDLabel.ForeColor = this.actualDataColor;
            }
            if (this.baudRateLabel.Text != this.api.Ptm.Data.BaudRate.ToString())
            {
                this.baudRateLabel.ForeColor = this.needDownloadColor;
            }
            else
            {
                this.baudRateLabel.ForeColor = this.actualDataColor;
            }
            if (this.countPointsLabel.Text != this.api.Ptm.Data.CountPoints.ToString())
            {
                 this.countPointsLabel.ForeColor = this.needDownloadColor;
            }
            else
            {
                 this.countPointsLabel.ForeColor = this.actualDataColor;
            }
            // A file line such as "0.50" shows red against a device value of 0.5, which renders as
            // "0.5", even though the numbers are equal.
            if (this.locatePointsLabel.Text != this.api.Ptm.Data.LocatePoints.ToString())
            {
                this.locatePointsLabel.ForeColor = this.needDownloadColor;
            }
            else
            {
                this.locatePointsLabel.ForeColor = this.actualDataColor;
            }
            if (this.pollPeriodLabel.Text != this.api.Ptm.Data.PollPeriod.ToString())
            {
                this.pollPeriodLabel.ForeColor = this.needDownloadColor;
            }
            else
            {
                this.pollPeriodLabel.ForeColor = this.actualDataColor;
            }
        }

        // Метод, реагирующий на нажатие кнопки записи параметров в датчик
        private void WriteSettingsButton_Click(object sender, EventArgs e)
        {
            // Set to true only when a mode command is sent and the call returns true.
            bool sensorModeFlag = false;
            // The buttons are disabled for the whole write, and every exit path below enables them
            // again.
            this.EnableElements(false);
            // Пытаемся записать настройки обмена, отдельный запрос нужен, так как скорость передачи возвращается не до конца и сбрасывает слейв адрес
            Dictionary<string, byte> resultCurrent = this.api.Ptm.SetSettings(0xFFFF, Convert.ToByte(this.modbusIDLabel.Text), 0xFF, 0xFF, Convert.ToUInt32(this.baudRateLabel.Text), 0xFF, 100, 0xFF, 0xFFFF, false);
            // The first SetSettings call carries only the left slave ID and baud rate. Each named
            // entry of the returned dictionary holds a per-field code: 2 or 3 is taken as
            // accepted, and the right label then copies the left one.
            if (resultCurrent["slaveID"] == 3 || resultCurrent["slaveID"] == 2)
            {
                this.currentModbusIDLabel.Text = this.modbusIDLabel.Text;
            }
            if (resultCurrent["baudRate"] == 3 || resultCurrent["baudRate"] == 2)
            {
                this.currentBaudRateLabel.Text = this.baudRateLabel.Text;
            }
            // An overall code of 3 or more lets the second stage run; anything lower falls through
            // to the exchange-settings error message.
            if (resultCurrent["result"] >= 3)
            {
                // Пытаемся записать остальные настройки
                Dictionary<string, byte> result = this.api.Ptm.SetSettings(Convert.ToUInt16(this.factoryID), 0xFF, 0xFF, 0xFF, 0xFFFFFFFF, Convert.ToUInt16(this.countPointsLabel.Text), Convert.ToSingle(this.locatePointsLabel.Text), Convert.ToUInt16(this.pollPeriodLabel.Text), 0xFFFF, true);
                
                // Пытаемся записать режим работы датчика температуры
                if (this.api.Ptm.Data.SensorMode && this.sensorModeLabel.Text.ToUpper() == defaultSensorMode)
                {
                    // The command is sent only when the requested mode differs from the device's
                    // current mode, and the same value is used in both directions.
                    sensorModeFlag = this.api.Ptm.SetCommandRegistr(0x4D44);
                }
                else if (!this.api.Ptm.Data.SensorMode && this.sensorModeLabel.Text.ToUpper() == "DALLAS")
                {
                    sensorModeFlag = this.api.Ptm.SetCommandRegistr(0x4D44);
                }
                else
                {
                    // Reached when the left mode already matches the device, or when it is neither
                    // mode name. Nothing is sent, and the right mode label keeps its text.
                    sensorModeFlag = false;
                }
                // The right label takes the left text exactly as typed, so its letter case can
                // differ from what GetSensorModeAsString returns.
                if (sensorModeFlag)
                    this.currentSensorModeLabel.Text = this.sensorModeLabel.Text;
                // The factory ID sent is the int factoryID, converted to ushort; checkSettings
                // limits it to 1..65535. On acceptance the right label takes the "#"-formatted
                // text and currentFactoryID takes the number.
                if (result["factoryID"] == 3 || result["factoryID"] == 2)
                {
                    this.currentFactoryIDLabel.Text = this.factoryIDLabel.Text;
                    this.currentFactoryID = this.factoryID;
                }
                if (result["countPoints"] == 3 || result["countPoints"] == 2)
                {
                    this.currentCountPointsLabel.Text = this.countPointsLabel.Text;
                }
                if (result["pollPeriod"] == 3 || result["pollPeriod"] == 2)
                {
                    this.currentPollPeriodLabel.Text = this.pollPeriodLabel.Text;
                }
                if (result["locatePoints"] == 3 || result["locatePoints"] == 2)
                {
                    this.currentLocatePointsLabel.Text = this.locatePointsLabel.Text;
                }
                // On success, only the "current" column is reloaded from the device data (flag
                // false), so the imported values stay on the left. They are then kept as the new
                // snapshot.
                if (result["result"] >= 3)
                {
                    this.setDefaultMeanings(false);
                    this.TempSettingsFromFile();
                    this.ShowDifference();
                    MessageBox.Show("ОК", "Успешно", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.EnableElements(true);
                    return;
                }
                // Если сюда дошло, то произошла ошибка
                MessageBox.Show("Произошла ошибка при записи настроек.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Entries with codes 2 or 3 were already copied to the right column above, so a
                // partly failed write still shows those as current. ShowDifference is not rerun on
                // this path.
                this.EnableElements(true);
                return;
            }
            // Если сюда дошло, то произошла ошибка
            MessageBox.Show("Произошла ошибка при записи настроек обмена.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // The slave ID and baud rate labels may already have been copied by the checks at the
            // top, even though the overall result failed.
            this.EnableElements(true);
        }

        // Метод, переключающий элементы в состояние enable или disable. Используется при записи настроек
        private void EnableElements(bool enable)
        {
            this.writeSettingsButton.Enabled = enable;
            this.SaveToFileButton.Enabled = enable;
            this.importButton.Enabled = enable;
        }

        // Метод, реагирующий на нажатие кнопки записи файла
        private void SaveToFileButton_Click(object sender, EventArgs e)
        {
            /*
             * 1 строка -- тип датчика
             * 2 строка -- заводской ID
             * 3 строка -- MODBUS ID
             * 4 строка -- Baudrate
             * 5 строка -- Количество точек
             * 6 строка -- Шаг расположения точек
             * 7 строка -- Период опроса
            */
            string defaultFileName = string.Format("ПТМ-{0}-{1}-{2}", this.api.Ptm.Data.FactoryID, this.api.Ptm.GetSensorModeAsString(), this.api.Ptm.Data.CountPoints) + ".txt";
            // The name uses the device's values, with the factory ID unpadded. For example,
            // factory ID 42 with 8 points gives "ПТМ-42-<mode>-8.txt", where <mode> is
            // GetSensorModeAsString.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = defaultFileName;
            saveFileDialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // The save dialog shares the remembered folder with the import dialog.
            saveFileDialog.InitialDirectory = Settings.Default.LastFolderToSaveSettingsPTM;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The folder is remembered before the file is written, so it is stored even if the
                // write throws.
                this.SetLastPath(saveFileDialog.FileName);
                // FileMode.Create truncates an existing file of the same name before the write.
                using (StreamWriter streamWriter = new StreamWriter(new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write)))
                {
                    // The seven values are separated by CRLF with no line break after the last
                    // one, in the same order that ImportButton_Click reads them. The values
                    // written are the ones the device currently holds.
                    streamWriter.Write("{0}\r\n{1}\r\n{2}\r\n{3}\r\n{4}\r\n{5}\r\n{6}",
                        this.api.Ptm.GetSensorModeAsString(), 
                        this.api.Ptm.Data.FactoryID,
                        this.api.Ptm.Data.SlaveID, 
                        this.api.Ptm.Data.BaudRate,
                        this.api.Ptm.Data.CountPoints,
                        this.api.Ptm.Data.LocatePoints,
                        this.api.Ptm.Data.PollPeriod
                    );
                    streamWriter.Close();
                }
            }
        }

        // Метод проверки корректности настроек
        private bool checkSettings()
        {
            // Проверка на режим работы датчика
            if (sensorModeLabel.Text.ToUpper() != defaultSensorMode && sensorModeLabel.Text.ToUpper() != "DALLAS")
            {
                // Fields are checked in file order, and the first failure shows a message naming
                // its line (1 to 7) and returns false. The mode check ignores case, so "dallas"
                // passes.
                MessageBox.Show("Неверный формат.\nСтрока: 1", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Проверка на заводской ID
            if (int.TryParse(factoryIDLabel.Text, out this.factoryID))
            {
                // TryParse writes straight into the factoryID field, so a rejected value stays
                // there: 0 for a bad format, or for example 70000 when out of range. The 1..65535
                // range fits the ushort conversion used when writing.
                if (this.factoryID < 1 || this.factoryID > 65535)
                {
                    MessageBox.Show("Недопустимое значение\nСтрока: 2", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Неверный формат.\nСтрока: 2", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Проверка на MODBUS ID
            if (int.TryParse(modbusIDLabel.Text, out int tempModbusID))
            {
                // The range 1..255 matches the Convert.ToByte applied to this text when writing.
                if (tempModbusID < 1 || tempModbusID > 255)
                {
                    MessageBox.Show("Недопустимое значение\nСтрока: 3", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Неверный формат.\nСтрока: 3", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Проверка на скорость обмена
            if (int.TryParse(baudRateLabel.Text, out int tempBaudRate))
            {
                if (tempBaudRate != 19200 && tempBaudRate != 9600)
                {
                    MessageBox.Show("Недопустимое значение\nСтрока: 4", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Неверный формат.\nСтрока: 4", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Проверка на количество точек
            if (int.TryParse(countPointsLabel.Text, out int tempCountPoints))
            {
                // Both ends are inclusive, so 0 and 32 points are accepted.
                if (tempCountPoints < 0 || tempCountPoints > 32)
                {
                    MessageBox.Show("Недопустимое значение\nСтрока: 5", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Неверный формат.\nСтрока: 5", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Проверка на шаг расположения точек
            if (float.TryParse(locatePointsLabel.Text, out float tempLocatePoints))
            {
                // Limits are inclusive: 0.05 and 25 pass, 0.04 fails. float.TryParse uses the
                // current culture, so the decimal separator in the file must match it.
                if (tempLocatePoints < 0.05f || tempLocatePoints > 25)
                {
                    MessageBox.Show("Недопустимое значение\nСтрока: 6", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Неверный формат.\nСтрока: 6", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Проверка на период опроса точек
            if (int.TryParse(pollPeriodLabel.Text, out int tempPollPeriod))
            {
                // Если TEXAS
                if (sensorModeLabel.Text.ToUpper() == defaultSensorMode)
                {
                    if (tempPollPeriod < 1 || tempPollPeriod > 60)
                    {
                        MessageBox.Show("Недопустимое значение для TEXAS\nСтрока: 7", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                // Если DALLAS
                else
                {
                    if (tempPollPeriod < 10 || tempPollPeriod > 60)
                    {
                        MessageBox.Show("Недопустимое значение для DALLAS\nСтрока: 7", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Неверный формат.\nСтрока: 7", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Reached only when all seven values pass. factoryID then holds the parsed factory ID.
            return true;
        }

        // Функции для обновления координат x при изменении размера лейблов, чтобы они оставались выровненными по правому краю
        private void SensorModeLabel_SizeChanged(object sender, EventArgs e)
        {
            // AutoSize changes the width whenever the text changes, so x is moved to keep the
            // right edge at 316. For example, "TEXAS" at width 45 gives x = 271, the designer
            // position.
            int newCoordX = rightLabelSide - sensorModeLabel.Size.Width;
            sensorModeLabel.Location = new Point(newCoordX, sensorModeLabel.Location.Y);
        }

        private void FactoryIDLabel_SizeChanged(object sender, EventArgs e)
        {
            // For example, "#00042" at width 49 gives x = 316 - 49 = 267.
            int newCoordX = rightLabelSide - factoryIDLabel.Size.Width;
            factoryIDLabel.Location = new Point(newCoordX, factoryIDLabel.Location.Y);
        }

        private void ModbusIDLabel_SizeChanged(object sender, EventArgs e)
        {
            // A two-digit slave ID widens the label, and x moves left by the same amount.
            int newCoordX = rightLabelSide - modbusIDLabel.Size.Width;
            modbusIDLabel.Location = new Point(newCoordX, modbusIDLabel.Location.Y);
        }

        private void BaudRateLabel_SizeChanged(object sender, EventArgs e)
        {
            // "19200" at width 42 gives x = 274, as set in the designer.
            int newCoordX = rightLabelSide - baudRateLabel.Size.Width;
            baudRateLabel.Location = new Point(newCoordX, baudRateLabel.Location.Y);
        }

        private void CountPointsLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = rightLabelSide - countPointsLabel.Size.Width;
            countPointsLabel.Location = new Point(newCoordX, countPointsLabel.Location.Y);
        }

        private void LocatePointsLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = rightLabelSide - locatePointsLabel.Size.Width;
            locatePointsLabel.Location = new Point(newCoordX, locatePointsLabel.Location.Y);
        }

        private void PollPeriodLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = rightLabelSide - pollPeriodLabel.Size.Width;
            pollPeriodLabel.Location = new Point(newCoordX, pollPeriodLabel.Location.Y);
        }

        /// <summary>
        /// The same right-edge rule for the "current" column, with the edge at x = 94. For example,
        /// a width of 45 gives x = 49.
        /// </summary>
        private void CurrentSensorModeLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = currentRightLabelSide - currentSensorModeLabel.Size.Width;
            currentSensorModeLabel.Location = new Point(newCoordX, currentSensorModeLabel.Location.Y);
        }

        private void CurrentFactoryIDLabel_SizeChanged(object sender, EventArgs e)
        {
            // "#00000" at width 49 gives x = 94 - 49 = 45, the designer position.
            int newCoordX = currentRightLabelSide - currentFactoryIDLabel.Size.Width;
            currentFactoryIDLabel.Location = new Point(newCoordX, currentFactoryIDLabel.Location.Y);
        }

        private void CurrentModbusIDLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = currentRightLabelSide - currentModbusIDLabel.Size.Width;
            currentModbusIDLabel.Location = new Point(newCoordX, currentModbusIDLabel.Location.Y);
        }

        private void CurrentCountPointsLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = currentRightLabelSide - currentCountPointsLabel.Size.Width;
            currentCountPointsLabel.Location = new Point(newCoordX, currentCountPointsLabel.Location.Y);
        }

        private void CurrentBaudRateLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = currentRightLabelSide - currentBaudRateLabel.Size.Width;
            currentBaudRateLabel.Location = new Point(newCoordX, currentBaudRateLabel.Location.Y);
        }

        private void CurrentLocatePointsLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = currentRightLabelSide - currentLocatePointsLabel.Size.Width;
            currentLocatePointsLabel.Location = new Point(newCoordX, currentLocatePointsLabel.Location.Y);
        }

        /// <summary>
        /// Wired to FormClosed in InitializeComponent, so it runs for every way of closing the
        /// form.
        /// </summary>
        private void ManufactureForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the main window know this form has closed.
            this.mainWindow.ManufactFormClosed();
        }

        /// <summary>
        /// "10" at width 21 gives x = 73, as in the designer.
        /// </summary>
        private void CurrentPollPeriodLabel_SizeChanged(object sender, EventArgs e)
        {
            int newCoordX = currentRightLabelSide - currentPollPeriodLabel.Size.Width;
            currentPollPeriodLabel.Location = new Point(newCoordX, currentPollPeriodLabel.Location.Y);
        }

        // Метод, записывающий последний путь в настройки
        private void SetLastPath(string namefile)
        {
            // Keeps everything before the last directory separator. For example, "C:\data\a.txt"
            // gives "C:\data" on Windows and "/data/a.txt" gives "/data" under Mono. It is saved
            // at once, so the next dialog opens in that folder.
            int lastSeparator = namefile.LastIndexOf(Path.DirectorySeparatorChar);
            // Names returned by the dialogs are full paths, so a separator is present; a name
            // without one would make LastIndexOf return -1 and Substring throw.
            string lastPath = namefile.Substring(0, lastSeparator);
            Settings.Default.LastFolderToSaveSettingsPTM = lastPath;
            Settings.Default.Save();
        }

        /// <summary>
        /// Container for designer components; it is disposed only when Dispose runs with disposing
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two group boxes and buttons, and wires the Click, SizeChanged and FormClosed
        /// handlers. Layout is suspended while the controls are set up and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.importButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sensorModeLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pollPeriodLabel = new System.Windows.Forms.Label();
            this.locatePointsLabel = new System.Windows.Forms.Label();
            this.countPointsLabel = new System.Windows.Forms.Label();
            this.baudRateLabel = new System.Windows.Forms.Label();
            this.modbusIDLabel = new System.Windows.Forms.Label();
            this.factoryIDLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.writeSettingsButton = new System.Windows.Forms.Button();
            this.SaveToFileButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.currentPollPeriodLabel = new System.Windows.Forms.Label();
            this.currentLocatePointsLabel = new System.Windows.Forms.Label();
            this.currentCountPointsLabel = new System.Windows.Forms.Label();
            this.currentBaudRateLabel = new System.Windows.Forms.Label();
            this.currentModbusIDLabel = new System.Windows.Forms.Label();
            this.currentFactoryIDLabel = new System.Windows.Forms.Label();
            this.currentSensorModeLabel = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(12, 216);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(115, 35);
            this.importButton.TabIndex = 0;
            this.importButton.Text = "Импорт настроек из файла";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(6, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(309, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Заводской ID ..........................................................................";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(6, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(310, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "MODBUS ID .............................................................................";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(6, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(308, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "Скорость передачи (бод/с) ................................................";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.sensorModeLabel);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.pollPeriodLabel);
            this.groupBox1.Controls.Add(this.locatePointsLabel);
            this.groupBox1.Controls.Add(this.countPointsLabel);
            this.groupBox1.Controls.Add(this.baudRateLabel);
            this.groupBox1.Controls.Add(this.modbusIDLabel);
            this.groupBox1.Controls.Add(this.factoryIDLabel);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 199);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Настройки, которые будут записаны в датчик";
            // 
            // sensorModeLabel
            // 
            this.sensorModeLabel.AutoSize = true;
            this.sensorModeLabel.Location = new System.Drawing.Point(271, 28);
            this.sensorModeLabel.Name = "sensorModeLabel";
            this.sensorModeLabel.Size = new System.Drawing.Size(45, 15);
            this.sensorModeLabel.TabIndex = 15;
            this.sensorModeLabel.Text = "TEXAS";
            this.sensorModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sensorModeLabel.SizeChanged += new System.EventHandler(this.SensorModeLabel_SizeChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(6, 28);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(309, 15);
            this.label8.TabIndex = 14;
            this.label8.Text = "Тип используемых датчиков .............................................";
            // 
            // pollPeriodLabel
            // 
            this.pollPeriodLabel.AutoSize = true;
            this.pollPeriodLabel.Location = new System.Drawing.Point(295, 172);
            this.pollPeriodLabel.Name = "pollPeriodLabel";
            this.pollPeriodLabel.Size = new System.Drawing.Size(21, 15);
            this.pollPeriodLabel.TabIndex = 13;
            this.pollPeriodLabel.Text = "10";
            this.pollPeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.pollPeriodLabel.SizeChanged += new System.EventHandler(this.PollPeriodLabel_SizeChanged);
            // 
            // locatePointsLabel
            // 
            this.locatePointsLabel.AutoSize = true;
            this.locatePointsLabel.Location = new System.Drawing.Point(292, 148);
            this.locatePointsLabel.Name = "locatePointsLabel";
            this.locatePointsLabel.Size = new System.Drawing.Size(24, 15);
            this.locatePointsLabel.TabIndex = 12;
            this.locatePointsLabel.Text = "0.0";
            this.locatePointsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.locatePointsLabel.SizeChanged += new System.EventHandler(this.LocatePointsLabel_SizeChanged);
            // 
            // countPointsLabel
            // 
            this.countPointsLabel.AutoSize = true;
            this.countPointsLabel.Location = new System.Drawing.Point(302, 124);
            this.countPointsLabel.Name = "countPointsLabel";
            this.countPointsLabel.Size = new System.Drawing.Size(14, 15);
            this.countPointsLabel.TabIndex = 11;
            this.countPointsLabel.Text = "0";
            this.countPointsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.countPointsLabel.SizeChanged += new System.EventHandler(this.CountPointsLabel_SizeChanged);
            // 
            // baudRateLabel
            // 
            this.baudRateLabel.AutoSize = true;
            this.baudRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.baudRateLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.baudRateLabel.Location = new System.Drawing.Point(274, 100);
            this.baudRateLabel.Name = "baudRateLabel";
            this.baudRateLabel.Size = new System.Drawing.Size(42, 15);
            this.baudRateLabel.TabIndex = 10;
            this.baudRateLabel.Text = "19200";
            this.baudRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.baudRateLabel.SizeChanged += new System.EventHandler(this.BaudRateLabel_SizeChanged);
            // 
            // modbusIDLabel
            // 
            this.modbusIDLabel.AutoSize = true;
            this.modbusIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.modbusIDLabel.Location = new System.Drawing.Point(302, 76);
            this.modbusIDLabel.Name = "modbusIDLabel";
            this.modbusIDLabel.Size = new System.Drawing.Size(14, 15);
            this.modbusIDLabel.TabIndex = 9;
            this.modbusIDLabel.Text = "1";
            this.modbusIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.modbusIDLabel.SizeChanged += new System.EventHandler(this.ModbusIDLabel_SizeChanged);
            // 
            // factoryIDLabel
            // 
            this.factoryIDLabel.AutoSize = true;
            this.factoryIDLabel.Enabled = false;
            this.factoryIDLabel.Location = new System.Drawing.Point(267, 50);
            this.factoryIDLabel.Name = "factoryIDLabel";
            this.factoryIDLabel.Size = new System.Drawing.Size(49, 15);
            this.factoryIDLabel.TabIndex = 8;
            this.factoryIDLabel.Text = "#00000";
            this.factoryIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.factoryIDLabel.SizeChanged += new System.EventHandler(this.FactoryIDLabel_SizeChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(6, 172);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(309, 15);
            this.label6.TabIndex = 6;
            this.label6.Text = "Период опроса точек измерения (сек.) .........................";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(6, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(309, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "Шаг расположения точек (м.) ...........................................";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(6, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(308, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "Количество точек измерения (шт.) ................................";
            // 
            // writeSettingsButton
            // 
            this.writeSettingsButton.Location = new System.Drawing.Point(216, 216);
            this.writeSettingsButton.Name = "writeSettingsButton";
            this.writeSettingsButton.Size = new System.Drawing.Size(118, 35);
            this.writeSettingsButton.TabIndex = 5;
            this.writeSettingsButton.Text = "Записать в датчик";
            this.writeSettingsButton.UseVisualStyleBackColor = true;
            this.writeSettingsButton.Click += new System.EventHandler(this.WriteSettingsButton_Click);
            // 
            // SaveToFileButton
            // 
            this.SaveToFileButton.Location = new System.Drawing.Point(345, 216);
            this.SaveToFileButton.Name = "SaveToFileButton";
            this.SaveToFileButton.Size = new System.Drawing.Size(100, 35);
            this.SaveToFileButton.TabIndex = 6;
            this.SaveToFileButton.Text = "Сохранить в файл";
            this.SaveToFileButton.UseVisualStyleBackColor = true;
            this.SaveToFileButton.Click += new System.EventHandler(this.SaveToFileButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.currentPollPeriodLabel);
            this.groupBox2.Controls.Add(this.currentLocatePointsLabel);
            this.groupBox2.Controls.Add(this.currentCountPointsLabel);
            this.groupBox2.Controls.Add(this.currentBaudRateLabel);
            this.groupBox2.Controls.Add(this.currentModbusIDLabel);
            this.groupBox2.Controls.Add(this.currentFactoryIDLabel);
            this.groupBox2.Controls.Add(this.currentSensorModeLabel);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(345, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(100, 199);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Текущие";
            // 
            // currentPollPeriodLabel
            // 
            this.currentPollPeriodLabel.AutoSize = true;
            this.currentPollPeriodLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.currentPollPeriodLabel.Location = new System.Drawing.Point(73, 172);
            this.currentPollPeriodLabel.Name = "currentPollPeriodLabel";
            this.currentPollPeriodLabel.Size = new System.Drawing.Size(21, 15);
            this.currentPollPeriodLabel.TabIndex = 16;
            this.currentPollPeriodLabel.Text = "10";
            this.currentPollPeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.currentPollPeriodLabel.SizeChanged += new System.EventHandler(this.CurrentPollPeriodLabel_SizeChanged);
            // 
            // currentLocatePointsLabel
            // 
            this.currentLocatePointsLabel.AutoSize = true;
            this.currentLocatePointsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.currentLocatePointsLabel.Location = new System.Drawing.Point(70, 148);
            this.currentLocatePointsLabel.Name = "currentLocatePointsLabel";
            this.currentLocatePointsLabel.Size = new System.Drawing.Size(24, 15);
            this.currentLocatePointsLabel.TabIndex = 16;
            this.currentLocatePointsLabel.Text = "0.0";
            this.currentLocatePointsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.currentLocatePointsLabel.SizeChanged += new System.EventHandler(this.CurrentLocatePointsLabel_SizeChanged);
            // 
            // currentCountPointsLabel
            // 
            this.currentCountPointsLabel.AutoSize = true;
            this.currentCountPointsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.currentCountPointsLabel.Location = new System.Drawing.Point(80, 124);
            this.currentCountPointsLabel.Name = "currentCountPointsLabel";
            this.currentCountPointsLabel.Size = new System.Drawing.Size(14, 15);
            this.currentCountPointsLabel.TabIndex = 16;
            this.currentCountPointsLabel.Text = "0";
            this.currentCountPointsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.currentCountPointsLabel.SizeChanged += new System.EventHandler(this.CurrentCountPointsLabel_SizeChanged);
            // 
            // currentBaudRateLabel
            // 
            this.currentBaudRateLabel.AutoSize = true;
            this.currentBaudRateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.currentBaudRateLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.currentBaudRateLabel.Location = new System.Drawing.Point(52, 100);
            this.currentBaudRateLabel.Name = "currentBaudRateLabel";
            this.currentBaudRateLabel.Size = new System.Drawing.Size(42, 15);
            this.currentBaudRateLabel.TabIndex = 16;
            this.currentBaudRateLabel.Text = "19200";
            this.currentBaudRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.currentBaudRateLabel.SizeChanged += new System.EventHandler(this.CurrentBaudRateLabel_SizeChanged);
            // 
            // currentModbusIDLabel
            // 
            this.currentModbusIDLabel.AutoSize = true;
            this.currentModbusIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.currentModbusIDLabel.Location = new System.Drawing.Point(80, 76);
            this.currentModbusIDLabel.Name = "currentModbusIDLabel";
            this.currentModbusIDLabel.Size = new System.Drawing.Size(14, 15);
            this.currentModbusIDLabel.TabIndex = 16;
            this.currentModbusIDLabel.Text = "1";
            this.currentModbusIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.currentModbusIDLabel.SizeChanged += new System.EventHandler(this.CurrentModbusIDLabel_SizeChanged);
            // 
            // currentFactoryIDLabel
            // 
            this.currentFactoryIDLabel.AutoSize = true;
            this.currentFactoryIDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.currentFactoryIDLabel.Location = new System.Drawing.Point(45, 50);
            this.currentFactoryIDLabel.Name = "currentFactoryIDLabel";
            this.currentFactoryIDLabel.Size = new System.Drawing.Size(49, 15);
            this.currentFactoryIDLabel.TabIndex = 16;
            this.currentFactoryIDLabel.Text = "#00000";
            this.currentFactoryIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.currentFactoryIDLabel.SizeChanged += new System.EventHandler(this.CurrentFactoryIDLabel_SizeChanged);
            // 
            // currentSensorModeLabel
            // 
            this.currentSensorModeLabel.AutoSize = true;
            this.currentSensorModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.currentSensorModeLabel.Location = new System.Drawing.Point(49, 28);
            this.currentSensorModeLabel.Name = "currentSensorModeLabel";
            this.currentSensorModeLabel.Size = new System.Drawing.Size(45, 15);
            this.currentSensorModeLabel.TabIndex = 16;
            this.currentSensorModeLabel.Text = "TEXAS";
            this.currentSensorModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.currentSensorModeLabel.SizeChanged += new System.EventHandler(this.CurrentSensorModeLabel_SizeChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label15.Location = new System.Drawing.Point(6, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(88, 15);
            this.label15.TabIndex = 17;
            this.label15.Text = "...........................";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label16.Location = new System.Drawing.Point(6, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(88, 15);
            this.label16.TabIndex = 18;
            this.label16.Text = "...........................";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label17.Location = new System.Drawing.Point(6, 76);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(88, 15);
            this.label17.TabIndex = 19;
            this.label17.Text = "...........................";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label18.Location = new System.Drawing.Point(6, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(88, 15);
            this.label18.TabIndex = 20;
            this.label18.Text = "...........................";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label19.Location = new System.Drawing.Point(6, 124);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(88, 15);
            this.label19.TabIndex = 21;
            this.label19.Text = "...........................";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label20.Location = new System.Drawing.Point(6, 148);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(88, 15);
            this.label20.TabIndex = 22;
            this.label20.Text = "...........................";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label21.Location = new System.Drawing.Point(6, 172);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(88, 15);
            this.label21.TabIndex = 23;
            this.label21.Text = "...........................";
            // 
            // ManufactureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 263);
            this.Controls.Add(this.SaveToFileButton);
            this.Controls.Add(this.writeSettingsButton);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.groupBox2);
            this.MaximizeBox = false;
            this.Name = "ManufactureForm";
            this.Text = "ManufactureForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ManufactureForm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The designer sets Enabled to false, so this label is drawn greyed. Its text still
        /// changes through code.
        /// </summary>
        private System.Windows.Forms.Label factoryIDLabel;
        private System.Windows.Forms.Label modbusIDLabel;
        private System.Windows.Forms.Button writeSettingsButton;
        private System.Windows.Forms.Label baudRateLabel;
        private System.Windows.Forms.Label countPointsLabel;
        private System.Windows.Forms.Label locatePointsLabel;
        private System.Windows.Forms.Label pollPeriodLabel;
        private System.Windows.Forms.Label sensorModeLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button SaveToFileButton;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The seven current* labels sit in groupBox2 and mirror the device values; each has its
        /// own SizeChanged handler that keeps its right edge at x = 94.
        /// </summary>
        private System.Windows.Forms.Label currentSensorModeLabel;
        private System.Windows.Forms.Label currentPollPeriodLabel;
        private System.Windows.Forms.Label currentLocatePointsLabel;
        private System.Windows.Forms.Label currentCountPointsLabel;
        private System.Windows.Forms.Label currentBaudRateLabel;
        private System.Windows.Forms.Label currentModbusIDLabel;
        private System.Windows.Forms.Label currentFactoryIDLabel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
    }
}
