/*
 * Wraps a non-null folder path; the explicit string conversion returns it and throws on a null
 * Directory.
 */
using System;

namespace Velvotec.Libraries.IO
{
	/// <summary>
	/// フォルダを表します。
	/// </summary>
	public class Directory
	{
		public Directory(string aPath)
		{
			if (aPath == null) throw new ArgumentNullException("aPath");
			Path = aPath;
		}

		public string Path { get; private set; }

		public static explicit operator string(Directory aDirectory) { return aDirectory.Path; }
	}
}
