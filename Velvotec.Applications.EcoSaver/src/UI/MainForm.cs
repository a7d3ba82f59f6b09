/*
 * Runs the application's hidden tray presence: the form itself is transparent, borderless and off
 * the taskbar, and the user sees only its NotifyIcon with a context menu. Menu items and a
 * double-click hand off to Manager to open the settings, about and frequency forms. Pause and
 * resume go through ToggleScanStatus, which reads Manager.Timer.Enabled to pick StartScan or
 * StopScan. Those two methods also swap the tray icon and menu label, and Startup's remote /start
 * and /stop messages call them too. Close stops scanning and removes the tray icon before closing
 * the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Velvotec.Applications.EcoSaver.Core;
using Velvotec.Applications.EcoSaver.Resources;
using Application = System.Windows.Forms.Application;

namespace Velvotec.Applications.EcoSaver.UI
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public class MainForm : Form
    {
        #region メンバーフィールド

        /// <summary>
        /// Owns the NotifyIcon and context menu created in InitializeComponent; disposing it in
        /// Dispose releases them.
        /// </summary>
        private IContainer components;
        private NotifyIcon myNotifyIcon;
        private ContextMenuStrip myContextMenuStrip;
        private ToolStripMenuItem mySettingMenuItem;
        private ToolStripMenuItem myOnOffMenuItem;
        private ToolStripMenuItem myCloseMenuItem;
        private ToolStripMenuItem myVersionInfoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem myLooingCPUFrequencyToolStripMenuItem;

        #endregion

        /// <summary>
        /// オブジェクト リソースをすべて解放します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.myNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.myContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mySettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myOnOffMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.myLooingCPUFrequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myVersionInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.myCloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // myNotifyIcon
            // 
            this.myNotifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.myNotifyIcon.BalloonTipTitle = "EcoSaver";
            this.myNotifyIcon.ContextMenuStrip = this.myContextMenuStrip;
            this.myNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("myNotifyIcon.Icon")));
            this.myNotifyIcon.Text = "EcoSaver";
            this.myNotifyIcon.Visible = true;
            this.myNotifyIcon.DoubleClick += new System.EventHandler(this.myNotifyIcon_DoubleClick);
            this.myNotifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.myNotifyIcon_MouseClick);
            // 
            // myContextMenuStrip
            // 
            this.myContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mySettingMenuItem,
            this.myOnOffMenuItem,
            this.toolStripSeparator1,
            this.myLooingCPUFrequencyToolStripMenuItem,
            this.myVersionInfoToolStripMenuItem,
            this.toolStripSeparator2,
            this.myCloseMenuItem});
            this.myContextMenuStrip.Name = "myContextMenuStrip";
            this.myContextMenuStrip.Size = new System.Drawing.Size(211, 126);
            // 
            // mySettingMenuItem
            // 
            this.mySettingMenuItem.Name = "mySettingMenuItem";
            this.mySettingMenuItem.Size = new System.Drawing.Size(210, 22);
            this.mySettingMenuItem.Text = "設定(&S)";
            this.mySettingMenuItem.Click += new System.EventHandler(this.mySettingMenuItem_Click);
            // 
            // myOnOffMenuItem
            // 
            this.myOnOffMenuItem.Name = "myOnOffMenuItem";
            this.myOnOffMenuItem.ShortcutKeyDisplayString = "";
            this.myOnOffMenuItem.Size = new System.Drawing.Size(210, 22);
            this.myOnOffMenuItem.Text = "一時停止(&T)";
            this.myOnOffMenuItem.Click += new System.EventHandler(this.myOnOffMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // myLooingCPUFrequencyToolStripMenuItem
            // 
            this.myLooingCPUFrequencyToolStripMenuItem.Name = "myLooingCPUFrequencyToolStripMenuItem";
            this.myLooingCPUFrequencyToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.myLooingCPUFrequencyToolStripMenuItem.Text = "CPU周波数表示(&C)";
            this.myLooingCPUFrequencyToolStripMenuItem.Click += new System.EventHandler(this.cPU周波数表示CToolStripMenuItem_Click);
            // 
            // myVersionInfoToolStripMenuItem
            // 
            this.myVersionInfoToolStripMenuItem.Name = "myVersionInfoToolStripMenuItem";
            this.myVersionInfoToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.myVersionInfoToolStripMenuItem.Text = "バージョン情報(&V)";
            this.myVersionInfoToolStripMenuItem.Click += new System.EventHandler(this.myVersionInfoToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // myCloseMenuItem
            // 
            this.myCloseMenuItem.Name = "myCloseMenuItem";
            this.myCloseMenuItem.Size = new System.Drawing.Size(210, 22);
            this.myCloseMenuItem.Text = "終了(&E)";
            this.myCloseMenuItem.Click += new System.EventHandler(this.myCloseMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 259);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "EcoSaver";
            this.myContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// レンダリング(これをオーバーライドすると最大化、最小化ボタンが出なくなる
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x80 is WS_EX_TOOLWINDOW, which keeps the window out of the taskbar and the
                // Alt+Tab list.
                cp.ExStyle |= 0x80;
                return cp;
            }
        }

        #region コンストラクタ
        /// <summary>
        /// メインフォームクラスの初期化
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            
            myNotifyIcon.Visible = true;
            // The designer sets Opacity 0 and no border, so the tray icon is the only visible
            // part.
            this.Visible = false;
        }
        #endregion

        #region 一定持メソッド

        /// <summary>
        /// クローズメソッド
        /// </summary>
        public new void Close()
        {
            // This hides Form.Close with new rather than overriding it. The scan stop and icon
            // removal therefore run only when Close is called through a MainForm reference, as the
            // Exit menu item does.
            Manager.StopScan();
            // Hidden first so the icon does not remain in the notification area after the form
            // closes.
            myNotifyIcon.Visible = false;
            base.Close();
        }

        #endregion

        #region 一定時イベントメッソド

        /// <summary>
        /// コンテキストメニューの表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myNotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu; a double-click goes to the settings form
            // instead.
            if (e.Button == MouseButtons.Right)
            {
                this.myContextMenuStrip.Show();
            }
        }

        /// <summary>
        /// 終了メニュー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myCloseMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 設定画面の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mySettingMenuItem_Click(object sender, EventArgs e)
        {
            Manager.ShowSettingForm();
        }

        /// <summary>
        /// ダブルクリック時、設定画面の表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myNotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            Manager.ShowSettingForm();
        }
        #endregion

        /// <summary>
        /// 停止、解除メニュー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myOnOffMenuItem_Click(object sender, EventArgs e)
        {
            this.ToggleScanStatus();
        }

        /// <summary>
        /// トグル
        /// </summary>
        public void ToggleScanStatus()
        {
            // The timer's Enabled flag serves as the scan state, so a running timer means this
            // call pauses.
            if (Manager.Timer.Enabled)
            {
                this.StopScan();
            }
            else
            {
                this.StartScan();
            }
        }

        /// <summary>
        /// スキャン開始
        /// </summary>
        public void StartScan()
        {
            // Manager is started first and the icon and label are changed after it. If it throws,
            // they are left as they were.
            Manager.StartScan();
            myNotifyIcon.Icon = ResourceProvider.ServiceRunningIcon;
            myOnOffMenuItem.Text = "一時停止(&T)";
        }

        /// <summary>
        /// スキャン停止
        /// </summary>
        public void StopScan()
        {
            Manager.StopScan();
            myNotifyIcon.Icon = ResourceProvider.ServiceStoppedIcon;
            // While stopped, the item offers resume.
            myOnOffMenuItem.Text = "再開(&R)";
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myVersionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modally, so the menu handler waits until the about form is closed.
            Manager.AboutForm.ShowDialog();
        }

        /// <summary>
        /// CPU周波数表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cPU周波数表示CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Manager.ShowLookingFrequencyForm();
        }
    }
}
