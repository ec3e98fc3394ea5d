/*
 * Pairs a ColsMetadata with a SqlRowset as one immutable value. create and both setters require
 * non-null parts, and each setter returns a new instance that keeps the other field, so no
 * instance built through these methods holds a null field. Equality compares the two fields
 * through their own eq methods. The hash is computed once from both field hashes and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlRowsetWithMetadata : ImmObject
	{
		private const int TYPE_HASH = - 170835765; // The hashcode of instance of an object with fields 'colsMetadata', 'rowset'.
		/// <summary>
		/// Cache for GetHashCode; zero means the hash has not been computed yet.
		/// </summary>
		private int hash;
		private readonly ColsMetadata colsMetadata;
		private readonly SqlRowset rowset;
		private SqlRowsetWithMetadata(ColsMetadata colsMetadata, SqlRowset rowset) {
			this.colsMetadata = colsMetadata;
			this.rowset = rowset;
		}
		public static SqlRowsetWithMetadata create(ColsMetadata colsMetadata, SqlRowset rowset) {
			SchemaException.ensure(colsMetadata != null);
			SchemaException.ensure(rowset != null);
			return new SqlRowsetWithMetadata(colsMetadata, rowset);
		}
		public virtual ColsMetadata getColsMetadata() {
			return this.colsMetadata;
		}
		public virtual SqlRowset getRowset() {
			return this.rowset;
		}
		public virtual SqlRowsetWithMetadata setColsMetadata(ColsMetadata colsMetadata) {
			SchemaException.ensure(colsMetadata != null);
			return new SqlRowsetWithMetadata(colsMetadata, this.rowset);
		}
		public virtual SqlRowsetWithMetadata setRowset(SqlRowset rowset) {
			SchemaException.ensure(rowset != null);
			return new SqlRowsetWithMetadata(this.colsMetadata, rowset);
		}
		public  override System.Boolean Equals(Object obj) {
			return (obj is SqlRowsetWithMetadata && this.eq((SqlRowsetWithMetadata)obj) ? true : false);
		}
		public virtual bool eq(SqlRowsetWithMetadata obj) {
			return 
				obj != null && (this == obj || 
				(eqColsMetadata(this, obj) && eqRowset(this, obj)));
		}
		/// <summary>
		/// Null-safe field comparison: two nulls match, a null and a non-null do not, and otherwise
		/// ColsMetadata.eq decides.
		/// </summary>
		private static System.Boolean eqColsMetadata(SqlRowsetWithMetadata o1, SqlRowsetWithMetadata o2) {
			ColsMetadata v1 = o1.getColsMetadata();
			ColsMetadata v2 = o2.getColsMetadata();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)) ? true : false);
		}
		private static System.Boolean eqRowset(SqlRowsetWithMetadata o1, SqlRowsetWithMetadata o2) {
			SqlRowset v1 = o1.getRowset();
			SqlRowset v2 = o2.getRowset();
			return (v1 == null ? v2 == null : (v2 != null && v1.eq(v2)) ? true : false);
		}
		/// <summary>
		/// Produces "{colsMetadata=…, rowset=…}" using each field's ToString.
		/// </summary>
		public override System.String ToString() {
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("colsMetadata=");
			b.Append(this.getColsMetadata());
			b.Append(", ");
			b.Append("rowset=");
			b.Append(this.getRowset());
			b.Append("}");
			return b.ToString();
		}
		public  override System.Int32 GetHashCode() {
			// The result is TYPE_HASH XORed with each field's hash, each offset by its own
			// constant. If that comes out as zero it is replaced by TYPE_HASH, because a stored
			// zero would look uncomputed and force a recalculation on every call.
			if (this.hash == 0) {
				int result = TYPE_HASH;
				result ^= this.colsMetadata.GetHashCode() + 2030303378;
				result ^= this.rowset.GetHashCode() + 2045429144;
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			return this.hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
