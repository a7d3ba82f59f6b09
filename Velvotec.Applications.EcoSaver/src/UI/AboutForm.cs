using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Velvotec.Applications.EcoSaver.Resources;

namespace Velvotec.Applications.EcoSaver.UI
{
	/// <summary>
	/// バージョン情報の画面です。製品名、版数、著作権はアセンブリの属性から表示します。
	/// </summary>
	public class AboutForm : Form
	{
		public AboutForm()
		{
			var assembly = Assembly.GetExecutingAssembly();
			var product = ((AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute))).Product;
			var copyright = ((AssemblyCopyrightAttribute)assembly.GetCustomAttribute(typeof(AssemblyCopyrightAttribute))).Copyright;

			Text = "バージョン情報";
			ClientSize = new Size(320, 120);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;

			var picture = new PictureBox { Image = ResourceProvider.EcoSaverIconImage, SizeMode = PictureBoxSizeMode.StretchImage, Bounds = new Rectangle(15, 15, 32, 32) };
			// The version shown is the four-part assembly version from the assembly name.
			var label = new Label
			{
				Text = product + "  Version " + assembly.GetName().Version + "\r\n\r\n" + copyright,
				Bounds = new Rectangle(60, 15, 250, 60)
			};
			var okButton = new Button { Text = "&OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(235, 85, 75, 23) };
			Controls.AddRange(new Control[] { picture, label, okButton });
			AcceptButton = okButton;
			// The one button serves as both accept and cancel, so Enter and Esc both close the
			// dialog with OK.
			CancelButton = okButton;
		}
	}
}
