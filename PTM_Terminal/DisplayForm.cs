/*
 * Lets the user choose which three values the device display shows and writes that choice to the
 * device. Each combo box lists Absent, the average temperature and points 1 to 32. GetIndex maps a
 * device code to a list index when the form opens, and GetParam maps the chosen text back to a
 * code when saving. Saving checks each code against the current point count, pauses polling around
 * the write and closes the form only on success. A background loop closes the form when the
 * connection is lost.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Media;
using PTM_API;

namespace PTM_Terminal
{
    public partial class DisplayForm : VirtualForm
    {
#region Параметры
        private API api;
#endregion

        public DisplayForm(API api)
        {
            InitializeComponent();
            this.api = api;
            parameterComboBox1.SelectedIndex = GetIndex(this.api.Ptm.Data.Display_parametr1);
            parameterComboBox2.SelectedIndex = GetIndex(this.api.Ptm.Data.Display_parametr2);
            parameterComboBox3.SelectedIndex = GetIndex(this.api.Ptm.Data.Display_parametr3);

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
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.Close();
                        }));
                    }
                    catch (ObjectDisposedException) { }
                    catch (InvalidOperationException) { }
                    // The loop exits after requesting Close, so the close is asked for only once.
                    break;
                }
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // The controls stay disabled while the write runs and are re-enabled on every failure
            // path.
            EnableElements(false);
            string input1 = parameterComboBox1.SelectedItem.ToString();
            string input2 = parameterComboBox2.SelectedItem.ToString();
            string input3 = parameterComboBox3.SelectedItem.ToString();

            ushort param1 = GetParam(input1);
            ushort param2 = GetParam(input2);
            ushort param3 = GetParam(input3);
            if (!check(param1))
            {
                MessageBox.Show("Некорректный выбор параметра №1.",
                "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableElements(true);
                return;
            }
            else if (!check(param2))
            {
                MessageBox.Show("Некорректный выбор параметра №2.",
                "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableElements(true);
                return;
            }
            else if (!check(param3))
            {
                MessageBox.Show("Некорректный выбор параметра №3.",
                "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableElements(true);
                return;
            }

            // Polling is paused for the write and the one-second wait that follows. Only a result
            // of 3 counts as success and closes the form.
            api.Ptm.PausePoll(true);
            byte res = api.Ptm.SetSettingsBIV(param1, param2, param3);
            Thread.Sleep(1000);
            api.Ptm.PausePoll(false);
            if (res == 3)
                this.Close();
            else
            {
                MessageBox.Show("Произошла ошибка при записи настроек",
                "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableElements(true);
            }
        }

        /// <summary>
        /// Reverses GetIndex from the item text. "Точка измерения №12" yields the digits 12, the
        /// average item yields 33, and Absent yields 0.
        /// </summary>
        private ushort GetParam(string text)
        {
            if (text.IndexOf("Точка измерения №") > -1)
            {
                string number = "";
                foreach (char elem in text.ToCharArray())
                {
                    if (Char.IsDigit(elem))
                        number += elem;
                }
                return Convert.ToByte(number);
            }
            else if (text.IndexOf("Средняя температура") > -1)
                return 33;
            return 0;
        }

        /// <summary>
        /// Accepts 0, 33 and any point number up to CountPoints; with 8 points, point 9 is
        /// rejected.
        /// </summary>
        private bool check(ushort new_param)
        {
            if (new_param > api.Ptm.Data.CountPoints && new_param != 33)
                return false;
            else
                return true;
        }

        private void EnableElements(bool status)
        {
            if (status == true)
            {
                parameterComboBox1.Enabled = true;
                parameterComboBox2.Enabled = true;
                parameterComboBox3.Enabled = true;
                this.button1.Enabled = true;
            }
            else
            {
                parameterComboBox1.Enabled = false;
                parameterComboBox2.Enabled = false;
                parameterComboBox3.Enabled = false;
                this.button1.Enabled = false;
            }
        }

        /// <summary>
        /// Index 0 is Absent, 1 is the average, and 2 onward are points 1 to 32, so code 5 maps to
        /// index 6. Code 0 and codes above 33 fall back to Absent.
        /// </summary>
        private ushort GetIndex(ushort param)
        {
            if (param > 33 || param == 0)
                return 0;
            if (param == 33)
                return 1;
            return (ushort)(param + 1);
        }
    }
}
