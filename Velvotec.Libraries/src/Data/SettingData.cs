/*
 * Keeps the settings in a string-keyed dictionary that is serialized as a whole with
 * BinaryFormatter to Setting.dat in the folder. Each value must be serializable.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Velvotec.Libraries.IO;

namespace Velvotec.Libraries.Data
{
	/// <summary>
	/// キーごとの設定値を保持し、フォルダ内の1つのファイルに保存、読込します。
	/// 値は型ごと保存されます。
	/// </summary>
	public class SettingData
	{
		/// <summary>
		/// 設定ファイル名
		/// </summary>
		public const string FILE_NAME = "Setting.dat";

		public SettingData(Velvotec.Libraries.IO.Directory aCurrentDirectory)
		{
			CurrentDirectory = aCurrentDirectory;
			Dictionary = new Dictionary<string, object>();
		}

		public Velvotec.Libraries.IO.Directory CurrentDirectory { get; private set; }

		/// <summary>
		/// キーごとの設定値です。
		/// </summary>
		public Dictionary<string, object> Dictionary { get; private set; }

		/// <summary>
		/// 設定ファイルのパスを取得します。
		/// </summary>
		public string FilePath { get { return Path.Combine(CurrentDirectory.Path, FILE_NAME); } }

		public void Save()
		{
			// Creates the folder first, so the first save works.
			System.IO.Directory.CreateDirectory(CurrentDirectory.Path);
			// File.Create truncates an existing file.
			using (var stream = System.IO.File.Create(FilePath))
			{
				new BinaryFormatter().Serialize(stream, Dictionary);
			}
		}

		/// <summary>
		/// 設定ファイルがあれば読み込みます。
		/// </summary>
		public void Load()
		{
			// When there is no file, the current dictionary is kept.
			if (!System.IO.File.Exists(FilePath)) return;
			using (var stream = System.IO.File.OpenRead(FilePath))
			{
				// Replaces the dictionary instead of merging, so keys missing from the file are
				// dropped.
				Dictionary = (Dictionary<string, object>)new BinaryFormatter().Deserialize(stream);
			}
		}
	}
}
