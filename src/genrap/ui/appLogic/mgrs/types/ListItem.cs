/*
 * Immutable pair of an integer id and a non-null label. Instances come only from create and from
 * the set methods, and each set method builds a new object instead of changing the receiver.
 * Equality compares both fields. The hash is computed on first request and then kept in the one
 * mutable field.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ListItem : schema.runtime.datatypes.ImmObject
	{
		//--------------------------------------------------------
		// Constants
		//--------------------------------------------------------

		private const int TYPE_HASH = 1409975537;

		//--------------------------------------------------------
		// Variables
		//--------------------------------------------------------

		private int hash;

		//--------------------------------------------------------
		// Explicit fields
		//--------------------------------------------------------

		private readonly int id;
		private readonly string label;

		//--------------------------------------------------------
		// Constructors
		//--------------------------------------------------------

		private ListItem(int id, string label) : base()
		{
			// Zero marks the hash as not yet computed, and GetHashCode fills it in on first use.
			this.hash = 0;
			this.id = id;
			this.label = label;
		}

		public static ListItem create(int id, string label)
		{
			schema.runtime.err.SchemaException.ensure(true);

			// Only the label is restricted. Any int id, including zero and negatives, is accepted.
			schema.runtime.err.SchemaException.ensure(label != null);

			return new ListItem(id, label);
		}


		//--------------------------------------------------------
		// Accessors
		//--------------------------------------------------------

		public virtual int getId()
		{
			return id;
		}

		public virtual string getLabel()
		{
			return label;
		}

		//--------------------------------------------------------
		// Flyweights
		//--------------------------------------------------------

		public virtual ListItem setId(int id)
		{
			schema.runtime.err.SchemaException.ensure(true);

			// Returns a fresh item with the new id and the current label. References to the old
			// item keep seeing the old id, so callers must use the returned value.
			return new ListItem(id, label);
		}

		public virtual ListItem setLabel(string label)
		{
			// Applies the same non-null rule as create, so no item reachable through these
			// factories holds a null label.
			schema.runtime.err.SchemaException.ensure(label != null);

			return new ListItem(id, label);
		}

		//--------------------------------------------------------
		// Object methods
		//--------------------------------------------------------

		public override bool Equals(object obj)
		{
			// Any object that is not a ListItem, including null, is unequal. Everything else is
			// handed to eq.
			return ((obj is ListItem)?((bool)eq((ListItem)obj)):(bool)false);
		}

		public virtual bool eq(ListItem obj)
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
				// Past the null and identity shortcuts, both the id and the label must match, and
				// the label is compared by string content.
				return eqId(this, obj) && 
					eqLabel(this, obj);
			}
		}

		private static bool eqId(ListItem o1, ListItem o2)
		{
			int v1 = o1.getId();
			int v2 = o2.getId();
			return (v1 == v2);
		}

		private static bool eqLabel(ListItem o1, ListItem o2)
		{
			string v1 = o1.getLabel();
			string v2 = o2.getLabel();
			// Null labels are still handled here: two nulls compare equal, and a null never equals
			// a non-null label.
			if (v1 == null)
			{
				return ((v2 == null)?true:false);
			}
			else
			{
				return ((v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, v2))?true:false);
			}
		}

		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.append("id=");
			buffer.append(getId());
			buffer.append(", ");
			buffer.append("label=");
			// For id 7 and label "Ok" the result is "{id=7, label=Ok}".
			buffer.append(getLabel());
			buffer.append("}");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int v = TYPE_HASH;
				v = v ^ (id + -1345880469);
				v = v ^ (com.ms.vjsharp.lang.StringImpl.hashCode(label) + -1602565212);
				// A computed value of zero is swapped for TYPE_HASH, because zero is the
				// not-yet-computed marker and storing it would force a recompute on every call.
				hash = ((v != 0)?v:TYPE_HASH);
			}
			return hash;
		}

		//------------------------------------------------------
		// Clone
		//------------------------------------------------------

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Gives a shallow copy that shares the label string and carries over any cached hash.
			// Since the fields are readonly, the copy is equal to the original.
			return base.MemberwiseClone();
		}
	}
}
