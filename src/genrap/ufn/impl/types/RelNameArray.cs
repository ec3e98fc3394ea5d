using java.lang;
namespace genrap.ufn.impl.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	
	
	/// <summary> Immutable version of a ArrayList with values of type
	/// String.
	/// <p>
	/// To create an empty data structure of this kind, refer to the
	/// <strong>RelNameArray.EMPTY</strong> field.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelNameArray
		:  ImmObject
	{
		/// <summary> Empty immutable array instance.  </summary>
		public static readonly RelNameArray EMPTY = new RelNameArray();
		
		/// <summary> This is the actual representation of this. </summary>
		private readonly ObjectArray arr;
		
		/// <summary> Initializes this.arr with arr. </summary>
		private RelNameArray(ObjectArray arr)
		{
			// No cached hash here; GetHashCode and equality delegate to the ObjectArray.
			this.arr = arr;
		}
		
		/// <summary> Initializes an empty RelNameArray instance. </summary>
		public RelNameArray():this(ObjectArray.ZERO)
		{
		}
		
		/* EQUALS EFFECTIVE AND */
		
		/// <summary> Equality. </summary>
		public virtual bool eq(RelNameArray obj)
		{
			// Throws NullReferenceException for a null obj, unlike the dictionaries' eq; Equals
			// avoids this through its type test.
			return arr.Equals(obj.arr);
		}
		
		/* EQUALS OVERRIDING */
		
		/// <summary> Equality. </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is RelNameArray && eq((RelNameArray) obj));
		}

		/* BASIC METHODS */
		
		/// <summary> Returns the number of elements in this-> </summary>
		public virtual int size()
		{
			return arr.size();
		}
		
		/// <summary> Appends a new element elem to the
		/// end of this-> </summary>
		public virtual RelNameArray add(System.String elem)
		{
			// Null names are rejected by add, put and insert, so get never returns null for values
			// added through them.
			SchemaException.ensure(elem != null);
			return new RelNameArray(arr.add(elem));
		}
		
		/// <summary> Replaces the index i element
		/// with elem in this-> </summary>
		public virtual RelNameArray put(int i, System.String elem)
		{
			SchemaException.ensure(elem != null);
			// Index checking is left to ObjectArray.put.
			return new RelNameArray(arr.put(i, elem));
		}
		
		/// <summary> Inserts a new element elem
		/// inside this, at position pos. </summary>
		public virtual RelNameArray insert(int pos, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new RelNameArray(arr.insert(pos, elem));
		}
		
		/// <summary> Removes the element of this indexed
		/// by index. </summary>
		public virtual RelNameArray remove(int index)
		{
			// Index checking is left to ObjectArray.remove.
			return new RelNameArray(arr.remove(index));
		}
		
		/// <summary> The element at index oldpos
		/// is removed and reinserted at index newpos. </summary>
		public virtual RelNameArray move(int oldpos, int newpos)
		{
			return new RelNameArray(arr.move(oldpos, newpos));
		}

		/// <summary> Concatenates this with obj
		/// and returns the concatenated array,
		/// which may be identical to this if obj.size() == 0 </summary>
		public virtual RelNameArray concat(RelNameArray obj)
		{
			RelNameArray result = this;
			int i;
			// Each add builds a new array, so concatenating n names creates n intermediate
			// instances; an empty obj returns this itself.
			for (i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		/// <summary> Gets the element at position ix in this. </summary>
		public virtual System.String get(int ix)
		{
			// Cast always succeeds because only strings are stored.
			return (System.String) arr.get(ix);
		}
		
		/// <summary> Tests the presence of a value in this-> </summary>
		public virtual int find(System.String elem)
		{
			// Returns the position reported by ObjectArray.find, not a boolean.
			return arr.find(elem);
		}
		
		/* TOSTRING */
		
		/// <summary> String conversion of this </summary>
		public override System.String ToString()
		{
			StringBuffer sb;
			int i;
			sb = new StringBuffer();
			sb.append("[");
			for (i = 0; i < size(); i++)
			{
				sb.append(get(i));
				// No separator after the last element; an empty array prints as "[]".
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		/* HASHCODE */
		
		/// <summary> Gets the hash code of this-> </summary>
		public override int GetHashCode()
		{
			// Delegated so that equal arrays hash the same, consistent with eq.
			return arr.GetHashCode();
		}
	}
}
