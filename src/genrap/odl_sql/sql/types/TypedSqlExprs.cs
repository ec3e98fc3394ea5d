/*
 * Keeps an ordered list of TypedSqlExpr elements on top of an ObjectArray. Every change method
 * wraps whatever ObjectArray returns in a new TypedSqlExprs. Equality, hashing, size, lookup and
 * position all come straight from the inner array.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types {

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TypedSqlExprs : schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Shared empty list over ObjectArray.ZERO; the public constructor builds another instance
		/// on the same array.
		/// </summary>
		public static readonly TypedSqlExprs EMPTY = new TypedSqlExprs();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private TypedSqlExprs(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}

		public TypedSqlExprs()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}

		/// <summary>
		/// obj must not be null, since obj.arr is read directly; Equals meets this through its type
		/// test.
		/// </summary>
		public virtual bool eq(TypedSqlExprs obj) {
			return arr.Equals(obj.arr);
		}

        public override bool Equals(object obj) {
			return obj is TypedSqlExprs && eq(((TypedSqlExprs) obj));
		}

		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// Only add, put and insert take elements, and each of them requires a non-null one.
		/// </summary>
		public virtual TypedSqlExprs add(TypedSqlExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlExprs(arr.add(elem));
		}

		public virtual TypedSqlExprs put(int i, TypedSqlExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlExprs(arr.put(i, elem));
		}

		public virtual TypedSqlExprs insert(int pos, TypedSqlExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new TypedSqlExprs(arr.insert(pos, elem));
		}

		public virtual TypedSqlExprs remove(int index) {
			return new TypedSqlExprs(arr.remove(index));
		}

		public virtual TypedSqlExprs move(int oldpos, int newpos) {
			return new TypedSqlExprs(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one by one in order, and each add makes a new wrapper; with an
		/// empty obj, this same instance comes back. For example, [a, b] concat [c] gives [a, b,
		/// c].
		/// </summary>
		public virtual TypedSqlExprs concat(TypedSqlExprs obj) {
			TypedSqlExprs concat = this;
			for (int i = 0; i < obj.size(); i++) {
				concat = concat.add(obj.get(i));
			}
			return concat;
		}

		public virtual TypedSqlExpr get(int ix) {
			return (TypedSqlExpr) arr.get(ix);
		}

		public virtual int find(TypedSqlExpr elem) {
			return arr.find(elem);
		}

        /// <summary>
        /// Prints elements as [e1, e2], with a separator only between elements, so an empty list
        /// prints [].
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

        public override int GetHashCode() {
			return arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
