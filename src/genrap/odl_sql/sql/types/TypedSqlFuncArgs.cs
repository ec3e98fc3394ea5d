/*
 * Keeps an ordered list of TypedSqlFuncArg elements over an ObjectArray, such as the argument list
 * a UserFunction holds. Each change method returns a new TypedSqlFuncArgs wrapping the array that
 * ObjectArray returns. Equality, hashing and indexing are delegated to that array.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types {

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypedSqlFuncArgs : schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Shared empty list; new TypedSqlFuncArgs() gives another one on the same
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly TypedSqlFuncArgs EMPTY = new TypedSqlFuncArgs();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private TypedSqlFuncArgs(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}

		public TypedSqlFuncArgs()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}

		/// <summary>
		/// Requires a non-null obj because obj.arr is read without a check.
		/// </summary>
		public virtual bool eq(TypedSqlFuncArgs obj) {
			return arr.Equals(obj.arr);
		}

        public override bool Equals(object obj) {
			return obj is TypedSqlFuncArgs && eq(((TypedSqlFuncArgs) obj));
		}

		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// Elements reaching the list through add, put or insert must be non-null.
		/// </summary>
		public virtual TypedSqlFuncArgs add(TypedSqlFuncArg elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlFuncArgs(arr.add(elem));
		}

		public virtual TypedSqlFuncArgs put(int i, TypedSqlFuncArg elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlFuncArgs(arr.put(i, elem));
		}

		public virtual TypedSqlFuncArgs insert(int pos, TypedSqlFuncArg elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlFuncArgs(arr.insert(pos, elem));
		}

		public virtual TypedSqlFuncArgs remove(int index) {
			return new TypedSqlFuncArgs(arr.remove(index));
		}

		public virtual TypedSqlFuncArgs move(int oldpos, int newpos) {
			return new TypedSqlFuncArgs(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds each element of obj in turn, so [x] concat [y, z] yields [x, y, z] after two adds;
		/// an empty obj returns this instance unchanged.
		/// </summary>
		public virtual TypedSqlFuncArgs concat(TypedSqlFuncArgs obj) {
			TypedSqlFuncArgs concat = this;
			for (int i = 0; i < obj.size(); i++) {
				concat = concat.add(obj.get(i));
			}
			return concat;
		}

		public virtual TypedSqlFuncArg get(int ix) {
			return (TypedSqlFuncArg) arr.get(ix);
		}

		public virtual int find(TypedSqlFuncArg elem) {
			return arr.find(elem);
		}

        /// <summary>
        /// An empty list prints [] and a single element prints without any separator.
        /// </summary>
        public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append('[');
			for (int i = 0; i < size(); i++) {
				sb.Append(get(i));
				if (i < size() - 1) {
					sb.Append(", ");
				}
			}
			sb.Append(']');
			return sb.ToString();
		}

        /// <summary>
        /// Hash and eq both come from arr, so two lists compare and hash just as their arrays do.
        /// </summary>
        public override int GetHashCode() {
			return arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
