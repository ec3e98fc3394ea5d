/*
 * Describes a function-related fixer message as one of two cases. Tag 0 carries the unknown
 * function's name as a string, and tag 1 carries the Functions value whose argument count was
 * wrong. Both cases share one object-typed value field. The as-accessors check the tag before
 * casting, so reading the wrong case fails through SchemaException.ensure rather than with a cast
 * error. Equality compares the tag and the value, and the hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.lang;
using ma = schema.runtime.datatypes;

namespace genrap.odl.intf.types.fixer
{
	public class FunctionsFixerMsgType :  ma.ImmObject
	{
		
		private const int TYPE_HASH = 266778516;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed. GetHashCode never stores 0: a computed
		/// result of 0 is replaced by TYPE_HASH.
		/// </summary>
		private int hash;
		
		private readonly int variant;
		private readonly System.Object value;
		
		private FunctionsFixerMsgType(int variant, System.Object value)
		{
			hash = 0;
			// Both create methods pass their argument straight here, so a null name or a null
			// Functions value is rejected at construction.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static FunctionsFixerMsgType createNoFunction(System.String value)
		{
			return new FunctionsFixerMsgType(0, value);
		}
		
		public static FunctionsFixerMsgType createIncorrectNumberOfArguments(Functions value)
		{
			return new FunctionsFixerMsgType(1, value);
		}
		
		public virtual bool isNoFunction()
		{
			return variant == 0;
		}
		
		public virtual System.String asNoFunction()
		{
			schema.runtime.err.SchemaException.ensure(isNoFunction());
			return (System.String) value;
		}
		
		public virtual bool isIncorrectNumberOfArguments()
		{
			return variant == 1;
		}
		
		public virtual Functions asIncorrectNumberOfArguments()
		{
			schema.runtime.err.SchemaException.ensure(isIncorrectNumberOfArguments());
			return (Functions) value;
		}
		
		public virtual void match()
		{
			if (isNoFunction())
			{
				
			}
			else
			{
				if (isIncorrectNumberOfArguments())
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
			if (isNoFunction())
			{
				asNoFunction();
			}
			else
			{
				if (isIncorrectNumberOfArguments())
				{
					asIncorrectNumberOfArguments();
				}
				else
				{
					throw ocean.common.Err.errM(this);
				}
			}
		}
		
		public override string ToString()
		{
			if (isNoFunction())
			{
				// Produces text such as NoFunction(x) for createNoFunction("x"), or
				// IncorrectNumberOfArguments(strcat) for a strcat payload.
				return new System.Text.StringBuilder().Append("NoFunction(").Append(asNoFunction()).Append(")").ToString();
			}
			else
			{
				if (isIncorrectNumberOfArguments())
				{
					return new System.Text.StringBuilder().Append("IncorrectNumberOfArguments(").Append(asIncorrectNumberOfArguments()).Append(")").ToString();
				}
				else
				{
					throw schema.runtime.err.SchemaException.err();
				}
			}
		}
		
		public virtual bool eq(FunctionsFixerMsgType obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			return variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is FunctionsFixerMsgType && eq((FunctionsFixerMsgType) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// Strings are hashed with StringImpl.hashCode and other payloads with
					// ObjectImpl.hashCode. The result is then XORed into the tag-derived base,
					// which is 1601 for tag 0 and 1523 for tag 1.
					res ^= value is System.String?StringImpl.hashCode((System.String) value):ObjectImpl.hashCode(value);
				}
				else
				{
					res ^= TYPE_HASH;
				}
				hash = res != 0?res:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
