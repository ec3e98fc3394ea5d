using System;
namespace genrap.fileformat.types.erschema
{
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using System;
	using java.util;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	// This is the visible part of the EntitiesXMLMapping class
	//
	// In addition to defined constructors and methods,
	//
	// The following methods are defined for this type:
	//
	//   boolean hasKey(String key)
	//   EntityXMLMapping tryGet(String key)
	//   EntityXMLMapping[] getAll()
	//   EntitiesXMLMapping put(EntityXMLMapping elem)
	//   EntitiesXMLMapping remove(String key)
	//
	// The following fields are defined for this type:
	//
	//   public static final EntitiesXMLMapping EMPTY
	//
	// This is the generated immutable collection type for 'EntityXMLMapping'.
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntitiesXMLMapping : ImmObject
	{
		/// <summary>
		/// Cached structural hash; 0 means not yet computed, so a computed value of 0 is stored as
		/// TYPE_HASH instead.
		/// </summary>
		private int hash;

		/// <summary>
		/// Elements keyed by entity name; every operation returns a new collection and never
		/// changes this record.
		/// </summary>
		private readonly ObjectRecord map;

		//  Generated immutable collection type for 'EntityXMLMapping'
		// The empty generated collection type, i.e., collection of length 0
		public static readonly EntitiesXMLMapping EMPTY = new EntitiesXMLMapping();

		//  Create a new instance of the EntitiesXMLMapping immutable collection
		[JavaFlags(25)]
		public static EntitiesXMLMapping create()
		{
			return EntitiesXMLMapping.EMPTY;
		}

		// Structural equality
		public virtual bool eq(EntitiesXMLMapping obj)
		{
			EntitiesXMLMapping eq_this = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal sizes plus every key of this found in obj with an equal element means both
			// hold the same key set.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			Iterator iter = this.map.iterator();
			while (iter.hasNext())
			{
				object val = ((ObjectRecord.Entry)iter.next()).value;
				EntityXMLMapping elem = EntitiesXMLMapping.castElem(val);
				// Lookup is by this element's entity name, so the iteration order of the two maps
				// does not matter.
				EntityXMLMapping elem2 = obj.tryGet(eq_this.getKey(elem));
				if (elem2 == null)
				{
					return false;
				}
				if (!EntitiesXMLMapping.eqElem(elem, elem2))
				{
					return false;
				}
			}
			return true;
		}

		// Elementwise structural equality
		private static bool eqElem(EntityXMLMapping o1, EntityXMLMapping o2)
		{
			int result;
			// Two null elements count as equal; one null and one non-null do not.
			if (o1 == null)
			{
				result = ((o2 == null) ? 1 : 0);
			}
			else
			{
				result = ((o2 != null && o1.eq(o2)) ? 1 : 0);
			}
			return result != 0;
		}

		public override bool Equals(object obj)
		{
			// Any non-EntitiesXMLMapping argument, including null, yields false.
			return ((obj is EntitiesXMLMapping) && this.eq((EntitiesXMLMapping)obj)) ? 1 != 0 : 0 != 0;
		}

		//  Accessor methods
		//
		//  Does the immutable collection contain an element for 'key'?
		// @param key the key of the element.
		//   (1) key != null
		// @return true iff the key is contained
		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}

		private static EntityXMLMapping castElem(object obj)
		{
			return (EntityXMLMapping)obj;
		}

		//  Try to select an element from the immutable collection checking
		//  whether the colection contains the element. In case the argument
		//  key does not map to an element, null is returned.
		// @param key the key to select elements for
		//   (1) key != null
		// @return the value of the element represented by the provided
		//   key or null if no such element exists
		public virtual EntityXMLMapping tryGet(string key)
		{
			return (EntityXMLMapping)(object)this.map.get(key);
		}

