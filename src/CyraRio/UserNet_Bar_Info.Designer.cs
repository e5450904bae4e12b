namespace CyraRio
{
    partial class UserNet_Bar_Info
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
            this.tbx_Net_ID = new System.Windows.Forms.TextBox();
            this.tbx_NickName = new System.Windows.Forms.TextBox();
            this.tbxPay_Amt = new System.Windows.Forms.TextBox();
            this.tbx_Recede_Amt = new System.Windows.Forms.TextBox();
            this.tbxCreate_Date = new System.Windows.Forms.TextBox();
            this.btnIn = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lb_StatusName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbx_Net_ID
            // 
            this.tbx_Net_ID.BackColor = System.Drawing.Color.White;
            this.tbx_Net_ID.ForeColor = System.Drawing.Color.Black;
            this.tbx_Net_ID.Location = new System.Drawing.Point(1, 1);
            this.tbx_Net_ID.Name = "tbx_Net_ID";
            this.tbx_Net_ID.ReadOnly = true;
            this.tbx_Net_ID.Size = new System.Drawing.Size(38, 21);
            this.tbx_Net_ID.TabIndex = 0;
            this.tbx_Net_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbx_NickName
            // 
            this.tbx_NickName.BackColor = System.Drawing.Color.White;
            this.tbx_NickName.ForeColor = System.Drawing.Color.Green;
            this.tbx_NickName.Location = new System.Drawing.Point(40, 1);
            this.tbx_NickName.Name = "tbx_NickName";
            this.tbx_NickName.ReadOnly = true;
            this.tbx_NickName.Size = new System.Drawing.Size(100, 21);
            this.tbx_NickName.TabIndex = 1;
            // 
            // tbxPay_Amt
            // 
            this.tbxPay_Amt.BackColor = System.Drawing.Color.White;
            this.tbxPay_Amt.ForeColor = System.Drawing.Color.Red;
            this.tbxPay_Amt.Location = new System.Drawing.Point(141, 1);
            this.tbxPay_Amt.Name = "tbxPay_Amt";
            this.tbxPay_Amt.ReadOnly = true;
            this.tbxPay_Amt.Size = new System.Drawing.Size(74, 21);
            this.tbxPay_Amt.TabIndex = 2;
            this.tbxPay_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbx_Recede_Amt
            // 
            this.tbx_Recede_Amt.BackColor = System.Drawing.Color.White;
            this.tbx_Recede_Amt.ForeColor = System.Drawing.Color.Blue;
            this.tbx_Recede_Amt.Location = new System.Drawing.Point(216, 1);
            this.tbx_Recede_Amt.Name = "tbx_Recede_Amt";
            this.tbx_Recede_Amt.Size = new System.Drawing.Size(74, 21);
            this.tbx_Recede_Amt.TabIndex = 3;
            this.tbx_Recede_Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxCreate_Date
            // 
            this.tbxCreate_Date.BackColor = System.Drawing.Color.White;
            this.tbxCreate_Date.ForeColor = System.Drawing.Color.Black;
            this.tbxCreate_Date.Location = new System.Drawing.Point(291, 1);
            this.tbxCreate_Date.Name = "tbxCreate_Date";
            this.tbxCreate_Date.ReadOnly = true;
            this.tbxCreate_Date.Size = new System.Drawing.Size(120, 21);
            this.tbxCreate_Date.TabIndex = 4;
            // 
            // btnIn
            // 
            this.btnIn.Location = new System.Drawing.Point(457, -1);
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(73, 23);
            this.btnIn.TabIndex = 5;
            this.btnIn.Text = "确认收款";
            this.btnIn.UseVisualStyleBackColor = true;
            this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(530, -1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(45, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "忽略";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lb_StatusName
            // 
            this.lb_StatusName.AutoSize = true;
            this.lb_StatusName.ForeColor = System.Drawing.Color.Red;
            this.lb_StatusName.Location = new System.Drawing.Point(415, 6);
            this.lb_StatusName.Name = "lb_StatusName";
            this.lb_StatusName.Size = new System.Drawing.Size(41, 12);
            this.lb_StatusName.TabIndex = 8;
            this.lb_StatusName.Text = "未处理";
            // 
            // UserNet_Bar_Info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_StatusName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnIn);
            this.Controls.Add(this.tbxCreate_Date);
            this.Controls.Add(this.tbx_Recede_Amt);
            this.Controls.Add(this.tbxPay_Amt);
            this.Controls.Add(this.tbx_NickName);
            this.Controls.Add(this.tbx_Net_ID);
            this.Name = "UserNet_Bar_Info";
            this.Size = new System.Drawing.Size(576, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbx_Net_ID;
        private System.Windows.Forms.TextBox tbx_NickName;
        private System.Windows.Forms.TextBox tbxPay_Amt;
        private System.Windows.Forms.TextBox tbx_Recede_Amt;
        private System.Windows.Forms.TextBox tbxCreate_Date;
        private System.Windows.Forms.Button btnIn;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lb_StatusName;
    }
}
