/*
 * Implements an immutable string-keyed map of RelCompact values stored in an ObjectRecord; put and
 * remove return new maps and leave the receiver unchanged. Equality compares sizes and then looks
 * up each key of one map in the other, and the hash is cached after its first computation. Constr
 * rebuilds a map entry by entry: the array constructor yields one key/element constructor per
 * entry, whose entryConstr must precede done(key), which disposes the value and adds it under the
 * key. TraverserImpl walks the same entries through one shared iterator, each next() consuming one
 * entry.
 */
using java.lang;
namespace genrap.fileformatold.types.erschema
{
	using SchemaException = schema.runtime.err.SchemaException;
	using Schema = schema.runtime.types.Schema;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;
	using ArrayConstr = schema.runtime.accessors.constructors.ArrayConstr;
	using DictExtKeyElemConstr = schema.runtime.accessors.constructors.DictExtKeyElemConstr;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;
	using DictExtKeyElemTraverser = schema.runtime.accessors.traversers.DictExtKeyElemTraverser;
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectRecord = schema.runtime.@internal.datatypes.ObjectRecord;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
	using java.util;
	
	
	/// <summary> A map. Keys are strings, values are of type RelCompact.  <p>
	/// 
	/// Memory efficient serialized form is:
	/// {[<key>:string, <value>: RelCompact]*}
	/// 
	/// See RelCompactJst for more info.
	/// 
	/// </summary>
	/// <seealso cref="RelCompactJst">
	/// </seealso>
	public class RelsCompact:ImmObject
	{
		public const System.String TYPE_NAME = "RelsCompact";
		
		/// <summary>
		/// Stores the record as given; hash 0 means not yet computed.
		/// </summary>
		private RelsCompact(ObjectRecord map)
		{
			this.map = map;
			hash = 0;
		}
		
		/// <summary>
		/// Gives an empty map, with the same content as EMPTY.
		/// </summary>
		public RelsCompact():this(ObjectRecord.ZERO)
		{
		}
		
		public virtual bool eq(RelsCompact obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Size is checked first so that the loop below only has to look up keys in one
			// direction.
			if (map.size() != obj.map.size())
				return false;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
				Entry entry2 = obj.tryGetEntry(entry.key);
				if (entry2 == null)
					return false;
				if (!eqElem(castElem(entry.value), entry2.value))
					return false;
			}
			return true;
		}
		
