namespace Velvotec.Applications.EcoSaver.UI {
    partial class ProcessItemSettingForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.myFilePathLabel = new System.Windows.Forms.Label();
            this.myFilePathDialog = new System.Windows.Forms.OpenFileDialog();
            this.myFilePathTextBox = new System.Windows.Forms.TextBox();
            this.myShowFilePathDialogButton = new System.Windows.Forms.Button();
            this.myOptionLabel = new System.Windows.Forms.Label();
            this.myArgumentTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.myWindowStyleComboBox = new System.Windows.Forms.ComboBox();
            this.myPriorityLabel = new System.Windows.Forms.Label();
            this.myPriorytyComboBox = new System.Windows.Forms.ComboBox();
            this.myCancelButton = new System.Windows.Forms.Button();
            this.myOkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // myFilePathLabel
            // 
            this.myFilePathLabel.AutoSize = true;
            this.myFilePathLabel.Location = new System.Drawing.Point(12, 9);
            this.myFilePathLabel.Name = "myFilePathLabel";
            this.myFilePathLabel.Size = new System.Drawing.Size(58, 12);
            this.myFilePathLabel.TabIndex = 0;
            this.myFilePathLabel.Text = "ファイルパス";
            // 
            // myFilePathDialog
            // 
            this.myFilePathDialog.FileName = "openFileDialog1";
            // 
            // myFilePathTextBox
            // 
            this.myFilePathTextBox.Location = new System.Drawing.Point(13, 25);
            this.myFilePathTextBox.Name = "myFilePathTextBox";
            this.myFilePathTextBox.Size = new System.Drawing.Size(447, 19);
            this.myFilePathTextBox.TabIndex = 1;
            this.myFilePathTextBox.TextChanged += new System.EventHandler(this.myFilePathTextBox_TextChanged);
            // 
            // myShowFilePathDialogButton
            // 
            this.myShowFilePathDialogButton.Location = new System.Drawing.Point(466, 23);
            this.myShowFilePathDialogButton.Name = "myShowFilePathDialogButton";
            this.myShowFilePathDialogButton.Size = new System.Drawing.Size(27, 23);
            this.myShowFilePathDialogButton.TabIndex = 3;
            this.myShowFilePathDialogButton.Text = "...";
            this.myShowFilePathDialogButton.UseVisualStyleBackColor = true;
            this.myShowFilePathDialogButton.Click += new System.EventHandler(this.myShowFilePathDialogButton_Click);
            // 
            // myOptionLabel
            // 
            this.myOptionLabel.AutoSize = true;
            this.myOptionLabel.Location = new System.Drawing.Point(14, 51);
            this.myOptionLabel.Name = "myOptionLabel";
            this.myOptionLabel.Size = new System.Drawing.Size(48, 12);
            this.myOptionLabel.TabIndex = 4;
            this.myOptionLabel.Text = "オプション";
            // 
            // myArgumentTextBox
            // 
            this.myArgumentTextBox.Location = new System.Drawing.Point(13, 66);
            this.myArgumentTextBox.Name = "myArgumentTextBox";
            this.myArgumentTextBox.Size = new System.Drawing.Size(447, 19);
            this.myArgumentTextBox.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "ウィンドウスタイル";
            // 
            // myWindowStyleComboBox
            // 
            this.myWindowStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myWindowStyleComboBox.FormattingEnabled = true;
            this.myWindowStyleComboBox.Items.AddRange(new object[] {
            "非表示",
            "通常",
            "最小化",
            "最大化"});
            this.myWindowStyleComboBox.Location = new System.Drawing.Point(13, 108);
            this.myWindowStyleComboBox.Name = "myWindowStyleComboBox";
            this.myWindowStyleComboBox.Size = new System.Drawing.Size(121, 20);
            this.myWindowStyleComboBox.TabIndex = 7;
            // 
            // myPriorityLabel
            // 
            this.myPriorityLabel.AutoSize = true;
            this.myPriorityLabel.Location = new System.Drawing.Point(142, 92);
            this.myPriorityLabel.Name = "myPriorityLabel";
            this.myPriorityLabel.Size = new System.Drawing.Size(41, 12);
            this.myPriorityLabel.TabIndex = 8;
            this.myPriorityLabel.Text = "優先度";
            // 
            // myPriorytyComboBox
            // 
            this.myPriorytyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myPriorytyComboBox.FormattingEnabled = true;
            this.myPriorytyComboBox.Items.AddRange(new object[] {
            "アイドル",
            "通常以下",
            "通常",
            "通常以上",
            "高",
            "リアルタイム"});
            this.myPriorytyComboBox.Location = new System.Drawing.Point(144, 108);
            this.myPriorytyComboBox.Name = "myPriorytyComboBox";
            this.myPriorytyComboBox.Size = new System.Drawing.Size(121, 20);
            this.myPriorytyComboBox.TabIndex = 9;
            // 
            // myCancelButton
            // 
            this.myCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.myCancelButton.Location = new System.Drawing.Point(418, 146);
            this.myCancelButton.Name = "myCancelButton";
            this.myCancelButton.Size = new System.Drawing.Size(75, 23);
            this.myCancelButton.TabIndex = 10;
            this.myCancelButton.Text = "&Cancel";
            this.myCancelButton.UseVisualStyleBackColor = true;
            // 
            // myOkButton
            // 
            this.myOkButton.Location = new System.Drawing.Point(337, 146);
            this.myOkButton.Name = "myOkButton";
            this.myOkButton.Size = new System.Drawing.Size(75, 23);
            this.myOkButton.TabIndex = 11;
            this.myOkButton.Text = "&OK";
            this.myOkButton.UseVisualStyleBackColor = true;
            this.myOkButton.Click += new System.EventHandler(this.myOKButton_Click);
            // 
            // ProcessItemSettingForm
            // 
            this.AcceptButton = this.myOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.myCancelButton;
            this.ClientSize = new System.Drawing.Size(508, 181);
            this.Controls.Add(this.myOkButton);
            this.Controls.Add(this.myCancelButton);
            this.Controls.Add(this.myPriorytyComboBox);
            this.Controls.Add(this.myPriorityLabel);
            this.Controls.Add(this.myWindowStyleComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.myArgumentTextBox);
            this.Controls.Add(this.myOptionLabel);
            this.Controls.Add(this.myShowFilePathDialogButton);
            this.Controls.Add(this.myFilePathTextBox);
            this.Controls.Add(this.myFilePathLabel);
            this.MaximizeBox = false;
            this.Name = "ProcessItemSettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "プロセスの設定";
            this.Load += new System.EventHandler(this.ProcessBuildingForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label myFilePathLabel;
        private System.Windows.Forms.OpenFileDialog myFilePathDialog;
        private System.Windows.Forms.TextBox myFilePathTextBox;
        private System.Windows.Forms.Button myShowFilePathDialogButton;
        private System.Windows.Forms.Label myOptionLabel;
        private System.Windows.Forms.TextBox myArgumentTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox myWindowStyleComboBox;
        private System.Windows.Forms.Label myPriorityLabel;
        private System.Windows.Forms.ComboBox myPriorytyComboBox;
        private System.Windows.Forms.Button myCancelButton;
        private System.Windows.Forms.Button myOkButton;
    }
}
