/*
 * Shows and edits the monitor settings: screen brightness in percent on AC and on DC power,
 * whether EcoSaver itself turns the monitor off, and after how many minutes. Initialize loads an
 * EcoSaverSettingData into the four controls, and ApplyTo copies them back using the same
 * field-to-control pairs. A setting added here needs a line in both methods.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velvotec.Applications.EcoSaver.Core;
using Velvotec.Libraries.Data;
using Velvotec.Libraries.UI.Data;

namespace Velvotec.Applications.EcoSaver.UI
{
	/// <summary>
	/// ディスプレイ設定のパネルです。
	/// </summary>
	public class DisplaySettingPanel : SettingPanel
	{
		/// <summary>
		/// InitializeComponent in this class never assigns this container, so it stays null and the
		/// check in Dispose skips it.
		/// </summary>
		IContainer components;
		NumericUpDown myACMonitorLightingPercentageNumericUpDown;
		Label label1;
		NumericUpDown myMonitorOffTimeMinuteNumericUpDown;
		CheckBox myEnableMonitorOffManageEcoSaverCheckBox;
		Label label3;
		NumericUpDown myDCMonitorLightingPercentageNumericUpDown;
		Label label2;
		Label label4;

		/// <summary>
		///使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.myACMonitorLightingPercentageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.myDCMonitorLightingPercentageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.myEnableMonitorOffManageEcoSaverCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.myMonitorOffTimeMinuteNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.myGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myACMonitorLightingPercentageNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myDCMonitorLightingPercentageNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myMonitorOffTimeMinuteNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // myGroupBox
            // 
            this.myGroupBox.Controls.Add(this.label4);
            this.myGroupBox.Controls.Add(this.myMonitorOffTimeMinuteNumericUpDown);
            this.myGroupBox.Controls.Add(this.myEnableMonitorOffManageEcoSaverCheckBox);
            this.myGroupBox.Controls.Add(this.label3);
            this.myGroupBox.Controls.Add(this.myDCMonitorLightingPercentageNumericUpDown);
            this.myGroupBox.Controls.Add(this.label2);
            this.myGroupBox.Controls.Add(this.myACMonitorLightingPercentageNumericUpDown);
            this.myGroupBox.Controls.Add(this.label1);
            this.myGroupBox.Size = new System.Drawing.Size(340, 176);
            this.myGroupBox.Text = "モニタに関する設定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "AC時のモニタの明るさ(%)";
            // 
            // myACMonitorLightingPercentageNumericUpDown
            // 
            this.myACMonitorLightingPercentageNumericUpDown.Location = new System.Drawing.Point(150, 31);
            this.myACMonitorLightingPercentageNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.myACMonitorLightingPercentageNumericUpDown.Name = "myACMonitorLightingPercentageNumericUpDown";
            this.myACMonitorLightingPercentageNumericUpDown.Size = new System.Drawing.Size(76, 19);
            this.myACMonitorLightingPercentageNumericUpDown.TabIndex = 1;
            this.myACMonitorLightingPercentageNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // myDCMonitorLightingPercentageNumericUpDown
            // 
            this.myDCMonitorLightingPercentageNumericUpDown.Location = new System.Drawing.Point(150, 59);
            this.myDCMonitorLightingPercentageNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.myDCMonitorLightingPercentageNumericUpDown.Name = "myDCMonitorLightingPercentageNumericUpDown";
            this.myDCMonitorLightingPercentageNumericUpDown.Size = new System.Drawing.Size(76, 19);
            this.myDCMonitorLightingPercentageNumericUpDown.TabIndex = 3;
            this.myDCMonitorLightingPercentageNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "DC時のモニタの明るさ(%)";
            // 
            // myEnableMonitorOffManageEcoSaverCheckBox
            // 
            this.myEnableMonitorOffManageEcoSaverCheckBox.AutoSize = true;
            this.myEnableMonitorOffManageEcoSaverCheckBox.Location = new System.Drawing.Point(24, 94);
            this.myEnableMonitorOffManageEcoSaverCheckBox.Name = "myEnableMonitorOffManageEcoSaverCheckBox";
            this.myEnableMonitorOffManageEcoSaverCheckBox.Size = new System.Drawing.Size(197, 16);
            this.myEnableMonitorOffManageEcoSaverCheckBox.TabIndex = 4;
            this.myEnableMonitorOffManageEcoSaverCheckBox.Text = "EcoSaverによってモニタの電源を切る";
            this.myEnableMonitorOffManageEcoSaverCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 113);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(139, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "モニタの電源を切る時間(分)";
            // 
            // myMonitorOffTimeMinuteNumericUpDown
            // 
            this.myMonitorOffTimeMinuteNumericUpDown.Location = new System.Drawing.Point(188, 111);
            this.myMonitorOffTimeMinuteNumericUpDown.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.myMonitorOffTimeMinuteNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.myMonitorOffTimeMinuteNumericUpDown.Name = "myMonitorOffTimeMinuteNumericUpDown";
            this.myMonitorOffTimeMinuteNumericUpDown.Size = new System.Drawing.Size(76, 19);
            this.myMonitorOffTimeMinuteNumericUpDown.TabIndex = 5;
            this.myMonitorOffTimeMinuteNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(43, 137);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(271, 24);
            this.label4.TabIndex = 6;
            this.label4.Text = "※ Windowsによってモニタの電源が自動で切れない場合\r\n   有効にしてください。";
            // 
            // DisplaySettingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DisplaySettingPanel";
            this.myGroupBox.ResumeLayout(false);
            this.myGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myACMonitorLightingPercentageNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myDCMonitorLightingPercentageNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myMonitorOffTimeMinuteNumericUpDown)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// <see cref="DisplaySettingPanel"/> クラスのインスタンスを初期化します。
		/// </summary>
		public DisplaySettingPanel()
		{
			InitializeComponent();
			// The designer code sets Name to the type name, so this assignment must come after
			// InitializeComponent to stay in effect.
			Name = "ディスプレイ";
		}

		#region overridables

		/// <summary>
		/// データを初期化します。
		/// </summary>
		public override void Initialize( SettingData aData )
		{
			// The cast fails if the panel is given any other SettingData type; this panel only
			// reads the EcoSaver fields.
			EcoSaverSettingData data = ( EcoSaverSettingData ) aData;
			// The Value setter throws if the stored number lies outside the control's range: 1 to
			// 100 for both brightness boxes, 1 to 999 minutes for the screen-off time.
			myACMonitorLightingPercentageNumericUpDown.Value = data.ACMonitorLightingPercentage;
			myDCMonitorLightingPercentageNumericUpDown.Value = data.DCMonitorLightingPercentage;
			// No handler links this check box to the minute box, so the minute value is kept and
			// saved even while the box is unchecked.
			myEnableMonitorOffManageEcoSaverCheckBox.Checked = data.EnabledManageMonitorOffByEcoSaver;
			myMonitorOffTimeMinuteNumericUpDown.Value = data.MonitorOffMinutes;
		}

		/// <summary>
		/// データを適用します。
		/// </summary>
		public override void ApplyTo( SettingData aData )
		{
			// The cast throws InvalidCastException if any other SettingData type is passed in.
			EcoSaverSettingData data = ( EcoSaverSettingData ) aData;
			// The controls show no decimal places, so the int cast only drops a fraction that
			// cannot be entered; the value stays within the ranges above.
			data.ACMonitorLightingPercentage = ( int ) myACMonitorLightingPercentageNumericUpDown.Value;
			data.DCMonitorLightingPercentage = ( int ) myDCMonitorLightingPercentageNumericUpDown.Value;
			data.EnabledManageMonitorOffByEcoSaver = myEnableMonitorOffManageEcoSaverCheckBox.Checked;
			data.MonitorOffMinutes = ( int ) myMonitorOffTimeMinuteNumericUpDown.Value;
		}
		#endregion
	}
}
