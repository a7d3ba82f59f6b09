/*
 * Holds the application's settings as typed properties over the string-keyed Dictionary inherited
 * from SettingData, each property reading and writing one key of the same name. A missing key
 * yields a built-in default, so a fresh store reads usable values without any setter having run.
 * Setters only store into the dictionary, and only the two brightness setters check their input. A
 * few defaults are taken from other properties, so they follow those until set themselves. The
 * process list is cached on first read and is the very object held in the dictionary, so edits to
 * it change the stored data directly.
 */
using System.IO;
using Velvotec.Libraries.IO;
using Velvotec.Libraries.Data;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.Diagnostics;

namespace Velvotec.Applications.EcoSaver.Core {
    /// <summary>
    /// エコセーバーの各種設定を保存、読込しするオブジェクトです。
    /// </summary>
    public class EcoSaverSettingData : SettingData {
        /// <summary>
        /// Cache for ProcessItems; null until the first read, after which it is the same object
        /// held under the "ProcessItems" key.
        /// </summary>
        private List<ProcessItem> _processItems;

        /// <summary>
        /// エコセーバーのモニタの省電力機能を使用中もエコセーバーでモニタ電源を切るかどうかを指示します。
        /// </summary>
        public bool EnabledManageMonitorOffByEcoSaver {
            // Reads false when the key is missing; the cast assumes the stored object is a boxed
            // bool, and a value of another type throws InvalidCastException, as with every typed
            // getter here.
            get { return Dictionary.ContainsKey("EnabledManageMonitorOffByEcoSaver") && (bool)Dictionary["EnabledManageMonitorOffByEcoSaver"]; }
            set { Dictionary["EnabledManageMonitorOffByEcoSaver"] = value; }
        }

        /// <summary>
        /// The directory is handed unchanged to the SettingData constructor; this class adds no
        /// state beyond the process list cache.
        /// </summary>
        public EcoSaverSettingData(Velvotec.Libraries.IO.Directory aCurrentDirectory)
            : base(aCurrentDirectory) {

        }

        /// <summary>
        /// Windows起動時に自動的にこのアプリケーションを起動するかどうかを示す値を取得、設定します。
        /// </summary>
        public bool EnableAutoStart {
            get { return Dictionary.ContainsKey("EnableAutoStart") && (bool)Dictionary["EnableAutoStart"]; }
            set { Dictionary["EnableAutoStart"] = value; }
        }
        /// <summary>
        /// モニタの電力を切るまでの分数を取得します。
        /// </summary>
        public int MonitorOffMinutes {
            get {
                // A missing key reads as 10; unlike the brightness values, no range is enforced
                // when it is set.
                return Dictionary.ContainsKey("MonitorOffMinutes") ? (int)Dictionary["MonitorOffMinutes"] : 10;
            }
            set {
                Dictionary["MonitorOffMinutes"] = value;
            }
        }

        public int ACMonitorLightingPercentage {
            get {
                // The getter returns whatever is stored and a missing key reads 100; only the
                // setter clamps, so a value written straight into the dictionary is not checked.
                return Dictionary.ContainsKey("ACMonitorLightingPercentage") ? (int)Dictionary["ACMonitorLightingPercentage"] : 100;
            }
            // Clamps to 0..100 before storing, e.g. 150 is saved as 100 and -5 as 0.
            set {
                if (value < 0) {
                    value = 0;
                }
                if (100 < value) {
                    value = 100;
                }
                Dictionary["ACMonitorLightingPercentage"] = value;
            }
        }
        public int DCMonitorLightingPercentage {
            get {
                // Same clamping as the AC value, but a missing key reads 40 instead of 100.
                return Dictionary.ContainsKey("DCMonitorLightingPercentage") ? (int)Dictionary["DCMonitorLightingPercentage"] : 40;
            }
            set {
                if (value < 0) {
                    value = 0;
                }
                if (100 < value) {
                    value = 100;
                }
                Dictionary["DCMonitorLightingPercentage"] = value;
            }
        }

