namespace priridex.Forms
{
    partial class SetForm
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

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.nudThreadNum = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudLoadOneTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudWait = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLoadStyle = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudLoadStart = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nudIdFrom = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.nudIdTo = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.cbTitle = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbDbName = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbReDomain = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbCombine = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.clbDlStatus = new System.Windows.Forms.CheckedListBox();
            this.label14 = new System.Windows.Forms.Label();
            this.clbZrStatus = new System.Windows.Forms.CheckedListBox();
            this.cbUseAgent = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbAgentIp = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.nudAgentPort = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudThreadNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadOneTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgentPort)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "每个文件线程数：";
            // 
            // nudThreadNum
            // 
            this.nudThreadNum.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.nudThreadNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudThreadNum.Location = new System.Drawing.Point(110, 15);
            this.nudThreadNum.Name = "nudThreadNum";
            this.nudThreadNum.Size = new System.Drawing.Size(150, 21);
            this.nudThreadNum.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "同时下载数：";
            // 
            // nudLoadOneTime
            // 
            this.nudLoadOneTime.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudLoadOneTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLoadOneTime.Location = new System.Drawing.Point(110, 43);
            this.nudLoadOneTime.Name = "nudLoadOneTime";
            this.nudLoadOneTime.Size = new System.Drawing.Size(150, 21);
            this.nudLoadOneTime.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "下载间隔(秒)：";
            // 
            // nudWait
            // 
            this.nudWait.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudWait.Location = new System.Drawing.Point(110, 71);
            this.nudWait.Name = "nudWait";
            this.nudWait.Size = new System.Drawing.Size(150, 21);
            this.nudWait.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "取行方式：";
            // 
            // cbLoadStyle
            // 
            this.cbLoadStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoadStyle.FormattingEnabled = true;
            this.cbLoadStyle.Location = new System.Drawing.Point(110, 99);
            this.cbLoadStyle.Name = "cbLoadStyle";
            this.cbLoadStyle.Size = new System.Drawing.Size(150, 20);
            this.cbLoadStyle.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 131);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "起始id：";
            // 
            // nudLoadStart
            // 
            this.nudLoadStart.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudLoadStart.Location = new System.Drawing.Point(110, 127);
            this.nudLoadStart.Name = "nudLoadStart";
            this.nudLoadStart.Size = new System.Drawing.Size(150, 21);
            this.nudLoadStart.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 159);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "间隔行数：";
            // 
            // nudInterval
            // 
            this.nudInterval.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudInterval.Location = new System.Drawing.Point(110, 155);
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(150, 21);
            this.nudInterval.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "id从：";
            // 
            // nudIdFrom
            // 
            this.nudIdFrom.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudIdFrom.Location = new System.Drawing.Point(110, 183);
            this.nudIdFrom.Name = "nudIdFrom";
            this.nudIdFrom.Size = new System.Drawing.Size(150, 21);
            this.nudIdFrom.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 215);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "id到：";
            // 
            // nudIdTo
            // 
            this.nudIdTo.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nudIdTo.Location = new System.Drawing.Point(110, 211);
            this.nudIdTo.Name = "nudIdTo";
            this.nudIdTo.Size = new System.Drawing.Size(150, 21);
            this.nudIdTo.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 243);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "标题：";
            // 
            // cbTitle
            // 
            this.cbTitle.FormattingEnabled = true;
            this.cbTitle.Location = new System.Drawing.Point(110, 239);
            this.cbTitle.Name = "cbTitle";
            this.cbTitle.Size = new System.Drawing.Size(150, 20);
            this.cbTitle.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 271);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "数据库：";
            // 
            // cbDbName
            // 
            this.cbDbName.FormattingEnabled = true;
            this.cbDbName.Location = new System.Drawing.Point(110, 267);
            this.cbDbName.Name = "cbDbName";
            this.cbDbName.Size = new System.Drawing.Size(150, 20);
            this.cbDbName.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 299);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "来源域名：";
            // 
            // cbReDomain
            // 
            this.cbReDomain.FormattingEnabled = true;
            this.cbReDomain.Location = new System.Drawing.Point(110, 295);
            this.cbReDomain.Name = "cbReDomain";
            this.cbReDomain.Size = new System.Drawing.Size(150, 20);
            this.cbReDomain.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 327);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 12);
            this.label12.TabIndex = 22;
            this.label12.Text = "条件组合：";
            // 
            // cbCombine
            // 
            this.cbCombine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCombine.FormattingEnabled = true;
            this.cbCombine.Location = new System.Drawing.Point(110, 323);
            this.cbCombine.Name = "cbCombine";
            this.cbCombine.Size = new System.Drawing.Size(150, 20);
            this.cbCombine.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(290, 19);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 12);
            this.label13.TabIndex = 24;
            this.label13.Text = "下载状态：";
            // 
            // clbDlStatus
            // 
            this.clbDlStatus.CheckOnClick = true;
            this.clbDlStatus.FormattingEnabled = true;
            this.clbDlStatus.Location = new System.Drawing.Point(360, 15);
            this.clbDlStatus.Name = "clbDlStatus";
            this.clbDlStatus.Size = new System.Drawing.Size(150, 68);
            this.clbDlStatus.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(290, 99);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(60, 12);
            this.label14.TabIndex = 26;
            this.label14.Text = "注入状态：";
            // 
            // clbZrStatus
            // 
            this.clbZrStatus.CheckOnClick = true;
            this.clbZrStatus.FormattingEnabled = true;
            this.clbZrStatus.Location = new System.Drawing.Point(360, 95);
            this.clbZrStatus.Name = "clbZrStatus";
            this.clbZrStatus.Size = new System.Drawing.Size(150, 36);
            this.clbZrStatus.TabIndex = 27;
            // 
            // cbUseAgent
            // 
            this.cbUseAgent.AutoSize = true;
            this.cbUseAgent.Location = new System.Drawing.Point(292, 143);
            this.cbUseAgent.Name = "cbUseAgent";
            this.cbUseAgent.Size = new System.Drawing.Size(72, 16);
            this.cbUseAgent.TabIndex = 28;
            this.cbUseAgent.Text = "使用代理";
            this.cbUseAgent.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(290, 175);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 12);
            this.label15.TabIndex = 29;
            this.label15.Text = "代理IP：";
            // 
            // tbAgentIp
            // 
            this.tbAgentIp.Location = new System.Drawing.Point(360, 171);
            this.tbAgentIp.Name = "tbAgentIp";
            this.tbAgentIp.Size = new System.Drawing.Size(150, 21);
            this.tbAgentIp.TabIndex = 30;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(290, 203);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 12);
            this.label16.TabIndex = 31;
            this.label16.Text = "端口：";
            // 
            // nudAgentPort
            // 
            this.nudAgentPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudAgentPort.Location = new System.Drawing.Point(360, 199);
            this.nudAgentPort.Name = "nudAgentPort";
            this.nudAgentPort.Size = new System.Drawing.Size(150, 21);
            this.nudAgentPort.TabIndex = 32;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(435, 321);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 33;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 356);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.nudAgentPort);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbAgentIp);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cbUseAgent);
            this.Controls.Add(this.clbZrStatus);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.clbDlStatus);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbCombine);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cbReDomain);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbDbName);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbTitle);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.nudIdTo);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nudIdFrom);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nudInterval);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudLoadStart);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbLoadStyle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudWait);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudLoadOneTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudThreadNum);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SetForm";
            this.Text = "设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.SetForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.nudThreadNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadOneTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoadStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIdTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAgentPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudThreadNum;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudLoadOneTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudWait;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbLoadStyle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudLoadStart;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudIdFrom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudIdTo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbTitle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbDbName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbReDomain;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbCombine;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckedListBox clbDlStatus;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckedListBox clbZrStatus;
        private System.Windows.Forms.CheckBox cbUseAgent;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbAgentIp;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nudAgentPort;
        private System.Windows.Forms.Button btnSave;
    }
}
