/*
 * An immutable record that bundles a UFAttrArray with two dictionaries, a UFAttrDictDict held as
 * byEntAttr and a UFAttrArrayDict held as byName. create and each setter reject null and build a
 * new instance, carrying the other two parts over unchanged. Nothing here checks that the three
 * parts agree with one another. eq compares the parts in turn with their own eq methods.
 * GetHashCode combines the parts' hashes and caches the result in hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFAttrCol : ImmObject
	{
		/// <summary>
		/// Cache for GetHashCode; zero means "not computed yet".
		/// </summary>
		private int hash;
		private readonly UFAttrArray arr;
		private readonly UFAttrDictDict byEntAttr;
		private readonly UFAttrArrayDict byName;
		
		private UFAttrCol(UFAttrArray arr, UFAttrDictDict byEntAttr, UFAttrArrayDict byName)
		{
			this.arr = arr;
			this.byEntAttr = byEntAttr;
			this.byName = byName;
		}
		
		public static UFAttrCol create(UFAttrArray arr, UFAttrDictDict byEntAttr, UFAttrArrayDict byName)
		{
			SchemaException.ensure(arr != null);
			SchemaException.ensure(byEntAttr != null);
			SchemaException.ensure(byName != null);
			return new UFAttrCol(arr, byEntAttr, byName);
		}
		
		public virtual UFAttrArray getArr()
		{
			return arr;
		}
		public virtual UFAttrDictDict getByEntAttr()
		{
			return byEntAttr;
		}
		public virtual UFAttrArrayDict getByName()
		{
			return byName;
		}
		
		/// <summary>
		/// Only arr is replaced; byEntAttr and byName are reused as they are.
		/// </summary>
		public virtual UFAttrCol setArr(UFAttrArray arr)
		{
			SchemaException.ensure(arr != null);
			return new UFAttrCol(arr, byEntAttr, byName);
		}
		public virtual UFAttrCol setByEntAttr(UFAttrDictDict byEntAttr)
		{
			SchemaException.ensure(byEntAttr != null);
			return new UFAttrCol(arr, byEntAttr, byName);
		}
		public virtual UFAttrCol setByName(UFAttrArrayDict byName)
		{
			SchemaException.ensure(byName != null);
			return new UFAttrCol(arr, byEntAttr, byName);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is UFAttrCol && eq((UFAttrCol) obj);
		}
		
		public virtual bool eq(UFAttrCol obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			
			// Short-circuit order: the dictionaries are compared only when the arrays already
			// match.
			return eqArr(this, obj) && eqByEntAttr(this, obj) && eqByName(this, obj);
		}
		
		private static bool eqArr(UFAttrCol o1, UFAttrCol o2)
		{
			UFAttrArray tempObj = o1.getArr();
			UFAttrArray tempObj2 = o2.getArr();
			// Since create and the setters forbid null parts, only the eq branch is taken on
			// instances built here.
			return (tempObj == null?tempObj2 == null:tempObj.eq(tempObj2));
		}
		private static bool eqByEntAttr(UFAttrCol o1, UFAttrCol o2)
		{
			UFAttrDictDict tempObj3 = o1.getByEntAttr();
			UFAttrDictDict tempObj4 = o2.getByEntAttr();
			return (tempObj3 == null?tempObj4 == null:tempObj3.eq(tempObj4));
		}
		private static bool eqByName(UFAttrCol o1, UFAttrCol o2)
		{
			UFAttrArrayDict tempObj5 = o1.getByName();
			UFAttrArrayDict tempObj6 = o2.getByName();
			return (tempObj5 == null?tempObj6 == null:tempObj5.eq(tempObj6));
		}
		
		public override System.String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("arr=");
			sb.append(getArr());
			sb.append(", ");
			sb.append("byEntAttr=");
			sb.append(getByEntAttr());
			sb.append(", ");
			sb.append("byName=");
			sb.append(getByName());
			sb.append("}");
			return sb.ToString();
		}
		
		private const int TYPE_HASH = -582363650;
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each part's hash is offset by its own constant before the XOR, so equal values
				// in different parts don't simply cancel each other out.
				int hc = TYPE_HASH;
				hc ^= arr.GetHashCode() + 1227371281;
				hc ^= byEntAttr.GetHashCode() + 225126869;
				hc ^= byName.GetHashCode() + 1595359442;
				// A zero result is stored as TYPE_HASH so the lazy cache stays valid.
				hash = ((hc != 0)?hc:TYPE_HASH);
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
