/*
 * Holds an immutable list of media names backed by an ObjectArray. Every mutator checks for
 * non-null strings where it takes one and wraps the array returned by the ObjectArray operation in
 * a new MediaList, so existing lists never change. EMPTY and the public constructor both start
 * from ObjectArray.ZERO. Equality and hashing are delegated to the backing array.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.htmlparser.parser.css.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MediaList : ImmObject 
	{
		/// <summary>
		/// Shared empty list, usable because no operation alters an existing instance.
		/// </summary>
		public static readonly MediaList EMPTY = new MediaList();

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private MediaList(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public MediaList()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Lists are equal when their backing arrays are Equals-equal; the order and contents are
		/// left to ObjectArray.
		/// </summary>
		public virtual bool eq(MediaList obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return (((obj is MediaList)) && eq((MediaList)obj));
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual MediaList add(string elem) {
			SchemaException.ensure(elem != null);
			return new MediaList(arr.add(elem));
		}

		public virtual MediaList put(int i, string elem) {
			SchemaException.ensure(elem != null);
			return new MediaList(arr.put(i, elem));
		}

		public virtual MediaList insert(int pos, string elem) {
			SchemaException.ensure(elem != null);
			return new MediaList(arr.insert(pos, elem));
		}

		public virtual MediaList remove(int index) {
			return new MediaList(arr.remove(index));
		}

		public virtual MediaList move(int oldpos, int newpos) {
			return new MediaList(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the other list's items one at a time, each add producing a new list. For
		/// example, [screen] concat [print, tv] gives [screen, print, tv]. An empty argument
		/// returns this same instance.
		/// </summary>
		public virtual MediaList concat(MediaList obj) {
			MediaList ret = this;
			for (int i = 0; i < obj.size(); i++) {
				ret = ret.add(obj.@get(i));
			}
			return ret;
		}

		public virtual string @get(int ix) {
			return (string)arr.@get(ix);
		}

		public virtual int find(string elem) {
			return arr.find(elem);
		}

		public override string ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// Separators go between items only, giving "[]" for an empty list and "[screen,
			// print]" for two.
			for (int i = 0; i < size(); i++) {
				buf.append(@get(i));
				if (i < size() - 1) {
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
