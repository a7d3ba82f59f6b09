/*
 * Base page of the settings dialog. Initialize and ApplyTo do nothing here, so a subclass
 * overrides both to read and write the settings; myGroupBox sits at (10,10).
 */
using System.Windows.Forms;
using Velvotec.Libraries.Data;

namespace Velvotec.Libraries.UI.Data
{
	/// <summary>
	/// 設定画面の1ページです。派生クラスのデザイナがmyGroupBoxに項目を置きます。
	/// </summary>
	public class SettingPanel : UserControl
	{
		protected GroupBox myGroupBox;

		public SettingPanel()
		{
			myGroupBox = new GroupBox();
			myGroupBox.Name = "myGroupBox";
			myGroupBox.Location = new System.Drawing.Point(10, 10);
			Controls.Add(myGroupBox);
		}

		/// <summary>
		/// 設定値を表示します。
		/// </summary>
		public virtual void Initialize(SettingData aData) { }

		/// <summary>
		/// 表示中の値を設定に書き込みます。
		/// </summary>
		public virtual void ApplyTo(SettingData aData) { }
	}
}
