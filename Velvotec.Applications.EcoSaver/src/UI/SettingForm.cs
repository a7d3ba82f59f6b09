/*
 * Edits an EcoSaverSettingData in place. ShowDialog stores the instance, copies its values into
 * the controls and shows the form modally; after OK, the caller calls BuildData to write the
 * control values back into that same instance. The Add button and the Edit menu item open a
 * ProcessItemSettingForm and turn its result into a list row through CreateListViewItem, and
 * Delete removes the selected rows. Two check boxes switch their CPU threshold boxes on and off.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using Velvotec.Applications.EcoSaver.Core;
using Velvotec.Libraries;
using Velvotec.Libraries.Diagnostics;
namespace Velvotec.Applications.EcoSaver.UI
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Set only by ShowDialog, so ShowDialog must run before BuildData, which reads and writes
        /// through this reference.
        /// </summary>
        private EcoSaverSettingData _settingData;

        public SettingForm()
        {
            InitializeComponent();

        }

        private EcoSaverSettingData SettingData
        {
            get { return _settingData; }
        }

        public DialogResult ShowDialog(EcoSaverSettingData aData, IWin32Window anOwnerWindow)
        {
            // Stored before InitializeByData because that method reads every value through
            // SettingData.
            _settingData = aData;
            InitializeByData();
            return this.ShowDialog(anOwnerWindow);
        }

        private void InitializeByData()
        {
            this.myEnabledCNQCheckBox.Checked = SettingData.IsEnableSaveElectricity;
            // Written as text, so the NumericUpDown parses and checks it itself. Assigning Value,
            // as the lines below do, throws ArgumentOutOfRangeException when the number lies
            // outside Minimum and Maximum (25 to 10000 for the scan interval).
            this.myIdleNumericUpDown.Text = Convert.ToString(SettingData.ExecuteCPULowIdleSecond);
            this.myCPUIdleScanIntervalMillisecondNumericUpDown.Value = SettingData.CPUIdleScanIntervalMillsecond;
            this.myEnabledManageEcoModeCheckBox.Checked = SettingData.EnabledManageEcoMode;
            this.myEcoDisableCPULoadPercentageNumericUpDown.Value = SettingData.EcoDisableCPULoadPercentage;
            // Set directly because CheckedChanged fires only when the value changes. The designer
            // already checks this box, so a stored true raises no event and the handler would
            // never run.
            this.myEcoDisableCPULoadPercentageNumericUpDown.Enabled = SettingData.EnabledManageEcoMode;
            this.myEnabledManageStandardModeCheckBox.Checked = SettingData.EnabledManageStandardMode;
            this.myEcoEnabledCPULoadPercentageNumericUpDown.Value = SettingData.EnableEcoByCPUPercentage;
            this.myEcoEnabledCPULoadPercentageNumericUpDown.Enabled = SettingData.EnabledManageStandardMode;
            this.myDisableEcoModeByFullScreenWindowCheckBox.Checked = SettingData.DisableEcoByFullScreenWindow;
            this.myEnabledAutoExecuteCheckBox.Checked = SettingData.IsEnableExecuteApplication;
            this.myEnabledCloseCheckBox.Checked = SettingData.IsEnableKillApplication;
            this.myEnableForcedKillCheckBox.Checked = SettingData.IsEnableForcedKillApplication;
            this.myExecuteProgramIdleSecondNumericUpDown.Text = Convert.ToString(SettingData.ExecuteProcessExecuteIdleSecond);
            this.myListView.Initialize(SettingData.ProcessItems);
        }

        /// <summary>
        /// Writes the control values into the same object that ShowDialog received and returns it.
        /// The decimal casts drop nothing, because none of the up-downs set DecimalPlaces, which
        /// leaves them at zero, so every value is whole.
        /// </summary>
        public EcoSaverSettingData BuildData()
        {
            SettingData.IsEnableSaveElectricity = myEnabledCNQCheckBox.Checked;
            SettingData.ExecuteCPULowIdleSecond = (Int32)myIdleNumericUpDown.Value;
            SettingData.CPUIdleScanIntervalMillsecond = (Int32)myCPUIdleScanIntervalMillisecondNumericUpDown.Value;
            SettingData.EnabledManageEcoMode = this.myEnabledManageEcoModeCheckBox.Checked;
            SettingData.EcoDisableCPULoadPercentage = (Int32)this.myEcoDisableCPULoadPercentageNumericUpDown.Value;
            SettingData.EnabledManageStandardMode = this.myEnabledManageStandardModeCheckBox.Checked;
            SettingData.EnableEcoByCPUPercentage = (Int32)this.myEcoEnabledCPULoadPercentageNumericUpDown.Value;
            SettingData.DisableEcoByFullScreenWindow = this.myDisableEcoModeByFullScreenWindowCheckBox.Checked;
            SettingData.IsEnableExecuteApplication = myEnabledAutoExecuteCheckBox.Checked;
            SettingData.IsEnableKillApplication = myEnabledCloseCheckBox.Checked;
            SettingData.IsEnableForcedKillApplication = myEnableForcedKillCheckBox.Checked;
            SettingData.ExecuteProcessExecuteIdleSecond = (Int32)myExecuteProgramIdleSecondNumericUpDown.Value;
            return SettingData;
        }

        private ListViewItem CreateListViewItem(ProcessItem aSourceItem)
        {
            // The cells follow the column order: file path, argument, window style, priority. The
            // check box mirrors IsEnable.
            ListViewItem result = new ListViewItem(aSourceItem.FilePath);
            result.SubItems.Add(new ListViewItem.ListViewSubItem(result, aSourceItem.Argument));
            result.SubItems.Add(new ListViewItem.ListViewSubItem(result, aSourceItem.WindowStyleName));
            result.SubItems.Add(new ListViewItem.ListViewSubItem(result, aSourceItem.PriorityName));
            result.Checked = aSourceItem.IsEnable;

            return result;
        }

        private void myOkButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. Cancel needs no handler because the
            // designer gives that button DialogResult.Cancel.
            this.DialogResult = DialogResult.OK;
        }

        private void myAddButton_Click(object sender, EventArgs e)
        {
            // A new entry starts with an empty path and argument and with Normal window style and
            // priority, which the editor shows as defaults.
            ProcessItem aSource = new ProcessItem("", "", ProcessWindowStyle.Normal, ProcessPriorityClass.Normal);
            using (ProcessItemSettingForm form = new ProcessItemSettingForm())
            {
                if (form.ShowDialog(aSource, this) == DialogResult.OK)
                {
                    ListViewItem lv = this.CreateListViewItem(form.BuildData());
                    myListView.Items.Add(lv);
                }
            }
        }

        private void myEditToolMenuItem_Click(object sender, EventArgs e)
        {
            ProcessItem aSource = myListView.SelectedProcessItem;
            // The index is read before the dialog opens, so the edited row can be put back at the
            // same position and the list order is kept.
            Int32 aSelectedIndex = this.myListView.SelectedIndices[0];
            using (ProcessItemSettingForm form = new ProcessItemSettingForm())
            {
                if (form.ShowDialog(aSource, this) == DialogResult.OK)
                {
                    ListViewItem lv = this.CreateListViewItem(form.BuildData());
                    this.myListView.Items.RemoveAt(aSelectedIndex);
                    this.myListView.Items.Insert(aSelectedIndex, lv);
                }
            }
        }

        private void myDeleteMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in myListView.SelectedItems)
            {
                myListView.Items.Remove(item);
            }
        }

        private void myListViewContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Stops the menu from opening when the list has no rows or no process item is
            // selected, so Edit can read SelectedIndices[0].
            if (myListView.Items.Count.IsZero() || myListView.SelectedProcessItem == null)
            {
                e.Cancel = true; return;
            }
            e.Cancel = false;
        }

        private void myIdleNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // A blank entry is reset to "1", the control's Minimum.
            if (myIdleNumericUpDown.Text.Trim().Length.IsZero())
            {
                myIdleNumericUpDown.Text = 1.ToString();
            }
        }

        private void myEnabledManageEcoModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The threshold box stays usable only while its option is checked; InitializeByData
            // sets the starting state.
            myEcoDisableCPULoadPercentageNumericUpDown.Enabled = myEnabledManageEcoModeCheckBox.Checked;
        }

        private void myEnabledManageStandardModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            myEcoEnabledCPULoadPercentageNumericUpDown.Enabled = myEnabledManageStandardModeCheckBox.Checked;
        }

        private void myProcessGroupBox_Enter(object sender, EventArgs e)
        {

        }

        private void myExecuteProgramIdleScanMillisecondNumericUpDown_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
