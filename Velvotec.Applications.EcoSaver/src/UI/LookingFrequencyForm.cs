/*
 * Shows the CPU name and then refreshes its current and maximum frequency once a second until OK
 * is pressed. A one-second timer drives everything. Each tick starts the processor whose action
 * updates the CPU data and the frequency label, then advances a text indicator.
 */
using System.Windows.Forms;

using Velvotec.Applications.EcoSaver.Resources;
using Velvotec.Libraries;
using Velvotec.Libraries.Environments;
using Velvotec.Libraries.Threading;

namespace Velvotec.Applications.EcoSaver.UI
{
	public partial class LookingFrequencyForm : Form
	{
		public LookingFrequencyForm()
		{
			InitializeComponent();

			Icon = ResourceProvider.PerformanceIcon;
			myCPUNameLabel.Text = CPU.Name;

			AsynchronousProcessor lProcessor = new AsynchronousProcessor();
			lProcessor.Action += (e =>
			{
				CPU.UpdateInformations();
				myFrequencyLabel.Text = CPU.Frequency + "MHz / " + CPU.MaxFrequency + "MHz";
			});

			// In the form's components, so that the timer is disposed with the form however it closes.
			myScanTimer = new System.Windows.Forms.Timer(components);
			myScanTimer.Interval = 1000;
			myScanTimer.Tick += (sender, e) =>
			{
				lProcessor.Start();
				// The indicator gains one character every other tick: "o", "o_", "oo", "oo_",
				// "ooo". Past 25 characters it restarts at "_".
				if (myScanLabel.Text.Length.IsLessThanOrEqualTo(25))
				{
					if (myScanLabel.Text.EndsWith("o"))
					{
						myScanLabel.Text += "_";
					}
					else
					{
						try
						{
							myScanLabel.Text = myScanLabel.Text.Substring(0, myScanLabel.Text.Length - 1) + "o";
						}
						catch { }
					}
				}
				else
				{
					myScanLabel.Text = "_";
				}
			};
			myScanTimer.Start();
		}

		private void myOKButton_Click(object sender, System.EventArgs e)
		{
			// The timer is stopped first so that no further tick runs while the form closes.
			myScanTimer.Stop();
			this.Close();
		}

		private void LookingFrequencyForm_Load(object sender, System.EventArgs e)
		{
		}
	}
}
