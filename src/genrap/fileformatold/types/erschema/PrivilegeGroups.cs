/*
 * Holds a set of privilege groups keyed by group name, backed by an ObjectRecord map, and is never
 * changed in place. put and remove return a new set around the map that the map's own call
 * returns. EMPTY is the shared starting point: create returns it and the builder starts from it.
 * Constr.ElemConstr builds a set by opening one PrivilegeGroup builder per element. Each finished
 * group is added with put when the next element starts or when done is called. ElemTraverser walks
 * the map entries and hands out each group's traverser.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using genrap.fileformatold.types;
namespace genrap.fileformatold.types.erschema
{
	public class PrivilegeGroups : ImmObject
	{
		/// <summary>
		/// Shared empty set, returned by create and used as the builder's starting value.
		/// </summary>
		public static readonly PrivilegeGroups EMPTY = new PrivilegeGroups();
		private const int TYPE_HASH = - 758191163;
		public static readonly Schema SCHEMA = Schema.load(@"S1.0(record(#genrap/fileformatold/#types/), record(PrivilegeGroups(""PrivilegeGroup""(memberOf(unqualifiedName(PrivilegeGroup(sealed)(unqualifiedKeyFields(str(groupName))
			(defTy(PrivilegeKind(sealed)(letr((Constant((str())(inside(PrivilegeGroup(sealed))))(()))(NonConstant(
			(str())(inside(PrivilegeGroup(sealed)))(filesystem(array(enumConstant(str(WRITE))(str(DENY))))(bool
			))(database(array(enumConstant(str(SELECT))(str(INSERT))(str(UPDATE))(str(DELETE))(str(TRUNCATE))))
			(bool)))())))(Constant)))(privilegeKind(defTy(Privilege(sealed)(letr((FilesystemPrivileg...");
		public const string TYPE_NAME = "PrivilegeGroups";
		/// <summary>
		/// Maps each group's name to the group; entries are added only by put, with getKey
		/// supplying the key.
		/// </summary>
		private readonly ObjectRecord map;
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		
		public class Constr
		{
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new PrivilegeGroups.Constr.ElemConstr(this));
			}
			
			/// <summary>
			/// Valid only after done has run. It returns the set grown by every finished element,
			/// or EMPTY when no element was added.
			/// </summary>
			public virtual PrivilegeGroups dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}
			private PrivilegeGroups constructed;
			private bool isDone;
			public Constr()
			{
				
				constructed = EMPTY;
				isDone = false;
			}
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			public class ElemConstr : ArrayConstr
			{
				/// <summary>
				/// Builder of the element currently being filled; it is null until the first
				/// nextElemConstr call.
				/// </summary>
				private PrivilegeGroup.Constr nextOrNull;
				/// <summary>
				/// Adds the open element, once finished, to the owner's set; before any element has
				/// been opened nothing is added.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.put(nextOrNull.dispose());
					}
				}
				
				/// <summary>
				/// Finishes and stores the previous element before opening a new one, so each
				/// element reaches the set only when its successor starts or done runs.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = PrivilegeGroup.constructor();
					return nextOrNull.asUntyped();
				}
				
				/// <summary>
				/// Rejects a second call, then stores the last open element; if no element was
				/// opened, the set stays EMPTY.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!owner.isDone);
					disposePrevious();
					owner.isDone = true;
				}
				private PrivilegeGroups.Constr owner;
				public ElemConstr(PrivilegeGroups.Constr owner)
				{
					this.owner = owner;
					if ((System.Object) owner == null)
					{
						ObjectImpl.getClass(owner);
					}
					nextOrNull = null;
				}
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		/// <summary>
		/// Iterates the entries of one set. The iterator is taken once at construction, so one
		/// traverser walks the set only once.
		/// </summary>
		public class ElemTraverser : ArrayTraverser
		{
			private java.util.Iterator iter;
			public virtual SchemaTraverser next()
			{
				// Each entry value is a PrivilegeGroup, and that group's own traverser is
				// returned.
				return PrivilegeGroups.castElem(((ObjectRecord.Entry) iter.next()).value).traverser();
			}
			
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			private PrivilegeGroups groups;
			public ElemTraverser(PrivilegeGroups groups)
			{
				this.groups = groups;
				if ((System.Object) groups == null)
				{
					ObjectImpl.getClass(groups);
				}
				iter = this.groups.map.iterator();
			}
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		private PrivilegeGroups(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		
		private PrivilegeGroups():this(ObjectRecord.ZERO)
		{}
		public static PrivilegeGroups create()
		{
			return EMPTY;
		}
		
		/// <summary>
		/// Sizes are compared first. Then each group here must be found in the other set under its
		/// own name and must match it by eq.
		/// </summary>
		public virtual bool eq(PrivilegeGroups obj)
		{
			if (null == obj)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				System.Object value = ((ObjectRecord.Entry) it.next()).value;
				PrivilegeGroup mine = PrivilegeGroups.castElem(value);
				// A null result is treated as the name being absent from the other set.
				PrivilegeGroup other = obj.tryGet(getKey(mine));
				if (other == null)
				{
					return false;
				}
				if (!PrivilegeGroups.eqElem(mine, other))
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqElem(PrivilegeGroup o1, PrivilegeGroup o2)
		{
			return 
				(o1 == null)?((o2 != null)?false:true):((o2 == null || !o1.eq(o2))?false:true);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (!(obj is PrivilegeGroups) || !eq((PrivilegeGroups) obj))?false:true;
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static PrivilegeGroup castElem(System.Object obj)
		{
			return (PrivilegeGroup) obj;
		}
		
		public virtual PrivilegeGroup tryGet(System.String key)
		{
			return (PrivilegeGroup) map.get(key);
		}
		
		/// <summary>
		/// The array length equals the map size, and the array is filled in the map's iteration
		/// order.
		/// </summary>
		public virtual PrivilegeGroup[] getAll()
		{
			PrivilegeGroup[] result = new PrivilegeGroup[map.size()];
			int index = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				result[index++] = PrivilegeGroups.castElem(((ObjectRecord.Entry) it.next()).value);
			}
			return result;
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary>
		/// Both the group and its name must be non-null, because the name is the map key.
		/// </summary>
		public virtual PrivilegeGroups put(PrivilegeGroup elem)
		{
			SchemaException.ensure(null != elem && null != getKey(elem));
			return new PrivilegeGroups(map.put(getKey(elem), elem));
		}
		
		private System.String getKey(PrivilegeGroup elem)
		{
			return elem.getGroupName();
		}
		
		public virtual PrivilegeGroups remove(System.String key)
		{
			SchemaException.ensure(null != key);
			return new PrivilegeGroups(map.removeKey(key));
		}
		
		/// <summary>
		/// Produces text of the form [g1, g2, ...], each group in its own text form, with a
		/// separator after every group but the last.
		/// </summary>
		public override System.String ToString()
		{
			PrivilegeGroup[] all = getAll();
			java.lang.StringBuffer text = new java.lang.StringBuffer();
			text.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				text.append((System.Object) all[i]);
				if (i < size() - 1)
				{
					text.append(", ");
				}
			}
			text.append("]");
			return text.ToString();
		}
		
		/// <summary>
		/// Takes the XOR of the element hashes, so the result does not depend on iteration order;
		/// result starts from hash, which is zero inside this branch. An empty set gives 0, which
		/// is stored as TYPE_HASH, so the cached value is never the zero that marks it as empty.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = hash;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					System.Object value = ((ObjectRecord.Entry) it.next()).value;
					result ^= !(value is System.String)?ObjectImpl.hashCode(value):StringImpl.hashCode((System.String) value);
				}
				hash = ((result != 0)?result:TYPE_HASH);
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new PrivilegeGroups.ElemTraverser(this));
		}
		public static PrivilegeGroups.Constr constructor()
		{
			return new PrivilegeGroups.Constr();
		}
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
