namespace WindowsFormsApp1
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.btn_Device = new System.Windows.Forms.Button();
            this.btn_Alarm = new System.Windows.Forms.Button();
            this.btn_Policy = new System.Windows.Forms.Button();
            this.btn_Log = new System.Windows.Forms.Button();
            this.panelEnhanced1 = new WindowsFormsApp1.PanelEnhanced();
            this.SuspendLayout();
            // 
            // btn_Device
            // 
            this.btn_Device.Location = new System.Drawing.Point(12, 12);
            this.btn_Device.Name = "btn_Device";
            this.btn_Device.Size = new System.Drawing.Size(90, 30);
            this.btn_Device.Text = "Devices";
            this.btn_Device.UseVisualStyleBackColor = true;
            this.btn_Device.Click += new System.EventHandler(this.btn_Device_Click);
            // 
            // btn_Alarm
            // 
            this.btn_Alarm.Location = new System.Drawing.Point(112, 12);
            this.btn_Alarm.Name = "btn_Alarm";
            this.btn_Alarm.Size = new System.Drawing.Size(90, 30);
            this.btn_Alarm.Text = "Alarms";
            this.btn_Alarm.UseVisualStyleBackColor = true;
            this.btn_Alarm.Click += new System.EventHandler(this.btn_Alarm_Click);
            // 
            // btn_Policy
            // 
            this.btn_Policy.Location = new System.Drawing.Point(212, 12);
            this.btn_Policy.Name = "btn_Policy";
            this.btn_Policy.Size = new System.Drawing.Size(90, 30);
            this.btn_Policy.Text = "Policies";
            this.btn_Policy.UseVisualStyleBackColor = true;
            this.btn_Policy.Click += new System.EventHandler(this.btn_Policy_Click);
            // 
            // btn_Log
            // 
            this.btn_Log.Location = new System.Drawing.Point(312, 12);
            this.btn_Log.Name = "btn_Log";
            this.btn_Log.Size = new System.Drawing.Size(90, 30);
            this.btn_Log.Text = "Log";
            this.btn_Log.UseVisualStyleBackColor = true;
            this.btn_Log.Click += new System.EventHandler(this.btn_Log_Click);
            // 
            // panelEnhanced1
            // 
            this.panelEnhanced1.AutoScroll = true;
            this.panelEnhanced1.BackColor = System.Drawing.Color.White;
            this.panelEnhanced1.Location = new System.Drawing.Point(12, 52);
            this.panelEnhanced1.Name = "panelEnhanced1";
            this.panelEnhanced1.Size = new System.Drawing.Size(660, 400);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(684, 464);
            this.Controls.Add(this.panelEnhanced1);
            this.Controls.Add(this.btn_Log);
            this.Controls.Add(this.btn_Policy);
            this.Controls.Add(this.btn_Alarm);
            this.Controls.Add(this.btn_Device);
            this.Name = "Form1";
            this.Text = "Modbus-TCP devices";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_Device;
        private System.Windows.Forms.Button btn_Alarm;
        private System.Windows.Forms.Button btn_Policy;
        private System.Windows.Forms.Button btn_Log;
        private WindowsFormsApp1.PanelEnhanced panelEnhanced1;
    }
}
