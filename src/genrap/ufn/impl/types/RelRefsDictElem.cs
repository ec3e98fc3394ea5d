using java.lang;
namespace genrap.ufn.impl.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	
	/// <summary> Immutable element of a RelRefsDict, keyed by its
	/// relation name.
	/// <p>
	/// To create an instance of this kind, refer to the
	/// <strong>RelRefsDictElem.create</strong> method.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelRefsDictElem
		:  ImmObject
	{
		/// <summary> Constant for the hashCode computation. </summary>
		private const int TYPE_HASH = -1562155554;
		
		/// <summary> HashCode value of the structure: the TYPE_HASH constant
		/// is used as an initial value if this field has not yet been
		/// computed; otherwise, is the computed value, which may never be
		/// zero. </summary>
		private int hash;
		
		/// <summary> The field "relName". </summary>
		private readonly System.String relName;
		
		/// <summary> Constructor: stores the value of relName in the field
		/// named "relName".
		/// </summary>
		private RelRefsDictElem(System.String relName)
		{
			// Zero marks the hash as not yet computed; the name is fixed for the life of the
			// instance.
			this.hash = 0;
			this.relName = relName;
		}
		
		/* CREATION */
		
		/// <summary> Creation: test the not-null constraint on the fields,
		/// then creates and initializes the instance </summary>
		public static RelRefsDictElem create(System.String relName)
		{
			// Null names are rejected here and in setRelName, since the name is the RelRefsDict
			// key.
			SchemaException.ensure(relName != null);
			return new RelRefsDictElem(relName);
		}
		
		/* GETTERS */
		
		/// <summary> Gets the field relName </summary>
		public virtual System.String getRelName()
		{
			return this.relName;
		}
		
		/* SETTERS */
		
		/// <summary> Produces a modified version of this, with the field
		/// relName changed to the value relName
		/// </summary>
		public virtual RelRefsDictElem setRelName(System.String relName)
		{
			SchemaException.ensure(relName != null);
			// Builds a fresh element; the receiver is unchanged.
			return new RelRefsDictElem(relName);
		}
		
		/* EQUALS OVERRIDING */
		
		/// <summary> Equality: tests if obj has the same values of this->
		/// Reference equality (==) is tested first. 
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is RelRefsDictElem && eq((RelRefsDictElem) obj));
		}

		/// <summary> Equality. </summary>
		public virtual bool eq(RelRefsDictElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equality rests only on relName.
			return eqRelName(this, obj);
		}
		
		/// <summary> Field qualified equality. </summary>
		private static bool eqRelName(RelRefsDictElem o1, RelRefsDictElem o2)
		{
			System.String vo1 = o1.getRelName();
			System.String vo2 = o2.getRelName();
			if (vo1 == null)
			{
				return vo2 == null;
			}
			else if (vo2 == null)
			{
				return false;
			}
			// Ordinal, case-sensitive comparison.
			return com.ms.vjsharp.lang.StringImpl.equals(vo1, vo2);
		}

		/// <summary> String conversion of this </summary>
		public override System.String ToString()
		{
			StringBuffer sb;
			sb = new StringBuffer();
			sb.append("{");
			sb.append("relName=");
			sb.append(getRelName());
			sb.append("}");
			return sb.ToString();
		}

		/// <summary> Gets the hash code of this-> </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// TYPE_HASH plus a field constant keeps this hash distinct from other single-name
				// element types holding the same string.
				int result = TYPE_HASH;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(relName) + -1313762444;
				// Zero is reserved for "not computed", so TYPE_HASH replaces a zero result.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