		//  Get all elements contained in the collection as a Java array.
		// @return an array containing all elements of the immutable collection
		public virtual EntityXMLMapping[] getAll()
		{
			int size = this.map.size();
			// The record size is never expected to be negative; the check keeps a bad size from
			// reaching array allocation.
			if (size < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			EntityXMLMapping[] arr = new EntityXMLMapping[size];
			int i = 0;
			// The array order follows the record's iteration order, not insertion order.
			Iterator iter = this.map.iterator();
			while (iter.hasNext())
			{
				object val = ((ObjectRecord.Entry)iter.next()).value;
				arr[i++] = EntitiesXMLMapping.castElem(val);
			}
			return arr;
		}

		//  Get the number of elements contained in the collection.
		// @return the number of elements in the collection
		//   (1) size >= 0
		public virtual int size()
		{
			return this.map.size();
		}

		//  Construct a new immutable collection extending this with the 'elem' element,
		//  overwriting any existing element with the same key.
		//
		//  Add an element to the immutable collection
		//  overwriting any existing element with the same key.
		// @param elem the element to add
		//   (1) elem != null
		// @return an immutable collection containing all previously existing elements together with 'elem'
		public virtual EntitiesXMLMapping put(EntityXMLMapping elem)
		{
			EntitiesXMLMapping put_this = this;
			// Both the element and its entity name must be non-null, because the name becomes the
			// map key.
			SchemaException.ensure(elem != null && put_this.getKey(elem) != null);
			// A second element with the same entity name replaces the first, so size stays the
			// same.
			return new EntitiesXMLMapping(this.map.put(put_this.getKey(elem), (object)elem));
		}

		private string getKey(EntityXMLMapping elem)
		{
			return elem.getEntityName();
		}

		//  Construct a new immutable collection excluding the element for the supplied key.
		//
		//  Remove an element from the immutable collection if one exists with the given key.
		// @param key the key to remove element for
		//   (1) key != null
		// @return an immutable collection containing all previously existing elements except
		//   the element that was mapped to the key
		public virtual EntitiesXMLMapping remove(string key)
		{
			SchemaException.ensure(key != null);
			// Removing a key that is absent still returns a new collection with the same elements.
			return new EntitiesXMLMapping(this.map.removeKey(key));
		}

		//  Generated toString method
		// @return a simple string representation of this immutable collection.
		//   This is defined only for convenience. Better
		//   string representations for printing should be provided by the user.
		public override string ToString()
		{
			EntityXMLMapping[] entries = this.getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < entries.Length; i++)
			{
				sb.append((object)entries[i]);
				// Comma goes between elements only, e.g. two entries print as "[a, b]" and none
				// print as "[]".
				if (i < this.size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			// Computed lazily once; concurrent callers may compute it twice but get the same
			// result.
			if (this.hash == 0)
			{
				int h = this.hash;
				Iterator iter = this.map.iterator();
				while (iter.hasNext())
				{
					object val = ((ObjectRecord.Entry)iter.next()).value;
					// XOR over element hashes makes the result independent of iteration order,
					// matching order-free equality; keys are not mixed in since each key comes
					// from its element.
					h = h ^ ((val is string) ? StringImpl.hashCode((string)val) : ObjectImpl.hashCode(val));
				}
				// An empty collection, or one whose hashes cancel out, gets TYPE_HASH so the cache
				// is not recomputed each call.
				this.hash = ((h != 0) ? h : EntitiesXMLMapping.TYPE_HASH);
			}
			return this.hash;
		}


		private const int TYPE_HASH = -884453512;
		public const string TYPE_NAME = "EntitiesXMLMapping";

		public static readonly Schema SCHEMA = new Schema(typeof(EntitiesXMLMapping));

		private EntitiesXMLMapping(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private EntitiesXMLMapping() : this(ObjectRecord.ZERO)
		{
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
		}

		//  Constructor API.
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		// The constructor class for 'EntitiesXMLMapping'
		[JavaFlags(41)]
		public class Constr
		{
			private EntitiesXMLMapping constructed;

			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				// For iterative constructor
				this.constructed = EntitiesXMLMapping.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}

			// Reuse this constructor to construct a new EntitiesXMLMapping
			public virtual EntitiesXMLMapping dispose()
			{
				// dispose is valid only after done(); calling it earlier fails the check.
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ElemConstr : ArrayConstr
			{
				[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private EntitiesXMLMapping.Constr dar;

				private EntityXMLMapping.Constr nextOrNull;

				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						// Each element constructor is turned into an element only when the next
						// one is requested or done() is called, so the last element is added by
						// done().
						this.dar.constructed = this.dar.constructed.put(this.nextOrNull.dispose());
					}
				}

				public virtual UntypedConstr nextElemConstr()
				{
					ElemConstr next_this = this;
					next_this.disposePrevious();
					// The previous element must be disposed first, or its data would be lost when
					// nextOrNull is replaced.
					this.nextOrNull = EntityXMLMapping.constructor();
					return this.nextOrNull.asUntyped();
				}

				public virtual void done()
				{
					ElemConstr done_this = this;
					// This will fail if 'ElemConstr.done' has been called previously
					SchemaException.ensure(this.dar.isDone ^ true);
					done_this.disposePrevious();
					this.dar.isDone = true;
				}

				public ElemConstr(Constr a)
				{
					this.dar = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
					this.nextOrNull = null;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[InnerAttribute, JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ElemTraverser : ArrayTraverser
		{
			[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private EntitiesXMLMapping das;

			private Iterator iter;

			public virtual SchemaTraverser next()
			{
				return EntitiesXMLMapping.castElem(((ObjectRecord.Entry)this.iter.next()).value).traverser();
			}

			public virtual bool hasNext()
			{
				return this.iter.hasNext();
			}

			public ElemTraverser(EntitiesXMLMapping a)
			{
				this.das = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				// The iterator is taken once, so a traverser walks the elements a single time.
				this.iter = this.das.map.iterator();
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
