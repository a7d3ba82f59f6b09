/*
 * Shows and edits the auto-start settings: three check boxes, an idle time in seconds, and a
 * checked list of programs to run. Initialize copies an EcoSaverSettingData into these controls
 * and ApplyTo writes them back, so Initialize must run first for the panel to show the stored
 * values. Add and Edit both open ProcessItemSettingForm. Add passes a blank entry and Edit passes
 * the selected one, and createListViewItem turns the dialog's result into a list row. The context
 * menu's Opening handler shows Edit and Delete only while a process item is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Velvotec.Applications.EcoSaver.Core;
using Velvotec.Libraries;
using Velvotec.Libraries.Data;
using Velvotec.Libraries.Diagnostics;
using Velvotec.Libraries.UI.Data;

namespace Velvotec.Applications.EcoSaver.UI
{
	/// <summary>
	/// 自動起動設定のパネルです。
	/// </summary>
	public class AutoExecuteSettingPanel : SettingPanel
	{
		/// <summary>
		/// The context menu strip is created with this container, so disposing the container also
		/// disposes that menu.
		/// </summary>
		IContainer components;
		NumericUpDown myExecuteProgramIdleSecondNumericUpDown;
		Button myAddButton;
		CheckBox myEnableForcedKillCheckBox;
		Label label7;
		CheckBox myEnabledCloseCheckBox;
		CheckBox myEnabledAutoExecuteCheckBox;
		ProcessItemListView myListView;
		ColumnHeader myFilePathColumnHeader;
		ColumnHeader myArgumentColumnHeader;
		ColumnHeader myWindowStyleColumnHeader;
		ColumnHeader myPriortyColumnHeader;
		ContextMenuStrip myListViewContextMenuStrip;
		ToolStripMenuItem myEditToolMenuItem;
		ToolStripMenuItem myDeleteMenuItem;

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose call, not when disposing is
			// false.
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
			this.components = new System.ComponentModel.Container();
			this.myExecuteProgramIdleSecondNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.myAddButton = new System.Windows.Forms.Button();
			this.myEnableForcedKillCheckBox = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.myEnabledCloseCheckBox = new System.Windows.Forms.CheckBox();
			this.myEnabledAutoExecuteCheckBox = new System.Windows.Forms.CheckBox();
			this.myListView = new Velvotec.Applications.EcoSaver.UI.ProcessItemListView();
			this.myFilePathColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.myArgumentColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.myWindowStyleColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.myPriortyColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.myListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.myEditToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.myDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.myGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myExecuteProgramIdleSecondNumericUpDown)).BeginInit();
			this.myListViewContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// myGroupBox
			// 
			this.myGroupBox.Controls.Add(this.myExecuteProgramIdleSecondNumericUpDown);
			this.myGroupBox.Controls.Add(this.myAddButton);
			this.myGroupBox.Controls.Add(this.myEnableForcedKillCheckBox);
			this.myGroupBox.Controls.Add(this.label7);
			this.myGroupBox.Controls.Add(this.myEnabledCloseCheckBox);
			this.myGroupBox.Controls.Add(this.myEnabledAutoExecuteCheckBox);
			this.myGroupBox.Controls.Add(this.myListView);
			this.myGroupBox.Size = new System.Drawing.Size(440, 341);
			this.myGroupBox.Text = "自動起動";
			// 
			// myExecuteProgramIdleSecondNumericUpDown
			// 
			this.myExecuteProgramIdleSecondNumericUpDown.Location = new System.Drawing.Point(38, 93);
			this.myExecuteProgramIdleSecondNumericUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.myExecuteProgramIdleSecondNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.myExecuteProgramIdleSecondNumericUpDown.Name = "myExecuteProgramIdleSecondNumericUpDown";
			this.myExecuteProgramIdleSecondNumericUpDown.Size = new System.Drawing.Size(63, 19);
			this.myExecuteProgramIdleSecondNumericUpDown.TabIndex = 29;
			this.myExecuteProgramIdleSecondNumericUpDown.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
			// 
			// myAddButton
			// 
			this.myAddButton.Location = new System.Drawing.Point(346, 129);
			this.myAddButton.Name = "myAddButton";
			this.myAddButton.Size = new System.Drawing.Size(75, 23);
			this.myAddButton.TabIndex = 26;
			this.myAddButton.Text = "追加(&A)";
			this.myAddButton.UseVisualStyleBackColor = true;
			this.myAddButton.Click += new System.EventHandler(this.myAddButton_Click);
			// 
			// myEnableForcedKillCheckBox
			// 
			this.myEnableForcedKillCheckBox.AutoSize = true;
			this.myEnableForcedKillCheckBox.Checked = true;
			this.myEnableForcedKillCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.myEnableForcedKillCheckBox.Location = new System.Drawing.Point(16, 70);
			this.myEnableForcedKillCheckBox.Name = "myEnableForcedKillCheckBox";
			this.myEnableForcedKillCheckBox.Size = new System.Drawing.Size(353, 16);
			this.myEnableForcedKillCheckBox.TabIndex = 25;
			this.myEnableForcedKillCheckBox.Text = "登録アプリケーションを終了時、強制終了する(ダイアログ等非表示)(&F)";
			this.myEnableForcedKillCheckBox.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(106, 99);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(233, 12);
			this.label7.TabIndex = 28;
			this.label7.Text = "秒間アイドル状態であれば登録プログラムを実行";
			// 
			// myEnabledCloseCheckBox
			// 
			this.myEnabledCloseCheckBox.AutoSize = true;
			this.myEnabledCloseCheckBox.Checked = true;
			this.myEnabledCloseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.myEnabledCloseCheckBox.Location = new System.Drawing.Point(16, 47);
			this.myEnabledCloseCheckBox.Name = "myEnabledCloseCheckBox";
			this.myEnabledCloseCheckBox.Size = new System.Drawing.Size(190, 16);
			this.myEnabledCloseCheckBox.TabIndex = 24;
			this.myEnabledCloseCheckBox.Text = "登録アプリケーションの自動終了(&P)";
			this.myEnabledCloseCheckBox.UseVisualStyleBackColor = true;
			// 
			// myEnabledAutoExecuteCheckBox
			// 
			this.myEnabledAutoExecuteCheckBox.AutoSize = true;
			this.myEnabledAutoExecuteCheckBox.Checked = true;
			this.myEnabledAutoExecuteCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.myEnabledAutoExecuteCheckBox.Location = new System.Drawing.Point(16, 24);
			this.myEnabledAutoExecuteCheckBox.Name = "myEnabledAutoExecuteCheckBox";
			this.myEnabledAutoExecuteCheckBox.Size = new System.Drawing.Size(191, 16);
			this.myEnabledAutoExecuteCheckBox.TabIndex = 23;
			this.myEnabledAutoExecuteCheckBox.Text = "登録アプリケーションの自動起動(&A)";
			this.myEnabledAutoExecuteCheckBox.UseVisualStyleBackColor = true;
			// 
			// myListView
			// 
			this.myListView.CheckBoxes = true;
			this.myListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.myFilePathColumnHeader,
            this.myArgumentColumnHeader,
            this.myWindowStyleColumnHeader,
            this.myPriortyColumnHeader});
			this.myListView.ContextMenuStrip = this.myListViewContextMenuStrip;
			this.myListView.GridLines = true;
			this.myListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.myListView.HideSelection = false;
			this.myListView.Location = new System.Drawing.Point(16, 158);
			this.myListView.Name = "myListView";
			this.myListView.Size = new System.Drawing.Size(405, 166);
			this.myListView.TabIndex = 27;
			this.myListView.UseCompatibleStateImageBehavior = false;
			this.myListView.View = System.Windows.Forms.View.Details;
			// 
			// myFilePathColumnHeader
			// 
			this.myFilePathColumnHeader.Text = "ファイルパス";
			this.myFilePathColumnHeader.Width = 305;
			// 
			// myArgumentColumnHeader
			// 
			this.myArgumentColumnHeader.Text = "引数";
			// 
			// myWindowStyleColumnHeader
			// 
			this.myWindowStyleColumnHeader.Text = "ウィンドウ";
			// 
			// myPriortyColumnHeader
			// 
			this.myPriortyColumnHeader.Text = "優先度";
			// 
			// myListViewContextMenuStrip
			// 
			this.myListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myEditToolMenuItem,
            this.myDeleteMenuItem});
			this.myListViewContextMenuStrip.Name = "myListViewContextMenuStrip";
			this.myListViewContextMenuStrip.Size = new System.Drawing.Size(133, 48);
			this.myListViewContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.myListViewContextMenuStrip_Opening);
			// 
			// myEditToolMenuItem
			// 
			this.myEditToolMenuItem.Name = "myEditToolMenuItem";
			this.myEditToolMenuItem.Size = new System.Drawing.Size(132, 22);
			this.myEditToolMenuItem.Text = "編集(&E)";
			this.myEditToolMenuItem.Click += new System.EventHandler(this.myEditToolMenuItem_Click);
			// 
			// myDeleteMenuItem
			// 
			this.myDeleteMenuItem.Name = "myDeleteMenuItem";
			this.myDeleteMenuItem.Size = new System.Drawing.Size(132, 22);
			this.myDeleteMenuItem.Text = "削除(&D)";
			this.myDeleteMenuItem.Click += new System.EventHandler(this.myDeleteMenuItem_Click);
			// 
			// AutoExecuteSettingPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "AutoExecuteSettingPanel";
			this.Size = new System.Drawing.Size(500, 381);
			this.Controls.SetChildIndex(this.myGroupBox, 0);
			this.myGroupBox.ResumeLayout(false);
			this.myGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.myExecuteProgramIdleSecondNumericUpDown)).EndInit();
			this.myListViewContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// <see cref="AutoExecuteSettingPanel"/> クラスのインスタンスを初期化します。
		/// </summary>
		public AutoExecuteSettingPanel()
		{
			InitializeComponent();
			// This assignment comes after InitializeComponent because the designer code sets Name
			// to the type name, so this order leaves the Japanese label as the final value.
			Name = "自動起動";
		}

		#region overridables

		/// <summary>
		/// データを初期化します。
		/// </summary>
		public override void Initialize( SettingData aData )
		{
			// The Value setter throws unless the stored idle time is between 1 and 100000 seconds.
			EcoSaverSettingData data = ( EcoSaverSettingData ) aData;
			myEnabledAutoExecuteCheckBox.Checked = data.IsEnableExecuteApplication;
			myEnabledCloseCheckBox.Checked = data.IsEnableKillApplication;
			myEnableForcedKillCheckBox.Checked = data.IsEnableForcedKillApplication;
			myExecuteProgramIdleSecondNumericUpDown.Value = data.ExecuteProcessExecuteIdleSecond;
			// The list view reads the enabled flag of each program from its check box, so the rows
			// must be loaded here before ApplyTo reads them back.
			myListView.Initialize( data.ProcessItems );
		}

		/// <summary>
		/// データを適用します。
		/// </summary>
		public override void ApplyTo( SettingData aData )
		{
			// The cast throws InvalidCastException if any other SettingData type is passed in.
			EcoSaverSettingData data = ( EcoSaverSettingData ) aData;
			data.IsEnableExecuteApplication = myEnabledAutoExecuteCheckBox.Checked;
			data.IsEnableKillApplication = myEnabledCloseCheckBox.Checked;
			data.IsEnableForcedKillApplication = myEnableForcedKillCheckBox.Checked;
			// The box only allows values from 1 to 100000, which always fit an int, so this cast
			// cannot overflow.
			data.ExecuteProcessExecuteIdleSecond = ( int ) myExecuteProgramIdleSecondNumericUpDown.Value;
			// The list contents, including each row's check state and order, are written back by
			// the list view itself.
			myListView.ApplyTo( data );
		}
		#endregion

		#region privates

		/// <summary>
		/// Sub-items must be added in column order (path, argument, window, priority) to line up
		/// with the headers; the check box holds whether the entry is enabled.
		/// </summary>
		ListViewItem createListViewItem( ProcessItem aSourceItem )
		{
			ListViewItem item = new ListViewItem( aSourceItem.FilePath );
			item.SubItems.Add( new ListViewItem.ListViewSubItem( item, aSourceItem.Argument ) );
			item.SubItems.Add( new ListViewItem.ListViewSubItem( item, aSourceItem.WindowStyleName ) );
			item.SubItems.Add( new ListViewItem.ListViewSubItem( item, aSourceItem.PriorityName ) );
			item.Checked = aSourceItem.IsEnable;
			return item;
		}
		#endregion

		private void myAddButton_Click( object sender, EventArgs e )
		{
			// A new entry starts with an empty path and argument and normal window style and
			// priority, for the dialog to fill in.
			ProcessItem item = new ProcessItem( "", "", ProcessWindowStyle.Normal, ProcessPriorityClass.Normal );
			// The using block disposes the form once the dialog closes, whether or not OK was
			// chosen.
			using ( ProcessItemSettingForm form = new ProcessItemSettingForm() )
			{
				// Only OK adds a row; on cancel the list is unchanged and the blank entry is
				// dropped.
				if ( DialogResult.OK == form.ShowDialog( item, this ) )
				{
					// The row is built from the result of BuildData, not from the item passed to
					// the dialog.
					ListViewItem listViewItem = createListViewItem( form.BuildData() );
					// The row is appended at the end, so a new program comes after the existing
					// ones in list order.
					myListView.Items.Add( listViewItem );
				}
			}
		}

		private void myEditToolMenuItem_Click( object sender, EventArgs e )
		{
			ProcessItem item = myListView.SelectedProcessItem;
			// The context menu only opens when a process item is selected, so index 0 exists here.
			int selectedIndex = myListView.SelectedIndices[ 0 ];
			using ( ProcessItemSettingForm form = new ProcessItemSettingForm() )
			{
				// If the dialog is cancelled, the original row stays exactly as it was.
				if ( DialogResult.OK == form.ShowDialog( item, this ) )
				{
					ListViewItem listViewItem = createListViewItem( form.BuildData() );
					// Removing and inserting at the same index keeps the edited entry in its place in
					// the list.
					myListView.Items.RemoveAt( selectedIndex );
					myListView.Items.Insert( selectedIndex, listViewItem );
				}
			}
		}

		private void myDeleteMenuItem_Click( object sender, EventArgs e )
		{
			foreach ( ListViewItem listViewItem in myListView.SelectedItems )
			{
				myListView.Items.Remove( listViewItem );
			}
		}

		private void myListViewContextMenuStrip_Opening( object sender, CancelEventArgs e )
		{
			// Cancelling here hides Edit and Delete when there is nothing to act on, which the
			// edit handler relies on.
			if ( myListView.Items.Count.IsZero() || myListView.SelectedProcessItem == null )
			{
				e.Cancel = true;
				return;
			}
			// The menu is allowed to open only when the list has rows and one of them maps to a
			// process item.
			e.Cancel = false;
		}
	}
}
