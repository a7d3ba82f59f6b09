/*
 * Keeps the resident tray application running and applies the power rules on a timer. ShowMainIcon
 * loads the settings, records the active power scheme, creates the hidden MainForm, captures its
 * thread's synchronization context, and then blocks in the message loop. Each Timer tick runs
 * scanHost, which reads the idle seconds and the total CPU load and passes them to Scan. Scan
 * switches schemes, starts or closes registered programs, turns the monitor off, and returns the
 * next interval, which scanHost writes back to the Timer. StartScan and StopScan hand calls from
 * other threads to the captured UI thread, which works only after ShowMainIcon has run.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Velvotec.Applications.EcoSaver.UI;
using Velvotec.Libraries.Diagnostics;
using Velvotec.Libraries.UI.Data;
using Windows.APIs.PowrProf;
using Windows.APIs.User32;
using Application = System.Windows.Forms.Application;
using Timer = System.Windows.Forms.Timer;

namespace Velvotec.Applications.EcoSaver.Core
{
	/// <summary>
	/// 常駐アイコン、設定、スキャン(省エネモード、登録プログラム、モニタ)を管理します。
	/// </summary>
	public static class Manager
	{
		/// <summary>
		/// Per-user key whose values Windows launches at logon; ApplySystemSettings either writes
		/// RUN_VALUE there with the executable path or deletes it.
		/// </summary>
		private const string RUN_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";
		private const string RUN_VALUE = "EcoSaver";

		/// <summary>
		/// Tick is wired once in the static constructor, and each tick replaces Interval with the
		/// value Scan returns.
		/// </summary>
		private static readonly Timer _timer = new Timer();
		/// <summary>
		/// Programs started in the current idle period; Scan closes them if that is enabled, and
		/// clears the list when input resumes.
		/// </summary>
		private static readonly System.Collections.Generic.List<Process> _startedProcesses = new System.Collections.Generic.List<Process>();
		private static AboutForm _aboutForm;
		private static PerformanceCounter _cpuCounter;
		private static SynchronizationContext _uiContext;
		private static int _uiThreadId;
		/// <summary>
		/// Scheme that was active before any switch, restored when eco mode ends; null until first
		/// read, and Guid.Empty if the read failed.
		/// </summary>
		private static Guid? _standardScheme;
		/// <summary>
		/// True once the registered programs were started in this idle period, so each idle period
		/// starts them at most once.
		/// </summary>
		private static bool _hasExecutedProcesses;
		/// <summary>
		/// True once the monitor-off request was sent in this idle period; reset as soon as the
		/// idle time drops below the threshold.
		/// </summary>
		private static bool _isMonitorOff;

		static Manager()
		{
			_timer.Tick += (sender, e) => scanHost();
		}

		public static MainForm MainForm { get; private set; }

		/// <summary>
		/// スキャンのタイマーです。Enabledがスキャン中かどうかを表します。
		/// </summary>
		public static Timer Timer { get { return _timer; } }

		public static AboutForm AboutForm
		{
			get
			{
				// A closed About window is disposed, so a new one is built on the next access.
				if (_aboutForm == null || _aboutForm.IsDisposed) _aboutForm = new AboutForm();
				return _aboutForm;
			}
		}

		/// <summary>
		/// 設定です。ShowMainIconがユーザーのアプリケーションデータのフォルダから読み込みます。
		/// </summary>
		public static EcoSaverSettingData SettingData { get; set; }

		/// <summary>
		/// 省エネモード(省電力プラン)かどうかを取得します。
		/// </summary>
		public static bool IsEcoMode { get; private set; }

		/// <summary>
		/// 設定を読み込み、常駐アイコンを表示してスキャンを始め、終了までメッセージループを回します。
		/// </summary>
		public static void ShowMainIcon()
		{
			// Per-user settings folder: the EcoSaver subfolder of the roaming application data
			// folder.
			var folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EcoSaver");
			SettingData = new EcoSaverSettingData(new Velvotec.Libraries.IO.Directory(folder));
			SettingData.Load();

			// Read before any switch, so the restore target is the plan that was active when the
			// program started.
			_standardScheme = getActiveScheme();
			MainForm = new MainForm();
			// The form is never shown, so its handle is made here: without one, Close only disposes
			// the form and raises no Closed, and MyApplicationContext's loop would never end.
			MainForm.Handle.ToString();
			// Read after MainForm exists, because creating the first WinForms control installs a
			// WindowsFormsSynchronizationContext on this thread; handToUIThread sends calls into
			// it.
			_uiContext = SynchronizationContext.Current;
			_uiThreadId = Thread.CurrentThread.ManagedThreadId;
			// First-run notice; its check box decides whether the notice appears next time, and
			// that choice is saved at once.
			if (SettingData.IsEnableFirstMessage)
			{
				using (var form = new FirstMessageForm())
				{
					form.ShowDialog();
					SettingData.IsEnableFirstMessage = form.IsCheckedEnableFirstMessage;
				}
				SettingData.Save();
			}
			// Applies the saved brightness and autostart settings before scanning begins.
			ApplySystemSettings();
			MainForm.StartScan();
			// Blocks until the application context ends; whatever follows ShowMainIcon runs only
			// after that.
			Application.Run(new MyApplicationContext(MainForm));
		}

		/// <summary>
		/// スキャンを止め、設定を保存します。
		/// </summary>
		public static void Stop()
		{
			StopScan();
			// Null when Stop runs before ShowMainIcon has loaded the settings.
			if (SettingData != null) SettingData.Save();
		}

		public static void StartScan()
		{
			// A call from another thread is re-run on the UI thread and this one returns, so the
			// WinForms Timer is touched only from its own thread.
			if (handToUIThread(StartScan)) return;
			// The counter outlives StopScan, so a restart reuses the same counter.
			if (_cpuCounter == null)
			{
				// The first reading of a new counter is always 0: it is read once here so that the
				// first tick gets the load since the start.
				_cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
				_cpuCounter.NextValue();
			}
			// Interval must be positive; a setting of 0 or below becomes 1 ms instead of throwing.
			if (SettingData != null) _timer.Interval = Math.Max(1, SettingData.ScanIntervalMillisecond);
			_timer.Start();
		}

		/// <summary>
		/// スキャンを止め、開始時の電源プランに戻します。
		/// </summary>
		public static void StopScan()
		{
			if (handToUIThread(StopScan)) return;
			_timer.Stop();
			// Restores the startup scheme if eco mode was on; otherwise no power call is made.
			setEcoMode(false);
		}

		/// <summary>
		/// 設定画面を表示し、OKなら保存して反映します。
		/// </summary>
		public static void ShowSettingForm()
		{
			using (var dialog = new SettingDialog(new ZenpanSettingPanel(), new CPUSettingPanel(), new DisplaySettingPanel(), new AutoExecuteSettingPanel()))
			{
				// Any result other than OK returns without saving; the dialog is disposed before
				// the settings are saved and applied.
				if (dialog.ShowDialog(SettingData, MainForm) != DialogResult.OK) return;
			}
			SettingData.Save();
			ApplySystemSettings();
		}

		public static void ShowLookingFrequencyForm()
		{
			using (var form = new LookingFrequencyForm())
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// 明るさを省電力プランに書き込み、自動起動をRunキーに設定または削除します。
		/// </summary>
		public static void ApplySystemSettings()
		{
			// Brightness is written only into the max power savings scheme that eco mode
			// activates, with separate values for AC and battery power.
			var scheme = PowrProfApi.GUID_MAX_POWER_SAVINGS;
			var subgroup = PowrProfApi.GUID_VIDEO_SUBGROUP;
			var setting = PowrProfApi.GUID_DEVICE_POWER_POLICY_VIDEO_BRIGHTNESS;
			PowrProfApi.PowerWriteACValueIndex(IntPtr.Zero, ref scheme, ref subgroup, ref setting, (uint)SettingData.ACMonitorLightingPercentage);
			PowrProfApi.PowerWriteDCValueIndex(IntPtr.Zero, ref scheme, ref subgroup, ref setting, (uint)SettingData.DCMonitorLightingPercentage);

			// CreateSubKey opens the key or creates it; DeleteValue with false does nothing when
			// the value is already absent.
			using (var key = Registry.CurrentUser.CreateSubKey(RUN_KEY))
			{
				if (SettingData.EnableAutoStart) key.SetValue(RUN_VALUE, Application.ExecutablePath);
				else key.DeleteValue(RUN_VALUE, false);
			}
		}

		/// <summary>
		/// スキャン1回分の規則を適用し、次のスキャン間隔(ミリ秒)を返します。
		/// </summary>
		/// <param name="anIdleSecond">最後の入力からの秒数</param>
		/// <param name="aCPULoadPercentage">CPU使用率</param>
		public static int Scan(int anIdleSecond, float aCPULoadPercentage)
		{
			var data = SettingData;
			// Shared idle test: it drives the idle-to-eco rule and also picks the interval
			// returned at the end.
			var isIdle = data.ExecuteCPULowIdleSecond <= anIdleSecond;

			// 省エネモード
			var isEco = false;
			// Idleness chooses eco unless the CPU load overrides it. Example with
			// ExecuteCPULowIdleSecond 60, EcoDisableCPULoadPercentage 40 and
			// EnableEcoByCPUPercentage 10: idle 90 s at 50 % load stays standard, and idle 10 s at
			// 5 % turns eco on. With saving disabled, isEco stays false and the startup scheme
			// returns.
			if (data.IsEnableSaveElectricity)
			{
				isEco = isIdle;
				if (isEco && data.EnabledManageEcoMode && data.EcoDisableCPULoadPercentage <= aCPULoadPercentage) isEco = false;
				else if (!isEco && data.EnabledManageStandardMode && aCPULoadPercentage <= data.EnableEcoByCPUPercentage) isEco = true;
			}
			// Called on every tick; setEcoMode makes no power call when the mode is unchanged.
			setEcoMode(isEco);

			// 登録プログラム: アイドルの間に一度だけ起動し、ユーザーが戻ったら終了する
			if (data.ExecuteProcessExecuteIdleSecond <= anIdleSecond)
			{
				if (data.IsEnableExecuteApplication && !_hasExecutedProcesses)
				{
					// Set before starting, so a program that fails to start is not retried until
					// the next idle period.
					_hasExecutedProcesses = true;
					foreach (var item in data.ProcessItems)
					{
						if (item.IsEnable) startProcess(item);
					}
				}
			}
			else if (_hasExecutedProcesses)
			{
				// Input resumed: the tracked programs that still run are closed or killed if
				// enabled, and the list is cleared either way, so programs left running are no
				// longer tracked.
				_hasExecutedProcesses = false;
				foreach (var process in _startedProcesses)
				{
					if (data.IsEnableKillApplication && !process.HasExited)
					{
						if (data.IsEnableForcedKillApplication) process.Kill();
						else process.CloseMainWindow();
					}
				}
				_startedProcesses.Clear();
			}

			// モニタの電源: アイドルの間に一度だけ切る
			if (anIdleSecond < data.MonitorOffMinutes * 60)
			{
				_isMonitorOff = false;
			}
			else if (data.EnabledManageMonitorOffByEcoSaver && !_isMonitorOff)
			{
				_isMonitorOff = true;
				User32Api.SendMessage(User32Api.HWND_BROADCAST, User32Api.WM_SYSCOMMAND, User32Api.SC_MONITORPOWER, User32Api.MONITOR_OFF);
			}

			// While a started program still runs, its scan interval wins; otherwise the idle or
			// the normal interval is used.
			if (_startedProcesses.Exists(process => !process.HasExited)) return data.ExecuteProgramSacanIntervalMillsecond;
			return isIdle ? data.CPUIdleScanIntervalMillsecond : data.ScanIntervalMillisecond;
		}

		/// <summary>
		/// ホストから入力のない秒数とCPU使用率を読み、Scanを呼びます。
		/// </summary>
		private static void scanHost()
		{
			// Size must be filled in before the call.
			var info = new LastInputInfo { Size = (uint)Marshal.SizeOf(typeof(LastInputInfo)) };
			// Unsigned subtraction keeps working after TickCount wraps negative: a last input of
			// 4294967291 and a current count of 5 as uint give 10 ms. If the call fails, idle is 0
			// and the user counts as active.
			var idleSecond = User32Api.GetLastInputInfo(ref info) ? (int)(unchecked((uint)Environment.TickCount - info.Time) / 1000) : 0;
			// _cpuCounter is created by StartScan before the timer first ticks.
			_timer.Interval = Math.Max(1, Scan(idleSecond, _cpuCounter.NextValue()));
		}

		private static void startProcess(ProcessItem anItem)
		{
			try
			{
				// Process.Start returns null when no new process was created.
				var process = Process.Start(new ProcessStartInfo(anItem.FilePath, anItem.Argument) { WindowStyle = anItem.WindowStyle });
				if (process == null) return;
				// Tracked before the priority is set, so a program whose priority can't be changed
				// (Win32Exception) is still closed later.
				_startedProcesses.Add(process);
				process.PriorityClass = anItem.Priority;
			}
			catch (System.ComponentModel.Win32Exception)
			{
				// 起動できないプログラムは飛ばす
			}
		}

		private static void setEcoMode(bool isEco)
		{
			if (isEco == IsEcoMode) return;
			// Fallback for when the scheme was not read at startup.
			if (!_standardScheme.HasValue) _standardScheme = getActiveScheme();
			var scheme = isEco ? PowrProfApi.GUID_MAX_POWER_SAVINGS : _standardScheme.Value;
			PowrProfApi.PowerSetActiveScheme(IntPtr.Zero, ref scheme);
			IsEcoMode = isEco;
		}

		private static Guid getActiveScheme()
		{
			IntPtr pointer;
			// A nonzero result is an error code, and Guid.Empty is returned in that case.
			if (PowrProfApi.PowerGetActiveScheme(IntPtr.Zero, out pointer) != 0) return Guid.Empty;
			try { return (Guid)Marshal.PtrToStructure(pointer, typeof(Guid)); }
			finally { Marshal.FreeHGlobal(pointer); }
		}

		/// <summary>
		/// 別スレッド(プロセス間通信)からの呼び出しをMainFormのスレッドに渡します。渡した場合はtrueです。
		/// </summary>
		private static bool handToUIThread(Action anAction)
		{
			// Returns false on the UI thread or before the context is captured, so the caller runs
			// its body directly; Send waits until the UI thread has run the action.
			if (_uiContext == null || Thread.CurrentThread.ManagedThreadId == _uiThreadId) return false;
			_uiContext.Send(state => anAction(), null);
			return true;
		}
	}
}
