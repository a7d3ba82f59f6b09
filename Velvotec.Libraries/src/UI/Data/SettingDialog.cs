/*
 * Tabbed settings dialog in which each panel's Name becomes its tab caption. ShowDialog(data,
 * owner) loads every panel, shows the dialog modally, and writes the panels back only on OK, so
 * Cancel leaves the data untouched.
 */
using System.Drawing;
using System.Windows.Forms;
using Velvotec.Libraries.Data;

namespace Velvotec.Libraries.UI.Data
{
	/// <summary>
	/// 各<see cref="SettingPanel"/>をその名前のタブに表示し、OKで設定に書き込むダイアログです。
	/// </summary>
	public class SettingDialog : Form
	{
		private readonly TabControl myTabControl = new TabControl();
		private readonly SettingPanel[] _panels;

		public SettingDialog(params SettingPanel[] somePanels)
		{
			_panels = somePanels;
			Text = "設定";
			ClientSize = new Size(600, 500);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;

			myTabControl.SetBounds(5, 5, 590, 455);
			foreach (var panel in somePanels)
			{
				var page = new TabPage(panel.Name);
				// Fill docking makes each panel follow its tab page's size.
				panel.Dock = DockStyle.Fill;
				page.Controls.Add(panel);
				myTabControl.TabPages.Add(page);
			}
			var okButton = new Button { Text = "&OK", DialogResult = DialogResult.OK };
			okButton.SetBounds(435, 468, 75, 23);
			var cancelButton = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel };
			cancelButton.SetBounds(520, 468, 75, 23);
			Controls.AddRange(new Control[] { myTabControl, okButton, cancelButton });
			// Enter triggers OK and Esc triggers Cancel.
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		/// <summary>
		/// 設定値を各パネルに表示してモーダル表示し、OKなら各パネルの値を設定に書き込みます。
		/// </summary>
		public DialogResult ShowDialog(SettingData aData, IWin32Window anOwner)
		{
			// Runs on every call, so a reopened dialog shows the current values.
			foreach (var panel in _panels) panel.Initialize(aData);
			var result = ShowDialog(anOwner);
			if (result == DialogResult.OK)
			{
				// Panels write in array order, so a later panel overwrites the same key written by
				// an earlier one.
				foreach (var panel in _panels) panel.ApplyTo(aData);
			}
			return result;
		}
	}
}
