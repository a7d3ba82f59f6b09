namespace Velvotec.Applications.EcoSaver.UI
{
    partial class SettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが dispose される場合 true、dispose されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.myEnabledCNQCheckBox = new System.Windows.Forms.CheckBox();
            this.myEnabledAutoExecuteCheckBox = new System.Windows.Forms.CheckBox();
            this.myEnabledCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.myIdelLabel = new System.Windows.Forms.Label();
            this.myListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.myEditToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myOkButton = new System.Windows.Forms.Button();
            this.myCancelButton = new System.Windows.Forms.Button();
            this.myIdleNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.myEnableForcedKillCheckBox = new System.Windows.Forms.CheckBox();
            this.myAddButton = new System.Windows.Forms.Button();
            this.myCPUIdleScanIntervalMillisecondNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.myDisableEcoModeByFullScreenWindowCheckBox = new System.Windows.Forms.CheckBox();
            this.myEnabledManageEcoModeCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.myEcoDisableCPULoadPercentageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.myEnabledManageStandardModeCheckBox = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.myEcoEnabledCPULoadPercentageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.myCPUGroupBox = new System.Windows.Forms.GroupBox();
            this.myExecuteProgramIdleSecondNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.myProcessGroupBox = new System.Windows.Forms.GroupBox();
            this.myListView = new Velvotec.Applications.EcoSaver.UI.ProcessItemListView();
            this.myFilePathColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myArgumentColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myWindowStyleColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myPriortyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.myListViewContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myIdleNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myCPUIdleScanIntervalMillisecondNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myEcoDisableCPULoadPercentageNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myEcoEnabledCPULoadPercentageNumericUpDown)).BeginInit();
            this.myCPUGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myExecuteProgramIdleSecondNumericUpDown)).BeginInit();
            this.myProcessGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // myEnabledCNQCheckBox
            // 
            this.myEnabledCNQCheckBox.AutoSize = true;
            this.myEnabledCNQCheckBox.Checked = true;
            this.myEnabledCNQCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myEnabledCNQCheckBox.Location = new System.Drawing.Point(20, 27);
            this.myEnabledCNQCheckBox.Name = "myEnabledCNQCheckBox";
            this.myEnabledCNQCheckBox.Size = new System.Drawing.Size(150, 16);
            this.myEnabledCNQCheckBox.TabIndex = 0;
            this.myEnabledCNQCheckBox.Text = "自動省エネモード有効(&E) ";
            this.myEnabledCNQCheckBox.UseVisualStyleBackColor = true;
            // 
            // myEnabledAutoExecuteCheckBox
            // 
            this.myEnabledAutoExecuteCheckBox.AutoSize = true;
            this.myEnabledAutoExecuteCheckBox.Checked = true;
            this.myEnabledAutoExecuteCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myEnabledAutoExecuteCheckBox.Location = new System.Drawing.Point(19, 25);
            this.myEnabledAutoExecuteCheckBox.Name = "myEnabledAutoExecuteCheckBox";
            this.myEnabledAutoExecuteCheckBox.Size = new System.Drawing.Size(191, 16);
            this.myEnabledAutoExecuteCheckBox.TabIndex = 1;
            this.myEnabledAutoExecuteCheckBox.Text = "登録アプリケーションの自動起動(&A)";
            this.myEnabledAutoExecuteCheckBox.UseVisualStyleBackColor = true;
            // 
            // myEnabledCloseCheckBox
            // 
            this.myEnabledCloseCheckBox.AutoSize = true;
            this.myEnabledCloseCheckBox.Checked = true;
            this.myEnabledCloseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myEnabledCloseCheckBox.Location = new System.Drawing.Point(19, 48);
            this.myEnabledCloseCheckBox.Name = "myEnabledCloseCheckBox";
            this.myEnabledCloseCheckBox.Size = new System.Drawing.Size(190, 16);
            this.myEnabledCloseCheckBox.TabIndex = 2;
            this.myEnabledCloseCheckBox.Text = "登録アプリケーションの自動終了(&P)";
            this.myEnabledCloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // myIdelLabel
            // 
            this.myIdelLabel.AutoSize = true;
            this.myIdelLabel.Location = new System.Drawing.Point(110, 56);
            this.myIdelLabel.Name = "myIdelLabel";
            this.myIdelLabel.Size = new System.Drawing.Size(224, 12);
            this.myIdelLabel.TabIndex = 4;
            this.myIdelLabel.Text = "秒間アイドル状態であれば省エネモードへ移行";
            // 
            // myListViewContextMenuStrip
            // 
            this.myListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myEditToolMenuItem,
            this.myDeleteMenuItem});
            this.myListViewContextMenuStrip.Name = "myListViewContextMenuStrip";
            this.myListViewContextMenuStrip.Size = new System.Drawing.Size(133, 48);
            this.myListViewContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.myListViewContextMenuStrip_Opening);
            // 
            // myEditToolMenuItem
            // 
            this.myEditToolMenuItem.Name = "myEditToolMenuItem";
            this.myEditToolMenuItem.Size = new System.Drawing.Size(132, 22);
            this.myEditToolMenuItem.Text = "編集(&E)";
            this.myEditToolMenuItem.Click += new System.EventHandler(this.myEditToolMenuItem_Click);
            // 
            // myDeleteMenuItem
            // 
            this.myDeleteMenuItem.Name = "myDeleteMenuItem";
            this.myDeleteMenuItem.Size = new System.Drawing.Size(132, 22);
            this.myDeleteMenuItem.Text = "削除(&D)";
            this.myDeleteMenuItem.Click += new System.EventHandler(this.myDeleteMenuItem_Click);
            // 
            // myOkButton
            // 
            this.myOkButton.Location = new System.Drawing.Point(403, 559);
            this.myOkButton.Name = "myOkButton";
            this.myOkButton.Size = new System.Drawing.Size(75, 23);
            this.myOkButton.TabIndex = 6;
            this.myOkButton.Text = "&OK";
            this.myOkButton.UseVisualStyleBackColor = true;
            this.myOkButton.Click += new System.EventHandler(this.myOkButton_Click);
            // 
            // myCancelButton
            // 
            this.myCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.myCancelButton.Location = new System.Drawing.Point(484, 559);
            this.myCancelButton.Name = "myCancelButton";
            this.myCancelButton.Size = new System.Drawing.Size(75, 23);
            this.myCancelButton.TabIndex = 7;
            this.myCancelButton.Text = "&Cancel";
            this.myCancelButton.UseVisualStyleBackColor = true;
            // 
            // myIdleNumericUpDown
            // 
            this.myIdleNumericUpDown.Location = new System.Drawing.Point(41, 49);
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
            this.myIdleNumericUpDown.ValueChanged += new System.EventHandler(this.myIdleNumericUpDown_ValueChanged);
            // 
            // myEnableForcedKillCheckBox
            // 
            this.myEnableForcedKillCheckBox.AutoSize = true;
            this.myEnableForcedKillCheckBox.Checked = true;
            this.myEnableForcedKillCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myEnableForcedKillCheckBox.Location = new System.Drawing.Point(19, 71);
            this.myEnableForcedKillCheckBox.Name = "myEnableForcedKillCheckBox";
            this.myEnableForcedKillCheckBox.Size = new System.Drawing.Size(353, 16);
            this.myEnableForcedKillCheckBox.TabIndex = 3;
            this.myEnableForcedKillCheckBox.Text = "登録アプリケーションを終了時、強制終了する(ダイアログ等非表示)(&F)";
            this.myEnableForcedKillCheckBox.UseVisualStyleBackColor = true;
            // 
            // myAddButton
            // 
            this.myAddButton.Location = new System.Drawing.Point(470, 113);
            this.myAddButton.Name = "myAddButton";
            this.myAddButton.Size = new System.Drawing.Size(75, 23);
            this.myAddButton.TabIndex = 5;
            this.myAddButton.Text = "A&DD";
            this.myAddButton.UseVisualStyleBackColor = true;
            this.myAddButton.Click += new System.EventHandler(this.myAddButton_Click);
            // 
            // myCPUIdleScanIntervalMillisecondNumericUpDown
            // 
            this.myCPUIdleScanIntervalMillisecondNumericUpDown.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.myCPUIdleScanIntervalMillisecondNumericUpDown.Location = new System.Drawing.Point(109, 77);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(179, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(366, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "ミリ秒 ( 数値を100などに少なく設定するとモードの切替がスムーズになります )";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "スキャン間隔";
            // 
            // myDisableEcoModeByFullScreenWindowCheckBox
            // 
            this.myDisableEcoModeByFullScreenWindowCheckBox.AutoSize = true;
            this.myDisableEcoModeByFullScreenWindowCheckBox.Checked = true;
            this.myDisableEcoModeByFullScreenWindowCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myDisableEcoModeByFullScreenWindowCheckBox.Enabled = false;
            this.myDisableEcoModeByFullScreenWindowCheckBox.Location = new System.Drawing.Point(20, 218);
            this.myDisableEcoModeByFullScreenWindowCheckBox.Name = "myDisableEcoModeByFullScreenWindowCheckBox";
            this.myDisableEcoModeByFullScreenWindowCheckBox.Size = new System.Drawing.Size(379, 16);
            this.myDisableEcoModeByFullScreenWindowCheckBox.TabIndex = 12;
            this.myDisableEcoModeByFullScreenWindowCheckBox.Text = "アクティブウィンドウがフルスクリーンの場合は自動省エネ機能を無効にする(&F)";
            this.myDisableEcoModeByFullScreenWindowCheckBox.UseVisualStyleBackColor = true;
            // 
            // myEnabledManageEcoModeCheckBox
            // 
            this.myEnabledManageEcoModeCheckBox.AutoSize = true;
            this.myEnabledManageEcoModeCheckBox.Checked = true;
            this.myEnabledManageEcoModeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myEnabledManageEcoModeCheckBox.Location = new System.Drawing.Point(20, 112);
            this.myEnabledManageEcoModeCheckBox.Name = "myEnabledManageEcoModeCheckBox";
            this.myEnabledManageEcoModeCheckBox.Size = new System.Drawing.Size(195, 16);
            this.myEnabledManageEcoModeCheckBox.TabIndex = 13;
            this.myEnabledManageEcoModeCheckBox.Text = "省エネ中の動作をさらに管理する(&M)";
            this.myEnabledManageEcoModeCheckBox.UseVisualStyleBackColor = true;
            this.myEnabledManageEcoModeCheckBox.CheckedChanged += new System.EventHandler(this.myEnabledManageEcoModeCheckBox_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "CPU使用率が";
            // 
            // myEcoDisableCPULoadPercentageNumericUpDown
            // 
            this.myEcoDisableCPULoadPercentageNumericUpDown.Location = new System.Drawing.Point(119, 133);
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
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(189, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(235, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "以上であれば一時的に省エネモードを無効にする";
            // 
            // myEnabledManageStandardModeCheckBox
            // 
            this.myEnabledManageStandardModeCheckBox.AutoSize = true;
            this.myEnabledManageStandardModeCheckBox.Checked = true;
            this.myEnabledManageStandardModeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myEnabledManageStandardModeCheckBox.Location = new System.Drawing.Point(20, 167);
            this.myEnabledManageStandardModeCheckBox.Name = "myEnabledManageStandardModeCheckBox";
            this.myEnabledManageStandardModeCheckBox.Size = new System.Drawing.Size(192, 16);
            this.myEnabledManageStandardModeCheckBox.TabIndex = 17;
            this.myEnabledManageStandardModeCheckBox.Text = "通常時も省エネ機能を管理する(&N)";
            this.myEnabledManageStandardModeCheckBox.UseVisualStyleBackColor = true;
            this.myEnabledManageStandardModeCheckBox.CheckedChanged += new System.EventHandler(this.myEnabledManageStandardModeCheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(189, 195);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(235, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "以下であれば一時的に省エネモードを有効にする";
            // 
            // myEcoEnabledCPULoadPercentageNumericUpDown
            // 
            this.myEcoEnabledCPULoadPercentageNumericUpDown.Location = new System.Drawing.Point(119, 188);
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
            this.label6.Location = new System.Drawing.Point(39, 195);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "CPU使用率が";
            // 
            // myCPUGroupBox
            // 
            this.myCPUGroupBox.Controls.Add(this.myIdleNumericUpDown);
            this.myCPUGroupBox.Controls.Add(this.myIdelLabel);
            this.myCPUGroupBox.Controls.Add(this.label5);
            this.myCPUGroupBox.Controls.Add(this.myCPUIdleScanIntervalMillisecondNumericUpDown);
            this.myCPUGroupBox.Controls.Add(this.myEcoEnabledCPULoadPercentageNumericUpDown);
            this.myCPUGroupBox.Controls.Add(this.label1);
            this.myCPUGroupBox.Controls.Add(this.label6);
            this.myCPUGroupBox.Controls.Add(this.label2);
            this.myCPUGroupBox.Controls.Add(this.myEnabledManageStandardModeCheckBox);
            this.myCPUGroupBox.Controls.Add(this.myEnabledCNQCheckBox);
            this.myCPUGroupBox.Controls.Add(this.myDisableEcoModeByFullScreenWindowCheckBox);
            this.myCPUGroupBox.Controls.Add(this.label4);
            this.myCPUGroupBox.Controls.Add(this.myEnabledManageEcoModeCheckBox);
            this.myCPUGroupBox.Controls.Add(this.myEcoDisableCPULoadPercentageNumericUpDown);
            this.myCPUGroupBox.Controls.Add(this.label3);
            this.myCPUGroupBox.Location = new System.Drawing.Point(27, 26);
            this.myCPUGroupBox.Name = "myCPUGroupBox";
            this.myCPUGroupBox.Size = new System.Drawing.Size(558, 249);
            this.myCPUGroupBox.TabIndex = 21;
            this.myCPUGroupBox.TabStop = false;
            this.myCPUGroupBox.Text = "CPU に関する設定";
            // 
            // myExecuteProgramIdleSecondNumericUpDown
            // 
            this.myExecuteProgramIdleSecondNumericUpDown.Location = new System.Drawing.Point(41, 94);
            this.myExecuteProgramIdleSecondNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.myExecuteProgramIdleSecondNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.myExecuteProgramIdleSecondNumericUpDown.Name = "myExecuteProgramIdleSecondNumericUpDown";
            this.myExecuteProgramIdleSecondNumericUpDown.Size = new System.Drawing.Size(63, 19);
            this.myExecuteProgramIdleSecondNumericUpDown.TabIndex = 22;
            this.myExecuteProgramIdleSecondNumericUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(109, 100);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(233, 12);
            this.label7.TabIndex = 21;
            this.label7.Text = "秒間アイドル状態であれば登録プログラムを実行";
            // 
            // myProcessGroupBox
            // 
            this.myProcessGroupBox.Controls.Add(this.myExecuteProgramIdleSecondNumericUpDown);
            this.myProcessGroupBox.Controls.Add(this.myAddButton);
            this.myProcessGroupBox.Controls.Add(this.myEnableForcedKillCheckBox);
            this.myProcessGroupBox.Controls.Add(this.label7);
            this.myProcessGroupBox.Controls.Add(this.myEnabledCloseCheckBox);
            this.myProcessGroupBox.Controls.Add(this.myEnabledAutoExecuteCheckBox);
            this.myProcessGroupBox.Controls.Add(this.myListView);
            this.myProcessGroupBox.Location = new System.Drawing.Point(27, 281);
            this.myProcessGroupBox.Name = "myProcessGroupBox";
            this.myProcessGroupBox.Size = new System.Drawing.Size(558, 272);
            this.myProcessGroupBox.TabIndex = 26;
            this.myProcessGroupBox.TabStop = false;
            this.myProcessGroupBox.Text = "自動起動のプログラムの設定";
            this.myProcessGroupBox.Enter += new System.EventHandler(this.myProcessGroupBox_Enter);
            // 
            // myListView
            // 
            this.myListView.CheckBoxes = true;
            this.myListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.myFilePathColumnHeader,
            this.myArgumentColumnHeader,
            this.myWindowStyleColumnHeader,
            this.myPriortyColumnHeader});
            this.myListView.ContextMenuStrip = this.myListViewContextMenuStrip;
            this.myListView.GridLines = true;
            this.myListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.myListView.HideSelection = false;
            this.myListView.Location = new System.Drawing.Point(19, 142);
            this.myListView.Name = "myListView";
            this.myListView.Size = new System.Drawing.Size(526, 124);
            this.myListView.TabIndex = 8;
            this.myListView.UseCompatibleStateImageBehavior = false;
            this.myListView.View = System.Windows.Forms.View.Details;
            // 
            // myFilePathColumnHeader
            // 
            this.myFilePathColumnHeader.Text = "ファイルパス";
            this.myFilePathColumnHeader.Width = 305;
            // 
            // myArgumentColumnHeader
            // 
            this.myArgumentColumnHeader.Text = "引数";
            // 
            // myWindowStyleColumnHeader
            // 
            this.myWindowStyleColumnHeader.Text = "ウィンドウ";
            // 
            // myPriortyColumnHeader
            // 
            this.myPriortyColumnHeader.Text = "優先度";
            // 
            // SettingForm
            // 
            this.AcceptButton = this.myOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.myCancelButton;
            this.ClientSize = new System.Drawing.Size(597, 594);
            this.Controls.Add(this.myProcessGroupBox);
            this.Controls.Add(this.myCPUGroupBox);
            this.Controls.Add(this.myCancelButton);
            this.Controls.Add(this.myOkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.myListViewContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.myIdleNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myCPUIdleScanIntervalMillisecondNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myEcoDisableCPULoadPercentageNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myEcoEnabledCPULoadPercentageNumericUpDown)).EndInit();
            this.myCPUGroupBox.ResumeLayout(false);
            this.myCPUGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myExecuteProgramIdleSecondNumericUpDown)).EndInit();
            this.myProcessGroupBox.ResumeLayout(false);
            this.myProcessGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox myEnabledCNQCheckBox;
        private System.Windows.Forms.CheckBox myEnabledAutoExecuteCheckBox;
        private System.Windows.Forms.CheckBox myEnabledCloseCheckBox;
        private System.Windows.Forms.Label myIdelLabel;
        private ProcessItemListView myListView;
        private System.Windows.Forms.Button myOkButton;
        private System.Windows.Forms.Button myCancelButton;
        private System.Windows.Forms.ContextMenuStrip myListViewContextMenuStrip;
        private System.Windows.Forms.NumericUpDown myIdleNumericUpDown;
        private System.Windows.Forms.ColumnHeader myFilePathColumnHeader;
        private System.Windows.Forms.ColumnHeader myArgumentColumnHeader;
        private System.Windows.Forms.ColumnHeader myWindowStyleColumnHeader;
        private System.Windows.Forms.ColumnHeader myPriortyColumnHeader;
        private System.Windows.Forms.CheckBox myEnableForcedKillCheckBox;
        private System.Windows.Forms.Button myAddButton;
        private System.Windows.Forms.ToolStripMenuItem myEditToolMenuItem;
        private System.Windows.Forms.ToolStripMenuItem myDeleteMenuItem;
        private System.Windows.Forms.NumericUpDown myCPUIdleScanIntervalMillisecondNumericUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox myDisableEcoModeByFullScreenWindowCheckBox;
        private System.Windows.Forms.CheckBox myEnabledManageEcoModeCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown myEcoDisableCPULoadPercentageNumericUpDown;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox myEnabledManageStandardModeCheckBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown myEcoEnabledCPULoadPercentageNumericUpDown;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox myCPUGroupBox;
        private System.Windows.Forms.NumericUpDown myExecuteProgramIdleSecondNumericUpDown;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox myProcessGroupBox;
    }
}
