/*
 * Shows a fixed-size, topmost introductory dialog whose message text comes from the form's
 * resources, with a checkbox and an OK button that closes it. The caller reads
 * IsCheckedEnableFirstMessage afterwards to decide whether to show it on the next start.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Velvotec.Applications.EcoSaver.Resources;

namespace Velvotec.Applications.EcoSaver.UI
{
    /// <summary>
    /// はじめに画面良く見せたいコントロール
    /// </summary>
    public class FirstMessageForm : Form
    {
        private IContainer components;
        private Label myMessageLabel;
        private Button myOKButton;
        private CheckBox myIsEnableFirstMessageCheckBox;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FirstMessageForm()
        {
            this.InitializeComponent();
            // Set after InitializeComponent so it replaces whatever the designer applied, using
            // the shared cached icon.
            this.Icon = ResourceProvider.InformationIcon;
        }

        /// <summary>
        /// チェック状況
        /// </summary>
        public bool IsCheckedEnableFirstMessage
        {
            // The checkbox starts checked, so this is true unless the user clears it.
            get { return this.myIsEnableFirstMessageCheckBox.Checked; }
        }

        /// <summary>
        /// OK ボタンが押されたときに発生するイベントを処理します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myOKButton_Click(object sender, System.EventArgs e)
        {
            // OK is also the AcceptButton, so pressing Enter reaches this handler as well.
            this.Close();
        }

        /// <summary>
        /// オブジェクト リソースをすべて解放します。
        /// </summary>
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstMessageForm));
            this.myMessageLabel = new System.Windows.Forms.Label();
            this.myOKButton = new System.Windows.Forms.Button();
            this.myIsEnableFirstMessageCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // myMessageLabel
            // 
            this.myMessageLabel.AutoSize = true;
            this.myMessageLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.myMessageLabel.Location = new System.Drawing.Point(13, 13);
            this.myMessageLabel.Name = "myMessageLabel";
            this.myMessageLabel.Size = new System.Drawing.Size(623, 180);
            this.myMessageLabel.TabIndex = 0;
            this.myMessageLabel.Text = resources.GetString("myMessageLabel.Text");
            // 
            // myOKButton
            // 
            this.myOKButton.Location = new System.Drawing.Point(599, 227);
            this.myOKButton.Name = "myOKButton";
            this.myOKButton.Size = new System.Drawing.Size(75, 23);
            this.myOKButton.TabIndex = 2;
            this.myOKButton.Text = "&OK";
            this.myOKButton.UseVisualStyleBackColor = true;
            this.myOKButton.Click += new System.EventHandler(this.myOKButton_Click);
            // 
            // myIsEnableFirstMessageCheckBox
            // 
            this.myIsEnableFirstMessageCheckBox.AutoSize = true;
            this.myIsEnableFirstMessageCheckBox.Checked = true;
            this.myIsEnableFirstMessageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myIsEnableFirstMessageCheckBox.Location = new System.Drawing.Point(16, 234);
            this.myIsEnableFirstMessageCheckBox.Name = "myIsEnableFirstMessageCheckBox";
            this.myIsEnableFirstMessageCheckBox.Size = new System.Drawing.Size(152, 16);
            this.myIsEnableFirstMessageCheckBox.TabIndex = 1;
            this.myIsEnableFirstMessageCheckBox.Text = "次回起動時も表示する(&R)";
            this.myIsEnableFirstMessageCheckBox.UseVisualStyleBackColor = true;
            // 
            // FirstMessageForm
            // 
            this.AcceptButton = this.myOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 262);
            this.Controls.Add(this.myIsEnableFirstMessageCheckBox);
            this.Controls.Add(this.myOKButton);
            this.Controls.Add(this.myMessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FirstMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "はじめにお読みください";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