        /// <summary>
        /// 起動時のメッセージを表示するかどうかを示す値を取得、設定します。
        /// </summary>
        public bool IsEnableFirstMessage {
            // Unlike EnableAutoStart, which reads false when unset, this flag and the next four
            // default to true.
            get { return Dictionary.ContainsKey("IsEnableFirstMessage") ? (bool)Dictionary["IsEnableFirstMessage"] : true; }
            set { Dictionary["IsEnableFirstMessage"] = value; }
        }
        /// <summary>
        /// 電気を節約するメッセージを表示するかどうかを示す値を取得、設定します。
        /// </summary>
        public bool IsEnableSaveElectricity {
            get { return Dictionary.ContainsKey("IsEnableSaveElectricity") ? (bool)Dictionary["IsEnableSaveElectricity"] : true; }
            set { Dictionary["IsEnableSaveElectricity"] = value; }
        }


        /// <summary>
        /// 自動的にアプリケーションを実行するかどうかを示す値を取得、設定します。
        /// </summary>
        public bool IsEnableExecuteApplication {
            get { return Dictionary.ContainsKey("IsEnableExecuteApplication") ? (bool)Dictionary["IsEnableExecuteApplication"] : true; }
            set { Dictionary["IsEnableExecuteApplication"] = value; }
        }
        /// <summary>
        /// アイドル状態の時に、自動的にアプリケーションを強制終了するかどうかを示す値を取得、設定します。
        /// </summary>
        public bool IsEnableKillApplication {
            get { return Dictionary.ContainsKey("IsEnableKillApplication") ? (bool)Dictionary["IsEnableKillApplication"] : true; }
            set { Dictionary["IsEnableKillApplication"] = value; }
        }
        /// <summary>
        /// アイドル状態の時に、自動的にアプリケーションを強制終了するかどうかを示す値を取得、設定します。
        /// </summary>
        public bool IsEnableForcedKillApplication {
            get { return Dictionary.ContainsKey("IsEnableForcedKillApplication") ? (bool)Dictionary["IsEnableForcedKillApplication"] : true; }
            set { Dictionary["IsEnableForcedKillApplication"] = value; }
        }

        /// <summary>
        /// CPUを監視するスキャン間隔を取得、設定します。
        /// </summary>
        public int ScanIntervalMillisecond {
            // A missing key reads 100.
            get { return Dictionary.ContainsKey("ScanIntervalMillisecond") ? (int)Dictionary["ScanIntervalMillisecond"] : 100; }
            set { Dictionary["ScanIntervalMillisecond"] = value; }
        }

        /// <summary>
        /// アイドル(低負荷）状態の間のスキャン間隔取得、設定します。
        /// </summary>
        public int CPUIdleScanIntervalMillsecond {
            // When unset, falls back to the current ScanIntervalMillisecond, e.g. with that set to
            // 250 and this key missing it reads 250; once set, it no longer follows.
            get { return Dictionary.ContainsKey("CPUIdleScanIntervalMillsecond") ? (int)Dictionary["CPUIdleScanIntervalMillsecond"] : ScanIntervalMillisecond; }
            set { Dictionary["CPUIdleScanIntervalMillsecond"] = value; }
        }
        /// <summary>
        /// 外部アプリケーションを実行した後のスキャン間隔取得、設定します。
        /// </summary>
        public int ExecuteProgramSacanIntervalMillsecond {
            // A missing key reads 600.
            get { return Dictionary.ContainsKey("ExecuteProgramSacanIntervalMillsecond") ? (int)Dictionary["ExecuteProgramSacanIntervalMillsecond"] : 600; }
            set { Dictionary["ExecuteProgramSacanIntervalMillsecond"] = value; }
        }


