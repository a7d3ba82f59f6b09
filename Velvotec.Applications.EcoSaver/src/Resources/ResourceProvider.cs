/*
 * Lazily loads icons and one bitmap that are embedded as manifest resources, and caches each in a
 * static field. Each one is built on its first get, and that same instance is returned afterwards.
 * Icon names are built by appending the file name to IconsFullPath, which adds .Icons to
 * ResourcesFullPath. The bitmap is looked up directly under ResourcesFullPath.
 */
using System.Drawing;
using System.Reflection;
using Velvotec.Libraries;

namespace Velvotec.Applications.EcoSaver.Resources
{
    /// <summary>
    /// アイコン、画像リソースプロバイダ
    /// </summary>
    public static class ResourceProvider
    {
        #region メンバーフィールド
        /// <summary>
        /// Each field is null until its getter first runs, and then holds the one instance handed
        /// to every caller. Disposing a returned icon would therefore affect every other user of
        /// it.
        /// </summary>
        private static Icon _informationIcon;
        private static Icon _serviceRunningIcon;
        private static Icon _processSettingIcon;
        private static Icon _serviceStoppedIcon;
        private static Icon _performanceIcon;
        private static Bitmap _ecoSaverIconImage;

        #endregion

        #region プロパティ

        /// <summary>
        /// プロセス設定アイコン
        /// </summary>
        public static Icon ProcessSettingIcon
        {
            get
            {
                if (_processSettingIcon == null)
                {
                    // Manifest resource names are case-sensitive, e.g.
                    // "Velvotec.Applications.EcoSaver.Resources.Icons.ProcessSetting.ico". If no
                    // resource has this exact name, the stream is null and this getter throws.
                    _processSettingIcon = new Icon( Assembly.GetExecutingAssembly().GetManifestResourceStream (ResourceProvider.IconsFullPath + ".ProcessSetting.ico"));
                }
                return _processSettingIcon;
            }
        }

        /// <summary>
        /// パフォーマンスアイコン
        /// </summary>
        public static Icon PerformanceIcon
        {
            get
            {
                if( _performanceIcon.IsNull() )
                {
                    // The file part here is lowercase performance.ico. Resource names are
                    // case-sensitive, so the embedded file must be named exactly so.
                    _performanceIcon = new Icon( Assembly.GetExecutingAssembly().GetManifestResourceStream (ResourceProvider.IconsFullPath + ".performance.ico"));
                }
                return _performanceIcon;
            }
        }

        /// <summary>
        /// 情報アイコン
        /// </summary>
        public static Icon InformationIcon
        {
            get
            {
                if (_informationIcon == null)
                {
                    // FirstMessageForm uses this icon for its window.
                    _informationIcon = new Icon( Assembly.GetExecutingAssembly().GetManifestResourceStream (ResourceProvider.IconsFullPath + ".Information.ico"));
                }
                return _informationIcon;
            }
        }

        /// <summary>
        /// サービス稼働中アイコン
        /// </summary>
        public static Icon ServiceRunningIcon
        {
            get
            {
                if (_serviceRunningIcon == null)
                {
                    // MainForm.StartScan sets this as the tray icon while scanning runs.
                    _serviceRunningIcon = new Icon( Assembly.GetExecutingAssembly().GetManifestResourceStream (ResourceProvider.IconsFullPath + ".ServiceRunning.ico"));
                }
                return _serviceRunningIcon;
            }
        }

        /// <summary>
        /// サービス停止中アイコン
        /// </summary>
        public static Icon ServiceStoppedIcon
        {
            get
            {
                if (_serviceStoppedIcon == null)
                {
                    // MainForm.StopScan swaps the tray icon to this one while scanning is paused.
                    _serviceStoppedIcon = new Icon( Assembly.GetExecutingAssembly().GetManifestResourceStream (ResourceProvider.IconsFullPath + ".ServiceStopped.ico"));
                }
                return _serviceStoppedIcon;
            }
        }

        /// <summary>
        /// EcoSaverアイコン用ビットマップ
        /// コンパイル前にコンパイルオプションでリソースファイル化していることを確認して下さい。
        /// </summary>
        public static Bitmap EcoSaverIconImage
        {
            get
            {
                if (_ecoSaverIconImage == null)
                {
                    // Unlike the icons, this looks in the assembly that calls the getter rather
                    // than the executing one. It also uses ResourcesFullPath without .Icons,
                    // giving Velvotec.Applications.EcoSaver.Resources.EcoSaverIcon.bmp.
                    _ecoSaverIconImage = new Bitmap( Assembly.GetCallingAssembly().GetManifestResourceStream (ResourceProvider.ResourcesFullPath + ".EcoSaverIcon.bmp"));
                    // Both branches return the same cached field; this return only ends the first
                    // load early.
                    return _ecoSaverIconImage;
                }
                return _ecoSaverIconImage;
            }
        }

        #region privateプロパティ
        /// <summary>
        /// アイコンのパス
        /// </summary>
        private static string IconsFullPath
        {
            // Gives "Velvotec.Applications.EcoSaver.Resources.Icons"; icon names are appended after
            // a dot.
            get { return ResourcesFullPath + ".Icons"; }
        }

        /// <summary>
        /// リソースのパス
        /// </summary>
        private static string ResourcesFullPath
        {
            // Shared prefix for every resource name built in this class; it must match the prefix
            // the build gives the embedded files.
            get { return "Velvotec.Applications.EcoSaver.Resources"; }
        }

        #endregion
        #endregion
    }
}
