/*
 * Starts EcoSaver so that one running copy can receive commands from later launches over .NET
 * Remoting IPC. A launch whose first argument is non-empty only forwards that argument to the copy
 * already running, through a proxy to the message object on the ecosaver port. A launch with no
 * argument exits if another copy is running. Otherwise it rejects Windows 9x/Me, publishes a
 * RemoteMessage on that port, routes /start and /stop messages to the main form's scan methods,
 * and hands over to Manager. Setup errors are shown with their stack trace, then Manager.Stop is
 * called.
 */
using System;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;
using Velvotec.Libraries;
using Velvotec.Libraries.Environments;
using Velvotec.Libraries.Runtimes.Remoting;
using Application = System.Windows.Forms.Application;

namespace Velvotec.Applications.EcoSaver.Core
{
    /// <summary>
    /// スタートアップロジック
    /// </summary>
    public static class Startup
    {
        #region その他静的メソッド
        /// <summary>
        /// 開始
        /// </summary>
        [STAThread]
        public static void Main(string[] someArguments)
        {
            // 起動してるプロセスのチェック
            if (someArguments != null && 0 < someArguments.Length && someArguments[0].HasCharacter() )
            {
                // With an argument, this launch acts only as a client that forwards the argument
                // and exits. The count includes this process, so 1 means no other copy is running.
                if( 1 >= Process.GetProcessesByName("EcoSaver").Length )
                {
                    // Nothing is listening, so the argument is dropped and this launch ends
                    // without starting a server.
                    return;
                }
                IpcClientChannel aClientChannel = new IpcClientChannel();
                // ensureSecurity is false: Mono's IPC channel (a Unix socket) is not securable and
                // refuses true.
                ChannelServices.RegisterChannel(aClientChannel, false);
                // The host ecosaver and object URI message must match the server's port name and
                // Marshal call below. GetObject only builds a proxy; the connection is made on
                // Send.
                RemoteMessage objMessage = (RemoteMessage)Activator.GetObject(typeof(RemoteMessage), "ipc://ecosaver/message");

                objMessage.Send(someArguments[0]);
                return;
            }
            else if(Process.GetProcessesByName("EcoSaver").Length >= 2)
            {
                // The count includes this process, so 2 or more means a copy is already serving.
                return;
            }
            
            try
            {
                if (OS.IsLessThanOrEqualTo(WindowsKind.Windows_9X))
                {
                    System.Windows.Forms.MessageBox.Show("Windows9x/Me での動作をサポートしていません。", "サポートしていません。", MessageBoxButtons.OK);
                    return;
                }

                // A zero lease time gives an infinite lease, so the RemoteMessage marshaled below
                // stays reachable for the whole process. Both values are set before anything is
                // marshaled.
                LifetimeServices.LeaseTime = TimeSpan.Zero;
                LifetimeServices.RenewOnCallTime = TimeSpan.Zero;
                var aServerChannel = new IpcServerChannel("ecosaver");
                var anObject = new RemoteMessage();
                
                // リモートオブジェクトセットアップ
                // false for the same reason as the client channel above.
                ChannelServices.RegisterChannel(aServerChannel, false);
                RemotingServices.Marshal(anObject, "message", typeof(RemoteMessage));
                anObject.RecivedMessage += ((string aMessage) =>
                    {
                        // Matching ignores case and checks only the prefix, so /START and /stopnow
                        // also match. Any other message is ignored.
                        if (aMessage.ToLower().StartsWith("/start"))
                        {
                            Manager.MainForm.StartScan();
                        }
                        else if(aMessage.ToLower().StartsWith("/stop"))
                        {
                            Manager.MainForm.StopScan();
                        }
                    });
                
                Application.EnableVisualStyles();
                Manager.ShowMainIcon();
                Manager.Stop();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + Environment.NewLine + "場所" + Environment.NewLine + ex.StackTrace, "エラーが発生しました。");
                Manager.Stop();
            }
        }
        #endregion
    }
}
