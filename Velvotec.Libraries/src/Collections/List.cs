/*
 * Collection<T> in which every insert and replacement first passes an optional null check and then
 * the ItemValidating handlers; a cancelled item is silently dropped.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Velvotec.Libraries.Collections
{
	/// <summary>
	/// 列挙のコールバックです。indexを書き換えると次の位置が変わります。
	/// </summary>
	public delegate void EnumerateCallback<T>(T anItem, ref int anIndex);

	/// <summary>
	/// 追加前に項目を検証できるリストです。
	/// </summary>
	[Serializable]
	public class List<T> : Collection<T>
	{
		/// <summary>
		/// Subscribers are kept out of serialization.
		/// </summary>
		[field: NonSerialized]
		public event EventHandler<ValidationEventArgs<T>> ItemValidating;

		public List() { }

		public List(IEnumerable<T> someItems) { Apply(someItems); }

		/// <summary>
		/// <see langword="false"/>の場合、<see langword="null"/>の項目を受け付けません。
		/// </summary>
		public bool AllowNullItemAccept { get; set; } = true;

		/// <summary>
		/// 各項目を追加します。
		/// </summary>
		public void Apply(IEnumerable<T> someItems)
		{
			if (someItems == null) throw new ArgumentNullException("someItems");
			foreach (var item in someItems) Add(item);
		}

		public void Enumerate(EnumerateCallback<T> aCallback)
		{
			// The callback may move the index, and the loop adds 1 afterwards: setting it to 4
			// makes the next call use item 5, and setting it to Count ends the loop.
			for (var i = 0; i < Count; i++) aCallback(this[i], ref i);
		}

		public void ForEach(Action<T> anAction)
		{
			foreach (var item in this) anAction(item);
		}

		protected override void InsertItem(int anIndex, T anItem)
		{
			// A rejected item is skipped without an exception, so Add returns normally.
			if (!isAcceptable(anItem)) return;
			base.InsertItem(anIndex, anItem);
		}

		protected override void SetItem(int anIndex, T anItem)
		{
			if (!isAcceptable(anItem)) return;
			base.SetItem(anIndex, anItem);
		}

		private bool isAcceptable(T anItem)
		{
			// Nulls are refused with an exception before any handler sees them.
			if (!AllowNullItemAccept && anItem == null) throw new ArgumentNullException("anItem");
			var handler = ItemValidating;
			if (handler == null) return true;
			var e = new ValidationEventArgs<T>(anItem);
			handler(this, e);
			return !e.Cancel;
		}
	}
}
