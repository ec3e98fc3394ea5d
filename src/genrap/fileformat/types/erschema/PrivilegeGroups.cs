/*
 * Keeps an immutable set of PrivilegeGroup records keyed by each group's name, stored in an
 * ObjectRecord that put and remove replace by returning a new PrivilegeGroups. EMPTY is the shared
 * starting point: create returns it, and the nested Constr begins from it. Constr adds one element
 * each time its ElemConstr moves on to the next element or finishes. Equality and hashing look
 * only at the stored elements, and ElemTraverser walks them in the map's iteration order for the
 * schema runtime.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrivilegeGroups : ImmObject
	{
		/// <summary>
		/// Shared instance with no entries; create and every new Constr start from it.
		/// </summary>
		public static readonly PrivilegeGroups EMPTY = new PrivilegeGroups();
		
		private const int TYPE_HASH = -758191163;
		
		public static readonly Schema SCHEMA = new Schema(typeof(PrivilegeGroups));

		public const string TYPE_NAME = "PrivilegeGroups";
		
		/// <summary>
		/// Maps each element's group name (see getKey) to the element.
		/// </summary>
		private readonly ObjectRecord map;
		
		private int hash;
		
		private PrivilegeGroups(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		
		private PrivilegeGroups() : this(ObjectRecord.ZERO)
		{

		}

		[JavaFlags(25)]
		public static PrivilegeGroups create()
		{
			return PrivilegeGroups.EMPTY;
		}
		
		/// <summary>
		/// Two collections are equal when their sizes match and each element of this map has an
		/// equal element under the same key in obj. Any key missing from obj, or any differing
		/// element, returns false early.
		/// </summary>
		public virtual bool eq(PrivilegeGroups obj)
		{
			PrivilegeGroups o1 = this;
			if (object.ReferenceEquals(obj,null))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator it = this.map.iterator();
			while (it.hasNext())
			{
				object val = ((ObjectRecord.Entry)it.next()).value;
				PrivilegeGroup v = PrivilegeGroups.castElem(val);
				PrivilegeGroup o2 = obj.tryGet(o1.getKey(v));
				if (object.ReferenceEquals(o2,null))
				{
					return false;
				}
				if (!PrivilegeGroups.eqElem(v, o2))
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqElem(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			int result;
			if (object.ReferenceEquals(o1,null))
			{
				if (!object.ReferenceEquals(o2,null))
				{
					result = 0;
				}
				else
				{
					result = 1;
				}
			}
			else if (object.ReferenceEquals(o2,null) || !o1.eq(o2))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		
		public override bool Equals(object obj)
		{
			int result;
			if (!(obj is PrivilegeGroups) || !this.eq((PrivilegeGroups)obj))
			{
				result = 0;
			}
			else
			{
				result = 1;
			}
			return result != 0;
		}
		
		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}
		
		private static PrivilegeGroup castElem(object obj)
		{
			return (PrivilegeGroup)obj;
		}
		
		public virtual PrivilegeGroup tryGet(string key)
		{
			return (PrivilegeGroup)this.map.get(key);
		}
		
		/// <summary>
		/// Fills the array in map iteration order, one slot per entry.
		/// </summary>
		public virtual PrivilegeGroup[] getAll()
		{
			int got_length = this.map.size();
			if (got_length < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			PrivilegeGroup[] res = new PrivilegeGroup[got_length];
			int next = 0;
			java.util.Iterator it = this.map.iterator();
			while (it.hasNext())
			{
				object val = ((ObjectRecord.Entry)it.next()).value;
				int index;
				next = (index=next) + 1;
				res[index] = PrivilegeGroups.castElem(val);
			}
			return res;
		}
		
		public virtual int size()
		{
			return this.map.size();
		}

		/// <summary>
		/// Rejects a null element or one without a group name, then stores it under that name in a
		/// new collection; this instance is not changed.
		/// </summary>
		public virtual PrivilegeGroups put(PrivilegeGroup elem)
		{
			PrivilegeGroups o = this;
			int valid;
			if (object.ReferenceEquals(elem,null) || object.ReferenceEquals(o.getKey(elem), null))
			{
				valid = 0;
			}
			else
			{
				valid = 1;
			}
			SchemaException.ensure(valid != 0);
			return new PrivilegeGroups(this.map.put(o.getKey(elem), elem));
		}
		
		private string getKey(PrivilegeGroup elem)
		{
			return elem.getGroupName();
		}
		
		/// <summary>
		/// A null key is rejected; otherwise the result is a new collection built from the map with
		/// that key removed.
		/// </summary>
		public virtual PrivilegeGroups remove(string key)
		{
			int hasKey;
			if (object.ReferenceEquals(key,null))
			{
				hasKey = 0;
			}
			else
			{
				hasKey = 1;
			}
			SchemaException.ensure(hasKey != 0);
			return new PrivilegeGroups(this.map.removeKey(key));
		}
		
		/// <summary>
		/// Elements are separated by ", " with none after the last, giving [a, b] for two entries
		/// and [] for none.
		/// </summary>
		public override string ToString()
		{
			PrivilegeGroup[] vals = this.getAll();
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("[");
			for (int i = 0; i < vals.Length; i++)
			{
				b.append((object)vals[i]);
				if (i < this.size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			// XOR over element hashes does not depend on iteration order: hashes 5 and 3 give 6
			// whichever comes first. An empty map leaves 0, which, like any zero result, is stored
			// as TYPE_HASH so the cache field can keep 0 to mean not computed.
			if (this.hash == 0)
			{
				int h = this.hash;
				java.util.Iterator it = this.map.iterator();
				while (it.hasNext())
				{
					object val = ((ObjectRecord.Entry)it.next()).value;
					int previous = h;
					object obj = val;
					h = (previous ^ ((!(val is string)) ? ObjectImpl.hashCode(obj) : StringImpl.hashCode((string)obj)));
				}
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new PrivilegeGroups.ElemTraverser(this));
		}
		
		[JavaFlags(25)]
		public static PrivilegeGroups.Constr constructor()
		{
			return new PrivilegeGroups.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Collects elements into constructed, which starts as EMPTY and is replaced by the result
		/// of each put.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
		    private PrivilegeGroups constructed;

			private bool isDone;
			
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = PrivilegeGroups.EMPTY;
				this.isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new PrivilegeGroups.Constr.ElemConstr(this));
			}

			public virtual PrivilegeGroups dispose()
			{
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
			
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), InnerAttribute, JavaFlags(32)]
			public class ElemConstr : ArrayConstr
			{
				/// <summary>
				/// Element constructor handed out by the last nextElemConstr call and not yet added
				/// to the collection.
				/// </summary>
				private PrivilegeGroup.Constr nextOrNull;
	
				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private PrivilegeGroups.Constr owner;
				
				/// <summary>
				/// The pending element's dispose requires that its own done was called, so an
				/// unfinished element fails here.
				/// </summary>
				private void disposePrevious()
				{
					if (!object.ReferenceEquals(this.nextOrNull,null))
					{
						this.owner.constructed = this.owner.constructed.put(this.nextOrNull.dispose());
					}
				}
				
				/// <summary>
				/// Trace with two elements: the first call adds nothing, the second adds the first
				/// element, and done adds the second. After done, nextOrNull still points at the
				/// element already added.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					PrivilegeGroups.Constr.ElemConstr self = this;
					self.disposePrevious();
					this.nextOrNull = PrivilegeGroup.constructor();
					return this.nextOrNull.asUntyped();
				}
				
				/// <summary>
				/// Guarded by isDone ^ true, so a second done fails; if no element was ever
				/// requested, constructed stays EMPTY.
				/// </summary>
				public virtual void done()
				{
					bool a = true;
					PrivilegeGroups.Constr.ElemConstr b = this;
					SchemaException.ensure(this.owner.isDone ^ a);
					b.disposePrevious();
					this.owner.isDone = true;
				}
				
				public ElemConstr(PrivilegeGroups.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
					this.nextOrNull = null;
				}

				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

		/// <summary>
		/// The iterator is taken from the owner's map once, at construction, so one traverser walks
		/// the elements a single time.
		/// </summary>
		[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), JavaFlags(32)]
		public class ElemTraverser : ArrayTraverser
		{
			private java.util.Iterator iter;
			
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private PrivilegeGroups owner;
			
			public virtual SchemaTraverser next()
			{
				// Each entry's value is a PrivilegeGroup, and its own traverser is returned.
				object val = ((ObjectRecord.Entry)this.iter.next()).value;
				return PrivilegeGroups.castElem(val).traverser();
			}
			
			public virtual bool hasNext()
			{
				return this.iter.hasNext();
			}
			
			public ElemTraverser(PrivilegeGroups owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
				this.iter = this.owner.map.iterator();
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
