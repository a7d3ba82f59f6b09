/*
 * Wraps a non-null file path; setting Extension also renames the file when it exists.
 */
using System;
using System.IO;

namespace Velvotec.Libraries.IO
{
	/// <summary>
	/// ファイルを表します。
	/// </summary>
	public class File
	{
		private string _path;

		public File(string aPath)
		{
			if (aPath == null) throw new ArgumentNullException("aPath");
			_path = aPath;
		}

		/// <summary>
		/// 拡張子(ドットなし)を取得または設定します。ファイルが既にあれば名前も変えます。
		/// </summary>
		public string Extension
		{
			get { return Path.GetExtension(_path).TrimStart('.'); }
			set
			{
				// Example: "a.txt" with "log" becomes "a.log"; a null value removes the extension.
				var newPath = Path.ChangeExtension(_path, value);
				// File.Move throws when the target already exists, and the path is then left
				// unchanged.
				if (System.IO.File.Exists(_path)) System.IO.File.Move(_path, newPath);
				_path = newPath;
			}
		}

		/// <summary>
		/// 一時フォルダに空のファイルを作成します。
		/// </summary>
		public static File CreateTemporaryFile() { return new File(Path.GetTempFileName()); }

		public static explicit operator string(File aFile) { return aFile._path; }

		public override string ToString() { return _path; }
	}
}
