namespace Velvotec.Applications.EcoSaver.UI
{
    partial class ZenpanSettingPanel
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.myEnableAutoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.myGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // myGroupBox
            // 
            this.myGroupBox.Controls.Add(this.myEnableAutoStartCheckBox);
            this.myGroupBox.Location = new System.Drawing.Point(30, 25);
            this.myGroupBox.Size = new System.Drawing.Size(340, 80);
            this.myGroupBox.Text = "全般";
            // 
            // myEnableAutoStartCheckBox
            // 
            this.myEnableAutoStartCheckBox.AutoSize = true;
            this.myEnableAutoStartCheckBox.Location = new System.Drawing.Point(25, 32);
            this.myEnableAutoStartCheckBox.Name = "myEnableAutoStartCheckBox";
            this.myEnableAutoStartCheckBox.Size = new System.Drawing.Size(201, 16);
            this.myEnableAutoStartCheckBox.TabIndex = 0;
            this.myEnableAutoStartCheckBox.Text = "Windows起動時に自動的に起動する";
            this.myEnableAutoStartCheckBox.UseVisualStyleBackColor = true;
            this.myEnableAutoStartCheckBox.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // ZenpanSettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZenpanSettingPanel";
            this.myGroupBox.ResumeLayout(false);
            this.myGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


        private System.Windows.Forms.CheckBox myEnableAutoStartCheckBox;
    }
}
