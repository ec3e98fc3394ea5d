/*
 * Keeps an ordered list of QueryExpr elements, the query list that UnionSpec holds, over an
 * ObjectArray. Adding, replacing, inserting, removing and moving each wrap the array that
 * ObjectArray returns in a new UnionQueries. Equality and hashing are those of the inner array.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types {

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionQueries : schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Shared empty list; UnionSpec.create accepts it, since only null is refused there.
		/// </summary>
		public static readonly UnionQueries EMPTY = new UnionQueries();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private UnionQueries(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}

		public UnionQueries()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}

		public virtual bool eq(UnionQueries obj) {
			return arr.Equals(obj.arr);
		}

        public override bool Equals(object obj) {
			return obj is UnionQueries && eq(((UnionQueries) obj));
		}

		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// A null query is refused here, in put and in insert; remove and move take only positions
		/// and have no check.
		/// </summary>
		public virtual UnionQueries add(QueryExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionQueries(arr.add(elem));
		}

		public virtual UnionQueries put(int i, QueryExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionQueries(arr.put(i, elem));
		}

		public virtual UnionQueries insert(int pos, QueryExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new UnionQueries(arr.insert(pos, elem));
		}

		public virtual UnionQueries remove(int index) {
			return new UnionQueries(arr.remove(index));
		}

		public virtual UnionQueries move(int oldpos, int newpos) {
			return new UnionQueries(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Repeated add over obj's elements. For example, [q1] concat [q2, q3] runs two adds and
		/// gives [q1, q2, q3], and concat of an empty list returns this same instance.
		/// </summary>
		public virtual UnionQueries concat(UnionQueries obj) {
			UnionQueries concat = this;
			for (int i = 0; i < obj.size(); i++) {
				concat = concat.add(obj.get(i));
			}
			return concat;
		}

		public virtual QueryExpr get(int ix) {
			return (QueryExpr) arr.get(ix);
		}

		public virtual int find(QueryExpr elem) {
			return arr.find(elem);
		}

        /// <summary>
        /// Each query prints with its own ToString, joined by ", " inside brackets.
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
