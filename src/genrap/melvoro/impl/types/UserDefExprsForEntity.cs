/*
 * Pairs an entity name with the UserDefExprsForEntityDict of that entity's expressions, as one
 * immutable record. UserDefExprsForEntitiesIndex stores these records under entityName, because
 * its getKey reads getEntityName. create checks both fields with SchemaException.ensure, and each
 * setter checks only the field it replaces. The setters return a new record that shares the other
 * field's object. Equality compares the name and then the dictionary, and the cached hash mixes
 * the name's hash with the dictionary's own GetHashCode.
 */
namespace genrap.melvoro.impl.types
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Text;
	/// <summary> Represents a user-defined expressions for entity.</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserDefExprsForEntity:ImmObject
	{
		
		private UserDefExprsForEntity(String entityName, UserDefExprsForEntityDict exprs)
		{
			this.entityName = entityName;
			this.exprs = exprs;
		}
		
		/// <summary> Creates record.</summary>
		/// <returns> created element
		/// </returns>
		public static UserDefExprsForEntity create(String entityName, UserDefExprsForEntityDict exprs)
		{
			int entityNameValid;
			if(entityName == null)
            {
                entityNameValid = 0;
            }
			else
            {
                entityNameValid = 1;
            }

			// The name is checked before the dictionary, so a call with both arguments null
			// reports the name check first.
			SchemaException.ensure(entityNameValid != 0);
			int exprsValid;
			if(exprs == null)
            {
                exprsValid = 0;
            }
			else
            {
                exprsValid = 1;
            }

			SchemaException.ensure(exprsValid != 0);
			return new UserDefExprsForEntity(entityName, exprs);
		}
		
		/// <summary> Gets a record's entityName field</summary>
		/// <returns> field </returns>
		public virtual String getEntityName()
		{
			return entityName;
		}
		
		/// <summary> Gets a record's exprs field</summary>
		/// <returns> field </returns>
		public virtual UserDefExprsForEntityDict getExprs()
		{
			return exprs;
		}
		
		/// <summary> Sets a record's entityName field
		/// </summary>
		/// <returns> created record
		/// </returns>
		public virtual UserDefExprsForEntity setEntityName(String entityName)
		{
			int valid;
			if(entityName == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// The new record reuses the same exprs dictionary object rather than a copy. Only the
			// name differs.
			return new UserDefExprsForEntity(entityName, exprs);
		}
		
		/// <summary> Sets a record's exprs field
		/// </summary>
		/// <returns> created record
		/// </returns>
		public virtual UserDefExprsForEntity setExprs(UserDefExprsForEntityDict exprs)
		{
			int valid;
			if(exprs == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// Mirrors setEntityName: the name string is carried over, and only the dictionary
			// reference changes.
			return new UserDefExprsForEntity(entityName, exprs);
		}
		
		public  override bool Equals(Object obj)
		{
			int result;
			// Non-records and null fail the type test. Everything else is decided by the typed eq.
			if(!(obj is UserDefExprsForEntity) || !eq((UserDefExprsForEntity) obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		public virtual bool eq(UserDefExprsForEntity obj)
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
			// The || short-circuits, so the dictionary, which is compared element by element, is
			// only examined when the names already match.
			if(!eqEntityName(this, obj) || !eqExprs(this, obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		private static bool eqEntityName(UserDefExprsForEntity o1, UserDefExprsForEntity o2)
		{
			String f1 = o1.getEntityName();
			String f2 = o2.getEntityName();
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
				// A null on only one side, or differing strings, makes the result false. Two nulls
				// compare equal.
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
		
		private static bool eqExprs(UserDefExprsForEntity o1, UserDefExprsForEntity o2)
		{
			UserDefExprsForEntityDict f1 = o1.getExprs();
			UserDefExprsForEntityDict f2 = o2.getExprs();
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
				// f1.eq(f2) is the dictionary comparison: equal sizes, then each expression is
				// looked up in the other dictionary by attrKey and compared with UserDefExpr.eq.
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
			s.Append("entityName=");
			s.Append(getEntityName());
			s.Append(", ");
			s.Append("exprs=");
			// Appending the dictionary uses its ToString, which lists its expressions in brackets
			// separated by ", ".
			s.Append(getExprs());
			s.Append("}");
			return s.ToString();
		}
		/// <summary> Cached hash code</summary>
		private int hash;
		
		/// <summary> Base type xor mask</summary>
		private const int TYPE_HASH = (-647621304);
		
		/// <summary> Record's entityName field</summary>
        private readonly String entityName;
		
		/// <summary> Record's exprs field</summary>
        private readonly UserDefExprsForEntityDict exprs;
		
		public override int GetHashCode()
		{
			
			// A zero hash means uncomputed. The stored value is never zero, because a zero result
			// is replaced by TYPE_HASH.
			if(this.hash == 0)
			{
				int h = TYPE_HASH;
				
				// Each field's hash is offset by its own constant before the XOR, so the name and
				// the dictionary contribute under different offsets.
				h ^= StringImpl.hashCode(entityName) + 717310558;
				
				// The dictionary's hash XORs its elements' hashes, so it does not depend on
				// iteration order. Two dictionaries holding the same expressions give this record
				// the same hash.
				h ^= exprs.GetHashCode() + (-1608330802);
				
				this.hash = h != 0?h:TYPE_HASH;
			}
			
			return this.hash;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The caller receives a shallow copy that shares entityName and the exprs dictionary
			// and keeps the cached hash. The ObjectImpl.clone result is discarded.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
