namespace genrap.melvoro.impl.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	/// <summary>
	/// <p>Represents an immutable element with one component
	/// (<code>entityName</code>).<br>Elements of this type are
	/// dictionary elements keyed by the <code>entityName</code>.</p>
	/// </summary>
	/// <seealso cref="UserDefRelsForEntitiesIndex"></seealso>
	public class UserDefRelForEntityElem : ImmObject
	{
		/// <summary>Type hash for this type</summary>
		private const int TYPE_HASH = 2036786140;

		/// <summary>hash</summary>
		private int hash;

		/// <summary>Entity name</summary>
		private readonly System.String entityName;

		/// <summary>Private constructor that is used to create internally new instances</summary>
		/// <param name="entityName">entity name</param>
		private UserDefRelForEntityElem(System.String entityName)
		{
			hash = 0;
			this.entityName = entityName;
		}

		/// <summary>Creates an instance with a specified entity name.</summary>
		/// <param name="entityName">entityName</param>
		/// <returns> UserDefRelForEntityElem instance</returns>
		public static UserDefRelForEntityElem create(System.String entityName)
		{
			// A null entity name is rejected, because the index uses it as the key.
			SchemaException.ensure(entityName != null);
			return new UserDefRelForEntityElem(entityName);
		}

		/// <summary>Gets the entity name</summary>
		/// <returns>entity name</returns>
		public virtual System.String getEntityName()
		{
			return entityName;
		}

		/// <summary>Sets the entity name</summary>
		/// <returns> new UserDefRelForEntityElem instance with a modified entity name</returns>
		public virtual UserDefRelForEntityElem setEntityName(System.String entityName)
		{
			SchemaException.ensure(entityName != null);
			// Returns a new instance; the current one keeps its name.
			return new UserDefRelForEntityElem(entityName);
		}

		/// <summary>Test two instances of this type for equality.</summary>
		/// <returns> true if objects are identical, false otherwise</returns>
		public override bool Equals(System.Object obj)
		{
			return obj is UserDefRelForEntityElem && eq((UserDefRelForEntityElem) obj);
		}

		/// <summary>Test two instances of this type for equality.</summary>
		/// <param name="obj">object to compare with</param>
		/// <returns>true if objects are identical, false otherwise</returns>
		public virtual bool eq(UserDefRelForEntityElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Identity is the entity name only.
			return eqEntityName(this, obj);
		}

		private static bool eqEntityName(UserDefRelForEntityElem o1, UserDefRelForEntityElem o2)
		{
			System.String s1 = o1.getEntityName();
			System.String s2 = o2.getEntityName();
			// Two null names count as equal; otherwise the names are compared with ordinal string
			// equality.
			return (s1 == null)?(!(s2 != null)):(!(s2 == null || !((System.String) s1).Equals((System.Object) s2)));
		}

		/// <summary>Returns the string representation of the UserDefRelForEntityElem</summary>
		/// <returns>string representation of the UserDefRelForEntityElem</returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("entityName=");
			sb.Append(getEntityName());
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>Method returns a hashcode for this object.</summary>
		/// <returns>hashcode value</returns>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Seeded with TYPE_HASH so elements of different types with the same name tend to
				// hash apart.
				int h = TYPE_HASH;
				// The sum wraps on overflow, since C# integer arithmetic is unchecked by default.
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558);
				// A zero result is replaced by TYPE_HASH because zero means "not computed yet".
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
    }
}
