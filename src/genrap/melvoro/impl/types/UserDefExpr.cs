/*
 * Wraps one attrKey string as an immutable user-defined expression. UserDefExprsForEntityDict
 * stores each expression under that attrKey, because the dictionary's getKey reads getAttrKey.
 * Construction goes through create or setAttrKey, each validating the key with
 * SchemaException.ensure. Equality and hashing depend only on attrKey, so equal keys make equal
 * expressions, and the dictionary's eq relies on that when it compares elements.
 */
namespace genrap.melvoro.impl.types
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Text;
	/// <summary> Represents a user-defined expression identified by its attribute key.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserDefExpr:ImmObject
	{
		
		private UserDefExpr(String attrKey)
		{
			this.attrKey = attrKey;
		}
		
		/// <summary> Creates user-defined expression.</summary>
		/// <param name="attrKey">key of the user-defined expression
		/// </param>
		/// <returns> created expression
		/// </returns>
		public static UserDefExpr create(String attrKey)
		{
			int valid;
			if(attrKey == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			return new UserDefExpr(attrKey);
		}
		
		/// <summary> Gets a record's attrKey field</summary>
		/// <returns> field </returns>
		public virtual String getAttrKey()
		{
			return attrKey;
		}
		
		/// <summary> Sets a record's attrKey field
		/// </summary>
		/// <returns> created record
		/// </returns>
		public virtual UserDefExpr setAttrKey(String attrKey)
		{
			int valid;
			if(attrKey == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// Produces a new expression with the given key. The original's readonly attrKey is
			// untouched.
			return new UserDefExpr(attrKey);
		}
		
		public  override bool Equals(Object obj)
		{
			int result;
			// Rejects null and other types before the cast, then delegates to the typed eq.
			if(!(obj is UserDefExpr) || !eq((UserDefExpr) obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		public virtual bool eq(UserDefExpr obj)
		{
			if(obj == null)
            {
                return false;
            }

			if(this == obj)
            {
                return true;
            }

			// Past the null and identity checks, the only compared state is attrKey.
			return eqAttrKey(this, obj);
		}
		
		private static bool eqAttrKey(UserDefExpr o1, UserDefExpr o2)
		{
			String f1 = o1.getAttrKey();
			String f2 = o2.getAttrKey();
			int result;
			// Null-safe on both sides: two null keys are equal, and a null on only one side makes
			// the result false.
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
		
		public  override String ToString()
		{
			StringBuilder s = new StringBuilder();
			s.Append("{");
			s.Append("attrKey=");
			s.Append(getAttrKey());
			s.Append("}");
			return s.ToString();
		}
		/// <summary> Cached hash code</summary>
		private int hash;
		
		/// <summary> Base type xor mask</summary>
		private const int TYPE_HASH = (-1384992465);
		
		/// <summary> Key of the user-defined expression</summary>
		private readonly String attrKey;
		
		public override int GetHashCode()
		{
			
			// 0 marks an uncomputed hash. A computed 0 is stored as TYPE_HASH, so the cache never
			// looks empty again once it is filled.
			if(this.hash == 0)
			{
				int h = TYPE_HASH;
				
				// Example: when the key's hash plus 1216420702 happens to equal TYPE_HASH, h
				// becomes 0 and the following step stores TYPE_HASH.
				h ^= StringImpl.hashCode(attrKey) + 1216420702;
				
				this.hash = h != 0?h:TYPE_HASH;
			}
			
			return this.hash;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone's result is unused. The copy returned is shallow, sharing attrKey
			// and carrying over the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
