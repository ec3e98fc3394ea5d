using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types
{
	// An object which represents the result of a 'get_rowset' invokation.
	// It can be error, cancel or a rowset object.
	// If the result is an error, then an error record should be added to the generating context..
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlRowsetResult : ImmObject
	{
		private const int TYPE_HASH = 689856339; // The hashcode of an object containing no data.
		private int hash;
		/// <summary>
		/// Error and cancel carry no data, so each is a single shared instance; createError and
		/// createCancel never allocate.
		/// </summary>
		private static readonly SqlRowsetResult CONST_ERROR = new SqlRowsetResult(0);
		private static readonly SqlRowsetResult CONST_CANCEL = new SqlRowsetResult(1);
		private readonly int variant;
		private readonly object value;
		public static SqlRowsetResult createError() {
			return CONST_ERROR;
		}
		public static SqlRowsetResult createCancel() {
			return CONST_CANCEL;
		}
		/// <summary>
		/// Variant 2 always goes through the two-argument constructor, so a result instance never
		/// holds a null rowset.
		/// </summary>
		public static SqlRowsetResult createResult(SqlRowset value) {
			return new SqlRowsetResult(2, value);
		}
		private SqlRowsetResult(int variant) {
			this.variant = variant;
			this.value = null;
		}
		private SqlRowsetResult(int variant, object value) {
			// Only data-carrying variants use this constructor, and a null value is rejected here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public virtual bool isError() {
			return (variant == 0 ? true : false);
		}
		public virtual bool isCancel() {
			return (variant == 1 ? true : false);
		}
		public virtual bool isResult() {
			return (variant == 2 ? true : false);
		}
		/// <summary>
		/// Throws via SchemaException unless this is the result variant; check isResult first.
		/// </summary>
		public virtual SqlRowset asResult() {
			SchemaException.ensure(this.isResult());
			return (((SqlRowset)this.value));
		}
		// matches variants of this object subclass and does nothing with the fields
		public virtual void match() {
			if (this.isError()) {
			}
			else if (this.isCancel()) {
			}
			else if (this.isResult()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		// matches variants of this object subclass and unpacks fields.
		// because of side effects in the unpacking, some unused fields may not be unpacked!
		public virtual void matchUnpack() {
			if (this.isError()) {
			}
			else if (this.isCancel()) {
			}
			else if (this.isResult()) {
				asResult();
			}
			else {
				throw Err.errM(this);
			}
		}
		/// <summary>
		/// Result text nests the rowset's own text, for example "result(...)"; an unknown variant
		/// throws.
		/// </summary>
		public override System.String ToString() {
			if (this.isError()) {
				return "error";
			}
			else if (this.isCancel()) {
				return "cancel";
			}
			else if (this.isResult()) {
				return new System.Text.StringBuilder().Append(
					"result(").Append(this.asResult()).Append(")").ToString();
			}
			else {
				throw SchemaException.err();
			}
		}
		public virtual bool eq(SqlRowsetResult obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Same variant with both values null (error or cancel) is equal; otherwise values are
			// compared with Equals.
			if (this.variant == obj.variant) {
				if (this.value == null) {
					return obj.value == null;
				}
				return obj.value != null && this.value.Equals(obj.value);
			}
			return false;
		}
		public  override System.Boolean Equals(Object obj) {
			return (obj is SqlRowsetResult && this.eq((SqlRowsetResult)obj) ? true : false);
		}
		/// <summary>
		/// The hash is cached in the field, with zero meaning "not yet computed".
		/// </summary>
		public  override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				// Variant mixing: variant 0 gives 1601, variant 1 gives 1523, variant 2 gives
				// 1447.
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					result ^= 
						this.value is System.String ? StringImpl.hashCode((System.String)this.value) : ObjectImpl.hashCode(
							this.value);
				}
				else {
					result ^= TYPE_HASH;
				}
				// A computed zero is replaced by TYPE_HASH so the cache check does not recompute
				// it on every call.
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
