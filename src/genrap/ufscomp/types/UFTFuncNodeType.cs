/*
 * Immutable two-variant union holding either a function package (a UFTFunNds) or a single function
 * (a UFTFunNdLeaf). The tag and payload are set once by the private constructor, which is reached
 * through createFuncPackage and createFunc, and the constructor rejects a null payload. Callers
 * test isFuncPackage or isFunc before calling the matching as method, which fails its ensure on
 * the wrong variant. Equality needs the same tag and payloads that are Equals.
 */
using System;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.lang;

namespace genrap.ufscomp.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTFuncNodeType : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1754840381;
		
		/// <summary>
		/// These are the only tag values the two factories store in variant.
		/// </summary>
		private const int FUNC_PACKAGE_VARIANT = 0;
		private const int FUNC_VARIANT = 1;
		
		private int hash;
		private readonly int variant;
		private readonly object value;
		
		public static UFTFuncNodeType createFuncPackage(UFTFunNds value)
		{
			return new UFTFuncNodeType(FUNC_PACKAGE_VARIANT, value);
		}
		
		public static UFTFuncNodeType createFunc(UFTFunNdLeaf value)
		{
			return new UFTFuncNodeType(FUNC_VARIANT, value);
		}
		
		/// <summary>
		/// Builds the leaf through UFTFunNdLeaf.create, so its non-null checks on name and function
		/// apply before wrapping.
		/// </summary>
		public static UFTFuncNodeType mkFunc(FunctionRef name, Function function, string ufnNameOrNull, bool isUserDefQuery)
		{
			return createFunc(UFTFunNdLeaf.create(name, function, ufnNameOrNull, isUserDefQuery));
		}
		
		private UFTFuncNodeType(int variant, object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public virtual bool isFuncPackage()
		{
			return variant == FUNC_PACKAGE_VARIANT;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure unless the tag is FUNC_PACKAGE_VARIANT; the cast
		/// then matches what createFuncPackage stored.
		/// </summary>
		public virtual UFTFunNds asFuncPackage()
		{
			SchemaException.ensure(isFuncPackage());
			return (UFTFunNds) value;
		}
		
		public virtual bool isFunc()
		{
			return variant == FUNC_VARIANT;
		}
		
		public virtual UFTFunNdLeaf asFunc()
		{
			SchemaException.ensure(isFunc());
			return (UFTFunNdLeaf) value;
		}
		
		/// <summary>
		/// Only confirms that the tag is one of the two variants; any other tag raises Err.errM.
		/// </summary>
		public virtual void match()
		{
			if (isFuncPackage())
			{
			}
			else if (isFunc())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void matchUnpack()
		{
			if (isFuncPackage())
			{
				asFuncPackage();
			}
			else if (isFunc())
			{
				asFunc();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override string ToString()
		{
			if (isFuncPackage())
				return new StringBuffer().append("funcPackage(").append(asFuncPackage()).append(")").ToString();
			else if (isFunc())
				return new StringBuffer().append("func(").append(asFunc()).append(")").ToString();
			// Reached only when the tag is neither variant.
			throw SchemaException.err();
		}
		
		public virtual bool eq(UFTFuncNodeType obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// With matching tags, value.Equals calls the payload class's own Equals on two
			// payloads of that same class.
			if (variant == obj.variant && (value == null? obj.value == null: obj.value != null && value.Equals(obj.value)))
				return true;
			return false;
		}
		
		public override bool Equals(object obj)
		{
			return obj is UFTFuncNodeType && eq((UFTFuncNodeType) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeds h from the tag: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
				// 1*(1-79)+1601 = 1523. A package and a leaf therefore start from different seeds.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object current = value;
					h ^= (current is System.String? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) current): com.ms.vjsharp.lang.ObjectImpl.hashCode(current));
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A computed 0 is replaced by TYPE_HASH so the 0 sentinel in hash keeps meaning
				// "not computed".
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
