using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.Data;
using Velvotec.Libraries.Diagnostics;
using Velvotec.Libraries.Threading;
using Xunit;

namespace Velvotec.Tests
{
	public class CoreTests
	{
		[Fact]
		public void ListValidatesRefusesNullAndEnumeratesByIndex()
		{
			var list = new List<string>();
			list.ItemValidating += (sender, e) => e.Cancel = e.InputingItem.Trim().Length == 0;
			list.Apply("a  b\tc".Split(new[] { " ", "\t" }));
			Assert.Equal(new[] { "a", "b", "c" }, list);

			list.AllowNullItemAccept = false;
			Assert.Throws<ArgumentNullException>(() => list.Add(null));

			// The callback can move the index: here every second item is skipped.
			var seen = new System.Collections.Generic.List<string>();
			list.Enumerate((string anItem, ref int anIndex) => { seen.Add(anItem); anIndex++; });
			Assert.Equal(new[] { "a", "c" }, seen);
		}

		[Fact]
		public void StringHelpers()
		{
			Assert.Equal(new[] { "a", "b", "", "c" }, "a\r\nb\n\rc".Lines());
			Assert.Equal(new[] { "a", "", "b" }, "a  b".Split(" "));
			Assert.True("a".IsSingleLine());
			Assert.False("a\nb".IsSingleLine());
			Assert.False(" \t".HasCharacterByTrimmed());
			Assert.Equal("null", ((string)null).String());
		}

		[Fact]
		public void FileExtensionRenamesTheFileOnDisk()
		{
			var file = Velvotec.Libraries.IO.File.CreateTemporaryFile();
			var oldPath = (string)file;
			file.Extension = "bmp";
			try
			{
				Assert.Equal("bmp", file.Extension);
				Assert.True(System.IO.File.Exists((string)file));
				Assert.False(System.IO.File.Exists(oldPath));
			}
			finally { System.IO.File.Delete((string)file); }
		}

		[Fact]
		public void SettingDataKeepsTypesThroughItsFile()
		{
			var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			var data = new SettingData(new Velvotec.Libraries.IO.Directory(folder));
			data.Load();
			Assert.Empty(data.Dictionary);
			data.Dictionary["n"] = 3;
			data.Dictionary["items"] = new List<ProcessItem> { new ProcessItem("/bin/true", "-x", ProcessWindowStyle.Hidden, ProcessPriorityClass.High) { IsEnable = false } };
			data.Save();

			var loaded = new SettingData(new Velvotec.Libraries.IO.Directory(folder));
			loaded.Load();
			Assert.Equal(3, loaded.Dictionary["n"]);
			var item = Assert.Single((List<ProcessItem>)loaded.Dictionary["items"]);
			Assert.Equal("-x", item.Argument);
			Assert.Equal(ProcessPriorityClass.High, item.Priority);
			Assert.False(item.IsEnable);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void ProcessItemNamesAreTheComboBoxTexts()
		{
			foreach (var name in new[] { "非表示", "通常", "最小化", "最大化" })
				Assert.Equal(name, new ProcessItem("", "", ProcessItem.CreateWindowStyle(name), ProcessPriorityClass.Normal).WindowStyleName);
			foreach (var name in new[] { "アイドル", "通常以下", "通常", "通常以上", "高", "リアルタイム" })
				Assert.Equal(name, new ProcessItem("", "", ProcessWindowStyle.Normal, ProcessItem.CreatePriorityClass(name)).PriorityName);
			Assert.Equal(ProcessWindowStyle.Normal, ProcessItem.CreateWindowStyle("?"));
		}

		[Fact]
		public void AsynchronousProcessorNeverRunsTwiceAtOnce()
		{
			var processor = new AsynchronousProcessor();
			var runs = 0;
			var release = new ManualResetEvent(false);
			processor.Action += e => { Interlocked.Increment(ref runs); release.WaitOne(); };
			processor.Start();
			SpinWait.SpinUntil(() => runs == 1, 5000);
			processor.Start();
			Thread.Sleep(200);
			Assert.Equal(1, runs);
			release.Set();
			Thread.Sleep(200);
			processor.Start();
			SpinWait.SpinUntil(() => runs == 2, 5000);
			Assert.Equal(2, runs);
		}
	}
}
