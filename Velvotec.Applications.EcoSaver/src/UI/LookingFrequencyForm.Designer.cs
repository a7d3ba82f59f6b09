namespace Velvotec.Applications.EcoSaver.UI
{
	partial class LookingFrequencyForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.label1 = new System.Windows.Forms.Label();
			this.myCPUNameLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.myFrequencyLabel = new System.Windows.Forms.Label();
			this.myScanLabel = new System.Windows.Forms.Label();
			this.myScanTimer = new System.Windows.Forms.Timer(this.components);
			this.myOKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "CPU:";
			// 
			// myCPUNameLabel
			// 
			this.myCPUNameLabel.AutoSize = true;
			this.myCPUNameLabel.Location = new System.Drawing.Point(63, 13);
			this.myCPUNameLabel.Name = "myCPUNameLabel";
			this.myCPUNameLabel.Size = new System.Drawing.Size(11, 12);
			this.myCPUNameLabel.TabIndex = 1;
			this.myCPUNameLabel.Text = "-";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(13, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "周波数:";
			// 
			// myFrequencyLabel
			// 
			this.myFrequencyLabel.AutoSize = true;
			this.myFrequencyLabel.Location = new System.Drawing.Point(63, 29);
			this.myFrequencyLabel.Name = "myFrequencyLabel";
			this.myFrequencyLabel.Size = new System.Drawing.Size(11, 12);
			this.myFrequencyLabel.TabIndex = 3;
			this.myFrequencyLabel.Text = "-";
			// 
			// myScanLabel
			// 
			this.myScanLabel.AutoSize = true;
			this.myScanLabel.Location = new System.Drawing.Point(63, 50);
			this.myScanLabel.Name = "myScanLabel";
			this.myScanLabel.Size = new System.Drawing.Size(11, 12);
			this.myScanLabel.TabIndex = 5;
			this.myScanLabel.Text = "o";
			// 
			// myOKButton
			// 
			this.myOKButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.myOKButton.Location = new System.Drawing.Point(313, 78);
			this.myOKButton.Name = "myOKButton";
			this.myOKButton.Size = new System.Drawing.Size(75, 23);
			this.myOKButton.TabIndex = 6;
			this.myOKButton.Text = "&OK";
			this.myOKButton.UseVisualStyleBackColor = true;
			this.myOKButton.Click += new System.EventHandler(this.myOKButton_Click);
			// 
			// LookingFrequencyForm
			// 
			this.AcceptButton = this.myOKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 113);
			this.Controls.Add(this.myOKButton);
			this.Controls.Add(this.myScanLabel);
			this.Controls.Add(this.myFrequencyLabel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.myCPUNameLabel);
			this.Controls.Add(this.label1);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "LookingFrequencyForm";
			this.Text = "CPU周波数の確認";
			this.Load += new System.EventHandler(this.LookingFrequencyForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label myCPUNameLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label myFrequencyLabel;
		private System.Windows.Forms.Label myScanLabel;
		private System.Windows.Forms.Timer myScanTimer;
		private System.Windows.Forms.Button myOKButton;
	}
}
