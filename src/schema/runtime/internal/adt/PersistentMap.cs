using System;
using System.ComponentModel;
using java.util;
using schema.runtime.@internal.tree;
namespace schema.runtime.@internal.adt
{
	
	// PersistentMap is a persistent map. This data structure is based
	// on a binary tree where the tree remains balanced through rebalancing
	// operations. Thus, all operations can have worst case the time
	// complexity O( log n ).
	
	public class PersistentMap : System.Object
	{
		/// <summary>
		/// Returns a new map and leaves this one unchanged; an entry whose key is already present
		/// is replaced, as the guide stops on an equal key.
		/// </summary>
		public virtual PersistentMap put(PersistentMapEntry entry)
		{
			return new PersistentMap(BalancedTree.insert(tree, new PersistentMap.Traverser(this, entry.key), entry));
		}
		
		public virtual PersistentMap put(System.String key, System.Object value)
		{
			return put(new PersistentMapEntry(key, value));
		}
		
		/// <summary>
		/// Returns null both for a missing key and for a key stored with a null value; use contains
		/// to tell them apart.
		/// </summary>
		public virtual System.Object get(System.String key)
		{
			PersistentMapEntry entry = (PersistentMapEntry) BalancedTree.get(tree, new PersistentMap.Traverser(this, key));
			return ((entry == null)?null:entry.value);
		}
		
		/// <summary> Answers the question if the map contains a value
		/// for <code>key</code>, returns false otherwise.
		/// </summary>
		/// <param name="key">The string representing the key to be checked whether it is contained in the map or not.
		/// </param>
		/// <returns>A bool value indicating whether the <code>key</code> is contained in the map or not.
		/// </returns>
		public virtual bool contains(System.String key)
		{
			return BalancedTree.contains(tree, new PersistentMap.Traverser(this, key));
		}
		
		
		/// <summary> Returns an iterator over the entries of the map.
		/// </summary>
		/// <returns>Iterator over the map.
		/// </returns>
		public virtual Iterator getIterator()
		{
			return new BalancedTreeJavaIterator(tree);
		}
		
		/// <summary>
		/// A missing key returns this same instance, so no new tree is built.
		/// </summary>
		public virtual PersistentMap remove(System.String key)
		{
			PersistentMap result;
			if (contains(key))
			{
				result = new PersistentMap(BalancedTree.remove(tree, new PersistentMap.Traverser(this, key)));
			}
			else
			{
				result = this;
			}
			return result;
		}

        public override bool Equals(System.Object objOrNull)
        {
            bool b;
            if (objOrNull is PersistentMap)
            {
                PersistentMap tMap = (PersistentMap)(((object)objOrNull));
                b = (this == tMap || this.eqMap(tMap));
            }
            else
            {
                b = false;
            }
            return b;   
        }
		
		/// <summary>
		/// The first pass checks only that every key of this map is present in the other; values
		/// are compared in the second pass, from the other side.
		/// </summary>
		public virtual bool eqMap(PersistentMap map)
		{
			Iterator it = this.getIterator();
			while (it.hasNext())
			{
				PersistentMapEntry field = (PersistentMapEntry)((System.Object)it.next());
				if (!map.contains(field.key))
				{
					return false;
				}
			}
			
			Iterator it2 = map.getIterator();
			while (it2.hasNext())
			{
				PersistentMapEntry field2 = (PersistentMapEntry)((System.Object)it2.next());
				// A key stored with a null value here matches only a null value on the other side.
				if (!this.contains(field2.key) || !System.Object.Equals(this.get(field2.key), field2.value))
				{
					return false;
				}
			}
			return true;
		}
		
		private readonly BalancedTree tree;
		
		/// <summary>
		/// A null tree is the empty map.
		/// </summary>
		private PersistentMap(BalancedTree tree)
		{
			this.tree = tree;
		}
		
		public PersistentMap()
		{
			this.tree = null;
		}
	
    /// <summary>
    /// Steers the tree search by ordinal string comparison, so key order is culture independent and
    /// case sensitive.
    /// </summary>
    private class Traverser : BalancedTreeGuide
		{
			public virtual BalancedTreeGuide.Answer whereToGo(BalancedTree node)
			{
				PersistentMapEntry entry = (PersistentMapEntry) node.@object;
				int cmp = System.String.CompareOrdinal(key, entry.key);
				
				if (cmp < 0)
					return new BalancedTreeGuide.Answer(- 1, this);
				else if (cmp == 0)
					return new BalancedTreeGuide.Answer(0, null);
				else
					return new BalancedTreeGuide.Answer(1, this);
			}
			
			private readonly System.String key;
			
			[EditorBrowsable(EditorBrowsableState.Never)]  
			private PersistentMap enclosingInstance;

			public Traverser(PersistentMap enclosingInstance, System.String key)
			{
				this.enclosingInstance = enclosingInstance;
				this.key = key;
			}
		}
	}
	
	/// <summary>
	/// The entry holds no subtree data, so update returns the same entry for any children.
	/// </summary>
	public class PersistentMapEntry : System.Object, BalancedTreeObject
	{
		
		public readonly System.String key;
		public readonly System.Object value;
		
		public PersistentMapEntry(System.String key, System.Object value):base()
		{
			this.key = key;
			this.value = value;
		}
		
		public virtual BalancedTreeObject update(BalancedTreeObject newLeft, BalancedTreeObject newRight)
		{
			return this;
		}
		
		public virtual System.Object getContent()
		{
			return this;
		}
	}
}
