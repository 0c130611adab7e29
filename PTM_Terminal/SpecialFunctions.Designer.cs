namespace PTM_Terminal
{
    partial class SpecialFunctions
    {
        /// <summary>
        /// Holds any components the designer adds that need disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees the designer components only on an explicit dispose, then passes the call to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.factorySettingsButton = new System.Windows.Forms.Button();
            this.changeTypeButton = new System.Windows.Forms.Button();
            this.restartButton = new System.Windows.Forms.Button();
            this.radioModeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // factorySettingsButton
            // 
            this.factorySettingsButton.Location = new System.Drawing.Point(12, 67);
            this.factorySettingsButton.Name = "factorySettingsButton";
            this.factorySettingsButton.Size = new System.Drawing.Size(160, 40);
            this.factorySettingsButton.TabIndex = 1;
            this.factorySettingsButton.Text = "Восстановление заводских настроек";
            this.factorySettingsButton.UseVisualStyleBackColor = true;
            this.factorySettingsButton.Click += new System.EventHandler(this.FactorySettingsButton_Click);
            // 
            // changeTypeButton
            // 
            this.changeTypeButton.Location = new System.Drawing.Point(12, 122);
            this.changeTypeButton.Name = "changeTypeButton";
            this.changeTypeButton.Size = new System.Drawing.Size(160, 40);
            this.changeTypeButton.TabIndex = 2;
            this.changeTypeButton.Text = "Смена типа датчиков";
            this.changeTypeButton.UseVisualStyleBackColor = true;
            this.changeTypeButton.Click += new System.EventHandler(this.ChangeTypeButton_Click);
            // 
            // restartButton
            // 
            this.restartButton.Location = new System.Drawing.Point(12, 12);
            this.restartButton.Name = "restartButton";
            this.restartButton.Size = new System.Drawing.Size(160, 40);
            this.restartButton.TabIndex = 0;
            this.restartButton.Text = "Перезагрузка датчика";
            this.restartButton.UseVisualStyleBackColor = true;
            this.restartButton.Click += new System.EventHandler(this.RestartButton_Click);
            // 
            // radioModeButton
            // 
            this.radioModeButton.Location = new System.Drawing.Point(12, 177);
            this.radioModeButton.Name = "radioModeButton";
            this.radioModeButton.Size = new System.Drawing.Size(160, 40);
            this.radioModeButton.TabIndex = 3;
            this.radioModeButton.Text = "Включение радиорежима";
            this.radioModeButton.UseVisualStyleBackColor = true;
            this.radioModeButton.Click += new System.EventHandler(this.RadioModeButton_Click);
            // 
            // SpecialFunctions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 229);
            this.Controls.Add(this.radioModeButton);
            this.Controls.Add(this.restartButton);
            this.Controls.Add(this.changeTypeButton);
            this.Controls.Add(this.factorySettingsButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SpecialFunctions";
            this.Text = "Специальные возможности";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SpecialFunctions_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The four command buttons, enabled and disabled together by EnableElements.
        /// </summary>
        private System.Windows.Forms.Button factorySettingsButton;
        private System.Windows.Forms.Button changeTypeButton;
        private System.Windows.Forms.Button restartButton;
        private System.Windows.Forms.Button radioModeButton;
    }
}
