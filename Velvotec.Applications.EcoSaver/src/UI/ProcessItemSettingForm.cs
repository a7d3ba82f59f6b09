/*
 * Modal dialog for editing one ProcessItem. ShowDialog(item, owner) keeps the item, copies its
 * fields into the controls and shows the form; the OK button closes it with DialogResult.OK and
 * the designer-set Cancel button with Cancel. Afterwards BuildData writes the control values back
 * into that same item and returns it, so the caller's object is changed in place, and BuildData
 * must not be called before ShowDialog has set the item. Editing the path disables OK for blank
 * input and fills the argument with /s for .scr files.
 */
using System;
using System.Windows.Forms;
using Velvotec.Libraries.Diagnostics;
using Velvotec.Applications.EcoSaver.Resources;
using System.Diagnostics;
using Velvotec.Libraries.IO;
using Velvotec.Libraries;

namespace Velvotec.Applications.EcoSaver.UI {
    /// <summary>
    /// プロセスの詳細情報を作成、編集するインターフェイスです。
    /// </summary>
    public partial class ProcessItemSettingForm : Form {

        /// <summary>
        /// The item being edited; set only by ShowDialog(ProcessItem, IWin32Window).
        /// </summary>
        private ProcessItem _item;

        /// <summary>
        /// ProcessItemSettingForm objecを生成します。
        /// </summary>
        public ProcessItemSettingForm() {
            InitializeComponent();
            // The window icon comes from the application's resource provider instead of the
            // designer.
            this.Icon = ResourceProvider.ProcessSettingIcon;
        }

        /// <summary>
        /// 設定されたウィンドウスタイルを取得します。
        /// </summary>
        private ProcessWindowStyle WindowStyle {
            get {
                // The texts must match the designer's combo entries; "通常" and any other text,
                // including an empty one, fall through to Normal.
                switch (myWindowStyleComboBox.Text) {
                    case "最大化": return ProcessWindowStyle.Maximized;
                    case "最小化": return ProcessWindowStyle.Minimized;
                    case "非表示": return ProcessWindowStyle.Hidden;
                }
                return ProcessWindowStyle.Normal;
            }
        }

        /// <summary>
        /// 設定された優先度を取得します。
        /// </summary>
        private ProcessPriorityClass Priority {
            get {
                // Unmatched text, including "通常" and an empty selection, maps to Normal.
                switch (myPriorytyComboBox.Text) {
                    case "通常以上": return ProcessPriorityClass.AboveNormal;
                    case "高": return ProcessPriorityClass.High;
                    case "リアルタイム": return ProcessPriorityClass.RealTime;
                    case "アイドル": return ProcessPriorityClass.Idle;
                    case "通常以下": return ProcessPriorityClass.BelowNormal;
                }
                return ProcessPriorityClass.Normal;
            }
        }
        /// <summary>
        /// 処理プロセスの詳細を保持するオブジェクトを取得します。
        /// </summary>
        private ProcessItem Item {
            get {
                return _item;
            }
        }
        /// <summary>
        /// 処理プロセスの詳細オブジェクトを作成して返します。
        /// </summary>
        /// <returns></returns>
        public ProcessItem BuildData() {
            // Writes into the object passed to ShowDialog, not a copy; the path is trimmed while
            // the argument is kept exactly as typed.
            Item.FilePath = myFilePathTextBox.Text.Trim();
            Item.Argument = myArgumentTextBox.Text;
            Item.WindowStyle = WindowStyle;
            Item.Priority = Priority;
            return Item;
        }
        /// <summary>
        /// プロセスの詳細オブジェクトを設定して、モーダルダイアログボックスとして表示します。
        /// </summary>
        /// <param name="anItem"></param>
        /// <param name="anOwerWindow"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(ProcessItem anItem, IWin32Window anOwerWindow) {
            // The item must be stored before InitializeByData reads it.
            _item = anItem;
            InitializeByData();
            return ShowDialog(anOwerWindow);
        }
        /// <summary>
        /// データに基づいてフォームを描画、設定します。
        /// </summary>
        private void InitializeByData() {
            // Setting the path fires TextChanged, which may put "/s" in the argument for a .scr
            // path; the argument is assigned afterwards so the item's saved argument wins.
            myFilePathTextBox.Text = Item.FilePath;
            myArgumentTextBox.Text = Item.Argument;

            myWindowStyleComboBox.Text = Item.WindowStyleName;
            myPriorytyComboBox.Text = Item.PriorityName;
            // Set last, so it replaces the enabled state the TextChanged handler has just
            // computed.
            myOkButton.Enabled = Item.FilePath.Length.IsGreaterThanOrEqualTo(1);
        }
        /// <summary>
        /// ファイルダイアログを表示して、ファイルパスを設定します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myShowFilePathDialogButton_Click(object sender, EventArgs e) {
            // Clears any earlier choice and the designer's placeholder name before the dialog
            // opens.
            myFilePathDialog.FileName = "";
            myFilePathDialog.Filter = "全てのファイル(*.*)|*.*";
            myFilePathDialog.Title = "実行ファイルを選択してください。";
            // Makes the dialog restore the process's current directory after it closes.
            myFilePathDialog.RestoreDirectory = true;


            DialogResult aResult = myFilePathDialog.ShowDialog();
            if (aResult == DialogResult.OK) {
                // Assigning the text runs the TextChanged handler, which enables OK and applies
                // the .scr rule; on cancel the path is left as it was.
                myFilePathTextBox.Text = myFilePathDialog.FileName;
            }
        }
        /// <summary>
        /// フォームが読み込まれる前に実行されます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessBuildingForm_Load(object sender, EventArgs e) {
        }
        /// <summary>
        /// ファイルパスが変更されたときに実行されます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myFilePathTextBox_TextChanged(object sender, EventArgs e) {
            // The path is checked as BuildData saves it, trimmed, so a path of spaces alone
            // leaves OK disabled.
            if (myFilePathTextBox.Text.Trim().IsEmpty()) {
                myOkButton.Enabled = false;
                return;
            }
            myOkButton.Enabled = true;
            // The path is trimmed here as well, so a trailing space does not hide the extension.
            Velvotec.Libraries.IO.File aFile = new Velvotec.Libraries.IO.File(myFilePathTextBox.Text.Trim());
            // Lowercasing makes the check case-insensitive, e.g. "SCR" matches; the argument is
            // replaced with "/s", the switch that runs a Windows screen saver, discarding anything
            // typed there before.
            if (aFile.Extension.ToLower().Is("scr")) {
                myArgumentTextBox.Text = "/s";
            }
        }

        /// <summary>
        /// OKボタンがクリックされたときに実行されます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myOKButton_Click(object sender, EventArgs e) {
            // The OK button has no DialogResult in the designer, so it is set here; setting it on
            // a modal form closes the form.
            DialogResult = DialogResult.OK;
        }
    }
}
