/*
 * Immutable ordered list of IconMapping values built on an ObjectArray. Every change (add, put,
 * insert, remove, move, concat) returns a new list made by the backing array's matching operation,
 * so earlier lists stay valid. Reads go through get and find. Equality and hashing are delegated
 * to the backing array.
 */
namespace genrap.config.ui.types
{
	
	
	using schema.runtime.datatypes;
	using ocean.common;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;

	/// <summary>!classdoc!
	/// <p>schema type IconMappings</p>
	/// </summary>
	public class IconMappings : System.Object, ImmObject
	{
		
		private readonly ObjectArray arr;
		
		private IconMappings(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public IconMappings()
				: this(ObjectArray.ZERO)
		{
		}
		
		/// <param name="obj"> != null</param>
		public virtual System.Boolean eq(IconMappings obj)
		{
			// Two lists are equal when their backing arrays are equal, as decided by
			// ObjectArray.Equals.
			return this.arr.Equals(obj.arr);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is IconMappings && eq((IconMappings) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		public virtual IconMappings add(IconMapping elem)
		{
			SchemaException.ensure(elem != null);
			return new IconMappings(this.arr.add(elem));
		}
		
		/// <param name="i"> >= 0 &&
		///  < this.size ()
		/// </param>
		/// <param name="elem"> != null
		/// </param>
		public virtual IconMappings put(int i, IconMapping elem)
		{
			SchemaException.ensure(elem != null);
			// Replaces the element at i; only elem is checked here.
			return new IconMappings(this.arr.put(i, elem));
		}
		
		/// <param name="pos"> >= 0 &&
		///  <= this.size ()
		/// </param>
		/// <param name="elem"> != null
		/// </param>
		public virtual IconMappings insert(int pos, IconMapping elem)
		{
			SchemaException.ensure(elem != null);
			return new IconMappings(this.arr.insert(pos, elem));
		}
		
		/// <param name="index"> >= 0 && 
		///  < this.size ()
		/// </param>
		public virtual IconMappings remove(int index)
		{
			return new IconMappings(this.arr.remove(index));
		}
		
		/// <param name="oldpos"> >= 0 &&
		///  < this.size ()
		/// </param>
		/// <param name="newpos"> >= 0 &&
		///  < this.size ()
		/// </param>
		public virtual IconMappings move(int oldpos, int newpos)
		{
			return new IconMappings(this.arr.move(oldpos, newpos));
		}
		
		public virtual IconMappings concat(IconMappings obj)
		{
			// Starts from this list and adds obj's elements one at a time in order, so [a,
			// b].concat([c]) gives [a, b, c]. If obj is empty, this same instance is returned.
			IconMappings dest = this;
			{
				for (int _ix = 0; _ix < obj.size(); _ix++)
				{
					// Each add builds a new intermediate list and rejects a null element.
					dest = dest.add(obj.get(_ix));
				}
			}
			return dest;
		}
		
		/// <param name="ix"> >= 0 &&
		///  < this.size ()
		/// </param>
		public virtual IconMapping get(int ix)
		{
			// Casts back from object; elements can only enter through add, put or insert, and all
			// of these are typed as IconMapping.
			return (IconMapping) this.arr.get(ix);
		}

		/// <param name="elem"> != null
		/// </param>
		public virtual int find(IconMapping elem)
		{
			// Searches with the backing array; what is returned when elem is absent is decided by
			// ObjectArray.find.
			return this.arr.find(elem);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			{
				for (int i = 0; i < size(); i++)
				{
					buf.Append(get(i));
					if (i < size() - 1)
					{
						buf.Append(", ");
					}
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		public virtual System.Object MemberwiseClone()
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// EMPTY has no initializer, so this is the only place it is set.
		/// </summary>
		static IconMappings()
		{
			{
				EMPTY = new IconMappings();
			}
		}

		public static readonly IconMappings EMPTY;
	}
}
