/*
 * An immutable list of ServerWithState entries over an ObjectArray. add, put, insert, remove and
 * move each wrap the array returned by ObjectArray in a new ServerHistory and leave the receiver
 * unchanged. Equality and hashing come from the array, and get casts elements back to
 * ServerWithState.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using schema.runtime;

using ocean.common;

using StringBuffer = java.lang.StringBuffer;
using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

namespace genrap.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ServerHistory : ImmObject
	{

		/// <summary>
		/// Shared empty history; new ServerHistory() also starts from ObjectArray.ZERO.
		/// </summary>
		public static readonly ServerHistory EMPTY = new ServerHistory();
		private readonly ObjectArray arr;
		private ServerHistory(ObjectArray arr) {
			this.arr = arr;
		}
		public ServerHistory() : this(ObjectArray.ZERO) {
		}
		/// <summary>
		/// Dereferences obj, so a null argument throws; Equals filters null out first.
		/// </summary>
		public virtual bool eq(ServerHistory obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return (obj is ServerHistory ? eq((ServerHistory)obj) : false);
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// Null entries are refused in add, put and insert, so each stored entry is a
		/// ServerWithState that get can cast.
		/// </summary>
		public virtual ServerHistory add(ServerWithState elem) {
			SchemaException.ensure(elem!=null);
			return new ServerHistory(arr.add(elem));
		}
		public virtual ServerHistory put(int i, ServerWithState elem) {
			SchemaException.ensure(elem!=null);
			return new ServerHistory(arr.put(i, elem));
		}
		public virtual ServerHistory insert(int pos, ServerWithState elem) {
			SchemaException.ensure(elem!=null);
			return new ServerHistory(arr.insert(pos, elem));
		}
		public virtual ServerHistory remove(int index) {
			return new ServerHistory(arr.remove(index));
		}
		public virtual ServerHistory move(int oldpos, int newpos) {
			return new ServerHistory(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's entries in order by repeated add, one new list per entry. A history of 1
		/// concatenated with a history of 2 gives 3 entries, and an empty obj returns this.
		/// </summary>
		public virtual ServerHistory concat(ServerHistory obj) {
			ServerHistory result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual ServerWithState get(int ix) {
			return (ServerWithState)arr.get(ix);
		}
		public virtual int find(ServerWithState elem) {
			return arr.find(elem);
		}
		/// <summary>
		/// Entries are joined with ", " inside brackets, each printed as {server=..., state=...};
		/// an empty history prints [].
		/// </summary>
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i=0 ; i<size() ; ++i) {
				sb.append(get(i));
				if (i < size() -1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
