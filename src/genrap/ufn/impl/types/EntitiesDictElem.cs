using java.lang;
namespace genrap.ufn.impl.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	
	/// <summary> Immutable element of an EntitiesDict, keyed by its
	/// entity name.
	/// <p>
	/// To create an instance of this kind, refer to the
	/// <strong>EntitiesDictElem.create</strong> method.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntitiesDictElem
		:  ImmObject
	{
		/// <summary> Constant for the hashCode computation. </summary>
		private const int TYPE_HASH = 411754342;
		
		/// <summary> HashCode value of the structure: the TYPE_HASH constant
		/// is used as an initial value if this field has not yet been
		/// computed; otherwise, is the computed value, which may never be
		/// zero. </summary>
		private int hash;
		
		/// <summary> The field "entityName". </summary>
		private readonly System.String entityName;
		
		/// <summary> Constructor: stores the value of entityName in the field
		/// named "entityName".
		/// </summary>
		private EntitiesDictElem(System.String entityName)
		{
			// Zero marks the hash as not yet computed; the name is fixed for the life of the
			// instance.
			this.hash = 0;
			this.entityName = entityName;
		}
		
		/* CREATION */
		
		/// <summary> Creation: test the not-null constraint on the fields,
		/// then creates and initializes the instance </summary>
		public static EntitiesDictElem create(System.String entityName)
		{
			// Null names are rejected here and in setEntityName, so getEntityName never returns
			// null for instances built through these methods.
			SchemaException.ensure(entityName != null);
			return new EntitiesDictElem(entityName);
		}
		
		/* GETTERS */
		
		/// <summary> Gets the field entityName </summary>
		public virtual System.String getEntityName()
		{
			return this.entityName;
		}
		
		/* SETTERS */
		
		/// <summary> Produces a modified version of this, with the field
		/// entityName changed to the value entityName
		/// </summary>
		public virtual EntitiesDictElem setEntityName(System.String entityName)
		{
			// Builds a fresh element; the receiver is not modified and its cached hash stays
			// valid.
			SchemaException.ensure(entityName != null);
			return new EntitiesDictElem(entityName);
		}
		
		/* EQUALS OVERRIDING */
		
		/// <summary> Equality: tests if obj has the same values of this->
		/// Reference equality (==) is tested first. 
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is EntitiesDictElem && eq((EntitiesDictElem) obj));
		}

		/// <summary> Equality. </summary>
		public virtual bool eq(EntitiesDictElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Value equality on entityName alone, so two separately created elements with the same
			// name are equal.
			return eqEntityName(this, obj);
		}
		
		/// <summary> Field qualified equality. </summary>
		private static bool eqEntityName(EntitiesDictElem o1, EntitiesDictElem o2)
		{
			System.String vo1 = o1.getEntityName();
			System.String vo2 = o2.getEntityName();
			// Null handling mirrors the dictionaries' eqElem, though the factory never lets a null
			// name in.
			if (vo1 == null)
			{
				return vo2 == null;
			}
			else if (vo2 == null)
			{
				return false;
			}
			// Ordinal, case-sensitive comparison of the names.
			return com.ms.vjsharp.lang.StringImpl.equals(vo1, vo2);
		}

		/// <summary> String conversion of this </summary>
		public override System.String ToString()
		{
			StringBuffer sb;
			sb = new StringBuffer();
			sb.append("{");
			sb.append("entityName=");
			// A null name would print as "null" by StringBuffer.append.
			sb.append(getEntityName());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary> Gets the hash code of this-> </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starting from TYPE_HASH and adding a per-field constant keeps this hash from
				// matching that of another element type with the same name.
				int result = TYPE_HASH;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558;
				// Zero is reserved for "not computed", so TYPE_HASH replaces a zero result.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
