namespace CyraRio
{
    partial class M818Helper
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管 资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(M818Helper));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tbx_Net_ID = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.panUser_Net_Bar_List = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Btn_Last = new System.Windows.Forms.Button();
            this.btn_Str = new System.Windows.Forms.Button();
            this.txt_NowPage = new System.Windows.Forms.TextBox();
            this.txt_MaxPage = new System.Windows.Forms.TextBox();
            this.btn_Next = new System.Windows.Forms.Button();
            this.Btn_End = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.SelectCacheTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "汇畅微信小助手";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-1, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "上机单号：";
            // 
            // tbx_Net_ID
            // 
            this.tbx_Net_ID.Location = new System.Drawing.Point(60, 6);
            this.tbx_Net_ID.Name = "tbx_Net_ID";
            this.tbx_Net_ID.Size = new System.Drawing.Size(100, 21);
            this.tbx_Net_ID.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(162, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(46, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "搜索";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panUser_Net_Bar_List
            // 
            this.panUser_Net_Bar_List.BackColor = System.Drawing.Color.White;
            this.panUser_Net_Bar_List.ForeColor = System.Drawing.Color.Black;
            this.panUser_Net_Bar_List.Location = new System.Drawing.Point(1, 54);
            this.panUser_Net_Bar_List.Name = "panUser_Net_Bar_List";
            this.panUser_Net_Bar_List.Size = new System.Drawing.Size(583, 295);
            this.panUser_Net_Bar_List.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-1, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "上机单号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(66, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "用户昵称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(156, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "支付金额";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "找零金额";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(320, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "支付请求时间";
            // 
            // Btn_Last
            // 
            this.Btn_Last.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Last.Image")));
            this.Btn_Last.Location = new System.Drawing.Point(209, 349);
            this.Btn_Last.Name = "Btn_Last";
            this.Btn_Last.Size = new System.Drawing.Size(28, 26);
            this.Btn_Last.TabIndex = 11;
            this.Btn_Last.UseVisualStyleBackColor = true;
            this.Btn_Last.Click += new System.EventHandler(this.Btn_Last_Click);
            // 
            // btn_Str
            // 
            this.btn_Str.Image = ((System.Drawing.Image)(resources.GetObject("btn_Str.Image")));
            this.btn_Str.Location = new System.Drawing.Point(175, 349);
            this.btn_Str.Name = "btn_Str";
            this.btn_Str.Size = new System.Drawing.Size(28, 26);
            this.btn_Str.TabIndex = 12;
            this.btn_Str.UseVisualStyleBackColor = true;
            this.btn_Str.Click += new System.EventHandler(this.btn_Str_Click);
            // 
            // txt_NowPage
            // 
            this.txt_NowPage.Location = new System.Drawing.Point(242, 352);
            this.txt_NowPage.Name = "txt_NowPage";
            this.txt_NowPage.Size = new System.Drawing.Size(35, 21);
            this.txt_NowPage.TabIndex = 13;
            this.txt_NowPage.Text = "1";
            this.txt_NowPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_MaxPage
            // 
            this.txt_MaxPage.Location = new System.Drawing.Point(283, 352);
            this.txt_MaxPage.Name = "txt_MaxPage";
            this.txt_MaxPage.ReadOnly = true;
            this.txt_MaxPage.Size = new System.Drawing.Size(52, 21);
            this.txt_MaxPage.TabIndex = 14;
            this.txt_MaxPage.Text = "/ 1";
            // 
            // btn_Next
            // 
            this.btn_Next.Image = ((System.Drawing.Image)(resources.GetObject("btn_Next.Image")));
            this.btn_Next.Location = new System.Drawing.Point(341, 349);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(28, 26);
            this.btn_Next.TabIndex = 15;
            this.btn_Next.UseVisualStyleBackColor = true;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // Btn_End
            // 
            this.Btn_End.Image = ((System.Drawing.Image)(resources.GetObject("Btn_End.Image")));
            this.Btn_End.Location = new System.Drawing.Point(375, 349);
            this.Btn_End.Name = "Btn_End";
            this.Btn_End.Size = new System.Drawing.Size(28, 26);
            this.Btn_End.TabIndex = 16;
            this.Btn_End.UseVisualStyleBackColor = true;
            this.Btn_End.Click += new System.EventHandler(this.Btn_End_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(425, 39);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "状态";
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.ForeColor = System.Drawing.Color.Red;
            this.button2.Location = new System.Drawing.Point(387, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(197, 28);
            this.button2.TabIndex = 18;
            this.button2.Text = "会员卡充值点这里";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(0, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(593, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "--------------------------------------------------------------------------------" +
                "------------------";
            // 
            // SelectCacheTimer
            // 
            this.SelectCacheTimer.Interval = 10000;
            this.SelectCacheTimer.Tick += new System.EventHandler(this.SelectCacheTimer_Tick);
            // 
            // M818Helper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 378);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Btn_End);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.txt_MaxPage);
            this.Controls.Add(this.txt_NowPage);
            this.Controls.Add(this.btn_Str);
            this.Controls.Add(this.Btn_Last);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panUser_Net_Bar_List);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tbx_Net_ID);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "M818Helper";
            this.Text = "汇畅微信小助手";
            this.Deactivate += new System.EventHandler(this.M818Helper_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.M818Helper_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbx_Net_ID;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.FlowLayoutPanel panUser_Net_Bar_List;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button Btn_Last;
        private System.Windows.Forms.Button btn_Str;
        private System.Windows.Forms.TextBox txt_NowPage;
        private System.Windows.Forms.TextBox txt_MaxPage;
        private System.Windows.Forms.Button btn_Next;
        private System.Windows.Forms.Button Btn_End;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer SelectCacheTimer;
    }
}
