/*
 * Shows the managed processes as checkable rows, with columns for path, argument, window style
 * name and priority name, and turns the rows back into ProcessItem objects. Initialize must run
 * first: it gives the view its own list and draws one row per item. BuildData refills that list
 * from the current rows on each call, and both SelectedProcessItem and ApplyTo go through it, so
 * they always see what the view shows now. ApplyTo then copies the rebuilt items into the
 * settings' process list.
 */
using System;
using System.Windows.Forms;
using Velvotec.Libraries.Diagnostics;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.Data;
using Velvotec.Applications.EcoSaver.Core;
using Velvotec.Libraries;

namespace Velvotec.Applications.EcoSaver.UI {
    /// <summary>
    /// 外部アプリケーションを登録するためのListViewです。
    /// </summary>
    public class ProcessItemListView : ListView {

        /// <summary>
        /// Working list owned by the view; null until Initialize, and BuildData refills it in
        /// place, so any path through BuildData before Initialize fails on the null list.
        /// </summary>
        private List<ProcessItem> _processItems;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ProcessItemListView obejctを生成します。
        /// </summary>
        public ProcessItemListView()
            : base() {
            InitializeComponent();
        }



        /// <summary>
        /// 保持しているProcessItemを取得します。
        /// </summary>
        private List<ProcessItem> ProcessItems {
            get {
                return _processItems;
            }
        }

        /// <summary>
        /// 選択されたProcessItemを取得します。
        /// </summary>
        public ProcessItem SelectedProcessItem {
            get {
                try {
                    // Rebuilds the whole list and takes the entry at the first selected row's
                    // index; with no selection, or before Initialize, the resulting exception is
                    // caught and null is returned.
                    return BuildData()[SelectedIndices[0]];
                } catch {
                    return null;
                }
            }
        }

        /// <summary>
        /// ProcessItem情報を保持します。
        /// </summary>
        /// <param name="someItems"></param>
        public void Initialize(List<ProcessItem> someItems) {
            // A new list is made so the view does not hold the caller's list object; it is filled
            // through Apply and then drawn.
            _processItems = new List<ProcessItem>();
            _processItems.Apply(someItems);
            InitializeByData();
        }

        /// <summary>
        /// ListViewの内容からProcessItemを作成して返します。
        /// </summary>
        /// <returns></returns>
        private List<ProcessItem> BuildData() {
            ProcessItems.Clear();

            ProcessItem anItem;
            foreach (ListViewItem eachItem in Items) {
                // Sub-item order must match CreateListViewItem: 0 path, 1 argument, 2 window style
                // name, 3 priority name; the names are turned back into values through
                // ProcessItem's Create methods.
                anItem = new ProcessItem(eachItem.SubItems[0].Text
                    , eachItem.SubItems[1].Text
                    , ProcessItem.CreateWindowStyle(eachItem.SubItems[2].Text)
                    , ProcessItem.CreatePriorityClass(eachItem.SubItems[3].Text));
                // The row's check box carries the enabled flag.
                anItem.IsEnable = eachItem.Checked;
                ProcessItems.Add(anItem);
            }
            return ProcessItems;
        }

        /// <summary>
        /// データに適用します。
        /// </summary>
        /// <param name="aData"></param>
        public void ApplyTo(SettingData aData) {
            // Throws InvalidCastException for any SettingData that is not an EcoSaverSettingData.
            EcoSaverSettingData aSettingData = (EcoSaverSettingData)aData;

            // The settings list is the one stored in the settings dictionary, so clearing and
            // refilling it updates the stored data; the items added are the new objects BuildData
            // made from the rows.
            aSettingData.ProcessItems.Clear();

            BuildData();
            foreach (ProcessItem each in ProcessItems) {
                aSettingData.ProcessItems.Add(each);
            }
        }

        /// <summary>
        /// データから描画します。
        /// </summary>
        private void InitializeByData() {
            Items.Clear();
            foreach (ProcessItem anItem in ProcessItems) {
                Items.Add(CreateListViewItem(anItem));
            }
        }
        /// <summary>
        /// ProcessItemを元にListViewItemを作成して返します。
        /// </summary>
        /// <param name="anItem"></param>
        /// <returns></returns>
        private ListViewItem CreateListViewItem(ProcessItem anItem) {
            // The path is the row's own text and the other values follow as sub-items in the order
            // BuildData reads them back.
            return new ListViewItem(anItem.FilePath) {
                SubItems = { anItem.Argument, anItem.WindowStyleName, anItem.PriorityName },
                Checked = anItem.IsEnable,
            };
        }

        #region IDisposable メンバ

        /// <summary>
        /// Disposes the components container made in InitializeComponent, then the base ListView.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
