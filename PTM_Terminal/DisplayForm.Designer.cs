namespace PTM_Terminal
{
    partial class DisplayForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayForm));
            this.label1 = new System.Windows.Forms.Label();
            this.parameterComboBox1 = new System.Windows.Forms.ComboBox();
            this.parameterComboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.parameterComboBox3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Параметр №1";
            // 
            // parameterComboBox1
            // 
            this.parameterComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parameterComboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.parameterComboBox1.FormattingEnabled = true;
            this.parameterComboBox1.Items.AddRange(new object[] {
            "Отсутствует",
            "Средняя температура",
            "Точка измерения №1",
            "Точка измерения №2",
            "Точка измерения №3",
            "Точка измерения №4",
            "Точка измерения №5",
            "Точка измерения №6",
            "Точка измерения №7",
            "Точка измерения №8",
            "Точка измерения №9",
            "Точка измерения №10",
            "Точка измерения №11",
            "Точка измерения №12",
            "Точка измерения №13",
            "Точка измерения №14",
            "Точка измерения №15",
            "Точка измерения №16",
            "Точка измерения №17",
            "Точка измерения №18",
            "Точка измерения №19",
            "Точка измерения №20",
            "Точка измерения №21",
            "Точка измерения №22",
            "Точка измерения №23",
            "Точка измерения №24",
            "Точка измерения №25",
            "Точка измерения №26",
            "Точка измерения №27",
            "Точка измерения №28",
            "Точка измерения №29",
            "Точка измерения №30",
            "Точка измерения №31",
            "Точка измерения №32"});
            this.parameterComboBox1.Location = new System.Drawing.Point(132, 22);
            this.parameterComboBox1.Name = "parameterComboBox1";
            this.parameterComboBox1.Size = new System.Drawing.Size(182, 26);
            this.parameterComboBox1.TabIndex = 1;
            // 
            // parameterComboBox2
            // 
            this.parameterComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parameterComboBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.parameterComboBox2.FormattingEnabled = true;
            this.parameterComboBox2.Items.AddRange(new object[] {
            "Отсутствует",
            "Средняя температура",
            "Точка измерения №1",
            "Точка измерения №2",
            "Точка измерения №3",
            "Точка измерения №4",
            "Точка измерения №5",
            "Точка измерения №6",
            "Точка измерения №7",
            "Точка измерения №8",
            "Точка измерения №9",
            "Точка измерения №10",
            "Точка измерения №11",
            "Точка измерения №12",
            "Точка измерения №13",
            "Точка измерения №14",
            "Точка измерения №15",
            "Точка измерения №16",
            "Точка измерения №17",
            "Точка измерения №18",
            "Точка измерения №19",
            "Точка измерения №20",
            "Точка измерения №21",
            "Точка измерения №22",
            "Точка измерения №23",
            "Точка измерения №24",
            "Точка измерения №25",
            "Точка измерения №26",
            "Точка измерения №27",
            "Точка измерения №28",
            "Точка измерения №29",
            "Точка измерения №30",
            "Точка измерения №31",
            "Точка измерения №32"});
            this.parameterComboBox2.Location = new System.Drawing.Point(132, 66);
            this.parameterComboBox2.Name = "parameterComboBox2";
            this.parameterComboBox2.Size = new System.Drawing.Size(182, 26);
            this.parameterComboBox2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(12, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Параметр №2";
            // 
            // parameterComboBox3
            // 
            this.parameterComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parameterComboBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.parameterComboBox3.FormattingEnabled = true;
            this.parameterComboBox3.Items.AddRange(new object[] {
            "Отсутствует",
            "Средняя температура",
            "Точка измерения №1",
            "Точка измерения №2",
            "Точка измерения №3",
            "Точка измерения №4",
            "Точка измерения №5",
            "Точка измерения №6",
            "Точка измерения №7",
            "Точка измерения №8",
            "Точка измерения №9",
            "Точка измерения №10",
            "Точка измерения №11",
            "Точка измерения №12",
            "Точка измерения №13",
            "Точка измерения №14",
            "Точка измерения №15",
            "Точка измерения №16",
            "Точка измерения №17",
            "Точка измерения №18",
            "Точка измерения №19",
            "Точка измерения №20",
            "Точка измерения №21",
            "Точка измерения №22",
            "Точка измерения №23",
            "Точка измерения №24",
            "Точка измерения №25",
            "Точка измерения №26",
            "Точка измерения №27",
            "Точка измерения №28",
            "Точка измерения №29",
            "Точка измерения №30",
            "Точка измерения №31",
            "Точка измерения №32"});
            this.parameterComboBox3.Location = new System.Drawing.Point(132, 110);
            this.parameterComboBox3.Name = "parameterComboBox3";
            this.parameterComboBox3.Size = new System.Drawing.Size(182, 26);
            this.parameterComboBox3.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(12, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Параметр №3";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(115, 154);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(97, 27);
            this.button1.TabIndex = 6;
            this.button1.Text = "Сохранить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // DisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 197);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.parameterComboBox3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.parameterComboBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.parameterComboBox1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DisplayForm";
            this.Text = "Параметры дисплея (БИВ)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox parameterComboBox1;
        private System.Windows.Forms.ComboBox parameterComboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox parameterComboBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
    }
}
