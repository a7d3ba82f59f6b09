/*
 * Remoting object: Send, called through a proxy, runs the RecivedMessage handlers in the receiving
 * process on the thread that delivers the call.
 */
using System;

namespace Velvotec.Libraries.Runtimes.Remoting
{
	/// <summary>
	/// プロセス間でテキストを送るリモートオブジェクトです。
	/// </summary>
	public class RemoteMessage : MarshalByRefObject
	{
		public event Action<string> RecivedMessage;

		public void Send(string aMessage)
		{
			var handler = RecivedMessage;
			if (handler != null) handler(aMessage);
		}

		/// <summary>
		/// リースを持たず、プロセスが終わるまで受け付けます(Monoはリース時間0を無期限と見なしません)。
		/// </summary>
		public override object InitializeLifetimeService() { return null; }
	}
}
