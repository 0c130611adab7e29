/*
 * Window of one-shot sensor commands. Each button locks all four buttons, writes a code to the
 * sensor's command register through the shared API, and drops the link. Restart, factory settings
 * and type change then wait one second and ask the main window to start initialisation again, so
 * the link is rebuilt after the sensor acts. Radio mode leaves the link closed. Closing the window
 * reports back to the main window.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using PTM_API;

namespace PTM_Terminal
{
    public partial class SpecialFunctions : Form
    {
        private API api;
        private MainWindow mainWindow;

        public SpecialFunctions(PTM_API.API api, MainWindow mainWindow)
        {
            InitializeComponent();
            this.api = api;
            this.mainWindow = mainWindow;
        }

        /// <summary>
        /// One switch for all four buttons, so a second command cannot be sent while one is still
        /// in progress.
        /// </summary>
        private void EnableElements(bool status)
        {
            restartButton.Enabled
                = factorySettingsButton.Enabled
                = changeTypeButton.Enabled
                = radioModeButton.Enabled
                = status;
        }

        private void RestartButton_Click(object sender, EventArgs e)
        {
            EnableElements(false);
            api.Ptm.SetCommandRegistr(0x5253);
            Disconnect();
            // Runs on the UI thread, so the window stays unresponsive during this one-second pause
            // before reconnecting.
            Thread.Sleep(1000);
            mainWindow.StartInit(sender, e);
            EnableElements(true);
        }

        private void FactorySettingsButton_Click(object sender, EventArgs e)
        {
            EnableElements(false);
            api.Ptm.SetCommandRegistr(0x5005);
            Disconnect();
            Thread.Sleep(1000);
            mainWindow.StartInit(sender, e);
            EnableElements(true);
        }

        void Disconnect()
        {
            api.Ptm.Disconnect();
        }

        private void ChangeTypeButton_Click(object sender, EventArgs e)
        {
            EnableElements(false);
            api.Ptm.SetCommandRegistr(0x4D44);
            Disconnect();
            Thread.Sleep(1000);
            mainWindow.StartInit(sender, e);
            EnableElements(true);
        }

        private void RadioModeButton_Click(object sender, EventArgs e)
        {
            EnableElements(false);
            api.Ptm.SetCommandRegistr(0x726D);
            Disconnect();
            EnableElements(true);
        }

        private void SpecialFunctions_FormClosed(object sender, FormClosedEventArgs e)
        {
            mainWindow.SpecialFuncFormClosed();
        }
    }
}
