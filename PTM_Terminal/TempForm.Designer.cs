namespace PTM_Terminal
{
    partial class TempForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TempForm));
            this.label1 = new System.Windows.Forms.Label();
            this.countPointsBox = new System.Windows.Forms.TextBox();
            this.pollPeriodBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.saveButton1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.locatePointsBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.factoryIDBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Точки измерения";
            // 
            // countPointsBox
            // 
            this.countPointsBox.Location = new System.Drawing.Point(153, 15);
            this.countPointsBox.Name = "countPointsBox";
            this.countPointsBox.Size = new System.Drawing.Size(85, 20);
            this.countPointsBox.TabIndex = 0;
            this.countPointsBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.countPointsBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CountPointsBox_KeyPress);
            // 
            // pollPeriodBox
            // 
            this.pollPeriodBox.Location = new System.Drawing.Point(153, 41);
            this.pollPeriodBox.Name = "pollPeriodBox";
            this.pollPeriodBox.Size = new System.Drawing.Size(85, 20);
            this.pollPeriodBox.TabIndex = 1;
            this.pollPeriodBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pollPeriodBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PollPeriodBox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Период опроса";
            // 
            // saveButton1
            // 
            this.saveButton1.Location = new System.Drawing.Point(91, 126);
            this.saveButton1.Name = "saveButton1";
            this.saveButton1.Size = new System.Drawing.Size(75, 23);
            this.saveButton1.TabIndex = 0;
            this.saveButton1.Text = "Сохранить";
            this.saveButton1.UseVisualStyleBackColor = true;
            this.saveButton1.Click += new System.EventHandler(this.SaveButton1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Шаг расположения точек";
            // 
            // locatePointsBox
            // 
            this.locatePointsBox.Location = new System.Drawing.Point(153, 67);
            this.locatePointsBox.Name = "locatePointsBox";
            this.locatePointsBox.Size = new System.Drawing.Size(85, 20);
            this.locatePointsBox.TabIndex = 2;
            this.locatePointsBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.locatePointsBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LocatePointsBox_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(244, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "шт.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(244, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(18, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "м.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(244, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "сек.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Заводской ID";
            // 
            // factoryIDBox
            // 
            this.factoryIDBox.Location = new System.Drawing.Point(153, 93);
            this.factoryIDBox.Name = "factoryIDBox";
            this.factoryIDBox.Size = new System.Drawing.Size(85, 20);
            this.factoryIDBox.TabIndex = 11;
            this.factoryIDBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.factoryIDBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FactoryIDBox_KeyPress);
            // 
            // TempForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 161);
            this.Controls.Add(this.factoryIDBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.locatePointsBox);
            this.Controls.Add(this.saveButton1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pollPeriodBox);
            this.Controls.Add(this.countPointsBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "TempForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Датчики температуры";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TempForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox countPointsBox;
        private System.Windows.Forms.TextBox pollPeriodBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button saveButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox locatePointsBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox factoryIDBox;
    }
}
