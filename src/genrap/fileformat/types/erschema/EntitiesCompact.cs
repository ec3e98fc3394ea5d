/*
 * Keeps an immutable string-keyed dictionary of EntityCompact values in an ObjectRecord, with
 * lookup, put and remove that return new instances, structural equality and a cached hash.
 * Building runs through nested constructors: constructor() gives a Constr, asUntyped() wraps an
 * ElemsConstr, each nextElemConstr() yields an ElemConstr whose entryConstr() starts an
 * EntityCompact constructor and whose done(key) stores the finished element, and
 * ElemsConstr.done() lets Constr.dispose() return the result. Reading goes through traverser(): an
 * ElemsTraverser owns one map iterator, and each ElemTraverser it creates takes the next entry and
 * exposes its key and the element's own traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.util;
using schema.runtime;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using StringBuffer = java.lang.StringBuffer;
using NegativeArraySizeException = java.lang.NegativeArraySizeException;

namespace genrap.fileformat.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntitiesCompact : ImmObject
	{
		/// <summary>
		/// Shared empty instance over ObjectRecord.ZERO; every Constr starts accumulating from it.
		/// </summary>
		public static readonly EntitiesCompact EMPTY = new EntitiesCompact();
		/// <summary>
		/// Used by GetHashCode when the combined value is 0, so a computed hash is never stored as
		/// 0.
		/// </summary>
		private const int TYPE_HASH = - 277661694;
		public static readonly Schema SCHEMA = new Schema(typeof(EntitiesCompact));
		public const string TYPE_NAME = "EntitiesCompact";
		
		/// <summary>
		/// Key to EntityCompact record; readonly, so put and remove wrap a new record instead of
		/// changing this one.
		/// </summary>
		private readonly ObjectRecord map;
		/// <summary>
		/// Lazily filled by GetHashCode; 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private EntitiesCompact(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		
		public EntitiesCompact() : 
				this(ObjectRecord.ZERO)
		{
		}
		
		/// <summary>
		/// Structural equality: sizes must match and every key here must exist in obj with an equal
		/// element, which together rule out extra keys in obj. The same reference gives true and
		/// null gives false.
		/// </summary>
		public virtual bool eq(EntitiesCompact obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (map.size() != obj.map.size())
				return false;
			for (Iterator i = map.iterator(); i.hasNext(); )
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry) i.next();
				// Null here means the key is absent in obj, as opposed to present.
				Entry o = obj.tryGetEntry(e.key);
				if (o == null)
					return false;
				if (!eqElem(castElem(e.value), o.value))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Null-safe comparison: two nulls are equal, exactly one null is not, otherwise
		/// EntityCompact.eq decides.
		/// </summary>
		private static bool eqElem(EntityCompact o1, EntityCompact o2)
		{
			return (o1 == null)?(o2 == null):(o2 != null) && o1.eq(o2);
		}
		
		public override bool Equals(Object obj)
		{
			return obj is EntitiesCompact && eq((EntitiesCompact) obj);
		}
		
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		
		private static EntityCompact castElem(Object obj)
		{
			return (EntityCompact) obj;
		}
		
		/// <summary>
		/// Returns map.get's result cast to EntityCompact; use hasKey or tryGetEntry to tell a
		/// missing key apart.
		/// </summary>
		public virtual EntityCompact tryGet(String key)
		{
			return (EntityCompact) map.get(key);
		}
		
		public virtual Entry tryGetEntry(String key)
		{
			if (hasKey(key))
				return new Entry(key, castElem(map.get(key)));
			return null;
		}
		
		/// <summary>
		/// Copies entries in the map iterator's order; an empty map gives a zero-length array.
		/// </summary>
		public virtual Entry[] getAll()
		{
			int S = map.size();
			if (S < 0)
				throw new NegativeArraySizeException();
			Entry[] arr = new Entry[S];
			int i = 0;
			for (Iterator it = map.iterator(); it.hasNext(); )
			{
				ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
				arr[i++] = new Entry(e.key, castElem(e.value));
			}
			return arr;
		}
		
		public virtual EntityCompact[] getAllValues()
		{
			int S = map.size();
			if (S < 0)
				throw new NegativeArraySizeException();
			EntityCompact[] arr = new EntityCompact[S];
			int i = 0;
			for (Iterator it = map.iterator(); it.hasNext(); )
				arr[i++] = castElem(((ObjectRecord.Entry) it.next()).value);
			return arr;
		}
		
		/// <summary>
		/// Key and element must both be non-null or SchemaException.ensure fails; returns a new
		/// wrapper around the record from map.put while this instance keeps its own map.
		/// </summary>
		public virtual EntitiesCompact put(String key, EntityCompact elem)
		{
			SchemaException.ensure(elem != null && key != null);
			return new EntitiesCompact(map.put(key, elem));
		}
		
		/// <summary>
		/// Key must be non-null; returns a new wrapper over the record from map.removeKey.
		/// </summary>
		public virtual EntitiesCompact remove(String key)
		{
			SchemaException.ensure(key != null);
			return new EntitiesCompact(map.removeKey(key));
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary>
		/// Produces "[k1 = v1, k2 = v2]" with commas only between entries: with two entries a comma
		/// follows i = 0 since 0 &lt; 1, but not i = 1. An empty map gives "[]".
		/// </summary>
		public override String ToString()
		{
			Entry[] arr = getAll();
			StringBuffer sb = new StringBuffer();
			sb.append('[');
			for (int i = 0;i < arr.Length; i ++)
			{
				sb.append(new StringBuffer().append(arr[i].key).append(" = ").append((Object) arr[i].value).ToString());
				if (i < size()-1)
					sb.append(", ");
			}
			sb.append(']');
			return sb.ToString();
		}
		
		/// <summary>
		/// XORs together, per entry, the element hash OR-ed with the complement of the key hash (k1
		/// ^ -1 equals ~k1, and ^ binds tighter than |), so iteration order does not matter.
		/// Example: a single entry with key hash 0 gives k2 | -1 = -1 and r = 1 ^ -1 = -2.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int r = 1;
				for (Iterator it = map.iterator(); it.hasNext(); )
				{
					ObjectRecord.Entry e = (ObjectRecord.Entry) it.next();
					int k1 = StringImpl.hashCode(e.key);
					Object o = e.value;
					// Strings hash through StringImpl, other values through ObjectImpl.hashCode.
					int k2 = (o is String)?StringImpl.hashCode((String) o):ObjectImpl.hashCode(o);
					r ^= (k2 | k1 ^ - 1);
				}
				hash = (r == 0)?TYPE_HASH:r;
			}
			return hash;
		}
		
		/// <summary>
		/// Each call starts an independent walk with its own iterator.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemsTraverser(this));
		}
		
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly String key;
			public readonly EntityCompact value;
			
			public Entry(String key, EntityCompact value)
			{
				this.key = key;
				this.value = value;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// Accumulates entries into constructed; dispose returns them only after ElemsConstr.done
		/// has set isDone.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private EntitiesCompact constructed;
			private bool isDone;
			
			[JavaFlags(2)]
			public Constr()
			{
				constructed = EMPTY;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemsConstr(this));
			}
			
			/// <summary>
			/// Fails the ensure check unless done() has been called on an ElemsConstr obtained from
			/// asUntyped.
			/// </summary>
			public virtual EntitiesCompact dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[JavaFlags(32)]
			public class ElemsConstr : ArrayConstr
			{
				/// <summary>
				/// Element constructor started by the latest entryConstr, shared by all ElemConstrs
				/// of this ElemsConstr, so one element's entryConstr and done(key) must finish
				/// before the next element's entryConstr overwrites it.
				/// </summary>
				private EntityCompact.Constr nextValOrNull;
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private readonly EntitiesCompact.Constr parent;
				
				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr(new ElemConstr(this));
				}
				
				/// <summary>
				/// Marks the parent finished; a second call fails the ensure check.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(parent.isDone == false);
					parent.isDone = true;
				}
				
				public ElemsConstr(EntitiesCompact.Constr parent)
				{
					this.parent = parent;
					ObjectImpl.getClass(parent);
					nextValOrNull = null;
				}
				
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
				
				[InnerAttribute]
				[JavaFlags(32)]
				[JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
				public class ElemConstr : DictExtKeyElemConstr
				{
					private bool isDone;
					[JavaFlags(32770)]
					[EditorBrowsable(EditorBrowsableState.Never)]
					private readonly Constr.ElemsConstr parent;
					
					/// <summary>
					/// Starts a fresh EntityCompact constructor for this element and returns its
					/// untyped form to fill; refused after done(key).
					/// </summary>
					public virtual UntypedConstr entryConstr()
					{
						SchemaException.ensure(isDone == false);
						parent.nextValOrNull = EntityCompact.constructor();
						return parent.nextValOrNull.asUntyped();
					}
					
					/// <summary>
					/// Disposes the element constructor, so the element must be complete, and puts
					/// it under key into the parent's dictionary. Requires a prior entryConstr,
					/// else nextValOrNull is still null; a second call fails.
					/// </summary>
					public virtual void done(String key)
					{
						SchemaException.ensure(isDone == false);
						parent.parent.constructed = parent.parent.constructed.put(key, parent.nextValOrNull.dispose());
						isDone = true;
					}
					
					public ElemConstr(EntitiesCompact.Constr.ElemsConstr parent)
					{
						this.parent = parent;
						ObjectImpl.getClass(parent);
						isDone = false;
					}
					
					[JavaFlags(4227077)]
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public virtual Object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					
					[JavaFlags(4227073)]
					public override String ToString()
					{
						return ObjectImpl.jloToString(this);
					}
				}
			}
		}
		
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ElemsTraverser : ArrayTraverser
		{
			/// <summary>
			/// One iterator shared by every ElemTraverser this traverser creates.
			/// </summary>
			private Iterator iter;
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private readonly EntitiesCompact parent;
			
			/// <summary>
			/// Each call consumes one entry because the ElemTraverser constructor advances iter;
			/// check hasNext first.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				return new SchemaTraverser(new ElemTraverser(this));
			}
			
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			
			public ElemsTraverser(EntitiesCompact parent)
			{
				this.parent = parent;
				ObjectImpl.getClass(parent);
				iter = this.parent.map.iterator();
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[InnerAttribute]
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
			public class ElemTraverser : DictExtKeyElemTraverser
			{
				private ObjectRecord.Entry entry;
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private readonly EntitiesCompact.ElemsTraverser parent;
				
				/// <summary>
				/// Hands nested traversal to the element's own traverser.
				/// </summary>
				public virtual SchemaTraverser getEntry()
				{
					EntityCompact elem = castElem(entry.value);
					return elem.traverser();
				}
				
				public virtual String getKey()
				{
					return entry.key;
				}
				
				public ElemTraverser(EntitiesCompact.ElemsTraverser parent)
				{
					this.parent = parent;
					ObjectImpl.getClass(parent);
					entry = (ObjectRecord.Entry) this.parent.iter.next();
				}
				
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
