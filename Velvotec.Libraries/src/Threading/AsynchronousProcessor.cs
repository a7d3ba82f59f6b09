/*
 * Runs the Action handlers on a thread-pool thread. _isRunning works as a 0/1 gate, so a Start
 * during a run is dropped, and it is reset in finally even if a handler throws.
 */
using System;
using System.Threading;

namespace Velvotec.Libraries.Threading
{
	/// <summary>
	/// Actionをバックグラウンドで実行します。実行中のStartは何もしません。
	/// </summary>
	public class AsynchronousProcessor
	{
		private int _isRunning;

		public event Action<EventArgs> Action;

		public void Start()
		{
			if (Interlocked.CompareExchange(ref _isRunning, 1, 0) != 0) return;
			ThreadPool.QueueUserWorkItem(state =>
			{
				try
				{
					var action = Action;
					if (action != null) action(EventArgs.Empty);
				}
				finally
				{
					Interlocked.Exchange(ref _isRunning, 0);
				}
			});
		}
	}
}
