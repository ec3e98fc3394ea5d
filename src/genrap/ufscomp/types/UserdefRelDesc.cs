/*
 * Pairs a name string with a UFUserDefRel as one value object; UserdefRelDict files each instance
 * under the name. The private constructor is reached only via create, setName and setRel, each of
 * which passes the non-null check on its new values to SchemaException.ensure. Each setter returns
 * a new object that copies the other field from the receiver. eq needs both the names and the
 * relations to match, and GetHashCode mixes both fields.
 */
using System;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufscomp.types
{
	/// <summary>Rekord.</summary>
	
	public class UserdefRelDesc:ImmObject
	{
		private const int TYPE_HASH = 1845518640;
		/// <summary>
		/// Memoized hash; 0 means it still has to be computed.
		/// </summary>
		private int hash;
		
		private readonly System.String name;
		
		private readonly UFUserDefRel rel;
		private UserdefRelDesc(System.String name, UFUserDefRel rel):base()
		{
			this.hash = 0;

			this.name = name;
			this.rel = rel;
		}
		public static UserdefRelDesc create(System.String name, UFUserDefRel rel)
		{
            SchemaException.ensure(name != null);
            SchemaException.ensure(rel != null);
			return new UserdefRelDesc(name, rel);
		}
		
		public virtual System.String getName()
		{
			return this.name;
		}
		
		public virtual UFUserDefRel getRel()
		{
			return this.rel;
		}
		
		public virtual UserdefRelDesc setName(System.String name)
		{
            SchemaException.ensure(name != null);
			// Keeps this instance's relation and swaps only the name in the new object.
			return new UserdefRelDesc(name, this.rel);
		}
		
		public virtual UserdefRelDesc setRel(UFUserDefRel rel)
		{
            SchemaException.ensure(rel != null);
			// Reuses the current name and takes the new relation in the returned object.
			return new UserdefRelDesc(this.name, rel);
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return (obj is UserdefRelDesc) && this.eq((UserdefRelDesc) obj);
		}
		
		public virtual System.Boolean eq(UserdefRelDesc obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Both parts must match; the name is compared first, and the relation is compared only
			// if the names are equal.
			return UserdefRelDesc.eqName(this, obj) && UserdefRelDesc.eqRel(this, obj);
		}
		
		private static System.Boolean eqName(UserdefRelDesc o1, UserdefRelDesc o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			return v1 == null?v2 == null:(v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2));
		}
		
		private static System.Boolean eqRel(UserdefRelDesc o1, UserdefRelDesc o2)
		{
			UFUserDefRel v1 = o1.getRel();
			UFUserDefRel v2 = o2.getRel();
			// Null handling mirrors eqName. Two non-null relations are compared with
			// UFUserDefRel.eq.
			return v1 == null?v2 == null:(v2 != null && v1.eq(v2));
		}
		
		public  override System.String ToString()
		{

			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("name");
			buf.append("=");
			buf.append(this.getName());
			buf.append(", ");
			buf.append("rel");
			buf.append("=");
			buf.append(this.getRel());
			buf.append("}");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = UserdefRelDesc.TYPE_HASH;
				// Each field's hash is shifted by its own constant and XORed into TYPE_HASH, so
				// the name and the relation both affect the result.
				v ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + - 605825061; 
				v ^= this.rel.GetHashCode() + 1227387209; 
				// A total of 0 is replaced by TYPE_HASH so the hash == 0 test still reads as
				// computed next time.
				this.hash = v!=0?v:UserdefRelDesc.TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs before base.MemberwiseClone, so an exception from it prevents
			// the copy. The copy shares name, rel and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
