/*
 * An immutable map from string keys to string values, held in a readonly ObjectRecord, where put
 * and remove return a new ChangedAttributes instead of changing the one they are called on.
 * Lookups, equality, hashing and ToString all read that record through its iterator and cast each
 * stored value to string. The nested Constr builds an instance through an untyped constructor
 * protocol: asUntyped, then for each entry nextElemConstr, entryConstr and done(key), then
 * EntriesConstr.done, and finally dispose. EntriesTraverser reads an instance back the other way,
 * producing one EntryTraverser per entry with its key and a string value.
 */
namespace genrap.fileformat.types.erschema
{
	using System.Linq;
	using System.Text;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.util;
	public class ChangedAttributes : schema.runtime.datatypes.ImmObject
	{
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Shared empty instance; every Constr starts from it and grows it through put.
		/// </summary>
		public static readonly ChangedAttributes EMPTY = new ChangedAttributes(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);
		/// <summary>
		/// Substituted when the computed hash comes out as 0, because 0 in the hash field means
		/// "not computed yet".
		/// </summary>
		private const int TYPE_HASH = -1857399029;
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ChangedAttributes));
		public const string TYPE_NAME = "ChangedAttributes";
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Lazily cached hash code; 0 until GetHashCode first runs.
		/// </summary>
		private int hash;
		private ChangedAttributes(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		
		public ChangedAttributes() : 
				this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		
		/// <summary>
		/// Checks size first, then looks up each of this map's keys in obj; with equal sizes and
		/// every key found with an equal value, no extra key can hide in obj.
		/// </summary>
		public virtual bool eq(ChangedAttributes obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (((object) this) == ((object) obj))
			{
				return true;
			}
			else if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
				// A missing key in obj returns null here and ends the comparison as unequal.
				ChangedAttributes.Entry e2 = obj.tryGetEntry(e.key);
				if (e2 == null)
				{
					return false;
				}
				else if (!ChangedAttributes.eqElem(ChangedAttributes.castElem(e.value), e2.value))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Two nulls count as equal; a null never equals a non-null string.
		/// </summary>
		private static bool eqElem(string o1, string o2)
		{
			return o1 == null ? o2 == null : o2 != null && StringImpl.equals(o1, o2);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is ChangedAttributes) && eq(((ChangedAttributes) obj));
		}
		
		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}
		
		/// <summary>
		/// A value that is not a string throws InvalidCastException here; a null passes through
		/// unchanged.
		/// </summary>
		private static string castElem(object obj)
		{
			string t;
			t = ((string) obj);
			return t;
		}
		
		public virtual string tryGet(string key)
		{
			return ChangedAttributes.castElem(map.get(key));
		}
		
		/// <summary>
		/// Returns null when hasKey reports the key absent, which eq relies on to detect missing
		/// keys.
		/// </summary>
		public virtual ChangedAttributes.Entry tryGetEntry(string key)
		{
			if (hasKey(key))
			{
				return new ChangedAttributes.Entry(key, ChangedAttributes.castElem(map.get(key)));
			}
			return null;
		}
		
		/// <summary>
		/// The array is sized from size() and filled in the record's iteration order, so its order
		/// matches getAllValues and the traversers.
		/// </summary>
		public virtual ChangedAttributes.Entry[] getAll()
		{
			ChangedAttributes.Entry[] result;
			result = new ChangedAttributes.Entry[map.size()];
			int i;
			i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
				result[i++] = new ChangedAttributes.Entry(e.key, ChangedAttributes.castElem(e.value));
			}
			return result;
		}
		
		public virtual string[] getAllValues()
		{
			string[] result;
			result = new string[map.size()];
			int i;
			i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				result[i++] = ChangedAttributes.castElem(o);
			}
			return result;
		}
		
		/// <summary>
		/// Rejects a null key or value through SchemaException.ensure, so entries added here always
		/// hold non-null strings.
		/// </summary>
		public virtual ChangedAttributes put(string key, string elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null) && (key != null));
			return new ChangedAttributes(map.put(key, elem));
		}
		
		public virtual ChangedAttributes remove(string key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new ChangedAttributes(map.removeKey(key));
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary>
		/// Produces for example "[a = x, b = y]" for two entries and "[]" for an empty map.
		/// </summary>
		public override string ToString()
		{
			ChangedAttributes.Entry[] arr = getAll();
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				result.Append(arr[i].key + " = " + arr[i].value);
				// The separator goes after every entry except the last, so no trailing comma
				// appears.
				if (i < (size() - 1))
				{
					result.Append(", ");
				}
			}
			result.Append("]");
			return result.ToString();
		}
		
		/// <summary>
		/// The hash combines entries with XOR, so the result does not depend on iteration order; an
		/// empty map gives 1.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = 1;
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
					int keyHash = StringImpl.hashCode(entry.key);
					object value = entry.value;
					int valHash = value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value);
					// keyHash ^ -1 is the bitwise complement; for keyHash 0 the complement is -1,
					// so valHash | -1 is -1 and h becomes 1 ^ -1 = -2.
					h ^= valHash | (keyHash ^ -1);
				}
				// A real result of 0 is swapped for TYPE_HASH so the cache test above is not
				// fooled into recomputing on every call.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// Each call starts a fresh iterator over the record, so several traversals can run
		/// independently.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new EntriesTraverser(this));
		}
		
		public static ChangedAttributes.Constr constructor()
		{
			return new ChangedAttributes.Constr();
		}
		
		public sealed class Entry
		{
			public object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public readonly string key;
			public readonly string value;
			
			public Entry(string key, string value)
			{
				this.key = key;
				this.value = value;
			}
			
			override public string ToString()
			{
				return ObjectImpl.jloToString(((object) this));
			}
		}
		
		
		/// <summary>
		/// Builder with a one-way isDone flag; entries are put into constructed one by one, and
		/// dispose is allowed only after EntriesConstr.done has set the flag.
		/// </summary>
		public class Constr
		{
			
			private ChangedAttributes constructed;
			private bool isDone;
			public Constr()
			{
				this.constructed = ChangedAttributes.EMPTY;
				this.isDone = false;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new EntriesConstr(this));
			}
			
			/// <summary>
			/// Fails through ensure if the entries constructor has not been finished with done.
			/// </summary>
			public virtual ChangedAttributes dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			override public string ToString()
			{
				return ObjectImpl.jloToString(((object) this));
			}
			
			[InnerAttribute()]
			public class EntriesConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				/// <summary>
				/// Value constructor of the entry currently being built; shared by all EntryConstr
				/// objects of this parent, so entries must be finished one after another.
				/// </summary>
				private schema.runtime.accessors.constructors.SimpleConstr nextValOrNull;
				[EditorBrowsable(EditorBrowsableState.Never)]
				private ChangedAttributes.Constr owner;
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					return new schema.runtime.accessors.constructors.UntypedConstr(new EntryConstr(this));
				}
				
				/// <summary>
				/// A second call fails, because the owner's flag is already set.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					owner.isDone = true;
				}
				
				public EntriesConstr(ChangedAttributes.Constr a)
				{
					owner = a;
					this.nextValOrNull = null;
				}
				
				override public string ToString()
				{
					return ObjectImpl.jloToString(((object) this));
				}
				
				[InnerAttribute()]
				public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr
				{
					public virtual object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					
					private bool isDone;
					[EditorBrowsable(EditorBrowsableState.Never)]
					private ChangedAttributes.Constr.EntriesConstr parent;
					
					/// <summary>
					/// Must come before done(key), otherwise nextValOrNull is still null there; it
					/// replaces any previous value constructor of the parent.
					/// </summary>
					public virtual schema.runtime.accessors.constructors.UntypedConstr entryConstr()
					{
						schema.runtime.err.SchemaException.ensure(!isDone);
						parent.nextValOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(parent.nextValOrNull);
					}
					
					/// <summary>
					/// Each EntryConstr accepts done only once; the value's SimpleConstr is
					/// disposed, read as a string and put under key into the owner's map.
					/// </summary>
					public virtual void done(string key)
					{
						schema.runtime.err.SchemaException.ensure(!isDone);
						parent.owner.constructed = parent.owner.constructed.put(key, parent.nextValOrNull.dispose().asString());
						isDone = true;
					}
					
					public EntryConstr(ChangedAttributes.Constr.EntriesConstr a)
					{
						parent = a;
						this.isDone = false;
					}
					
					override public string ToString()
					{
						return ObjectImpl.jloToString(((object) this));
					}
				}
				
			}
			
		}
		
		
		[InnerAttribute()]
		public class EntriesTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			/// <summary>
			/// Iterator over the owner's record, advanced only by EntryTraverser constructors.
			/// </summary>
			private Iterator iter;
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ChangedAttributes owner;
			
			/// <summary>
			/// Creating the EntryTraverser consumes one entry, so callers should check hasNext
			/// before each call.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				return new schema.runtime.accessors.traversers.SchemaTraverser(new EntryTraverser(this));
			}
			
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			
			public EntriesTraverser(ChangedAttributes a)
			{
				owner = a;
				iter = owner.map.iterator();
			}
			
			override public string ToString()
			{
				return ObjectImpl.jloToString(((object) this));
			}
			
			[InnerAttribute()]
			public class EntryTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser
			{
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;
				[EditorBrowsable(EditorBrowsableState.Never)]
				private ChangedAttributes.EntriesTraverser parent;
				
				public virtual schema.runtime.accessors.traversers.SchemaTraverser getEntry()
				{
					string entryVal = ChangedAttributes.castElem(entry.value);
					// The string value is exposed as a simple value traverser rather than as
					// nested entries.
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(entryVal));
				}
				
				public virtual string getKey()
				{
					return entry.key;
				}
				
				public EntryTraverser(ChangedAttributes.EntriesTraverser a)
				{
					parent = a;
					// Takes the next entry at construction time, so each EntryTraverser is fixed
					// to one entry.
					entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) parent.iter.next();
				}
				
				override public string ToString()
				{
					return ObjectImpl.jloToString(((object) this));
				}
			}
			
		}
		
	}
}
