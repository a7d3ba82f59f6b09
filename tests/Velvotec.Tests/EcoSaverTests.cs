using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Velvotec.Applications.EcoSaver.Core;
using Velvotec.Applications.EcoSaver.Resources;
using Velvotec.Applications.EcoSaver.UI;
using Velvotec.Libraries.Diagnostics;
using Velvotec.Libraries.Environments;
using Velvotec.Libraries.Runtimes.Remoting;
using Velvotec.Libraries.UI.Data;
using Xunit;

namespace Velvotec.Tests
{
	[Collection("Manager")]
	public class EcoSaverTests
	{
		internal static EcoSaverSettingData NewSettings()
		{
			return new EcoSaverSettingData(new Velvotec.Libraries.IO.Directory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
		}

		internal static EcoSaverSettingData Reload(EcoSaverSettingData aData)
		{
			aData.Save();
			var loaded = new EcoSaverSettingData(aData.CurrentDirectory);
			loaded.Load();
			return loaded;
		}

		private static T find<T>(Control aParent, string aName) where T : Control { return (T)aParent.Controls.Find(aName, true).Single(); }

		private static T field<T>(object anObject, string aName)
		{
			return (T)anObject.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(anObject);
		}

		/// <summary>
		/// Starts the tray program as Startup does, answers the first message when it shows, then exits
		/// through the menu item's Close; returns whether the first message showed.
		/// </summary>
		private static bool startAndExit(bool isCheckedFirstMessage)
		{
			var hasFirstMessage = false;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				var first = Application.OpenForms.OfType<FirstMessageForm>().FirstOrDefault();
				if (first != null)
				{
					hasFirstMessage = true;
					find<CheckBox>(first, "myIsEnableFirstMessageCheckBox").Checked = isCheckedFirstMessage;
					find<Button>(first, "myOKButton").PerformClick();
				}
				else if (Manager.MainForm != null && Manager.Timer.Enabled)
				{
					timer.Stop();
					Manager.MainForm.Close();
				}
			};
			timer.Start();
			Manager.ShowMainIcon();
			Manager.Stop();
			timer.Dispose();
			return hasFirstMessage;
		}

