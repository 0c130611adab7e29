namespace PTM_Terminal
{
    partial class CheckSequenceForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("3");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("4");
            this.label3 = new System.Windows.Forms.Label();
            this.deltatTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.listViewTmpPoints = new ListViewNF();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.currNum = new System.Windows.Forms.ColumnHeader();
            this.realNum = new System.Windows.Forms.ColumnHeader();
            this.temp = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.resetButton = new System.Windows.Forms.Button();
            this.rememberTemp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(387, 597);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 25);
            this.label3.TabIndex = 7;
            this.label3.Text = "С°";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // deltatTextBox
            // 
            this.deltatTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.deltatTextBox.Location = new System.Drawing.Point(274, 594);
            this.deltatTextBox.Name = "deltatTextBox";
            this.deltatTextBox.Size = new System.Drawing.Size(107, 30);
            this.deltatTextBox.TabIndex = 6;
            this.deltatTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(228, 597);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 25);
            this.label2.TabIndex = 5;
            this.label2.Text = " Δt";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(176, 597);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 25);
            this.label1.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(228, 630);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(188, 36);
            this.button1.TabIndex = 2;
            this.button1.Text = "Сохранить Δt ";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // listViewTmpPoints
            // 
            this.listViewTmpPoints.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.currNum,
            this.realNum,
            this.temp});
            this.listViewTmpPoints.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.listViewTmpPoints.GridLines = true;
            this.listViewTmpPoints.HideSelection = false;
            this.listViewTmpPoints.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4});
            this.listViewTmpPoints.Location = new System.Drawing.Point(12, 12);
            this.listViewTmpPoints.Name = "listViewTmpPoints";
            this.listViewTmpPoints.Size = new System.Drawing.Size(409, 570);
            this.listViewTmpPoints.TabIndex = 1;
            this.listViewTmpPoints.UseCompatibleStateImageBehavior = false;
            this.listViewTmpPoints.View = System.Windows.Forms.View.Details;
            this.listViewTmpPoints.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListViewTmpPoints_ColumnWidthChanging);
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 3;
            this.columnHeader1.Width = 0;
            // 
            // currNum
            // 
            this.currNum.DisplayIndex = 0;
            this.currNum.Text = "Порядковый";
            this.currNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.currNum.Width = 128;
            // 
            // realNum
            // 
            this.realNum.DisplayIndex = 1;
            this.realNum.Text = "Фактический";
            this.realNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.realNum.Width = 139;
            // 
            // temp
            // 
            this.temp.DisplayIndex = 2;
            this.temp.Text = "Температура";
            this.temp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.temp.Width = 138;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // resetButton
            // 
            this.resetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.resetButton.Location = new System.Drawing.Point(12, 630);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(177, 36);
            this.resetButton.TabIndex = 8;
            this.resetButton.Text = "Сброс результатов";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // rememberTemp
            // 
            this.rememberTemp.Enabled = false;
            this.rememberTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rememberTemp.Location = new System.Drawing.Point(12, 588);
            this.rememberTemp.Name = "rememberTemp";
            this.rememberTemp.Size = new System.Drawing.Size(177, 34);
            this.rememberTemp.TabIndex = 9;
            this.rememberTemp.Text = "Запомнить температуру";
            this.rememberTemp.UseVisualStyleBackColor = true;
            this.rememberTemp.Visible = false;
            this.rememberTemp.Click += new System.EventHandler(this.RememberTemp_Click);
            // 
            // CheckSequenceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 676);
            this.Controls.Add(this.rememberTemp);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.deltatTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listViewTmpPoints);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CheckSequenceForm";
            this.Text = "Проверка последовательности точек измерения";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ColumnHeader currNum;
        private System.Windows.Forms.ColumnHeader realNum;
        private System.Windows.Forms.ColumnHeader temp;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ListViewNF listViewTmpPoints;
        private System.Windows.Forms.TextBox deltatTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Button rememberTemp;
    }
}
