/*
 * Carries an error for one of three prompt-set shapes, single, list or entity, as an immutable
 * value tagged 0, 1 or 2 together with the matching error object. The create* factories set the
 * tag. Callers branch on isSingle, isList or isEntity before calling the matching as* accessor,
 * which checks the tag first. The hash code is derived from the tag and the error object and is
 * kept in a field after the first call.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetAdvancedError : ImmObject
	{
		private const int TYPE_HASH = 1386570600;
		
		private int hash;
		
		/// <summary>
		/// Holds 0, 1 or 2, and pairs with the runtime type of value as the create* factories fix
		/// it.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		private PromptSetAdvancedError(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PromptSetAdvancedError createSingle(PromptSetSingleError value)
		{
			return new PromptSetAdvancedError(0, value);
		}
		
		public static PromptSetAdvancedError createList(PromptSetListError value)
		{
			return new PromptSetAdvancedError(1, value);
		}
		
		public static PromptSetAdvancedError createEntity(PromptSetEntityError value)
		{
			return new PromptSetAdvancedError(2, value);
		}
		
		public virtual bool isSingle()
		{
			return variant == 0;
		}
		
		public virtual PromptSetSingleError asSingle()
		{
			// Fails through SchemaException.ensure when the value holds a list or entity error.
			SchemaException.ensure(isSingle());
			return (PromptSetSingleError) value;
		}
		
		public virtual bool isList()
		{
			return variant == 1;
		}
		
		public virtual PromptSetListError asList()
		{
			SchemaException.ensure(isList());
			return (PromptSetListError) value;
		}
		
		public virtual bool isEntity()
		{
			return variant == 2;
		}
		
		public virtual PromptSetEntityError asEntity()
		{
			SchemaException.ensure(isEntity());
			return (PromptSetEntityError) value;
		}
		
		/// <summary>
		/// Walks the three cases without acting on them; only an unknown tag has an effect, a throw
		/// from Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isSingle())
			{
			}
			else if (isList())
			{
			}
			else if (isEntity())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isSingle())
			{
				asSingle();
			}
			else if (isList())
			{
				asList();
			}
			else if (isEntity())
			{
				asEntity();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
			if (isSingle())
				return new java.lang.StringBuffer().append("single(").append(asSingle()).append(")").ToString();
			else if (isList())
				return new java.lang.StringBuffer().append("list(").append(asList()).append(")").ToString();
			else if (isEntity())
				return new java.lang.StringBuffer().append("entity(").append(asEntity()).append(")").ToString();
			// Reached only for a tag outside 0 to 2, since each valid tag returns above.
			throw SchemaException.err();
		}
		
		public virtual bool  eq(PromptSetAdvancedError obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Uses the wrapped error's own Equals, so equality is only as deep as that type
			// defines it.
			return (variant == obj.variant && ((value == null)?obj.value == null:value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is PromptSetAdvancedError && eq((PromptSetAdvancedError) obj));
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// For example, tag 2 gives 2*(2-79)+1601 = 1447 before the XOR with the error's
				// hash.
				int result = (variant * (variant - 79) + 1601);
				if (value != null)
					result ^= (value is System.String)?StringImpl.hashCode((System.String) value):ObjectImpl.hashCode(value);
				else
					result ^= TYPE_HASH;
				// Replaces a zero result with TYPE_HASH, because 0 marks the cache as empty.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// Makes a shallow copy, so the clone shares the same error object and starts with
			// whatever hash was already cached.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
