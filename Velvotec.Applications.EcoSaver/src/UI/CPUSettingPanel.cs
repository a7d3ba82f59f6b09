/*
 * Moves the CPU-related settings between an EcoSaverSettingData object and this panel's controls.
 * Initialize fills the check boxes and numeric boxes from the data. ApplyTo writes the same eight
 * values back in the same order. When a setting is added, both methods need a matching line.
 */
using System.Windows.Forms;

using Velvotec.Applications.EcoSaver.Core;
using Velvotec.Libraries.Threading;
using Velvotec.Libraries.UI.Data;

namespace Velvotec.Applications.EcoSaver.UI
{
	/// <summary>
	/// CPU設定パネルです。
	/// </summary>
	public partial class CPUSettingPanel : SettingPanel
	{
		#region コンストラクタ

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		public CPUSettingPanel( )
		{
			InitializeComponent();

			// This runs after InitializeComponent, which sets Name to "CPUSettingPanel", so this
			// assignment replaces that value.
			this.Name = "CPU";
		}

		#endregion

		#region メソッド

		/// <inheritdoc />
		public override void Initialize( Libraries.Data.SettingData aData )
		{
			// The cast throws InvalidCastException if the data is not an EcoSaverSettingData.
			EcoSaverSettingData lData = (EcoSaverSettingData)aData;

			myEnabledCNQCheckBox.Checked = lData.IsEnableSaveElectricity;
			// A value outside the designer ranges throws ArgumentOutOfRangeException. The ranges
			// are 1 to 100000 here, 25 to 10000 for the scan interval, and 1 to 100 for both
			// percentages.
			myIdleNumericUpDown.Value = lData.ExecuteCPULowIdleSecond;
			myCPUIdleScanIntervalMillisecondNumericUpDown.Value = lData.CPUIdleScanIntervalMillsecond;
			myEnabledManageEcoModeCheckBox.Checked = lData.EnabledManageEcoMode;
			myEcoDisableCPULoadPercentageNumericUpDown.Value = lData.EcoDisableCPULoadPercentage;
			myEnabledManageStandardModeCheckBox.Checked = lData.EnabledManageStandardMode;
			myEcoEnabledCPULoadPercentageNumericUpDown.Value = lData.EnableEcoByCPUPercentage;
			myDisableEcoModeByFullScreenWindowCheckBox.Checked = lData.DisableEcoByFullScreenWindow;
		}

		/// <inheritdoc />
		public override void ApplyTo( Libraries.Data.SettingData aData )
		{
			EcoSaverSettingData lData = (EcoSaverSettingData)aData;

			lData.IsEnableSaveElectricity = myEnabledCNQCheckBox.Checked;
			// Each decimal-to-int cast drops any fractional part.
			lData.ExecuteCPULowIdleSecond = (int)myIdleNumericUpDown.Value;
			lData.CPUIdleScanIntervalMillsecond = (int)myCPUIdleScanIntervalMillisecondNumericUpDown.Value;
			lData.EnabledManageEcoMode = myEnabledManageEcoModeCheckBox.Checked;
			lData.EcoDisableCPULoadPercentage = (int)myEcoDisableCPULoadPercentageNumericUpDown.Value;
			lData.EnabledManageStandardMode = myEnabledManageStandardModeCheckBox.Checked;
			lData.EnableEcoByCPUPercentage = (int)myEcoEnabledCPULoadPercentageNumericUpDown.Value;
			lData.DisableEcoByFullScreenWindow = myDisableEcoModeByFullScreenWindowCheckBox.Checked;
		}

		#endregion
	}
}
