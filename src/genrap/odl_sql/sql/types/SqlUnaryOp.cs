/*
 * Models a unary SQL operator with exactly two variants, negation (0) and complement (1), each a
 * shared singleton returned by its factory. Equality and hashing depend only on the variant
 * number. match and ToString throw for any other variant.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlUnaryOp : ImmObject
	{
		private const int TYPE_HASH = - 893983262; // The hashcode of an object containing no data.
		private static readonly SqlUnaryOp CONST_NEGATION = new SqlUnaryOp(0);
		private static readonly SqlUnaryOp CONST_COMPLEMENT = new SqlUnaryOp(1);
		private readonly int variant;
		public static SqlUnaryOp createNegation() {
			return CONST_NEGATION;
		}
		public static SqlUnaryOp createComplement() {
			return CONST_COMPLEMENT;
		}
		private SqlUnaryOp(int variant) {
			this.variant = variant;
		}
		// matches variants of this object subclass and does nothing with the fields
		public virtual void match() {
			if (this.isNegation()) {
			}
			else if (this.isComplement()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		public virtual bool isNegation() {
			return (variant == 0 ? true : false);
		}
		public virtual bool isComplement() {
			return (variant == 1 ? true : false);
		}
		public override System.String ToString() {
			if (this.isNegation()) {
				return "negation";
			}
			else if (this.isComplement()) {
				return "complement";
			}
			else {
				throw SchemaException.err();
			}
		}
		public virtual bool eq(SqlUnaryOp obj) {
			if (obj == null) {
				return false;
			}
			// No reference check is needed: any two instances with the same variant are equal,
			// including clones of the singletons.
			return (this.variant == obj.variant ? true : false);
		}
		public  override System.Boolean Equals(Object obj) {
			return (obj is SqlUnaryOp && this.eq((SqlUnaryOp)obj) ? true : false);
		}
		public  override System.Int32 GetHashCode() {
			// Addition binds tighter than XOR, so variant 0 gives 1601 ^ TYPE_HASH and variant 1
			// gives (1 * -78 + 1601) = 1523 ^ TYPE_HASH. The calculation is cheap enough that no
			// cache is kept.
			return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
