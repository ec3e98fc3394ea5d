/*
 * Holds string-keyed fields in a PersistentMap together with a separately stored field count. The
 * fields are readonly, so put and removeKey leave the receiver as it is and return a new
 * ObjectRecord that wraps the map the PersistentMap call returns, with the count adjusted.
 * Iteration goes through EntryIterator, which wraps the map's iterator and turns each
 * PersistentMapEntry into an Entry.
 */
using System;
using System.ComponentModel;
using java.util;
using schema.runtime.err;
using schema.runtime.@internal.adt;
namespace schema.runtime.@internal.datatypes
{
	
    public class ObjectRecord
    {
		public virtual ObjectRecord put(System.String key, System.Object value)
		{
            	ObjectRecord ret;
			// The field count is kept here instead of being counted from the map, so put adds one
			// only for a new key.
			if (map.contains(key))
			{
				ret = new ObjectRecord(this.map.put(key, value), this.count);
			}
			else
			{
				ret = new ObjectRecord(this.map.put(key, value), this.count + 1);
			}
           	return ret;
		}
		
		public virtual System.Object get(System.String key)
		{
			return map.get(key);
		}
		
		public virtual ObjectRecord removeKey(System.String key)
		{
			ObjectRecord ret;
			// The count drops only when the key was present, so removing "a" from a record holding
			// a and b gives count 1, while removing an absent key keeps count 2.
			if (map.contains(key))
			{
				ret = new ObjectRecord(this.map.remove(key), this.count - 1);
			}
			else 
			{
				ret = new ObjectRecord(this.map.remove(key), this.count);
			}
           	return ret;
		}

        public virtual Iterator iterator()
		{
			return new ObjectRecord.EntryIterator(this);
		}
		
		/// <summary>
		/// A field stored with a null value reports as absent.
		/// </summary>
		public virtual bool hasField(System.String name)
		{
		    return (get(name) != null);
		}

        public override bool Equals(System.Object objOrNull)
        {
            bool b;
            if (objOrNull is ObjectRecord)
            {
                ObjectRecord tObjectRecord = (ObjectRecord)(((object)objOrNull));
                // Comparing counts first avoids walking the maps when the sizes differ.
                b = (this == tObjectRecord || (this.count == tObjectRecord.count && this.map.eqMap(tObjectRecord.map)));
            }
            else
            {
                b = false;
            }
            return b;      
        }


        public virtual int size()
        {
            int result = count;
            return result;
        }
		
        /// <summary>
        /// Both constructors are private, so records are built from outside by chaining put calls
        /// on this empty instance.
        /// </summary>
        public static readonly ObjectRecord ZERO = new ObjectRecord();

        private readonly PersistentMap map;
        
        /// <summary>
        /// Must match the number of keys in map; size returns it without walking the map, and
        /// Equals compares it before the maps.
        /// </summary>
        private readonly int count;
        
        private ObjectRecord()
        {
            this.map = new PersistentMap();
            this.count = 0;
        }
        
        private ObjectRecord(PersistentMap map, int size)
        {
            this.map = map;
            this.count = size;
        }
        
        /// <summary>
        /// A read-only snapshot of one field handed out by the iterator.
        /// </summary>
        public sealed class Entry
        {
            public readonly System.String key;
            public readonly System.Object value;
            
            public Entry(System.String key, System.Object value)
            {
                this.key = key;
                this.value = value;
            }
			
	}
	
			public class EntryIterator : Iterator
			{
				/// <summary>
				/// Taken from the map once, when the iterator is constructed.
				/// </summary>
				private readonly Iterator iter;

			  	[EditorBrowsable(EditorBrowsableState.Never)]  
			private ObjectRecord enclosingInstance;

				public virtual void  remove()
				{
					// Always throws; fields are removed only through removeKey, which returns a
					// new record.
					throw SchemaException.err("UnsupportedOperationException");
				}
				
				public virtual bool  hasNext()
				{
					return iter.hasNext();
				}
				
				public virtual System.Object  next()
				{
					PersistentMapEntry entry = (PersistentMapEntry) ((System.Object) iter.next());
					// A null from the underlying iterator passes through as null instead of being
					// wrapped in an Entry.
					return (entry == null)?null:new ObjectRecord.Entry(entry.key, entry.value);
				}
				
				public EntryIterator(ObjectRecord enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
					iter = this.enclosingInstance.map.getIterator();
				}
			}

    }

}
