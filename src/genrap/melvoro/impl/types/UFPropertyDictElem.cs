/*
 * Holds one property name as an immutable value that UFPropertyDict stores under that same name,
 * since the dictionary's key for an element is getPropertyName. New instances come only from
 * create or setPropertyName, and each hands a null check to SchemaException.ensure before calling
 * the private constructor. Equality and the cached hash depend on the name alone, so two elements
 * with equal names stand in for each other as dictionary values.
 */
namespace genrap.melvoro.impl.types
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Text;
	/// <summary> Represents an element of a property dictionary, identified by its property name.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFPropertyDictElem:ImmObject
	{
		
		private UFPropertyDictElem(String propertyName)
		{
			this.propertyName = propertyName;
		}
		
		/// <summary> Creates elements.</summary>
		/// <returns> created element
		/// </returns>
		public static UFPropertyDictElem create(String propertyName)
		{
			int valid;
			if(propertyName == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			return new UFPropertyDictElem(propertyName);
		}
		
		/// <summary> Gets a record's name field</summary>
		/// <returns> field </returns>
		public virtual String getPropertyName()
		{
			return propertyName;
		}
		
		/// <summary> Sets a record's name field
		/// </summary>
		/// <returns> created record
		/// </returns>
		public virtual UFPropertyDictElem setPropertyName(String propertyName)
		{
			int valid;
			if(propertyName == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// Returns a new element and leaves this one unchanged, because propertyName is
			// readonly and no other state exists.
			return new UFPropertyDictElem(propertyName);
		}
		
		public  override bool Equals(Object obj)
		{
			int result;
			// Null or any other type is unequal. Only a UFPropertyDictElem reaches the typed eq.
			if(!(obj is UFPropertyDictElem) || !eq((UFPropertyDictElem) obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		public virtual bool eq(UFPropertyDictElem obj)
		{
			if(obj == null)
            {
                return false;
            }

			if(this == obj)
            {
                return true;
            }

			// After the null and same-reference shortcuts, the result rests only on the name
			// comparison.
			return eqPropertyName(this, obj);
		}
		
		private static bool eqPropertyName(UFPropertyDictElem o1, UFPropertyDictElem o2)
		{
			String f1 = o1.getPropertyName();
			String f2 = o2.getPropertyName();
			int result;
			// Two null names count as equal and one null name as unequal, so the comparison never
			// dereferences null.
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
			s.Append("propertyName=");
			s.Append(getPropertyName());
			s.Append("}");
			return s.ToString();
		}
		/// <summary> Cached hash code</summary>
		private int hash;
		
		/// <summary> Base type xor mask</summary>
		private const int TYPE_HASH = 854190603;
		
		/// <summary> Record's name field</summary>
        private readonly String propertyName;
		
		public override int GetHashCode()
		{
			
			// Zero means the hash is not computed yet. A zero result is replaced by TYPE_HASH
			// before it is stored, so later calls reuse the cached value.
			if(this.hash == 0)
			{
				int h = TYPE_HASH;
				
				// Example: if the name's hash plus 702277456 equals TYPE_HASH, the XOR gives 0 and
				// the next step stores TYPE_HASH instead.
				h ^= StringImpl.hashCode(propertyName) + 702277456;
				
				this.hash = h != 0?h:TYPE_HASH;
			}
			
			return this.hash;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded. The caller gets the shallow copy from
			// base.MemberwiseClone, which shares the name string and keeps the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
