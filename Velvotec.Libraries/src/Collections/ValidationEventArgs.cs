/*
 * Carries the item about to be inserted or set; a handler rejects it by setting Cancel.
 */
using System.ComponentModel;

namespace Velvotec.Libraries.Collections
{
	/// <summary>
	/// 追加される項目の検証に使うイベント情報です。Cancelを立てると項目は追加されません。
	/// </summary>
	public class ValidationEventArgs<T> : CancelEventArgs
	{
		public ValidationEventArgs(T anInputingItem) { InputingItem = anInputingItem; }

		public T InputingItem { get; private set; }
	}
}
