/*
 * Immutable list of ChartStyleSerieModify values backed by an ObjectArray, used as the series of a
 * legend override. Each change method wraps the array returned by the matching ObjectArray call in
 * a new instance, and equality, hashing and size all delegate to that array.
 */
using System;

namespace genrap.reportschema.document {
	using java.lang;
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChartStyleSeriesModify : ImmObject {
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO; the static constructor assigns it again
		/// with another empty instance.
		/// </summary>
		public static readonly genrap.reportschema.document.ChartStyleSeriesModify EMPTY = new genrap.reportschema.document.ChartStyleSeriesModify();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		/// <summary>
		/// Private, so an arbitrary ObjectArray can only be wrapped from inside the class; outside
		/// code starts from the public constructor or EMPTY.
		/// </summary>
		private ChartStyleSeriesModify(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}

		public ChartStyleSeriesModify() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}

		public virtual bool eq(genrap.reportschema.document.ChartStyleSeriesModify obj) {
			return this.arr.Equals((object)obj.arr);
		}

		public override bool Equals(object obj) {
			return (((obj) is genrap.reportschema.document.ChartStyleSeriesModify) && this.eq((genrap.reportschema.document.ChartStyleSeriesModify)(obj)));
		}

		public virtual int size() {
			return this.arr.size();
		}

		/// <summary>
		/// add, put and insert test that the element is non-null; remove and move take only
		/// indices, and their range handling is left to ObjectArray.
		/// </summary>
		public virtual genrap.reportschema.document.ChartStyleSeriesModify add(genrap.reportschema.document.ChartStyleSerieModify elem) {
			SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.ChartStyleSeriesModify(this.arr.add((object)elem));
		}

		public virtual genrap.reportschema.document.ChartStyleSeriesModify put(int i, genrap.reportschema.document.ChartStyleSerieModify elem) {
			SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.ChartStyleSeriesModify(this.arr.put(i, (object)elem));
		}

		public virtual genrap.reportschema.document.ChartStyleSeriesModify insert(int pos, genrap.reportschema.document.ChartStyleSerieModify elem) {
			SchemaException.ensure(elem != null);
			return new genrap.reportschema.document.ChartStyleSeriesModify(this.arr.insert(pos, (object)elem));
		}

		public virtual genrap.reportschema.document.ChartStyleSeriesModify remove(int index) {
			return new genrap.reportschema.document.ChartStyleSeriesModify(this.arr.remove(index));
		}

		public virtual genrap.reportschema.document.ChartStyleSeriesModify move(int oldpos, int newpos) {
			return new genrap.reportschema.document.ChartStyleSeriesModify(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj one at a time through add, so each passes the same null
		/// test. For example, a two-element list concatenated with a three-element list builds
		/// three intermediate lists and ends with five elements; concatenating EMPTY returns this
		/// itself.
		/// </summary>
		public virtual genrap.reportschema.document.ChartStyleSeriesModify concat(genrap.reportschema.document.ChartStyleSeriesModify obj) {
			genrap.reportschema.document.ChartStyleSeriesModify res = this;
			for (int i = 0; i < obj.size(); i++) {
				res = res.add(obj.get(i));
			}
			return res;
		}

		/// <summary>
		/// Casts the stored object back to ChartStyleSerieModify; add, put and insert only store
		/// that type.
		/// </summary>
		public virtual genrap.reportschema.document.ChartStyleSerieModify get(int ix) {
			return (genrap.reportschema.document.ChartStyleSerieModify)(object)this.arr.get(ix);
		}

		public virtual int find(genrap.reportschema.document.ChartStyleSerieModify elem) {
			return this.arr.find((object)elem);
		}

		/// <summary>
		/// Separators go only between elements: an empty list prints [] and two elements print [a,
		/// b].
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size(); i++) {
				sb.append((object)this.get(i));
				if (i < this.size() - 1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		/// <summary>
		/// Uses the array's hash with no caching, matching eq, which compares the arrays.
		/// </summary>
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static ChartStyleSeriesModify() {
			ChartStyleSeriesModify.EMPTY = new genrap.reportschema.document.ChartStyleSeriesModify();
		}
	}
}
