/*
 * Immutable leaf for a single function that holds a FunctionRef, the Function itself, an optional
 * UFN name and a user-defined-query flag. create requires name and function to be non-null,
 * setName and setFunction repeat those checks, and setUfnName accepts null. Each setter returns a
 * new leaf with the other fields copied. eq and GetHashCode cover the same four fields, and
 * UFTFuncNodeType.createFunc wraps a leaf as its func variant.
 */
using System;
using genrap.odl.intf.types.erschema;
using schema.runtime;
using genrap.odl.intf.types.expr;
using schema.runtime.err;
using java.lang;

namespace genrap.ufscomp.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTFunNdLeaf : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1226146832;
		
		/// <summary>
		/// Cached hash code; 0 means it still has to be computed.
		/// </summary>
		private int hash;
		private readonly FunctionRef name;
		private readonly Function function;
		private readonly string ufnName;
		private readonly bool isUserDefQuery;
		
		/// <summary>
		/// name and function must be non-null; the UFN name may be null and the flag is stored as
		/// given.
		/// </summary>
		public static UFTFunNdLeaf create(FunctionRef name, Function function, string ufnNameOrNull, bool isUserDefQuery)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(function != null);
			SchemaException.ensure(true);
			return new UFTFunNdLeaf(name, function, ufnNameOrNull, isUserDefQuery);
		}
		
		private UFTFunNdLeaf(FunctionRef name, Function function, string ufnName, bool isUserDefQuery)
		{
			hash = 0;
			this.name = name;
			this.function = function;
			this.ufnName = ufnName;
			this.isUserDefQuery = isUserDefQuery;
		}
		
		public virtual FunctionRef getName()
		{
			return name;
		}
		
		public virtual Function getFunction()
		{
			return function;
		}
		
		public virtual string tryGetUfnName()
		{
			return ufnName;
		}
		
		public virtual bool getIsUserDefQuery()
		{
			return isUserDefQuery;
		}
		
		public virtual UFTFunNdLeaf setName(FunctionRef name)
		{
			SchemaException.ensure(name != null);
			return new UFTFunNdLeaf(name, function, ufnName, isUserDefQuery);
		}
		
		public virtual UFTFunNdLeaf setFunction(Function function)
		{
			SchemaException.ensure(function != null);
			return new UFTFunNdLeaf(name, function, ufnName, isUserDefQuery);
		}
		
		/// <summary>
		/// Has no check, so null yields a leaf without a UFN name.
		/// </summary>
		public virtual UFTFunNdLeaf setUfnName(string ufnNameOrNull)
		{
			return new UFTFunNdLeaf(name, function, ufnNameOrNull, isUserDefQuery);
		}
		
		public virtual UFTFunNdLeaf setIsUserDefQuery(bool isUserDefQuery)
		{
			SchemaException.ensure(true);
			return new UFTFunNdLeaf(name, function, ufnName, isUserDefQuery);
		}
		
		public override bool Equals(object obj)
		{
			return obj is UFTFunNdLeaf && eq((UFTFunNdLeaf) obj);
		}
		
		public virtual bool eq(UFTFunNdLeaf obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Compares the fields in declaration order after the identity short-cut; the first
			// mismatch ends the comparison.
			return eqName(this, obj) && eqFunction(this, obj) && eqUfnName(this, obj) && eqIsUserDefQuery(this, obj);
		}
		
		private static bool eqName(UFTFunNdLeaf o1, UFTFunNdLeaf o2)
		{
			FunctionRef a = o1.getName();
			FunctionRef b = o2.getName();
			// Two nulls count as equal and a single null as unequal; otherwise FunctionRef.eq
			// decides.
			if (a == null)
			{
				return b == null;
			}
			else
			{
				return b != null && a.eq(b);
			}
		}
		
		private static bool eqFunction(UFTFunNdLeaf o1, UFTFunNdLeaf o2)
		{
			Function a = o1.getFunction();
			Function b = o2.getFunction();
			if (a == null)
			{
				return b == null;
			}
			else
			{
				return b != null && a.eq(b);
			}
		}
		
		private static bool eqUfnName(UFTFunNdLeaf o1, UFTFunNdLeaf o2)
		{
			string a = o1.tryGetUfnName();
			string b = o2.tryGetUfnName();
			if (a == null)
			{
				return b == null;
			}
			else
			{
				// Compares string contents, not references.
				return b != null && com.ms.vjsharp.lang.StringImpl.equals(a, (object) b);
			}
		}
		
		private static bool eqIsUserDefQuery(UFTFunNdLeaf o1, UFTFunNdLeaf o2)
		{
			bool a = o1.getIsUserDefQuery();
			bool b = o2.getIsUserDefQuery();
			return a == b;
		}
		
		public override string ToString()
		{
			// Produces {name=..., function=..., ufnName=..., isUserDefQuery=...}.
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("name="); buf.append(getName()); buf.append(", ");
			buf.append("function="); buf.append(getFunction()); buf.append(", ");
			buf.append("ufnName="); buf.append(tryGetUfnName()); buf.append(", ");
			buf.append("isUserDefQuery="); buf.append(getIsUserDefQuery());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
                // Because of precedence, this XORs h with (name hash + offset). name and function
                // are read without null checks, since create and the setters keep both non-null.
                h = h ^ name.GetHashCode() + -605825061;
                h = h ^ function.GetHashCode() + -118445784;
                // A null UFN name adds only the offset, so it hashes like a name whose content
                // hash is 0.
                h = h ^ (ufnName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufnName) + 1379224792 : 1379224792);
                // Each flag value has its own constant, so true and false change h differently.
                h = h ^ (isUserDefQuery ? 1719050312 : -1719050313);
                // A computed 0 becomes TYPE_HASH so the cache is not recomputed on every call.
                hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// Returns the shallow copy from base.MemberwiseClone, which shares every field,
			// including the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
