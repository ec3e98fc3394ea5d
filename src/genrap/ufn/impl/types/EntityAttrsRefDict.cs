using java.lang;
namespace genrap.ufn.impl.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	
	/// <summary> Immutable pair of an entity name and its AttrsRefDict.
	/// <p>
	/// To create an instance of this kind, refer to the
	/// <strong>EntityAttrsRefDict.create</strong> method.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityAttrsRefDict
		:  ImmObject
	{
		/// <summary> Constant for the hashCode computation. </summary>
		private const int TYPE_HASH = 994969482;
		
		/// <summary> HashCode value of the structure: the TYPE_HASH constant
		/// is used as an initial value if this field has not yet been
		/// computed; otherwise, is the computed value, which may never be
		/// zero. </summary>
		private int hash;
		
		/// <summary> The field "entity". </summary>
		private readonly System.String entity;
		
		/// <summary> The field "attrsRefDict". </summary>
		private readonly AttrsRefDict attrsRefDict;
		
		/// <summary> Constructor: stores the value of entity in the field
		/// named "entity", and value of attrsRefDict in the field
		/// named "attrsRefDict".
		/// </summary>
		private EntityAttrsRefDict(System.String entity, AttrsRefDict attrsRefDict)
		{
			// Zero marks the hash as not computed; both fields are fixed after construction.
			this.hash = 0;
			this.entity = entity;
			this.attrsRefDict = attrsRefDict;
		}
		
		/* CREATION */
		
		/// <summary> Creation: test the not-null constraint on the fields,
		/// then creates and initializes the instance </summary>
		public static EntityAttrsRefDict create(System.String entity, AttrsRefDict attrsRefDict)
		{
			// Both fields must be non-null; the setters enforce the same rule, so getters never
			// return null for instances built through them.
			SchemaException.ensure(entity != null);
			SchemaException.ensure(attrsRefDict != null);
			return new EntityAttrsRefDict(entity, attrsRefDict);
		}
		
		/* GETTERS */
		
		/// <summary> Gets the field entity </summary>
		public virtual System.String getEntity()
		{
			return this.entity;
		}
		
		/// <summary> Gets the field attrsRefDict </summary>
		public virtual AttrsRefDict getAttrsRefDict()
		{
			return this.attrsRefDict;
		}
		
		/* SETTERS */
		
		/// <summary> Produces a modified version of this, with the field
		/// entity changed to the value entity
		/// </summary>
		public virtual EntityAttrsRefDict setEntity(System.String entity)
		{
			SchemaException.ensure(entity != null);
			// Keeps the current attrsRefDict and changes only the entity; the receiver is not
			// modified.
			return new EntityAttrsRefDict(entity, attrsRefDict);
		}
		
		/// <summary> Produces a modified version of this, with the field
		/// attrsRefDict changed to the value attrsRefDict
		/// </summary>
		public virtual EntityAttrsRefDict setAttrsRefDict(AttrsRefDict attrsRefDict)
		{
			SchemaException.ensure(attrsRefDict != null);
			// Keeps the current entity and changes only attrsRefDict.
			return new EntityAttrsRefDict(entity, attrsRefDict);
		}
		
		/* EQUALS OVERRIDING */
		
		/// <summary> Equality: tests if obj has the same values of this->
		/// Reference equality (==) is tested first. 
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is EntityAttrsRefDict && eq((EntityAttrsRefDict) obj));
		}

		/// <summary> Equality. </summary>
		public virtual bool eq(EntityAttrsRefDict obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Both fields must match; the entity is compared first and short-circuits the
			// AttrsRefDict comparison.
			return eqEntity(this, obj) && eqAttrsRefDict(this, obj);
		}
		
		/// <summary> Field qualified equality. </summary>
		private static bool eqEntity(EntityAttrsRefDict o1, EntityAttrsRefDict o2)
		{
			System.String vo1 = o1.getEntity();
			System.String vo2 = o2.getEntity();
			if (vo1 == null)
			{
				return vo2 == null;
			}
			else if (vo2 == null)
			{
				return false;
			}
			// Ordinal, case-sensitive name comparison.
			return com.ms.vjsharp.lang.StringImpl.equals(vo1, vo2);
		}
		
		/// <summary> Field qualified equality. </summary>
		private static bool eqAttrsRefDict(EntityAttrsRefDict o1, EntityAttrsRefDict o2)
		{
			AttrsRefDict vo1 = o1.getAttrsRefDict();
			AttrsRefDict vo2 = o2.getAttrsRefDict();
			if (vo1 == null)
			{
				return vo2 == null;
			}
			else if (vo2 == null)
			{
				return false;
			}
			// Delegates to AttrsRefDict's own eq for value equality of the attribute references.
			return vo1.eq(vo2);
		}
		
		/// <summary> String conversion of this </summary>
		public override System.String ToString()
		{
			StringBuffer sb;
			sb = new StringBuffer();
			sb.append("{");
			sb.append("entity=");
			sb.append(getEntity());
			sb.append(", ");
			sb.append("attrsRefDict=");
			// Prints the nested dictionary through its own ToString.
			sb.append(getAttrsRefDict());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary> Gets the hash code of this-> </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field is mixed in with its own added constant, so swapping values between
				// fields changes the hash.
				int result = TYPE_HASH;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
				// Calls GetHashCode on attrsRefDict without a null check; the factory and setter
				// guarantee it is non-null.
				result ^= attrsRefDict.GetHashCode() + -988488393;
				// A zero result would be read as "not computed", so TYPE_HASH is stored instead.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
