/*
 * Settings panel with one check box bound to EnableAutoStart: Initialize copies the stored value
 * into the box and ApplyTo writes the box back, both casting the data to EcoSaverSettingData and
 * throwing for any other type.
 */
using System;
using System.Windows.Forms;
using Velvotec.Libraries.Data;
using Velvotec.Libraries.UI.Data;
using Velvotec.Applications.EcoSaver.Core;

namespace Velvotec.Applications.EcoSaver.UI {
    /// <summary>
    /// 全般の設定を行うクラスです。
    /// </summary>
    public partial class ZenpanSettingPanel : SettingPanel {

        public ZenpanSettingPanel() {
            InitializeComponent();
            // Assigned after InitializeComponent, which sets Name to the class name, so this value
            // replaces it.
            Name = "全般";
        }

        public override void Initialize(SettingData aData) {
            EcoSaverSettingData aSettingData = (EcoSaverSettingData)aData;
            myEnableAutoStartCheckBox.Checked = aSettingData.EnableAutoStart;
        }


        public override void ApplyTo(SettingData aData) {
            EcoSaverSettingData aSettingData = (EcoSaverSettingData)aData;

            aSettingData.EnableAutoStart = myEnableAutoStartCheckBox.Checked;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e) {

        }
    }
}
