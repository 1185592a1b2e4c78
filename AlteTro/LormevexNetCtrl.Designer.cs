namespace AlteTro
{
    partial class LormevexNetCtrl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextIP = new System.Windows.Forms.TextBox();
            this.LabelServerIP = new System.Windows.Forms.Label();
            this.ButtonDisconnect = new System.Windows.Forms.Button();
            this.ButtonConnect = new System.Windows.Forms.Button();
            this.ButtonSend = new System.Windows.Forms.Button();
            this.TextSend = new System.Windows.Forms.TextBox();
            this.LabelSendData = new System.Windows.Forms.Label();
            this.TextGet = new System.Windows.Forms.RichTextBox();
            this.LabelGetData = new System.Windows.Forms.Label();
            this.bkReceiver = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // TextIP
            // 
            this.TextIP.Location = new System.Drawing.Point(116, 16);
            this.TextIP.Name = "TextIP";
            this.TextIP.Size = new System.Drawing.Size(151, 20);
            this.TextIP.TabIndex = 5;
            // 
            // LabelServerIP
            // 
            this.LabelServerIP.AutoSize = true;
            this.LabelServerIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelServerIP.Location = new System.Drawing.Point(19, 17);
            this.LabelServerIP.Name = "LabelServerIP";
            this.LabelServerIP.Size = new System.Drawing.Size(62, 16);
            this.LabelServerIP.TabIndex = 4;
            this.LabelServerIP.Text = "Server: ";
            // 
            // ButtonDisconnect
            // 
            this.ButtonDisconnect.Location = new System.Drawing.Point(378, 17);
            this.ButtonDisconnect.Name = "ButtonDisconnect";
            this.ButtonDisconnect.Size = new System.Drawing.Size(92, 23);
            this.ButtonDisconnect.TabIndex = 11;
            this.ButtonDisconnect.Text = "Disconnect";
            this.ButtonDisconnect.UseVisualStyleBackColor = true;
            this.ButtonDisconnect.Click += new System.EventHandler(this.ButtonDisconnect_Click);
            // 
            // ButtonConnect
            // 
            this.ButtonConnect.Location = new System.Drawing.Point(287, 17);
            this.ButtonConnect.Name = "ButtonConnect";
            this.ButtonConnect.Size = new System.Drawing.Size(78, 23);
            this.ButtonConnect.TabIndex = 10;
            this.ButtonConnect.Text = "Connect";
            this.ButtonConnect.UseVisualStyleBackColor = true;
            this.ButtonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
            // 
            // ButtonSend
            // 
            this.ButtonSend.Location = new System.Drawing.Point(287, 53);
            this.ButtonSend.Name = "ButtonSend";
            this.ButtonSend.Size = new System.Drawing.Size(78, 23);
            this.ButtonSend.TabIndex = 14;
            this.ButtonSend.Text = "Send";
            this.ButtonSend.UseVisualStyleBackColor = true;
            this.ButtonSend.Click += new System.EventHandler(this.ButtonSend_Click);
            // 
            // TextSend
            // 
            this.TextSend.Location = new System.Drawing.Point(117, 53);
            this.TextSend.Name = "TextSend";
            this.TextSend.Size = new System.Drawing.Size(150, 20);
            this.TextSend.TabIndex = 13;
            // 
            // LabelSendData
            // 
            this.LabelSendData.AutoSize = true;
            this.LabelSendData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSendData.Location = new System.Drawing.Point(19, 53);
            this.LabelSendData.Name = "LabelSendData";
            this.LabelSendData.Size = new System.Drawing.Size(89, 16);
            this.LabelSendData.TabIndex = 12;
            this.LabelSendData.Text = "Send Data: ";
            // 
            // TextGet
            // 
            this.TextGet.Location = new System.Drawing.Point(117, 90);
            this.TextGet.Name = "TextGet";
            this.TextGet.Size = new System.Drawing.Size(354, 167);
            this.TextGet.TabIndex = 16;
            this.TextGet.Text = "";
            // 
            // LabelGetData
            // 
            this.LabelGetData.AutoSize = true;
            this.LabelGetData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelGetData.Location = new System.Drawing.Point(19, 90);
            this.LabelGetData.Name = "LabelGetData";
            this.LabelGetData.Size = new System.Drawing.Size(77, 16);
            this.LabelGetData.TabIndex = 15;
            this.LabelGetData.Text = "Get Data: ";
            // 
            // bkReceiver
            // 
            this.bkReceiver.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bkReceiver_DoWork);
            // 
            // LormevexNetCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TextGet);
            this.Controls.Add(this.LabelGetData);
            this.Controls.Add(this.ButtonSend);
            this.Controls.Add(this.TextSend);
            this.Controls.Add(this.LabelSendData);
            this.Controls.Add(this.ButtonDisconnect);
            this.Controls.Add(this.ButtonConnect);
            this.Controls.Add(this.TextIP);
            this.Controls.Add(this.LabelServerIP);
            this.Name = "LormevexNetCtrl";
            this.Size = new System.Drawing.Size(494, 278);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TextIP;
        private System.Windows.Forms.Label LabelServerIP;
        private System.Windows.Forms.Button ButtonDisconnect;
        private System.Windows.Forms.Button ButtonConnect;
        private System.Windows.Forms.Button ButtonSend;
        private System.Windows.Forms.TextBox TextSend;
        private System.Windows.Forms.Label LabelSendData;
        private System.Windows.Forms.RichTextBox TextGet;
        private System.Windows.Forms.Label LabelGetData;
        private System.ComponentModel.BackgroundWorker bkReceiver;
    }
}
