/*
 * Refers to a property by name as an immutable value with one readonly string field. Instances are
 * built only through create or setPropertyName, which pass the name's null check to
 * SchemaException.ensure first. Equals, eq and GetHashCode all derive from that name, so two
 * references with the same name compare and hash alike even when they are different objects.
 */
namespace genrap.melvoro.impl.types
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Text;
	/// <summary> Represents a reference to a property by its name
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFPropertyRef:ImmObject
	{
		
		private UFPropertyRef(String propertyName)
		{
			this.propertyName = propertyName;
		}
		
		/// <summary> Creates property reference.</summary>
		/// <param name="propertyName">property name
		/// </param>
		/// <returns> created reference
		/// </returns>
		public static UFPropertyRef create(String propertyName)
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
			return new UFPropertyRef(propertyName);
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
		public virtual UFPropertyRef setPropertyName(String propertyName)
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
			// This is not a mutator. It builds a separate reference with the new name, and the
			// receiver keeps its own.
			return new UFPropertyRef(propertyName);
		}
		
		public  override bool Equals(Object obj)
		{
			int result;
			// The type test comes first, so the cast to UFPropertyRef is only reached when it
			// cannot fail.
			if(!(obj is UFPropertyRef) || !eq((UFPropertyRef) obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		public virtual bool eq(UFPropertyRef obj)
		{
			if(obj == null)
            {
                return false;
            }

			// Same-reference shortcut: it skips the string comparison when an instance is compared
			// with itself.
			if(this == obj)
            {
                return true;
            }

			return eqPropertyName(this, obj);
		}
		
		private static bool eqPropertyName(UFPropertyRef o1, UFPropertyRef o2)
		{
			String f1 = o1.getPropertyName();
			String f2 = o2.getPropertyName();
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
				// The name is compared with StringImpl.equals only once both sides are known to be
				// non-null. A null on exactly one side yields false.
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
		private const int TYPE_HASH = 6889261;
		
		/// <summary> Property name</summary>
		private readonly System.String propertyName;
		
		public override int GetHashCode()
		{
			
			// The hash field is 0 until first use. The stored result is never 0, because a zero
			// XOR is swapped for TYPE_HASH, so the check recomputes nothing after the first call.
			if(this.hash == 0)
			{
				int h = TYPE_HASH;
				
				// Only the name feeds the hash, which matches eq comparing only the name. Equal
				// references therefore always hash equal.
				h ^= StringImpl.hashCode(propertyName) + 702277456;
				
				this.hash = h != 0?h:TYPE_HASH;
			}
			
			return this.hash;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The returned object is base.MemberwiseClone's shallow copy. It shares the
			// propertyName string and copies the cached hash; the ObjectImpl.clone result is
			// ignored.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
