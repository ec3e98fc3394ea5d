/*
 * Holds an immutable collection of DataSource records stored in an ObjectRecord map and keyed by
 * each record's name. put and remove return new collections built from the map's put and
 * removeKey. Equality looks up each entry by name in the other collection and compares the records
 * with DataSource.eq. The hash is an order-independent XOR of the entry hashes, cached on first
 * use. Constr fills a collection element by element through the untyped array protocol, and
 * ElemTraverser walks the entries in the reverse direction.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using schema.runtime.err;

namespace genrap.fileformat.types.ufn
{
	public class DataSources : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// An empty instance of DataSources
		/// </summary>
		public static readonly DataSources EMPTY = new DataSources();


		#region Static Fields

		// Cached type hash.
		private const int TYPE_HASH = -1835214706;
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DataSources));

        public const string TYPE_NAME = "DataSources";
		
		#endregion Static Fields

		/// <summary>
		/// Map from name to record; the empty collection uses ObjectRecord.ZERO.
		/// </summary>
		private readonly ObjectRecord map;
				
		/// <summary>
		/// Lazy hash cache; zero means "not yet computed".
		/// </summary>
		private int hash;

		#region Construction

		/**
		* Private constructor. Java Constructor does not check the values. Use create() to pass only valid values.
		*/
		private DataSources(ObjectRecord map) 
		{
            this.hash = 0;
			this.map = map;
		}

		private DataSources() 
		    : this(ObjectRecord.ZERO)
		{
		}

		/**
		* Safe factory method.
		*/
		public static DataSources create() 
		{
			// Always returns the shared empty instance rather than a new one.
			return EMPTY;
		}

		#endregion Construction

        #region Equality Comparator for Immutable Objects

		public virtual bool eq(DataSources obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Different sizes settle inequality early. Otherwise each entry is looked up by name
			// in the other collection, and a missing name or an unequal record ends the loop with
			// false.
			if (map.size() != obj.map.size())
				return false;
			java.util.Iterator it = map.iterator();
			while (it.hasNext()) {
				ObjectRecord.Entry ent = (ObjectRecord.Entry)it.next();
				System.Object o1 = ent.value;
				DataSource v1 = castElem(o1);
				DataSource v2 = obj.tryGet(getKey(v1));
				if (v2 == null)
					return false;
				if (!eqElem(v1, v2))
					return false;
			}
			return true;
		}
		private static bool eqElem(DataSource o1, DataSource o2)
		{
			return o1 == null ? o2 == null : (o2 != null && o1.eq(o2));
		}
		
		public override bool Equals(object obj)
	    {
			return obj is DataSources && eq((DataSources)obj);
		}
		
		#endregion Equality Comparator for Immutable Objects

        #region Set Operations
	
		public virtual bool hasKey(System.String key) 
		{
			return map.hasField(key);
		}

		private static DataSource castElem(System.Object obj)
		{
			return (DataSource)obj;
		}

		/// <returns> element with particular key, or null if not present.
		/// </returns>
		public virtual DataSource tryGet(System.String key) 
		{
			return (DataSource)map.get(key);
		}

		public virtual DataSource[] getAll()
		{
			// Fills an array of size() slots in the map's iteration order. Changes to the array do
			// not affect this collection.
			int arrSize = map.size();
			if ( arrSize < 0 ) {
				throw new java.lang.NegativeArraySizeException();
			}
            DataSource[] arr = new DataSource[arrSize];
			int i = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext()) {
				ObjectRecord.Entry ent = (ObjectRecord.Entry)it.next();
				System.Object o = ent.value;
				arr[i++] = castElem(o);
			}
			return arr;
		}

	    public virtual int size()
		{
			return map.size();
		}
		
		public virtual DataSources put(DataSource elem)
		{
			// Both the record and its name must be non-null, because the name is the key.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new DataSources(map.put(getKey(elem), elem));
		}

		private System.String getKey(DataSource elem)
		{
			return elem.getName();
		}
		
		/**
		* Discard one element with a given key, if it is present.
		*/
		public virtual DataSources remove(System.String key) 
		{
			SchemaException.ensure(key != null);
			// The key must be non-null. A new wrapper is returned whether or not the key was
			// present.
			return new DataSources(map.removeKey(key));
		}
	
		#endregion Set Operations

        #region Human-Readable String Conversion

		public override System.String ToString()
		{
			// For example, two records print as [{name=a, body=unknownVariant}, {name=b,
			// body=unknownVariant}]. The separator is left out after the last record.
			DataSource[] arr = getAll();
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int i = 0; i < arr.Length; i++) 
			{
				buf.Append(arr[i]);
				if (i < size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}

		
		#endregion Human-Readable String Conversion

        #region HashCode

        public override int GetHashCode()
		{
            if (this.hash == 0)
            {
                // Starts from zero and XORs in every value hash, so the order of entries does not
                // matter. A zero total, as for the empty collection, is stored as TYPE_HASH.
                int hv = this.hash;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    ObjectRecord.Entry ent = (ObjectRecord.Entry)it.next();
                    System.Object ov = ent.value;
                    hv ^= ov is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)ov) : ov.GetHashCode();
                }
                this.hash = hv != 0 ? hv : TYPE_HASH;
            }
            return this.hash;
        }

		#endregion HashCode

		/// <summary>
		/// Builder that adds records to constructed, starting from the empty collection. Each
		/// record goes through put when the next element starts or when done runs.
		/// </summary>
		public class Constr
		{
			private DataSources constructed;
			private bool isDone;

			public Constr()
			{
				this.constructed = DataSources.EMPTY;
				this.isDone = false;
			}
				
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}
			
			public class ElemConstr : ArrayConstr
			{
				private DataSource.Constr nextOrNull;
				
				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
				private DataSources.Constr enclosing_instance1;
				
				/// <summary>
				/// Adds the record from the last builder handed out. That builder's dispose
				/// requires its own done call first.
				/// </summary>
				private void  disposePrevious()
				{
					if (nextOrNull != null)
					{
						enclosing_instance1.constructed = enclosing_instance1.constructed.put(nextOrNull.dispose());
					}
				}
				/// <summary>
				/// Closes the previous element before opening a new DataSource builder, so records
				/// are added in the order they were built.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = DataSource.constructor();
					return nextOrNull.asUntyped();
				}
				
				/// <summary>
				/// Adds the last element and locks the builder; a second call fails.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!enclosing_instance1.isDone);
					disposePrevious();
					enclosing_instance1.isDone = true;
				}
				public ElemConstr(DataSources.Constr enclosing_instance)
				{
					this.enclosing_instance1 = enclosing_instance;

					nextOrNull = null;
				}
			} // End of class ElemConstr

			public virtual DataSources dispose()
			{
				// Valid only after done.
				SchemaException.ensure(isDone);
				return constructed;
			}
		} // End of inner class Constr

		/// <summary>
		/// Walks the entries in the map's iteration order and returns one traverser per record.
		/// </summary>
		public class ElemTraverser
			: ArrayTraverser
		{
			private java.util.Iterator iter;
			
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
			private DataSources enclosing_instance;
			public virtual SchemaTraverser next()
			{
				// Advances the iterator without a check of its own, so callers check hasNext
				// first.
				ObjectRecord.Entry e = (ObjectRecord.Entry)iter.next();
				System.Object o = e.value;
				DataSource elem = DataSources.castElem(o);
				return elem.traverser();
			}

			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
	
			public ElemTraverser(DataSources enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
				iter = this.enclosing_instance.map.iterator();
			}
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
		}

		public static Constr constructor()
		{
			return new Constr();
		}
	} // End of class DataSources
} // End of namespace