        /// <summary>
        /// 全画面アプリケーションが動作している場合はエコモードを適用しないかどうか示す値を取得、設定します。
        /// </summary>
        public bool DisableEcoByFullScreenWindow {
            get { return Dictionary.ContainsKey("DisableEcoByFullScreenWindow") ? (bool)Dictionary["DisableEcoByFullScreenWindow"] : true; }
            set { Dictionary["DisableEcoByFullScreenWindow"] = value; }
        }
        /// <summary>
        /// エコセーバーのエコモードを管理するかどうかを取得、設定します。
        /// </summary>
        public bool EnabledManageEcoMode {
            // A missing key reads false, as does EnabledManageStandardMode below.
            get { return Dictionary.ContainsKey("EnabledManageEcoMode") && (bool)Dictionary["EnabledManageEcoMode"]; }
            set { Dictionary["EnabledManageEcoMode"] = value; }
        }
        /// <summary>
        /// Eco状態で処理しないCPU負荷を取得、設定します。
        /// </summary>
        public int EcoDisableCPULoadPercentage {
            // A missing key reads 10.
            get { return Dictionary.ContainsKey("EcoDisableCPULoadPercentage") ? (int)Dictionary["EcoDisableCPULoadPercentage"] : 10; }
            set { Dictionary["EcoDisableCPULoadPercentage"] = value; }
        }
        /// <summary>
        /// エコセーバーのスタンダードモードを管理するかどうかを示す値を取得、設定します。
        /// </summary>
        public bool EnabledManageStandardMode {
            get { return Dictionary.ContainsKey("EnabledManageStandardMode") && (bool)Dictionary["EnabledManageStandardMode"]; }
            set { Dictionary["EnabledManageStandardMode"] = value; }
        }

        /// <summary>
        /// CPUが指定された負荷率を超えた時にヘビー状態（スタンダード）になり、アイドル状態に戻った時にエコ状態になります。
        /// </summary>
        public int EnableEcoByCPUPercentage {
            // A missing key reads 20.
            get { return Dictionary.ContainsKey("EnableEcoByCPUPercentage") ? (int)Dictionary["EnableEcoByCPUPercentage"] : 20; }
            set { Dictionary["EnableEcoByCPUPercentage"] = value; }
        }

        /// <summary>
        /// 負荷がかかり続ける時間を取得、設定します。
        /// </summary>
        public int ExecuteMillisecond {
            // A missing key reads 60; this value is also the default for the two idle durations
            // below.
            get { return Dictionary.ContainsKey("ExecuteMillisecond") ? (int)Dictionary["ExecuteMillisecond"] : 60; }
            set { Dictionary["ExecuteMillisecond"] = value; }
        }
        /// <summary>
        /// CPU(低負荷）が連続する時間を取得、設定します。
        /// </summary>
        public int ExecuteCPULowIdleSecond {
            // When unset, mirrors ExecuteMillisecond, e.g. 60 on a fresh store, or whatever
            // ExecuteMillisecond was later set to.
            get { return Dictionary.ContainsKey("ExecuteCPULowIdleSecond") ? (int)Dictionary["ExecuteCPULowIdleSecond"] : ExecuteMillisecond; }
            set { Dictionary["ExecuteCPULowIdleSecond"] = value; }
        }
        /// <summary>
        /// 外部アプリケーションの実行状態が変化しない場合、外部アプリケーションを終了するまでの時間を示す値を取得、設定します。
        /// </summary>
        public int ExecuteProcessExecuteIdleSecond {
            // Same fallback to ExecuteMillisecond as the previous property.
            get { return Dictionary.ContainsKey("ExecuteProcessExecuteIdleSecond") ? (int)Dictionary["ExecuteProcessExecuteIdleSecond"] : ExecuteMillisecond; }
            set { Dictionary["ExecuteProcessExecuteIdleSecond"] = value; }
        }
        /// <summary>
        /// このアプリケーションが管理する外部アプリケーションの情報(List&lt;ProcessItem>)を取得します。
        /// </summary>
        public List<ProcessItem> ProcessItems {
            get {
                // Only the first read consults the dictionary; later reads return the cached list
                // even if the dictionary entry is replaced afterwards.
                if (_processItems == null) {
                    if (Dictionary.ContainsKey("ProcessItems")) {
                        // The cast assumes the stored object is this list type; anything else
                        // throws InvalidCastException.
                        _processItems = (List<ProcessItem>)Dictionary["ProcessItems"];
                    } else {
                        // With no stored list, an empty one is created and stored at once, so
                        // items added through this property land in the dictionary without any
                        // setter.
                        _processItems = new List<ProcessItem>();
                        Dictionary["ProcessItems"] = _processItems;
                    }
                }
                return _processItems;
            }
        }


    }// class
}// namespace
