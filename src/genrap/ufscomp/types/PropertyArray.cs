using System;
using genrap.ufscomp.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ufscomp.types
	{
		/// <summary> Property array.</summary>
		public class PropertyArray:ImmObject
		{
			/// <summary>
			/// The shared empty value.
			/// </summary>
			public static readonly PropertyArray EMPTY = new PropertyArray();
			private readonly ObjectArray arr;
			
			
			/// <summary> NOT ACCESSIBLE</summary>
			private PropertyArray(ObjectArray arr)
			{
				// The array is shared without copying. This is sound only because every mutator
				// returns a new wrapper around a new ObjectArray.
				this.arr = arr;
			}

		    /// <summary> Creates new empty array.</summary>
			public PropertyArray():this(ObjectArray.ZERO)
			{
			}
			
			/// <summary> Tests structural equality.</summary>
			public virtual bool eq(PropertyArray obj)
			{
				// Dereferences obj with no null check, so a null argument throws. Equals only ever
				// passes a non-null value here.
				return this.arr.Equals(obj.arr);
			}
			
			/// <summary> Tests structural equality.</summary>
			public override bool Equals(System.Object obj)
			{
				return obj is PropertyArray && eq((PropertyArray) obj);
			}
			
			/// <summary> Returns array size.</summary>
			/// <returns> array size.
			/// </returns>
			public virtual int size()
			{
				return this.arr.size();
			}
			
			/// <summary> Inserts element at the end of the array (append).
			/// NOT ACCESSIBLE From Schema
			/// </summary>
			/// <param name="elem">element
			/// </param>
			/// <returns> new array with added element
			/// </returns>
			public virtual PropertyArray add(Property elem)
			{
				SchemaException.ensure(elem != null);
				// The wrapped array's add returns a new array, so this instance keeps its contents
				// and the caller must use the result.
				return new PropertyArray(this.arr.add(elem));
			}
			
			/// <summary> Replaces element at given position by new given element.</summary>
			/// <returns> new array with added element
			/// </returns>
			public virtual PropertyArray put(int i, Property elem)
			
			{
				SchemaException.ensure(elem != null);
				// Elements are never null, because every path that stores one checks it first.
				return new PropertyArray(this.arr.put(i, elem));
			}
			
			/// <summary> Inserts element at given position.
			/// NOT ACCESSIBLE From Schema
			/// </summary>
			/// <param name="pos">insert position
			/// </param>
			/// <param name="elem">element
			/// </param>
			/// <returns> new array with added element
			/// </returns>
			public virtual PropertyArray insert(int pos, Property elem)
			{
				SchemaException.ensure(elem != null);
				return new PropertyArray(this.arr.insert(pos, elem));
			}
			
			/// <summary> Removes element at given index.
			/// NOT ACCESSIBLE From Schema
			/// </summary>
			/// <param name="index">index
			/// </param>
			/// <returns> new array with removed element
			/// </returns>
			public virtual PropertyArray remove(int index)
			{
				// The range of the index is left to the underlying ObjectArray to check.
				return new PropertyArray(this.arr.remove(index));
			}
			
			/// <summary> Moves element from given position to another position.</summary>
			/// <param name="oldpos">position of element to move
			/// </param>
			/// <param name="newpos">new position
			/// </param>
			/// <returns> new array with moved element
			/// </returns>
			public virtual PropertyArray move(int oldpos, int newpos)
			
			{
				return new PropertyArray(this.arr.move(oldpos, newpos));
			}
			
			/// <summary> Concatenates two arrays.
			/// NOT ACCESSIBLE From Schema
			/// </summary>
			/// <param name="obj">arrray to concatenate
			/// </param>
			/// <returns> new array with concatenated arrayies
			/// </returns>
			public virtual PropertyArray concat(PropertyArray obj)
			{
				// Appends one element at a time. Each step allocates a new array, so joining n
				// elements makes n intermediate arrays. An empty obj returns this same instance.
				PropertyArray res = this;
				for (int i = 0; i < obj.size(); i++)
				{
					res = res.add(obj.get(i));
				}
				return res;
			}
			
			/// <summary> Retrieves element from given index.</summary>
			/// <returns> retrieved element
			/// </returns>
			public virtual Property get(int ix)
			
			{
				// Elements can be cast back to Property because every insertion path only accepts
				// Property.
				return (Property) this.arr.get(ix);
			}
			
			/// <summary> Returns index of first occurence of element in the array.</summary>
			/// <param name="elem">element
			/// </param>
			/// <returns> first index of elem or -1 if not found
			/// </returns>
			public virtual int find(Property elem)
			{
				// The search uses the element equality of the underlying ObjectArray.
				return this.arr.find(elem);
			}
			
			/// <summary> Returns string representation of this object.</summary>
			/// <returns> string representation of this object
			/// </returns>
			public override System.String ToString()
			{
				System.Text.StringBuilder sBuf = new System.Text.StringBuilder();
				sBuf.Append("[");
				for (int i = 0; i < this.size(); i++)
				{
					sBuf.Append(this.get(i));
					// A separator is written after every element except the last. For example, a
					// list of 2 prints as "[a, b]".
					if (i < this.size() - 1)
						sBuf.Append(", ");
				}
				sBuf.Append("]");
				return sBuf.ToString();
			}
			
			/// <summary> GetHashCode</summary>
			public override int GetHashCode()
			{
				// Hashing is delegated to the underlying array, so it stays consistent with eq,
				// which also delegates.
				return this.arr.GetHashCode();
			}
			
			/// <summary> Returns a clone of this objects.
			/// THROWS CloneNotSupportedException
			/// </summary>
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
}
