/*
 * Immutable named function node that pairs a non-null name with a non-null UFTFuncNodeType, which
 * holds either a UFTFunNds package or a UFTFunNdLeaf. create and both setters check their argument
 * and then build a fresh node, so the lazily cached hash starts at 0 on each new node. Equality
 * and hashing both use name and type.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using java.lang;

namespace genrap.ufscomp.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTFunNd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -2011139726;
		
		/// <summary>
		/// Cached hash code, where 0 means not computed yet.
		/// </summary>
		private int hash;
		private readonly string name;
		private readonly UFTFuncNodeType type;
		
		/// <summary>
		/// Both arguments must be non-null, or SchemaException.ensure fails.
		/// </summary>
		public static UFTFunNd create(string name, UFTFuncNodeType type)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(type != null);
			return new UFTFunNd(name, type);
		}
		
		private UFTFunNd(string name, UFTFuncNodeType type)
		{
			hash = 0;
			this.name = name;
			this.type = type;
		}
		
		public virtual string getName()
		{
			return name;
		}
		
		public virtual UFTFuncNodeType getType()
		{
			return type;
		}
		
		public virtual UFTFunNd setName(string name)
		{
			SchemaException.ensure(name != null);
			return new UFTFunNd(name, type);
		}
		
		public virtual UFTFunNd setType(UFTFuncNodeType type)
		{
			SchemaException.ensure(type != null);
			return new UFTFunNd(name, type);
		}
		
		public override bool Equals(object obj)
		{
			return obj is UFTFunNd && eq((UFTFunNd) obj);
		}
		
		public virtual bool eq(UFTFunNd obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Checks identity first, then name, then type; a name mismatch skips the type
			// comparison.
			return eqName(this, obj) && eqType(this, obj);
		}
		
		private static bool eqName(UFTFunNd o1, UFTFunNd o2)
		{
			string a = o1.getName();
			string b = o2.getName();
			if (a == null)
			{
				return b == null;
			}
			else
			{
				// Compares name contents through StringImpl.equals, so different instances with
				// equal text match.
				return b != null && com.ms.vjsharp.lang.StringImpl.equals(a, (object) b);
			}
		}
		
		private static bool eqType(UFTFunNd o1, UFTFunNd o2)
		{
			UFTFuncNodeType a = o1.getType();
			UFTFuncNodeType b = o2.getType();
			if (a == null)
			{
				return b == null;
			}
			else
			{
				return b != null && a.eq(b);
			}
		}
		
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("name="); buf.append(getName()); buf.append(", ");
			buf.append("type="); buf.append(getType());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
                // Hashes the string content through StringImpl.hashCode, which matches the content
                // equality in eqName. + binds before ^, so the offset is added to the name hash
                // before the XOR.
                h = h ^ com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
                h = h ^ type.GetHashCode() + -605623158;
                // Replaces a computed 0 with TYPE_HASH so the cache sentinel stays unambiguous.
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
