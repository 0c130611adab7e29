/*
 * Drives MainWindow as an operator would, against the Sensor of a StandIn. Connect opens the
 * window, enters the port, clicks connect, and returns once the list has one row per sensor point.
 * Each test then opens a window through its button and checks the values the Sensor holds
 * afterwards against what the windows show. Expected temperatures use a comma separator; InCulture
 * switches to en-US only around the clicks that must read dotted input. The ManufactureForm tests
 * set the settings folder first, then compare the labels and red marks of that form's left column.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PTM_Terminal;
using PTM_Terminal.Properties;
using Xunit;

namespace PTM_Tests
{
    /// <summary>
    /// Each job as the operator runs it: the main window connected to the stand-in, its buttons
    /// opening the windows with the one API that it hands them.
    /// </summary>
    public class FormTests
    {
        private static MainWindow Connect(StandIn standIn)
        {
            MainWindow main = new MainWindow();
            main.Show();
            // Only the port is entered; the rest of the panel keeps its defaults, such as 19200
            // baud, so the sensor must start on those settings.
            Ui.Find<ComboBox>(main, "portNameBox").Text = standIn.Port;
            Ui.Click(main, "connectButton");
            // A row count equal to the sensor's CountPoints means UpdateInfo has run with a live
            // link.
            Ui.WaitFor(() => Points(main).Items.Count == standIn.Sensor.CountPoints);
            return main;
        }

        private static ListView Points(Control form)
        {
            return Ui.Find<ListView>(form, "listViewPoints");
        }

        private static string Temperature(MainWindow main, int number)
        {
            // number is 1-based, and sub-item 1 is the temperature cell that UpdateInfo fills.
            return Points(main).Items[number - 1].SubItems[1].Text;
        }

        /// <summary>
        /// Runs act on this thread with culture name, as on a system with those settings.
        /// </summary>
        private static void InCulture(string name, Action act)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The culture is saved first and restored in finally, so a failing act still gives
            // later tests on this thread their culture back.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                act();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MainWindowShowsThePointsAndALostSensorClosesTheOpenWindow()
        {
            using (StandIn standIn = new StandIn())
            using (MainWindow main = Connect(standIn))
            {
                // The formatted values follow the thread's comma separator: 20,00 for point 1 and
                // 21,75 for point 8.
                Assert.Equal("20,00°C", Temperature(main, 1));
                Assert.Equal("21,75°C", Temperature(main, 8));
                standIn.Sensor.Heat(2);
                // One heat adds five degrees, so point 2 goes from 20,25 to 25,25.
                Ui.WaitFor(() => Temperature(main, 2) == "25,25°C");

                // The sensor stops while CheckSequenceForm is open. The asserts after this hold
                // only once that window has closed and ShowModal has redrawn the panel with no
                // link.
                Ui.OnModal<CheckSequenceForm>(main, "checkSequenceButton", form => standIn.Sensor.Stop());
                Assert.Equal("Нет связи с датчиком", Ui.Find<Label>(main, "statusLabel").Text);
                Assert.False(Ui.Find<Button>(main, "checkSequenceButton").Enabled);
            }
        }

        [Fact]
        public void SensorConnectMovesTheLinkToANewSlaveIDAndSpeed()
        {
            using (StandIn standIn = new StandIn())
            using (MainWindow main = Connect(standIn))
            {
                Ui.OnModal<SensorConnect>(main, "sensorConnectButton", form =>
                {
                    Ui.Find<TextBox>(form, "slaveIDBox").Text = "";
                    // An empty ID is refused with a message, nothing is written, and the form
                    // stays open for the next attempt.
                    Assert.Equal("Задайте ID датчика", Ui.Message(() => Ui.Click(form, "SaveButton1")));
                    standIn.Sensor.Heat(1);
                    // Point 1 goes from 20,00 to 25,00 while the modal window is open, so the main
                    // list keeps updating underneath it.
                    Ui.WaitFor(() => Temperature(main, 1) == "25,00°C");

                    Ui.Find<TextBox>(form, "slaveIDBox").Text = "5";
                    Ui.Find<ComboBox>(form, "baudRateBox").SelectedItem = "9600";
                    Ui.Click(form, "SaveButton1");
                });
                // The Sensor itself now holds the new ID and speed, not only the form.
                Assert.Equal(5, standIn.Sensor.SlaveID);
                Assert.Equal(9600u, standIn.Sensor.BaudRate);

                standIn.Sensor.Heat(1);
                // A second heat takes point 1 from 25,00 to 30,00, and the reading arriving shows
                // the main window reached the sensor again on ID 5 at 9600.
                Ui.WaitFor(() => Temperature(main, 1) == "30,00°C");
                // The link panel follows the new settings rather than the ones typed before
                // connecting.
                Assert.Equal("5", Ui.Find<TextBox>(main, "slaveIDBox").Text);
                Assert.Equal("9600", Ui.Find<ComboBox>(main, "baudRateBox").Text);
            }
        }

        [Fact]
        public void TempFormWritesCountPollPeriodSpacingAndFactoryID()
        {
            using (StandIn standIn = new StandIn())
            using (MainWindow main = Connect(standIn))
            {
                Ui.OnModal<TempForm>(main, "tempFormButton", form =>
                {
                    Ui.Find<TextBox>(form, "countPointsBox").Text = "10";
                    Ui.Find<TextBox>(form, "pollPeriodBox").Text = "5";
                    Ui.Find<TextBox>(form, "locatePointsBox").Text = "1.5";
                    Ui.Find<TextBox>(form, "factoryIDBox").Text = "1234";
                    // A number past 65535 gets the field's range message, and the form stays usable.
                    foreach ((string box, string message) in new[] {
                        ("countPointsBox", "Введено недопустимое количество точек измерения.\nРазрешены значения от 0 до 32."),
                        ("pollPeriodBox", "Введен недопустимый период опроса.\nРазрешены значения от 1 до 60 сек."),
                        ("factoryIDBox", "Введен недопустимый заводской ID.\nРазрешены значения от 0 до 65535.") })
                    {
                        string text = Ui.Find<TextBox>(form, box).Text;
                        // Only one field is out of range at a time, and its earlier text is put
                        // back afterwards, so the final save sees the four valid values.
                        Ui.Find<TextBox>(form, box).Text = "70000";
                        Assert.Equal(message, Ui.Message(() => Ui.Click(form, "saveButton1")));
                        Ui.Find<TextBox>(form, box).Text = text;
                    }
                    // "1.5" is read as 1,5 on a system whose decimal separator is a dot too.
                    InCulture("en-US", () => Ui.Click(form, "saveButton1"));
                });
                // The dotted "1.5" arrives as 1.5 because the save ran under en-US.
                Assert.Equal(10, standIn.Sensor.CountPoints);
                Assert.Equal(5, standIn.Sensor.PollPeriod);
                Assert.Equal(1.5f, standIn.Sensor.LocatePoints);
                Assert.Equal(1234, standIn.Sensor.FactoryID);
                // The main list grows from 8 to 10 rows once the new count is read back.
                Ui.WaitFor(() => Points(main).Items.Count == 10);
            }
        }

        [Fact]
        public void DisplayFormWritesTheThreeParameters()
        {
            using (StandIn standIn = new StandIn())
            using (MainWindow main = Connect(standIn))
            {
                Ui.OnModal<DisplayForm>(main, "displayFormButton", form =>
                {
                    Ui.Find<ComboBox>(form, "parameterComboBox1").SelectedIndex = 1;
                    Ui.Find<ComboBox>(form, "parameterComboBox2").SelectedIndex = 3;
                    Ui.Find<ComboBox>(form, "parameterComboBox3").SelectedIndex = 9;
                    Ui.Click(form, "button1");
                });
                // The three selected positions 1, 3 and 9 reach the sensor as 33, 2 and 8.
                Assert.Equal(new ushort[] { 33, 2, 8 }, standIn.Sensor.Display);
            }
        }

        [Fact]
        public void CheckSequenceFormNumbersThePointsInTheOrderTheyWarm()
        {
            using (StandIn standIn = new StandIn())
            {
                // Point 8 is failed before connecting, so it is already down when the run starts.
                standIn.Sensor.Fail(8);
                using (MainWindow main = Connect(standIn))
                {
                    Ui.OnModal<CheckSequenceForm>(main, "checkSequenceButton", form =>
                    {
                        // "2.5" is read as 2,5 on a system whose decimal separator is a dot too.
                        Ui.Find<TextBox>(form, "deltatTextBox").Text = "2.5";
                        InCulture("en-US", () => Ui.Click(form, "button1"));
                        ListView rows = Ui.Find<ListView>(form, "listViewTmpPoints");
                        standIn.Sensor.Heat(3);
                        // The third column holds the order in which points warmed: point 3 warms
                        // first and gets "1", point 1 gets "2", and point 2, not yet warmed, stays
                        // blank.
                        Ui.WaitFor(() => rows.Items[2].SubItems[2].Text == "1");
                        standIn.Sensor.Heat(1);
                        Ui.WaitFor(() => rows.Items[0].SubItems[2].Text == "2");
                        Assert.Equal("", rows.Items[1].SubItems[2].Text);

                        // Point 8 had failed before the run, so the run ends once the other seven
                        // are found.
                        Assert.Equal("Порядок нарушен!", Ui.Message(() =>
                        {
                            // Points 2, 4, 5, 6 and 7 warm last. Point 3 warmed before 1 and 2, so
                            // the order differs from the numbering and the run reports it once the
                            // seventh point is numbered.
                            foreach (int number in new[] { 2, 4, 5, 6, 7 })
                                standIn.Sensor.Heat(number);
                            Ui.WaitFor(() => rows.Items[6].SubItems[2].Text == "7");
                        }));
                        // The form stays open after the run, so the test closes it to let OnModal
                        // return.
                        form.Close();
                    });
                }
            }
        }

        [Fact]
        public void SpecialFunctionsCommandsReachTheSensorAndReconnect()
        {
            using (StandIn standIn = new StandIn())
            using (MainWindow main = Connect(standIn))
            {
                Ui.Click(main, "specialFunctionsButton");
                // SpecialFunctions is non-modal, so the click returns at once and the window is
                // looked up among the open forms.
                Form special = Application.OpenForms.OfType<SpecialFunctions>().Single();

                Ui.Click(special, "restartButton");
                Assert.Contains("перезагрузка", standIn.Log.ToString());
                standIn.Sensor.Heat(4);
                // After the restart the reading returns: point 4 goes from 20,75 to 25,75.
                Ui.WaitFor(() => Temperature(main, 4) == "25,75°C");

                standIn.Sensor.CountPoints = 12;
                Ui.Click(special, "factorySettingsButton");
                // Factory settings bring the count back from 12 to 8.
                Assert.Equal(8, standIn.Sensor.CountPoints);

                Ui.Click(special, "changeTypeButton");
                Assert.True(standIn.Sensor.SensorMode);
                // The main window's label shows DALLAS only after it reads back the changed mode.
                Ui.WaitFor(() => Ui.Find<Label>(main, "sensorModeLabel").Text == "DALLAS");

                Ui.Click(special, "radioModeButton");
                Assert.True(standIn.Sensor.RadioMode);
                special.Close();
                // After closing, no SpecialFunctions instance is left among the open forms.
                Assert.Empty(Application.OpenForms.OfType<SpecialFunctions>());
            }
        }

        /// <summary>
        /// Opens «Запись настроек датчика» with its file dialogs in folder.
        /// </summary>
        private static Form Manufacture(MainWindow main, string folder)
        {
            // Set before the click so the window's file dialogs open in the test folder.
            Settings.Default.LastFolderToSaveSettingsPTM = folder;
            Ui.Click(main, "manufactureButton");
            return Application.OpenForms.OfType<ManufactureForm>().Single();
        }

        private static void Import(Form manufacture, string file, params string[] lines)
        {
            // CRLF-joined lines, the same layout the save writes.
            File.WriteAllText(file, string.Join("\r\n", lines));
            Ui.ChooseFile(() => Ui.Click(manufacture, "importButton"), file);
        }

        /// <summary>
        /// ManufactureForm's left column: the settings that will be written to the sensor.
        /// </summary>
        private static readonly string[] ToWrite =
            { "sensorModeLabel", "factoryIDLabel", "modbusIDLabel", "baudRateLabel", "countPointsLabel", "locatePointsLabel", "pollPeriodLabel" };

        /// <summary>
        /// The fields of the left column that are marked as differing from the sensor.
        /// </summary>
        private static string[] Red(Form manufacture)
        {
            // Red text marks a value that differs from the sensor's current one.
            return ToWrite.Where(name => Ui.Find<Label>(manufacture, name).ForeColor == Color.Red).ToArray();
        }

        private static string Text(Form manufacture, string name)
        {
            return Ui.Find<Label>(manufacture, name).Text;
        }

        [Fact]
        public void ManufactureFormOpensOnceAndSavesTheSensorSettingsToAFile()
        {
            using (StandIn standIn = new StandIn())
            {
                // Values that are not the defaults, so the saved file shows them coming from the
                // sensor.
                standIn.Sensor.FactoryID = 42;
                standIn.Sensor.PollPeriod = 5;
                using (MainWindow main = Connect(standIn))
                using (Form manufacture = Manufacture(main, standIn.Folder))
                {
                    Ui.Click(main, "manufactureButton");
                    // The second click returns the same window instead of opening another.
                    Assert.Same(manufacture, Application.OpenForms.OfType<ManufactureForm>().Single());

                    string file = Path.Combine(standIn.Folder, "ПТМ.txt");
                    Ui.ChooseFile(() => Ui.Click(manufacture, "SaveToFileButton"), file);
                    // One line per left-column field, in ToWrite order, with the comma separator
                    // in "0,5".
                    Assert.Equal("TEXAS\r\n42\r\n1\r\n19200\r\n8\r\n0,5\r\n5", File.ReadAllText(file));

                    manufacture.Close();
                    // Once the window is closed, the click opens a new instance.
                    Ui.Click(main, "manufactureButton");
                    using (Form again = Application.OpenForms.OfType<ManufactureForm>().Single())
                        Assert.NotSame(manufacture, again);
                }
            }
        }

        [Fact]
        public void ManufactureFormImportsAFileMarksTheDifferenceAndWritesIt()
        {
            using (StandIn standIn = new StandIn())
            using (MainWindow main = Connect(standIn))
            using (Form manufacture = Manufacture(main, standIn.Folder))
            {
                Import(manufacture, Path.Combine(standIn.Folder, "ПТМ.txt"), "TEXAS", "4321", "7", "9600", "16", "2,25", "10");
                // The factory ID is shown with "#" and five digits, so 4321 becomes "#04321".
                Assert.Equal("#04321", Text(manufacture, "factoryIDLabel"));
                // The mode is TEXAS on both sides, so only the other six fields turn red.
                Assert.Equal(new[] { "factoryIDLabel", "modbusIDLabel", "baudRateLabel", "countPointsLabel", "locatePointsLabel", "pollPeriodLabel" },
                    Red(manufacture));

                Assert.Equal("ОК", Ui.Message(() => Ui.Click(manufacture, "writeSettingsButton")));
                Assert.Equal(new object[] { (ushort)4321, (byte)7, 9600u, (ushort)16, 2.25f, (ushort)10 },
                    new object[] { standIn.Sensor.FactoryID, standIn.Sensor.SlaveID, standIn.Sensor.BaudRate,
                        standIn.Sensor.CountPoints, standIn.Sensor.LocatePoints, standIn.Sensor.PollPeriod });
                // The right column shows the values read back from the sensor after the write.
                Assert.Equal(new[] { "#04321", "7", "9600", "16", "2,25", "10" },
                    new[] { "currentFactoryIDLabel", "currentModbusIDLabel", "currentBaudRateLabel", "currentCountPointsLabel",
                        "currentLocatePointsLabel", "currentPollPeriodLabel" }.Select(name => Text(manufacture, name)));
                Assert.Empty(Red(manufacture));
                standIn.Sensor.Heat(1);
                // The readings keep arriving after ID and speed change, going from 20,00 to 25,00.
                Ui.WaitFor(() => Temperature(main, 1) == "25,00°C");
            }
        }

        [Fact]
        public void ManufactureFormRefusesAValueOutOfRangeAndShowsTheSensorAgain()
        {
            using (StandIn standIn = new StandIn())
            using (MainWindow main = Connect(standIn))
            using (Form manufacture = Manufacture(main, standIn.Folder))
            {
                string file = Path.Combine(standIn.Folder, "ПТМ.txt");
                Import(manufacture, file, "TEXAS", "4321", "7", "19200", "16", "2,25", "10");

                Assert.Equal("Недопустимое значение\nСтрока: 5",
                    Ui.Message(() => Import(manufacture, file, "TEXAS", "4321", "7", "19200", "40", "2,25", "10")));
                // The left column returns to the sensor's values, not to the valid import loaded
                // just before.
                Assert.Equal(new[] { "TEXAS", "#00001", "1", "19200", "8", "0,5", "1" }, ToWrite.Select(name => Text(manufacture, name)));
                Assert.Equal("8", Text(manufacture, "currentCountPointsLabel"));
                Assert.Empty(Red(manufacture));
            }
        }
    }
}
