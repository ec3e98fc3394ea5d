/*
 * Represents the UI side of a prompt set as an immutable value holding one of three parts, single,
 * list or entity, tagged 0, 1 or 2. The mk* helpers build the inner UI part from its inputs and
 * wrap it; unlike PromptSetAdvanced's helpers, they take no data type or entity reference. Callers
 * test the tag with is* and read the part with the matching as* accessor, which rejects a
 * mismatched tag. Equality follows the tag and the part, and the hash is computed once and cached.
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
	public class PromptSetAdvancedUI : ImmObject
	{
		private const int TYPE_HASH = - 261621484;
		
		private int hash;
		
		/// <summary>
		/// Holds 0 for single, 1 for list and 2 for entity; only the factories set it, and it never
		/// changes afterwards.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <summary>
		/// Rejects a null part, so every accessor that passes its tag check returns a real object.
		/// </summary>
		private PromptSetAdvancedUI(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PromptSetAdvancedUI createSingle(PromptSetSingleUI value)
		{
			return new PromptSetAdvancedUI(0, value);
		}
		
		public static PromptSetAdvancedUI createList(PromptSetListUI value)
		{
			return new PromptSetAdvancedUI(1, value);
		}
		
		public static PromptSetAdvancedUI createEntity(PrompSetEntityUI value)
		{
			return new PromptSetAdvancedUI(2, value);
		}
		
		public static PromptSetAdvancedUI mkSingle(PromptSetDefaultValState defaultValue, PromptSetFromListUI fromList)
		{
			return createSingle(PromptSetSingleUI.create(defaultValue, fromList));
		}
		
		/// <summary>
		/// Passes newValDefault and defaultValue through unchanged, in that order, to
		/// PromptSetListUI.create.
		/// </summary>
		public static PromptSetAdvancedUI mkList(PromptSetDefaultValState newValDefault, PromptSetFromListUI defaultValue)
		{
			return createList(PromptSetListUI.create(newValDefault, defaultValue));
		}
		
		/// <summary>
		/// Builds the entity UI part from the filter and display expression inputs, then wraps it
		/// with tag 2.
		/// </summary>
		public static PromptSetAdvancedUI mkEntity(ExpressionInputUI filterExpr, ExpressionInputUI displayExpr)
		{
			return createEntity(PrompSetEntityUI.create(filterExpr, displayExpr));
		}
		
		public virtual bool isSingle()
		{
			return variant == 0;
		}
		
		public virtual PromptSetSingleUI asSingle()
		{
			SchemaException.ensure(isSingle());
			return (PromptSetSingleUI) value;
		}
		
		public virtual bool isList()
		{
			return variant == 1;
		}
		
		public virtual PromptSetListUI asList()
		{
			SchemaException.ensure(isList());
			return (PromptSetListUI) value;
		}
		
		public virtual bool isEntity()
		{
			return variant == 2;
		}
		
		/// <summary>
		/// Checks the tag before the cast, so calling this on a single or list value throws instead
		/// of casting wrongly.
		/// </summary>
		public virtual PrompSetEntityUI asEntity()
		{
			SchemaException.ensure(isEntity());
			return (PrompSetEntityUI) value;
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
		/// Calls the accessor for the current case, so a value whose type disagrees with its tag
		/// fails there.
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
			if (isSingle())
				return new java.lang.StringBuffer().append("single(").append(asSingle()).append(")").ToString();
			else if (isList())
				return new java.lang.StringBuffer().append("list(").append(asList()).append(")").ToString();
			else if (isEntity())
				return new java.lang.StringBuffer().append("entity(").append(asEntity()).append(")").ToString();
			// Reached only for a tag outside 0 to 2.
			throw SchemaException.err();
		}
		
		public virtual bool  eq(PromptSetAdvancedUI obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Requires both the same tag and equal parts, where equality comes from the part
			// type's Equals.
			return (variant == obj.variant && ((value == null)?obj.value == null:value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is PromptSetAdvancedUI && eq((PromptSetAdvancedUI) obj));
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds by tag, where 0 gives 1601, 1 gives 1523 and 2 gives 1447, then XORs in
				// the value's hash, using the String hash for a String and the object hash
				// otherwise.
				int result = (variant * (variant - 79) + 1601);
				if (value != null)
					result ^= (value is System.String)?StringImpl.hashCode((System.String) value):ObjectImpl.hashCode(value);
				else
					result ^= TYPE_HASH;
				// Stores TYPE_HASH instead of 0 so that the result stays cached.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Makes a shallow copy through base.MemberwiseClone, so the clone shares the part and
			// the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
