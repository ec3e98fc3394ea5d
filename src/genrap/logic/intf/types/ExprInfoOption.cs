/*
 * Represents an optional ExprInfo as a tagged union: either none, or a case that wraps a non-null
 * ExprInfo. Callers test with isNone or isExprInfo before reading the value with asExprInfo. The
 * mkExprInfo method builds the ExprInfo and wraps it in a single step. Equality and hashing follow
 * the same tag-plus-payload pattern as the other union types.
 */
using genrap.reportschema.document;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
    [System.Serializable]
	public class ExprInfoOption : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// The none case has no payload, so createNone returns this one shared instance every time.
		/// </summary>
		private static readonly genrap.logic.intf.types.ExprInfoOption CONST_NONE = new genrap.logic.intf.types.ExprInfoOption
			(0);

		/// <summary>
		/// Tag for the case: 0 is none, 1 is an ExprInfo.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private ExprInfoOption(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		private ExprInfoOption(int variant, object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static genrap.logic.intf.types.ExprInfoOption createNone()
		{
			return CONST_NONE;
		}

		public static genrap.logic.intf.types.ExprInfoOption createExprInfo(genrap.logic.intf.types.ExprInfo
			 value)
		{
			return new genrap.logic.intf.types.ExprInfoOption(1, (object)value);
		}

		/// <summary>
		/// Passes its arguments to ExprInfo.create, so the null checks on id, text and kind apply
		/// here as well.
		/// </summary>
		public static genrap.logic.intf.types.ExprInfoOption mkExprInfo(string id, string
			 text, genrap.logic.intf.types.ExprTypeKind kind, genrap.logic.intf.types.ExprErrorKind
			 errorOrNull, genrap.reportschema.document.FormatExpr
			 formatExprOrNull)
		{
			return createExprInfo(genrap.logic.intf.types.ExprInfo.create(id, text, kind, errorOrNull
				, formatExprOrNull));
		}

		public virtual bool isNone()
		{
			return variant == 0;
		}

		public virtual bool isExprInfo()
		{
			return variant == 1;
		}

		/// <summary>
		/// SchemaException.ensure fails on the none case, so check isExprInfo before calling this.
		/// </summary>
		public virtual genrap.logic.intf.types.ExprInfo asExprInfo()
		{
			SchemaException.ensure(isExprInfo());
			return (genrap.logic.intf.types.ExprInfo)value;
		}

		public virtual void match()
		{
			if (isNone())
			{
			}
			else
			{
				if (isExprInfo())
				{
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public virtual void matchUnpack()
		{
			if (isNone())
			{
			}
			else
			{
				if (isExprInfo())
				{
					this.asExprInfo();
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public override string ToString()
		{
			if (isNone())
			{
				return "none";
			}
			if (isExprInfo())
			{
				return new System.Text.StringBuilder().Append("exprInfo(").Append(this.asExprInfo
					()).Append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(genrap.logic.intf.types.ExprInfoOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The payload is compared with Equals, which for an ExprInfo runs its field-by-field
			// eq.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value !=
				 null && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
			return obj is genrap.logic.intf.types.ExprInfoOption && eq((genrap.logic.intf.types.ExprInfoOption
				)obj);
		}

		private int hash = 0;

		private const int TYPE_HASH = -1730784584;

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// None gives 0*(0-79)+1601 = 1601, which is then XORed with TYPE_HASH. The
				// ExprInfo case gives 1*(1-79)+1601 = 1523, which is then XORed with the
				// ExprInfo's hash.
				int result = variant * (variant - 79) + 1601;
				if (value != null)
				{
					result ^= (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value
						) : value.GetHashCode());
				}
				else
				{
					result ^= TYPE_HASH;
				}
				// A result of 0 is stored as TYPE_HASH so that the "not computed" marker stays
				// distinct.
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
	}
}
