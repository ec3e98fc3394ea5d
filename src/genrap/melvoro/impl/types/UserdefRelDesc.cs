/*
 * Binds a name to a UFUserDefRel as an immutable record, creating a named relation description.
 * create rejects a null name or a null rel through SchemaException.ensure. setName and setRel each
 * build a new record that keeps the other field's object. Equality checks the name first and then
 * the relation through UFUserDefRel's own eq. The hash is cached on first use and mixes the name's
 * hash with rel.GetHashCode.
 */
namespace genrap.melvoro.impl.types
{
	using genrap.ufn.intf.types;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Text;
	/// <summary> Represents a decscription that defines the named relation.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserdefRelDesc:ImmObject
	{
		
		private UserdefRelDesc(String name, UFUserDefRel rel)
		{
			this.name = name;
			this.rel = rel;
		}
		
		/// <summary> Creates record.</summary>
		/// <param name="name">name parameter
		/// </param>
		/// <param name="rel">rel parameter
		/// </param>
		/// <returns> created record
		/// </returns>
		public static UserdefRelDesc create(String name, UFUserDefRel rel)
		{
			int nameValid;
			if(name == null)
            {
                nameValid = 0;
            }
			else
            {
                nameValid = 1;
            }

			// The name is validated before rel, so when both are null the name check is the one
			// that fails first.
			SchemaException.ensure(nameValid != 0);
			int relValid;
			if(rel == null)
            {
                relValid = 0;
            }
			else
            {
                relValid = 1;
            }

			SchemaException.ensure(relValid != 0);
			return new UserdefRelDesc(name, rel);
		}
		
		/// <summary> Gets a record's name field</summary>
		/// <returns> field </returns>
		public virtual String getName()
		{
			return name;
		}
		
		/// <summary> Gets a record's rel field</summary>
		/// <returns> field </returns>
		public virtual UFUserDefRel getRel()
		{
			return rel;
		}
		
		/// <summary> Sets a record's name field
		/// </summary>
		/// <returns> created record
		/// </returns>
		public virtual UserdefRelDesc setName(String name)
		{
			int valid;
			if(name == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// Returns a new record with the new name and the same rel reference. The receiver is
			// left as it was.
			return new UserdefRelDesc(name, rel);
		}
		
		/// <summary> Sets a record's rel field
		/// </summary>
		/// <returns> created record
		/// </returns>
		public virtual UserdefRelDesc setRel(UFUserDefRel rel)
		{
			int valid;
			if(rel == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// Only the relation changes. The name string is shared with the original record.
			return new UserdefRelDesc(name, rel);
		}
		
		public  override bool Equals(Object obj)
		{
			int result;
			// Null and other types are unequal. Only a UserdefRelDesc is passed on to eq.
			if(!(obj is UserdefRelDesc) || !eq((UserdefRelDesc) obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		public virtual bool eq(UserdefRelDesc obj)
		{
			if(obj == null)
            {
                return false;
            }

			if(this == obj)
            {
                return true;
            }
			
			int result;
			// Short-circuit order: the relation is compared only if the names are equal.
			if(!eqName(this, obj) || !eqRel(this, obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		private static bool eqName(UserdefRelDesc o1, UserdefRelDesc o2)
		{
			String f1 = o1.getName();
			String f2 = o2.getName();
			int result;
			if(f1 == null)
			{
				if(f2 != null)
                {
                    result = 0;
                }
				else
                {
                    result = 1;
                }
			}
			else
			{
				// A null on just one side, or unequal strings under StringImpl.equals, gives
				// false. Two nulls give true.
				if(f2 == null || !StringImpl.equals(f1, f2))
                {
                    result = 0;
                }
				else
                {
                    result = 1;
                }
			}
			return result != 0;
		}
		
		private static bool eqRel(UserdefRelDesc o1, UserdefRelDesc o2)
		{
			UFUserDefRel f1 = o1.getRel();
			UFUserDefRel f2 = o2.getRel();
			int result;
			if(f1 == null)
			{
				if(f2 != null)
                {
                    result = 0;
                }
				else
                {
                    result = 1;
                }
			}
			else
			{
				// Relations are compared with UFUserDefRel.eq, not reference identity, so distinct
				// but equal relations match.
				if(f2 == null || !f1.eq(f2))
                {
                    result = 0;
                }
				else
                {
                    result = 1;
                }
			}
			return result != 0;
		}
		
		public  override String ToString()
		{
			StringBuilder s = new StringBuilder();
			s.Append("{");
			s.Append("name=");
			s.Append(getName());
			s.Append(", ");
			s.Append("rel=");
			// The rel value is appended through its own ToString inside the braces.
			s.Append(getRel());
			s.Append("}");
			return s.ToString();
		}
		/// <summary> Cached hash code</summary>
		private int hash;
		
		/// <summary> Base type xor mask</summary>
		private const int TYPE_HASH = 1845518640;
		
		/// <summary> Record's name field</summary>
		private readonly System.String name;
		
		/// <summary> Record's rel field</summary>
        private readonly UFUserDefRel rel;
		
		public override int GetHashCode()
		{
			
			// Zero means not yet computed. Because a zero result is stored as TYPE_HASH, the
			// computation is not repeated after the first call.
			if(this.hash == 0)
			{
				int h = TYPE_HASH;
				
				// Example: h starts at TYPE_HASH and is XORed with the name's hash plus its
				// offset. The relation's term is then XORed in, and if the total is 0, TYPE_HASH
				// is stored.
				h ^= StringImpl.hashCode(name) + (-605825061);
				
				// This uses rel's own GetHashCode, so the record's hash follows whatever hash the
				// relation defines.
				h ^= rel.GetHashCode() + 1227387209;
				
				this.hash = h != 0?h:TYPE_HASH;
			}
			
			return this.hash;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The copy is shallow: name and rel are shared with the source, and the cached hash is
			// copied. The ObjectImpl.clone result is not used.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
