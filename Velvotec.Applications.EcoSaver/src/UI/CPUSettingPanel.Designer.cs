namespace Velvotec.Applications.EcoSaver.UI
{
	partial class CPUSettingPanel
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent( )
		{
			this.myIdleNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.myIdelLabel = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.myCPUIdleScanIntervalMillisecondNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.myEcoEnabledCPULoadPercentageNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.myEnabledManageStandardModeCheckBox = new System.Windows.Forms.CheckBox();
			this.myEnabledCNQCheckBox = new System.Windows.Forms.CheckBox();
			this.myDisableEcoModeByFullScreenWindowCheckBox = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.myEnabledManageEcoModeCheckBox = new System.Windows.Forms.CheckBox();
			this.myEcoDisableCPULoadPercentageNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.myGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myIdleNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myCPUIdleScanIntervalMillisecondNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myEcoEnabledCPULoadPercentageNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myEcoDisableCPULoadPercentageNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// myGroupBox
			// 
			this.myGroupBox.Controls.Add(this.label5);
			this.myGroupBox.Controls.Add(this.myIdleNumericUpDown);
			this.myGroupBox.Controls.Add(this.myEcoEnabledCPULoadPercentageNumericUpDown);
			this.myGroupBox.Controls.Add(this.myEnabledCNQCheckBox);
			this.myGroupBox.Controls.Add(this.label6);
			this.myGroupBox.Controls.Add(this.myDisableEcoModeByFullScreenWindowCheckBox);
			this.myGroupBox.Controls.Add(this.myIdelLabel);
			this.myGroupBox.Controls.Add(this.label3);
			this.myGroupBox.Controls.Add(this.myEcoDisableCPULoadPercentageNumericUpDown);
			this.myGroupBox.Controls.Add(this.myCPUIdleScanIntervalMillisecondNumericUpDown);
			this.myGroupBox.Controls.Add(this.myEnabledManageEcoModeCheckBox);
			this.myGroupBox.Controls.Add(this.label4);
			this.myGroupBox.Controls.Add(this.myEnabledManageStandardModeCheckBox);
			this.myGroupBox.Controls.Add(this.label2);
			this.myGroupBox.Size = new System.Drawing.Size(441, 259);
			this.myGroupBox.Text = "CPU に関する設定";
			// 
			// myIdleNumericUpDown
			// 
			this.myIdleNumericUpDown.Location = new System.Drawing.Point(38, 52);
			this.myIdleNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.myIdleNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.myIdleNumericUpDown.Name = "myIdleNumericUpDown";
			this.myIdleNumericUpDown.Size = new System.Drawing.Size(63, 19);
			this.myIdleNumericUpDown.TabIndex = 4;
			this.myIdleNumericUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
			// 
			// myIdelLabel
			// 
			this.myIdelLabel.AutoSize = true;
			this.myIdelLabel.Location = new System.Drawing.Point(107, 59);
			this.myIdelLabel.Name = "myIdelLabel";
			this.myIdelLabel.Size = new System.Drawing.Size(224, 12);
			this.myIdelLabel.TabIndex = 4;
			this.myIdelLabel.Text = "秒間アイドル状態であれば省エネモードへ移行";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(186, 200);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(235, 12);
			this.label5.TabIndex = 20;
			this.label5.Text = "以下であれば一時的に省エネモードを有効にする";
			// 
			// myCPUIdleScanIntervalMillisecondNumericUpDown
			// 
			this.myCPUIdleScanIntervalMillisecondNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.myCPUIdleScanIntervalMillisecondNumericUpDown.Location = new System.Drawing.Point(106, 80);
			this.myCPUIdleScanIntervalMillisecondNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.myCPUIdleScanIntervalMillisecondNumericUpDown.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.myCPUIdleScanIntervalMillisecondNumericUpDown.Name = "myCPUIdleScanIntervalMillisecondNumericUpDown";
			this.myCPUIdleScanIntervalMillisecondNumericUpDown.Size = new System.Drawing.Size(63, 19);
			this.myCPUIdleScanIntervalMillisecondNumericUpDown.TabIndex = 9;
			this.myCPUIdleScanIntervalMillisecondNumericUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			// 
			// myEcoEnabledCPULoadPercentageNumericUpDown
			// 
			this.myEcoEnabledCPULoadPercentageNumericUpDown.Location = new System.Drawing.Point(116, 193);
			this.myEcoEnabledCPULoadPercentageNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.myEcoEnabledCPULoadPercentageNumericUpDown.Name = "myEcoEnabledCPULoadPercentageNumericUpDown";
			this.myEcoEnabledCPULoadPercentageNumericUpDown.Size = new System.Drawing.Size(63, 19);
			this.myEcoEnabledCPULoadPercentageNumericUpDown.TabIndex = 19;
			this.myEcoEnabledCPULoadPercentageNumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(36, 200);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(74, 12);
			this.label6.TabIndex = 18;
			this.label6.Text = "CPU使用率が";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(36, 87);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 11;
			this.label2.Text = "スキャン間隔";
			// 
			// myEnabledManageStandardModeCheckBox
			// 
			this.myEnabledManageStandardModeCheckBox.AutoSize = true;
			this.myEnabledManageStandardModeCheckBox.Checked = true;
			this.myEnabledManageStandardModeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.myEnabledManageStandardModeCheckBox.Location = new System.Drawing.Point(17, 170);
			this.myEnabledManageStandardModeCheckBox.Name = "myEnabledManageStandardModeCheckBox";
			this.myEnabledManageStandardModeCheckBox.Size = new System.Drawing.Size(192, 16);
			this.myEnabledManageStandardModeCheckBox.TabIndex = 17;
			this.myEnabledManageStandardModeCheckBox.Text = "通常時も省エネ機能を管理する(&N)";
			this.myEnabledManageStandardModeCheckBox.UseVisualStyleBackColor = true;
			// 
			// myEnabledCNQCheckBox
			// 
			this.myEnabledCNQCheckBox.AutoSize = true;
			this.myEnabledCNQCheckBox.Checked = true;
			this.myEnabledCNQCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.myEnabledCNQCheckBox.Location = new System.Drawing.Point(17, 30);
			this.myEnabledCNQCheckBox.Name = "myEnabledCNQCheckBox";
			this.myEnabledCNQCheckBox.Size = new System.Drawing.Size(150, 16);
			this.myEnabledCNQCheckBox.TabIndex = 0;
			this.myEnabledCNQCheckBox.Text = "自動省エネモード有効(&E) ";
			this.myEnabledCNQCheckBox.UseVisualStyleBackColor = true;
			// 
			// myDisableEcoModeByFullScreenWindowCheckBox
			// 
			this.myDisableEcoModeByFullScreenWindowCheckBox.AutoSize = true;
			this.myDisableEcoModeByFullScreenWindowCheckBox.Checked = true;
			this.myDisableEcoModeByFullScreenWindowCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.myDisableEcoModeByFullScreenWindowCheckBox.Enabled = false;
			this.myDisableEcoModeByFullScreenWindowCheckBox.Location = new System.Drawing.Point(17, 223);
			this.myDisableEcoModeByFullScreenWindowCheckBox.Name = "myDisableEcoModeByFullScreenWindowCheckBox";
			this.myDisableEcoModeByFullScreenWindowCheckBox.Size = new System.Drawing.Size(379, 16);
			this.myDisableEcoModeByFullScreenWindowCheckBox.TabIndex = 12;
			this.myDisableEcoModeByFullScreenWindowCheckBox.Text = "アクティブウィンドウがフルスクリーンの場合は自動省エネ機能を無効にする(&F)";
			this.myDisableEcoModeByFullScreenWindowCheckBox.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(186, 143);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(235, 12);
			this.label4.TabIndex = 16;
			this.label4.Text = "以上であれば一時的に省エネモードを無効にする";
			// 
			// myEnabledManageEcoModeCheckBox
			// 
			this.myEnabledManageEcoModeCheckBox.AutoSize = true;
			this.myEnabledManageEcoModeCheckBox.Checked = true;
			this.myEnabledManageEcoModeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.myEnabledManageEcoModeCheckBox.Location = new System.Drawing.Point(17, 115);
			this.myEnabledManageEcoModeCheckBox.Name = "myEnabledManageEcoModeCheckBox";
			this.myEnabledManageEcoModeCheckBox.Size = new System.Drawing.Size(195, 16);
			this.myEnabledManageEcoModeCheckBox.TabIndex = 13;
			this.myEnabledManageEcoModeCheckBox.Text = "省エネ中の動作をさらに管理する(&M)";
			this.myEnabledManageEcoModeCheckBox.UseVisualStyleBackColor = true;
			// 
			// myEcoDisableCPULoadPercentageNumericUpDown
			// 
			this.myEcoDisableCPULoadPercentageNumericUpDown.Location = new System.Drawing.Point(116, 136);
			this.myEcoDisableCPULoadPercentageNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.myEcoDisableCPULoadPercentageNumericUpDown.Name = "myEcoDisableCPULoadPercentageNumericUpDown";
			this.myEcoDisableCPULoadPercentageNumericUpDown.Size = new System.Drawing.Size(63, 19);
			this.myEcoDisableCPULoadPercentageNumericUpDown.TabIndex = 15;
			this.myEcoDisableCPULoadPercentageNumericUpDown.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(36, 143);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 12);
			this.label3.TabIndex = 14;
			this.label3.Text = "CPU使用率が";
			// 
			// CPUSettingPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "CPUSettingPanel";
			this.Size = new System.Drawing.Size(500, 301);
			this.myGroupBox.ResumeLayout(false);
			this.myGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myIdleNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myCPUIdleScanIntervalMillisecondNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myEcoEnabledCPULoadPercentageNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myEcoDisableCPULoadPercentageNumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.NumericUpDown myIdleNumericUpDown;
		private System.Windows.Forms.Label myIdelLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown myCPUIdleScanIntervalMillisecondNumericUpDown;
		private System.Windows.Forms.NumericUpDown myEcoEnabledCPULoadPercentageNumericUpDown;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox myEnabledManageStandardModeCheckBox;
		private System.Windows.Forms.CheckBox myEnabledCNQCheckBox;
		private System.Windows.Forms.CheckBox myDisableEcoModeByFullScreenWindowCheckBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox myEnabledManageEcoModeCheckBox;
		private System.Windows.Forms.NumericUpDown myEcoDisableCPULoadPercentageNumericUpDown;
		private System.Windows.Forms.Label label3;

	}
}
