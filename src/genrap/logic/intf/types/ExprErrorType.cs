/*
 * Models an expression error as a tagged union with three cases: an internal error with no
 * payload, a syntax error carrying an ExprSyntaxErrorType, and a parse error carrying an
 * ExprParseErrorType. Instances come only from the static create methods, because the constructors
 * are private. Callers test the case with the is methods before reading the payload with the
 * matching as method. Equality compares the tag and then the payload, and the hash is computed
 * once and cached.
 */
using genrap.reportschema.document;
using schema.runtime.err;

namespace genrap.logic.intf.types
{
    [System.Serializable]
	public class ExprErrorType : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// The internal-error case has no payload, so createInternalError returns this one shared
		/// instance every time.
		/// </summary>
		private static readonly ExprErrorType CONST_INTERNALERROR = new genrap.logic.intf.types.ExprErrorType
			(0);

		/// <summary>
		/// Tag for the case: 0 is internal error, 1 is syntax error, 2 is parse error; it decides
		/// how value is cast.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private ExprErrorType(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload cases must carry a non-null value, so only the internal-error case has a null
		/// value.
		/// </summary>
		private ExprErrorType(int variant, object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static genrap.logic.intf.types.ExprErrorType createInternalError()
		{
			return CONST_INTERNALERROR;
		}

		public static genrap.logic.intf.types.ExprErrorType createSyntaxError(genrap.logic.intf.types.ExprSyntaxErrorType
			 value)
		{
			return new genrap.logic.intf.types.ExprErrorType(1, (object)value);
		}

		public static genrap.logic.intf.types.ExprErrorType createParseError(genrap.logic.intf.types.ExprParseErrorType
			 value)
		{
			return new genrap.logic.intf.types.ExprErrorType(2, (object)value);
		}

		public virtual bool isInternalError()
		{
			return variant == 0;
		}

		public virtual bool isSyntaxError()
		{
			return variant == 1;
		}

		/// <summary>
		/// SchemaException.ensure fails when the tag is not 1, so check isSyntaxError before
		/// calling this.
		/// </summary>
		public virtual genrap.logic.intf.types.ExprSyntaxErrorType asSyntaxError()
		{
			SchemaException.ensure(isSyntaxError());
			return (genrap.logic.intf.types.ExprSyntaxErrorType)value;
		}

		public virtual bool isParseError()
		{
			return variant == 2;
		}

		public virtual genrap.logic.intf.types.ExprParseErrorType asParseError()
		{
			SchemaException.ensure(isParseError());
			return (genrap.logic.intf.types.ExprParseErrorType)value;
		}

		public virtual void match()
		{
			if (isInternalError())
			{
			}
			else
			{
				if (isSyntaxError())
				{
				}
				else
				{
					if (isParseError())
					{
					}
					else
					{
						// Reached only when the tag is outside 0 to 2.
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}

		public virtual void matchUnpack()
		{
			if (isInternalError())
			{
			}
			else
			{
				if (isSyntaxError())
				{
					this.asSyntaxError();
				}
				else
				{
					if (isParseError())
					{
						this.asParseError();
					}
					else
					{
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}

		public override string ToString()
		{
			if (isInternalError())
			{
				return "internalError";
			}
			if (isSyntaxError())
			{
				return new System.Text.StringBuilder().Append("syntaxError(").Append(this.asSyntaxError
					()).Append(")").ToString();
			}
			if (isParseError())
			{
				return new System.Text.StringBuilder().Append("parseError(").Append(this.asParseError
					()).Append(")").ToString();
			}
			throw SchemaException.err();
		}

		public virtual bool eq(genrap.logic.intf.types.ExprErrorType obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Same tag, and either both payloads are null or they are equal by Equals on the
			// payload.
			return variant == obj.variant && (value == null ? obj.value == null : obj.value !=
				 null && value.Equals(obj.value));
		}

		public override bool Equals(object obj)
		{
			return obj is genrap.logic.intf.types.ExprErrorType && eq((genrap.logic.intf.types.ExprErrorType
				)obj);
		}

		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet.
		/// </summary>
		private int hash = 0;

		private const int TYPE_HASH = 1550813901;

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The tag gives a base value: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2
				// gives 2*(2-77)+1601 = 1447. That base is then XORed with the payload hash, or
				// with TYPE_HASH when there is no payload.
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
				// A result of 0 would look like "not computed" and be recalculated on every call,
				// so it is stored as TYPE_HASH instead.
				this.hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
	}
}