		[Fact]
		public void StartShowsTheFirstMessageUntilItIsUnchecked()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
			Environment.SetEnvironmentVariable("POWRPROF_STATE", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".power"));
			Assert.True(startAndExit(true));
			Assert.True(startAndExit(false));
			Assert.False(startAndExit(true));
			Assert.StartsWith(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), Manager.SettingData.FilePath);
		}

		[Fact]
		public void SettingDialogShowsSavedValuesOkSavesCancelDrops()
		{
			var data = NewSettings();
			data.ExecuteCPULowIdleSecond = 42;
			data.MonitorOffMinutes = 7;
			data.EnableAutoStart = true;

			Func<DialogResult, EcoSaverSettingData> show = aButton =>
			{
				var cpu = new CPUSettingPanel();
				var display = new DisplaySettingPanel();
				using (var dialog = new SettingDialog(new ZenpanSettingPanel(), cpu, display, new AutoExecuteSettingPanel()))
				{
					dialog.Shown += (sender, e) =>
					{
						Assert.Equal(42m, find<NumericUpDown>(cpu, "myIdleNumericUpDown").Value);
						Assert.Equal(7m, find<NumericUpDown>(display, "myMonitorOffTimeMinuteNumericUpDown").Value);
						find<NumericUpDown>(display, "myMonitorOffTimeMinuteNumericUpDown").Value = 9;
						(aButton == DialogResult.OK ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
					};
					Assert.Equal(aButton, dialog.ShowDialog(data, null));
				}
				return Reload(data);
			};
			Assert.Equal(7, show(DialogResult.Cancel).MonitorOffMinutes);
			var saved = show(DialogResult.OK);
			Assert.Equal(9, saved.MonitorOffMinutes);
			Assert.Equal(42, saved.ExecuteCPULowIdleSecond);
			Assert.True(saved.EnableAutoStart);
		}

		[Fact]
		public void ProgramListIsEditedSavedAndLoaded()
		{
			var data = NewSettings();
			data.ProcessItems.Add(new ProcessItem("/bin/a", "1", ProcessWindowStyle.Minimized, ProcessPriorityClass.Idle));
			data.ProcessItems.Add(new ProcessItem("/bin/b", "2", ProcessWindowStyle.Hidden, ProcessPriorityClass.High) { IsEnable = false });
			data.ProcessItems.Add(new ProcessItem("/bin/c", "3", ProcessWindowStyle.Normal, ProcessPriorityClass.Normal));
			using (var host = new Form())
			{
				var panel = new AutoExecuteSettingPanel();
				host.Controls.Add(panel);
				host.Show();
				panel.Initialize(data);
				var list = find<ProcessItemListView>(panel, "myListView");
				Assert.Equal(3, list.Items.Count);

				// Delete two selected rows through the list's own menu item.
				list.Items[0].Selected = true;
				list.Items[2].Selected = true;
				list.ContextMenuStrip.Items[1].PerformClick();
				panel.ApplyTo(data);
			}
			var item = Assert.Single(Reload(data).ProcessItems);
			Assert.Equal("/bin/b", item.FilePath);
			Assert.Equal(ProcessWindowStyle.Hidden, item.WindowStyle);
			Assert.Equal(ProcessPriorityClass.High, item.Priority);
			Assert.False(item.IsEnable);
		}

		[Fact]
		public void ProgramDialogNeedsAPathAndFillsScreenSaverArgument()
		{
			var item = new ProcessItem("", "", ProcessWindowStyle.Normal, ProcessPriorityClass.Normal);
			using (var form = new ProcessItemSettingForm())
			{
				form.Shown += (sender, e) =>
				{
					var ok = find<Button>(form, "myOkButton");
					Assert.False(ok.Enabled);
					find<TextBox>(form, "myFilePathTextBox").Text = " /tmp/saver.SCR ";
					Assert.True(ok.Enabled);
					find<ComboBox>(form, "myPriorytyComboBox").Text = "高";
					ok.PerformClick();
				};
				Assert.Equal(DialogResult.OK, form.ShowDialog(item, null));
				var built = form.BuildData();
				Assert.Equal("/tmp/saver.SCR", built.FilePath);
				Assert.Equal("/s", built.Argument);
				Assert.Equal(ProcessPriorityClass.High, built.Priority);
			}
		}

		[Fact]
		public void PauseAndResumeToggleTheScanIconAndMenu()
		{
			Manager.SettingData = NewSettings();
			using (var form = new MainForm())
			{
				var menuItem = field<ToolStripMenuItem>(form, "myOnOffMenuItem");
				form.StartScan();
				form.ToggleScanStatus();
				Assert.False(Manager.Timer.Enabled);
				Assert.Equal("再開(&R)", menuItem.Text);
				Assert.Same(ResourceProvider.ServiceStoppedIcon, field<NotifyIcon>(form, "myNotifyIcon").Icon);
				form.ToggleScanStatus();
				Assert.True(Manager.Timer.Enabled);
				Assert.Equal("一時停止(&T)", menuItem.Text);
				Assert.Same(ResourceProvider.ServiceRunningIcon, field<NotifyIcon>(form, "myNotifyIcon").Icon);

				// 終了: the scan stops, the icon goes and the settings are saved.
				form.Close();
				Manager.Stop();
				Assert.False(Manager.Timer.Enabled);
				Assert.False(field<NotifyIcon>(form, "myNotifyIcon").Visible);
				Assert.True(File.Exists(Manager.SettingData.FilePath));
			}
		}

		[Fact]
		public void CPUNameAndFrequencies()
		{
			CPU.UpdateInformations();
			Assert.InRange(CPU.Frequency, 1, 100000);
			Assert.InRange(CPU.MaxFrequency, CPU.Frequency, 100000);
			Assert.NotEqual(string.Empty, CPU.Name);
		}

		[Fact]
		public void AboutShowsProductVersionAndCopyright()
		{
			var text = string.Join("\n", Manager.AboutForm.Controls.Cast<Control>().Select(control => control.Text));
			Assert.Contains("EcoSaver  Version 1.0.0.0", text);
			Assert.Contains("Copyright 2002-2023", text);
		}

		[Fact]
		public void MessagesReachTheRunningCopyAndNoCopyEndsQuietly()
		{
			Startup.Main(new[] { "/start" });
			// As run.sh starts it, through a runtime named EcoSaver, the copy counts itself and still ends quietly.
			var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			var runtime = Path.Combine(folder, "EcoSaver");
			File.Copy(Process.GetCurrentProcess().MainModule.FileName, runtime);
			using (var copy = Process.Start(new ProcessStartInfo(runtime, "\"" + typeof(Startup).Assembly.Location + "\" /start") { UseShellExecute = false }))
			{
				Assert.True(copy.WaitForExit(30000));
				Assert.Equal(0, copy.ExitCode);
			}
			Directory.Delete(folder, true);

			var name = "velvotec-test-" + Guid.NewGuid().ToString("N");
			ChannelServices.RegisterChannel(new IpcChannel(name), false);
			var server = new RemoteMessage();
			RemotingServices.Marshal(server, "message", typeof(RemoteMessage));
			string received = null;
			server.RecivedMessage += aMessage => received = aMessage;
			((RemoteMessage)Activator.GetObject(typeof(RemoteMessage), "ipc://" + name + "/message")).Send("/stop");
			Assert.Equal("/stop", received);
		}
	}
}