		private static bool eqElem(RelCompact o1, RelCompact o2)
		{
			// Two null values count as equal; otherwise RelCompact.eq decides.
			return (o1 == null)?(o2 == null):(o2 != null && o1.eq(o2));
		}
		
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RelsCompact && eq((RelsCompact) obj));
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static RelCompact castElem(System.Object obj)
		{
			return (RelCompact) obj;
		}
		
		public virtual RelCompact tryGet(System.String key)
		{
			return (RelCompact) map.get(key);
		}
		
		public virtual Entry tryGetEntry(System.String key)
		{
			// An absent key gives null; a present key is wrapped together with its value cast to
			// RelCompact.
			return hasKey(key)?new Entry(key, castElem(map.get(key))):null;
		}
		
		public virtual Entry[] getAll()
		{
			// The array is sized from the map and filled in the map iterator's order, the same
			// order that getAllValues and the traverser see.
			Entry[] arr = new Entry[map.size()];
			int i = 0;
			
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
				arr[i++] = new Entry(entry.key, castElem(entry.value));
			}
			return arr;
		}
		
		public virtual RelCompact[] getAllValues()
		{
			RelCompact[] arr = new RelCompact[map.size()];
			int i = 0;
			
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				System.Object value_Renamed = ((ObjectRecord.Entry) it.next()).value;
				arr[i++] = castElem(value_Renamed);
			}
			return arr;
		}
		
		public virtual RelsCompact put(System.String key, RelCompact elem)
		{
			// Null keys and null values are both rejected, so values added through this path are
			// non-null.
			SchemaException.ensure(elem != null && key != null);
			return new RelsCompact(map.put(key, elem));
		}
		
		public virtual RelsCompact remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new RelsCompact(map.removeKey(key));
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		public  override System.String ToString()
		{
			Entry[] entries = getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < entries.Length; i++)
			{
				// Each pair prints as key = value using the value's own ToString; for two entries
				// the result reads [a = x, b = y].
				sb.append(entries[i].key + " = " + entries[i].value);
				// entries.Length equals size(), so the separator is skipped only after the last
				// entry.
				if (i < size() - 1)
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Entries are combined with XOR, so the result does not depend on iteration order;
				// an empty map yields 1.
				int h = 1;
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
					int h1 = StringImpl.hashCode(entry.key);
					System.Object obj = entry.value;
					// String values hash through StringImpl, and anything else through ObjectImpl.
					int h2 = (obj is System.String)?StringImpl.hashCode((System.String) obj):ObjectImpl.hashCode(obj);
					// Each entry's term is the value hash ORed with the complement of the key
					// hash.
					h ^= h2 | (h1 ^ - 1);
				}
				// 0 is the not-computed marker, so a zero result is replaced by TYPE_HASH.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new TraverserImpl(this));
		}
		
		public static Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary> A RelsCompact.Constr object is obtained from RelsCompact.constructor().
		/// </summary>
		/// <seealso cref="RelsCompact.constructor">
		/// </seealso>
		public class Constr
		{
			/// <summary>
			/// Starts from EMPTY and gains one put per completed entry.
			/// </summary>
			private RelsCompact constructed;
			private bool isDone;
			
			public Constr()
			{
				constructed = EMPTY;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ArrayConstrImpl(this));
			}
			
			/// <summary> Conversion to non-compact form.
			/// Throws SchemaException if not all fields initialized.
			/// </summary>
			public virtual RelsCompact dispose()
			{
				// Allowed only after the array constructor's done; returns the accumulated map.
				SchemaException.ensure(isDone);
				return constructed;
			}
			
			public class ArrayConstrImpl:ArrayConstr
			{
				/// <summary>
				/// Shared slot for the value constructor of the entry being built; each entryConstr
				/// overwrites it, so entries must be built one at a time.
				/// </summary>
				private RelCompact.Constr nextValOrNull;
				private Constr enclosing_instance;
				
				public ArrayConstrImpl(Constr enclosing_instance)
				{
					this.enclosing_instance = enclosing_instance;
					nextValOrNull = null;
				}
				
				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr(new DictExtKeyElemConstrImpl(this));
				}
				
				public virtual void  done()
				{
					SchemaException.ensure(!this.enclosing_instance.isDone);
					// Marks the whole map finished; a second done throws.
					this.enclosing_instance.isDone = true;
				}
				
				public class DictExtKeyElemConstrImpl:DictExtKeyElemConstr
				{
					private bool isDone;
					private ArrayConstrImpl enclosing_instance;
					
					public DictExtKeyElemConstrImpl(ArrayConstrImpl enclosing_instance)
					{
						this.enclosing_instance = enclosing_instance;
						isDone = false;
					}
					
					public virtual UntypedConstr entryConstr()
					{
						SchemaException.ensure(!isDone);
						// done(key) for this element disposes whatever this slot holds, so this
						// call must come first.
						enclosing_instance.nextValOrNull = RelCompact.constructor();
						return enclosing_instance.nextValOrNull.asUntyped();
					}
					
					public virtual void  done(System.String key)
					{
						SchemaException.ensure(!isDone);
						// Disposes the value and puts it under key, replacing constructed with a
						// new map; after entries "a" and "b", constructed holds both.
						enclosing_instance.enclosing_instance.constructed = enclosing_instance.enclosing_instance.constructed.put(key, enclosing_instance.nextValOrNull.dispose());
						isDone = true;
					}
				}
			}
		}
		
		public class TraverserImpl:ArrayTraverser
		{
			private Iterator iter;
			private RelsCompact enclosing_instance;
			
			public TraverserImpl(RelsCompact enclosing_instance)
			{
				this.enclosing_instance = enclosing_instance;
				// One iterator per traverser, shared by every element traverser it creates.
				iter = enclosing_instance.map.iterator();
			}
			
			public virtual SchemaTraverser next()
			{
				// Creating the element traverser advances the iterator, so callers check hasNext
				// before each next.
				return new SchemaTraverser(new DictExtKeyElemTraverserImpl(this));
			}
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			
			public class DictExtKeyElemTraverserImpl:DictExtKeyElemTraverser
			{
				private ObjectRecord.Entry entry;
				private TraverserImpl enclosing_instance;
				
				public DictExtKeyElemTraverserImpl(TraverserImpl enclosing_instance)
				{
					this.enclosing_instance = enclosing_instance;
					// Captures the current entry now, so later next() calls do not change what
					// this element reports.
					entry = (ObjectRecord.Entry) enclosing_instance.iter.next();
				}
				
				public virtual SchemaTraverser getEntry()
				{
					// The value is cast when read, and its own traverser is returned.
					RelCompact value_Renamed = castElem(entry.value);
					return value_Renamed.traverser();
				}
				
				public virtual System.String getKey()
				{
					return entry.key;
				}
			}
		}
		
		/// <summary> Map entry to be returned by getAll(). </summary>
		/// <seealso cref="getAll">
		/// </seealso>
		public sealed class Entry
		{
			public readonly System.String key;
			public readonly RelCompact value;
			
			public Entry(System.String key, RelCompact value)
			{
				this.key = key;
				this.value = value;
			}
		}
		
		/// <summary> The map (serialized form). </summary>
		private readonly ObjectRecord map;
		private int hash;
		
		/// <summary> The empty map. </summary>
		public static readonly RelsCompact EMPTY;
		
		/// <summary> static schema for the type </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(RelsCompact));
		private const int TYPE_HASH = - 450841943;

		static RelsCompact()
		{
			// EMPTY is assigned here, and every Constr begins its build from it.
			EMPTY = new RelsCompact(ObjectRecord.ZERO);
		}
	}
}
