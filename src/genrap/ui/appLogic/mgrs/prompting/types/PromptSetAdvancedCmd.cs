using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetAdvancedCmd : ImmObject
	{
		private const int TYPE_HASH = 479652506;
		
		/// <summary>
		/// Filled lazily by GetHashCode and stays 0 until the first call.
		/// </summary>
		private int hash;
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		private PromptSetAdvancedCmd(int variant, System.Object value)
		{
			hash = 0;
			// Null is refused here, so the as* accessors always return a non-null command.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PromptSetAdvancedCmd createSingle(PromptSetSingleCmd value)
		{
			return new PromptSetAdvancedCmd(0, value);
		}
		
		public static PromptSetAdvancedCmd createList(PromptSetListCmd value)
		{
			return new PromptSetAdvancedCmd(1, value);
		}
		
		public static PromptSetAdvancedCmd createEntity(PromptSetEntityCmd value)
		{
			return new PromptSetAdvancedCmd(2, value);
		}
		
		public virtual bool isSingle()
		{
			return variant == 0;
		}
		
		public virtual PromptSetSingleCmd asSingle()
		{
			SchemaException.ensure(isSingle());
			return (PromptSetSingleCmd) value;
		}
		
		public virtual bool isList()
		{
			return variant == 1;
		}
		
		public virtual PromptSetListCmd asList()
		{
			SchemaException.ensure(isList());
			return (PromptSetListCmd) value;
		}
		
		public virtual bool isEntity()
		{
			return variant == 2;
		}
		
		public virtual PromptSetEntityCmd asEntity()
		{
			SchemaException.ensure(isEntity());
			return (PromptSetEntityCmd) value;
		}
		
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
		
		/// <summary>
		/// Calls the accessor for the current case, so a mismatch between tag and type surfaces as
		/// a failed ensure or cast.
		/// </summary>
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
			// Produces, for example, "list(" followed by the list command's string and ")".
			if (isSingle())
				return new java.lang.StringBuffer().append("single(").append(asSingle()).append(")").ToString();
			else if (isList())
				return new java.lang.StringBuffer().append("list(").append(asList()).append(")").ToString();
			else if (isEntity())
				return new java.lang.StringBuffer().append("entity(").append(asEntity()).append(")").ToString();
			throw SchemaException.err();
		}
		
		public virtual bool  eq(PromptSetAdvancedCmd obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Two values are equal only if they have the same tag and equal wrapped commands; the
			// reference check above short-circuits the identical case.
			return (variant == obj.variant && ((value == null)?obj.value == null:value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is PromptSetAdvancedCmd && eq((PromptSetAdvancedCmd) obj));
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds with 1601, 1523 or 1447 for tags 0, 1 or 2, then mixes in the value's hash
				// by XOR.
				int result = (variant * (variant - 79) + 1601);
				if (value != null)
					result ^= (value is System.String)?StringImpl.hashCode((System.String) value):ObjectImpl.hashCode(value);
				else
					result ^= TYPE_HASH;
				// Zero is never cached as zero, because otherwise the hash would be recomputed on
				// every call.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
