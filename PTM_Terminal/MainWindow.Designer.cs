namespace PTM_Terminal
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.portNameBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.slaveIDBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.baudRateBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.parityBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.stopBitBox = new System.Windows.Forms.ComboBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.disconnectButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.avrgTempLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.sensorModeLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.factoryIDLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.countPointsLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.locatePointsLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pollPeriodLabel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.listViewPoints = new ListViewNF();
            this.sensorConnectButton = new System.Windows.Forms.Button();
            this.tempFormButton = new System.Windows.Forms.Button();
            this.displayFormButton = new System.Windows.Forms.Button();
            this.checkSequenceButton = new System.Windows.Forms.Button();
            this.manufactureButton = new System.Windows.Forms.Button();
            this.specialFunctionsButton = new System.Windows.Forms.Button();
            this.serviceButton = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Порт";
            // 
            // portNameBox
            // 
            this.portNameBox.FormattingEnabled = true;
            this.portNameBox.Location = new System.Drawing.Point(120, 22);
            this.portNameBox.Name = "portNameBox";
            this.portNameBox.Size = new System.Drawing.Size(120, 21);
            this.portNameBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Slave ID датчика";
            // 
            // slaveIDBox
            // 
            this.slaveIDBox.Location = new System.Drawing.Point(120, 49);
            this.slaveIDBox.Name = "slaveIDBox";
            this.slaveIDBox.Size = new System.Drawing.Size(120, 20);
            this.slaveIDBox.TabIndex = 3;
            this.slaveIDBox.Text = "1";
            this.slaveIDBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Скорость обмена";
            // 
            // baudRateBox
            // 
            this.baudRateBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudRateBox.FormattingEnabled = true;
            this.baudRateBox.Location = new System.Drawing.Point(120, 76);
            this.baudRateBox.Name = "baudRateBox";
            this.baudRateBox.Size = new System.Drawing.Size(120, 21);
            this.baudRateBox.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Бит чётности";
            // 
            // parityBox
            // 
            this.parityBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parityBox.FormattingEnabled = true;
            this.parityBox.Location = new System.Drawing.Point(120, 103);
            this.parityBox.Name = "parityBox";
            this.parityBox.Size = new System.Drawing.Size(120, 21);
            this.parityBox.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Стоповый бит";
            // 
            // stopBitBox
            // 
            this.stopBitBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stopBitBox.FormattingEnabled = true;
            this.stopBitBox.Location = new System.Drawing.Point(120, 130);
            this.stopBitBox.Name = "stopBitBox";
            this.stopBitBox.Size = new System.Drawing.Size(120, 21);
            this.stopBitBox.TabIndex = 9;
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(8, 163);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(110, 28);
            this.connectButton.TabIndex = 10;
            this.connectButton.Text = "Подключить";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.StartInit);
            // 
            // disconnectButton
            // 
            this.disconnectButton.Location = new System.Drawing.Point(130, 163);
            this.disconnectButton.Name = "disconnectButton";
            this.disconnectButton.Size = new System.Drawing.Size(110, 28);
            this.disconnectButton.TabIndex = 11;
            this.disconnectButton.Text = "Отключить";
            this.disconnectButton.UseVisualStyleBackColor = true;
            this.disconnectButton.Click += new System.EventHandler(this.DisconnectButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.portNameBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.slaveIDBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.baudRateBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.parityBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.stopBitBox);
            this.groupBox1.Controls.Add(this.connectButton);
            this.groupBox1.Controls.Add(this.disconnectButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 202);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Подключение";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 222);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(126, 13);
            this.statusLabel.TabIndex = 13;
            this.statusLabel.Text = "Нет связи с датчиком";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(135, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Средняя температура";
            // 
            // avrgTempLabel
            // 
            this.avrgTempLabel.AutoSize = true;
            this.avrgTempLabel.Location = new System.Drawing.Point(160, 25);
            this.avrgTempLabel.Name = "avrgTempLabel";
            this.avrgTempLabel.Size = new System.Drawing.Size(10, 13);
            this.avrgTempLabel.TabIndex = 15;
            this.avrgTempLabel.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Тип датчиков";
            // 
            // sensorModeLabel
            // 
            this.sensorModeLabel.AutoSize = true;
            this.sensorModeLabel.Location = new System.Drawing.Point(160, 49);
            this.sensorModeLabel.Name = "sensorModeLabel";
            this.sensorModeLabel.Size = new System.Drawing.Size(10, 13);
            this.sensorModeLabel.TabIndex = 17;
            this.sensorModeLabel.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 73);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(135, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Заводской ID";
            // 
            // factoryIDLabel
            // 
            this.factoryIDLabel.AutoSize = true;
            this.factoryIDLabel.Location = new System.Drawing.Point(160, 73);
            this.factoryIDLabel.Name = "factoryIDLabel";
            this.factoryIDLabel.Size = new System.Drawing.Size(10, 13);
            this.factoryIDLabel.TabIndex = 19;
            this.factoryIDLabel.Text = "-";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 97);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Точки измерения";
            // 
            // countPointsLabel
            // 
            this.countPointsLabel.AutoSize = true;
            this.countPointsLabel.Location = new System.Drawing.Point(160, 97);
            this.countPointsLabel.Name = "countPointsLabel";
            this.countPointsLabel.Size = new System.Drawing.Size(10, 13);
            this.countPointsLabel.TabIndex = 21;
            this.countPointsLabel.Text = "-";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 121);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "Шаг расположения точек";
            // 
            // locatePointsLabel
            // 
            this.locatePointsLabel.AutoSize = true;
            this.locatePointsLabel.Location = new System.Drawing.Point(160, 121);
            this.locatePointsLabel.Name = "locatePointsLabel";
            this.locatePointsLabel.Size = new System.Drawing.Size(10, 13);
            this.locatePointsLabel.TabIndex = 23;
            this.locatePointsLabel.Text = "-";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 145);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Период опроса";
            // 
            // pollPeriodLabel
            // 
            this.pollPeriodLabel.AutoSize = true;
            this.pollPeriodLabel.Location = new System.Drawing.Point(160, 145);
            this.pollPeriodLabel.Name = "pollPeriodLabel";
            this.pollPeriodLabel.Size = new System.Drawing.Size(10, 13);
            this.pollPeriodLabel.TabIndex = 25;
            this.pollPeriodLabel.Text = "-";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.avrgTempLabel);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.sensorModeLabel);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.factoryIDLabel);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.countPointsLabel);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.locatePointsLabel);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.pollPeriodLabel);
            this.groupBox2.Location = new System.Drawing.Point(12, 244);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 176);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Датчик";
            // 
            // listViewPoints
            // 
            this.listViewPoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewPoints.FullRowSelect = true;
            this.listViewPoints.GridLines = true;
            this.listViewPoints.HideSelection = false;
            this.listViewPoints.Location = new System.Drawing.Point(274, 12);
            this.listViewPoints.Name = "listViewPoints";
            this.listViewPoints.Size = new System.Drawing.Size(200, 408);
            this.listViewPoints.TabIndex = 27;
            this.listViewPoints.UseCompatibleStateImageBehavior = false;
            this.listViewPoints.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "№";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Температура";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 125;
            // 
            // sensorConnectButton
            // 
            this.sensorConnectButton.Location = new System.Drawing.Point(486, 12);
            this.sensorConnectButton.Name = "sensorConnectButton";
            this.sensorConnectButton.Size = new System.Drawing.Size(140, 40);
            this.sensorConnectButton.TabIndex = 28;
            this.sensorConnectButton.Text = "Связь датчика";
            this.sensorConnectButton.UseVisualStyleBackColor = true;
            this.sensorConnectButton.Click += new System.EventHandler(this.SensorConnectButton_Click);
            // 
            // tempFormButton
            // 
            this.tempFormButton.Location = new System.Drawing.Point(486, 60);
            this.tempFormButton.Name = "tempFormButton";
            this.tempFormButton.Size = new System.Drawing.Size(140, 40);
            this.tempFormButton.TabIndex = 29;
            this.tempFormButton.Text = "Датчики температуры";
            this.tempFormButton.UseVisualStyleBackColor = true;
            this.tempFormButton.Click += new System.EventHandler(this.TempFormButton_Click);
            // 
            // displayFormButton
            // 
            this.displayFormButton.Location = new System.Drawing.Point(486, 108);
            this.displayFormButton.Name = "displayFormButton";
            this.displayFormButton.Size = new System.Drawing.Size(140, 40);
            this.displayFormButton.TabIndex = 30;
            this.displayFormButton.Text = "Параметры дисплея (БИВ)";
            this.displayFormButton.UseVisualStyleBackColor = true;
            this.displayFormButton.Click += new System.EventHandler(this.DisplayFormButton_Click);
            // 
            // checkSequenceButton
            // 
            this.checkSequenceButton.Location = new System.Drawing.Point(486, 156);
            this.checkSequenceButton.Name = "checkSequenceButton";
            this.checkSequenceButton.Size = new System.Drawing.Size(140, 40);
            this.checkSequenceButton.TabIndex = 31;
            this.checkSequenceButton.Text = "Проверка последовательности";
            this.checkSequenceButton.UseVisualStyleBackColor = true;
            this.checkSequenceButton.Click += new System.EventHandler(this.CheckSequenceButton_Click);
            // 
            // manufactureButton
            // 
            this.manufactureButton.Location = new System.Drawing.Point(486, 204);
            this.manufactureButton.Name = "manufactureButton";
            this.manufactureButton.Size = new System.Drawing.Size(140, 40);
            this.manufactureButton.TabIndex = 32;
            this.manufactureButton.Text = "Запись настроек датчика";
            this.manufactureButton.UseVisualStyleBackColor = true;
            this.manufactureButton.Click += new System.EventHandler(this.ManufactureButton_Click);
            // 
            // specialFunctionsButton
            // 
            this.specialFunctionsButton.Location = new System.Drawing.Point(486, 252);
            this.specialFunctionsButton.Name = "specialFunctionsButton";
            this.specialFunctionsButton.Size = new System.Drawing.Size(140, 40);
            this.specialFunctionsButton.TabIndex = 33;
            this.specialFunctionsButton.Text = "Специальные возможности";
            this.specialFunctionsButton.UseVisualStyleBackColor = true;
            this.specialFunctionsButton.Click += new System.EventHandler(this.SpecialFunctionsButton_Click);
            // 
            // serviceButton
            // 
            this.serviceButton.Location = new System.Drawing.Point(486, 300);
            this.serviceButton.Name = "serviceButton";
            this.serviceButton.Size = new System.Drawing.Size(140, 40);
            this.serviceButton.TabIndex = 34;
            this.serviceButton.Text = "Сервис";
            this.serviceButton.UseVisualStyleBackColor = true;
            this.serviceButton.Click += new System.EventHandler(this.ServiceButton_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 432);
            this.Controls.Add(this.serviceButton);
            this.Controls.Add(this.specialFunctionsButton);
            this.Controls.Add(this.manufactureButton);
            this.Controls.Add(this.checkSequenceButton);
            this.Controls.Add(this.displayFormButton);
            this.Controls.Add(this.tempFormButton);
            this.Controls.Add(this.sensorConnectButton);
            this.Controls.Add(this.listViewPoints);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Терминал ПТМ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainWindow_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox portNameBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox slaveIDBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox baudRateBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox parityBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox stopBitBox;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Button disconnectButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label avrgTempLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label sensorModeLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label factoryIDLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label countPointsLabel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label locatePointsLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label pollPeriodLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private ListViewNF listViewPoints;
        private System.Windows.Forms.Button sensorConnectButton;
        private System.Windows.Forms.Button tempFormButton;
        private System.Windows.Forms.Button displayFormButton;
        private System.Windows.Forms.Button checkSequenceButton;
        private System.Windows.Forms.Button manufactureButton;
        private System.Windows.Forms.Button specialFunctionsButton;
        private System.Windows.Forms.Button serviceButton;
        private System.Windows.Forms.Timer timer1;
    }
}
