/*
 * Holds an immutable tagged union of one of three prompt-set states: a single-value state, a list
 * state or an entity state, chosen by an integer tag of 0, 1 or 2. Callers build one through the
 * create* factories, or through the mk* helpers, which first build the inner state from its parts
 * and then wrap it. To read it back, callers test isSingle, isList or isEntity and then call the
 * matching as* accessor, which fails through SchemaException.ensure on the wrong tag. Equality
 * compares the tag and the wrapped value, and the hash code is computed once and cached in the
 * only mutable field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptSetAdvanced : ImmObject
	{
		private const int TYPE_HASH = 1318162048;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Tag value, where 0 is single, 1 is list and 2 is entity; only the create* factories
		/// below set it.
		/// </summary>
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <summary>
		/// Private so that the tag and the value's type always agree; a null value is rejected
		/// here, so every accessor cast sees a non-null object.
		/// </summary>
		private PromptSetAdvanced(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static PromptSetAdvanced createSingle(PromptSetSingleState value)
		{
			return new PromptSetAdvanced(0, value);
		}
		
		public static PromptSetAdvanced createList(PromptSetList value)
		{
			return new PromptSetAdvanced(1, value);
		}
		
		public static PromptSetAdvanced createEntity(PrompSetEntity value)
		{
			return new PromptSetAdvanced(2, value);
		}
		
		/// <summary>
		/// Builds the inner single state from its three parts and wraps it in one step, so callers
		/// need not call PromptSetSingleState.create themselves.
		/// </summary>
		public static PromptSetAdvanced mkSingle(DataType type, PromptSetDefaultValState defaultValue, PromptSetFromList fromList)
		{
			return createSingle(PromptSetSingleState.create(type, defaultValue, fromList));
		}
		
		public static PromptSetAdvanced mkList(DataType type, PromptSetDefaultValState newValDefault, PromptSetFromList defaultValue)
		{
			return createList(PromptSetList.create(type, newValDefault, defaultValue));
		}
		
		public static PromptSetAdvanced mkEntity(EntityRef type, ExpressionInputState filterExpr, ExpressionInputState displayExpr)
		{
			return createEntity(PrompSetEntity.create(type, filterExpr, displayExpr));
		}
		
		public virtual bool isSingle()
		{
			return variant == 0;
		}
		
		public virtual PromptSetSingleState asSingle()
		{
			SchemaException.ensure(isSingle());
			return (PromptSetSingleState) value;
		}
		
		public virtual bool isList()
		{
			return variant == 1;
		}
		
		public virtual PromptSetList asList()
		{
			SchemaException.ensure(isList());
			return (PromptSetList) value;
		}
		
		public virtual bool isEntity()
		{
			return variant == 2;
		}
		
		public virtual PrompSetEntity asEntity()
		{
			SchemaException.ensure(isEntity());
			return (PrompSetEntity) value;
		}
		
		/// <summary>
		/// Only checks that the tag is one of the three known cases; any other tag throws through
		/// Err.errM.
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
		
		/// <summary>
		/// Works like match, but also calls the accessor for the current case, so a value whose
		/// type disagrees with its tag fails at the cast.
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
			// Reached only when the tag is outside 0 to 2.
			throw SchemaException.err();
		}
		
		public virtual bool  eq(PromptSetAdvanced obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return (variant == obj.variant && ((value == null)?obj.value == null:value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is PromptSetAdvanced && eq((PromptSetAdvanced) obj));
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Gives a seed per tag: variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 = 1523
				// and variant 2 gives 1447, which is then XORed with the value's hash.
				int result = (variant * (variant - 79) + 1601);
				if (value != null)
					result ^= (value is System.String)?StringImpl.hashCode((System.String) value):ObjectImpl.hashCode(value);
				else
					result ^= TYPE_HASH;
				// A result of 0 is replaced by TYPE_HASH, so the cache test above still treats the
				// hash as computed.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// The copy comes from base.MemberwiseClone, which is shallow, so it shares the wrapped
			// value and the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
