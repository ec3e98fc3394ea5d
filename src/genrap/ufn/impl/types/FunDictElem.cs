using java.lang;
namespace genrap.ufn.impl.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	
	
	/// <summary> Immutable element of a FunsDict, keyed by its
	/// function name.
	/// <p>
	/// To create an instance of this kind, refer to the
	/// <strong>FunDictElem.create</strong> method.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FunDictElem
		:  ImmObject
	{
		/// <summary> Constant for the hashCode computation. </summary>
		private const int TYPE_HASH = 187886308;
		
		/// <summary> HashCode value of the structure: the TYPE_HASH constant
		/// is used as an initial value if this field has not yet been
		/// computed; otherwise, is the computed value, which may never be
		/// zero. </summary>
		private int hash;
		
		/// <summary> The field "funName". </summary>
		private readonly System.String funName;
		
		/// <summary> Constructor: stores the value of funName in the field
		/// named "funName".
		/// </summary>
		private FunDictElem(System.String funName)
		{
			// Zero marks the hash as not yet computed; the name is fixed for the life of the
			// instance.
			this.hash = 0;
			this.funName = funName;
		}
		
		/* CREATION */
		
		/// <summary> Creation: test the not-null constraint on the fields,
		/// then creates and initializes the instance </summary>
		public static FunDictElem create(System.String funName)
		{
			// Null names are rejected here and in setFunName, since the name becomes the key in
			// FunsDict.
			SchemaException.ensure(funName != null);
			return new FunDictElem(funName);
		}
		
		/* GETTERS */
		
		/// <summary> Gets the field funName </summary>
		public virtual System.String getFunName()
		{
			return this.funName;
		}
		
		/* SETTERS */
		
		/// <summary> Produces a modified version of this, with the field
		/// funName changed to the value funName
		/// </summary>
		public virtual FunDictElem setFunName(System.String funName)
		{
			SchemaException.ensure(funName != null);
			// Builds a fresh element; the receiver and its cached hash are unchanged.
			return new FunDictElem(funName);
		}
		
		/* EQUALS OVERRIDING */
		
		/// <summary> Equality: tests if obj has the same values of this->
		/// Reference equality (==) is tested first. 
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is FunDictElem && eq((FunDictElem) obj));
		}

		/// <summary> Equality. </summary>
		public virtual bool eq(FunDictElem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equality rests only on funName.
			return eqFunName(this, obj);
		}
		
		/// <summary> Field qualified equality. </summary>
		private static bool eqFunName(FunDictElem o1, FunDictElem o2)
		{
			System.String vo1 = o1.getFunName();
			System.String vo2 = o2.getFunName();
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
			sb.append("funName=");
			sb.append(getFunName());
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
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(funName) + 1381008730;
				// Zero is reserved for "not computed", so TYPE_HASH replaces a zero result.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
