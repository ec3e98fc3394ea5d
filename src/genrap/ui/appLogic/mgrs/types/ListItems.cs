/*
 * Immutable list of ListItem values backed by a ListObjectArray. EMPTY and the public constructor
 * both start from ListObjectArray.ZERO. Each add wraps whatever array arr.add returns in a new
 * ListItems. Equality and hashing are delegated to that wrapped array.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ListItems : schema.runtime.datatypes.ImmObject
	{
		//--------------------------------------------------------
		// Constants
		//--------------------------------------------------------

		public static readonly ListItems EMPTY = new ListItems();

		//------------------------------------------------------
		// Explicit fields
		//------------------------------------------------------

		private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

		//--------------------------------------------------------
		// Constructors
		//--------------------------------------------------------

		private ListItems(schema.runtime.@internal.datatypes.ListObjectArray arr) : base()
		{
			// Only the public constructor and add reach this, so arr comes either from ZERO or
			// from a previous arr.add.
			this.arr = arr;
		}

		public ListItems() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
		{
		}
    
		//--------------------------------------------------------
		// Object methods
		//--------------------------------------------------------

		public virtual bool eq(ListItems obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else
			{
				// Once the null and identity shortcuts are passed, equality is decided entirely by
				// the wrapped array's Equals.
				return arr.Equals(obj.arr);
			}
		}

		public override bool Equals(object obj)
		{
			return ((obj is ListItems)?((bool)eq((ListItems)obj)):(bool)false);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual ListItems add(ListItem elem)
		{
			// Null elements are refused before they reach the array, so entries stored through add
			// can be cast back to ListItem by get.
			schema.runtime.err.SchemaException.ensure(elem != null);

			return new ListItems(arr.add(elem));
		}

		public virtual genrap.ui.appLogic.mgrs.types.ListItem get(int ix)
		{
			// The cast relies on entries having been stored through add. Which indexes are
			// accepted is decided by arr.get.
			return (genrap.ui.appLogic.mgrs.types.ListItem)arr.get(ix);
		}

		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("[");
			for (int ix = 0; ix < size(); ix++)
			{
				buffer.append(get(ix));
				// The separator is written only between elements. Two items give "[{id=1,
				// label=a}, {id=2, label=b}]", and an empty list gives "[]".
				if (ix < size()-1)
				{
					buffer.append(", ");
				}
			}
			buffer.append("]");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			// The hash comes from the same array that eq compares, so equal lists hash alike as
			// long as the array's Equals and GetHashCode agree.
			return arr.GetHashCode();
		}

		//------------------------------------------------------
		// Clone
		//------------------------------------------------------

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
