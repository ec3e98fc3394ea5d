/*
 * Represents an immutable map from string keys to DataType values, backed by an ObjectRecord, with
 * schema runtime hooks to build and walk it as an array of keyed entries. put and remove never
 * modify the receiver; they wrap the record returned by the map in a new instance. Constr starts
 * from EMPTY, and for each entry an EntryConstr opens a DataType builder and, on done(key), folds
 * its result into the map. ElemConstr.done then lets dispose return the map. ElemTraverser walks
 * the same record through one iterator shared by the entry traversers it creates.
 */
namespace genrap.fileformat.types.query
{
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.types;
	using schema.runtime.@internal.datatypes;
	using genrap.fileformat.types.datatypes;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using java.util;
	using java.lang;
	public class RSQueryValueParams : ImmObject
	{
		/// <summary>
		/// Key and value pair handed out by tryGetEntry and getAll, built fresh from the record on
		/// each call.
		/// </summary>
		public sealed class Entry
		{
			public readonly string key;
			public readonly DataType value;
			public Entry(string key, DataType value)
			{
				this.key = key;
				this.value = value;
			}
		}
		public class Constr
		{
			/// <summary>
			/// Map accumulated so far; each finished entry replaces it with the result of put.
			/// </summary>
			private RSQueryValueParams constructed;
			private bool isDone;
			public Constr()
			{
				this.constructed = RSQueryValueParams.EMPTY;
				this.isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSQueryValueParams.Constr.ElemConstr(this));
			}
			public virtual RSQueryValueParams dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			public class ElemConstr : ArrayConstr
			{
				/// <summary>
				/// Value builder of the entry currently open. It is shared by all EntryConstr
				/// instances of this array, so each entry's entryConstr must run before its
				/// done(key).
				/// </summary>
				private DataType.Constr nextValOrNull;
				private RSQueryValueParams.Constr owner;
				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr(new RSQueryValueParams.Constr.ElemConstr.EntryConstr(this));
				}
				public virtual void done()
				{
					// Marks the whole map complete; Constr.dispose fails until this has run.
					SchemaException.ensure(!this.owner.isDone);
					this.owner.isDone = true;
				}
				public ElemConstr(RSQueryValueParams.Constr owner)
				{
					this.owner = owner;
					this.nextValOrNull = null;
				}
				public class EntryConstr : DictExtKeyElemConstr
				{
					private bool isDone;
					private RSQueryValueParams.Constr.ElemConstr owner;
					public virtual UntypedConstr entryConstr()
					{
						SchemaException.ensure(!this.isDone);
						this.owner.nextValOrNull = DataType.constructor();
						return this.owner.nextValOrNull.asUntyped();
					}
					public virtual void done(string key)
					{
						SchemaException.ensure(!this.isDone);
						// Disposes the value builder opened by entryConstr and adds its result
						// under key; put rejects a null key.
						this.owner.owner.constructed = this.owner.owner.constructed.put(key, this.owner.nextValOrNull.dispose());
						// Each entry can be completed only once; a second done or entryConstr on
						// the same EntryConstr fails.
						this.isDone = true;
					}
					public EntryConstr(RSQueryValueParams.Constr.ElemConstr owner)
					{
						this.owner = owner;
						this.isDone = false;
					}
				}
			}
		}
		public class ElemTraverser : ArrayTraverser
		{
			/// <summary>
			/// Created once per traverser over the whole map; every EntryTraverser advances it.
			/// </summary>
			private Iterator iter;
			private RSQueryValueParams owner;
			public virtual SchemaTraverser next()
			{
				// Each call consumes one map entry, because the EntryTraverser constructor calls
				// iter.next(). Callers check hasNext first.
				return new SchemaTraverser(new RSQueryValueParams.ElemTraverser.EntryTraverser(this));
			}
			public virtual bool hasNext()
			{
				return this.iter.hasNext();
			}
			public ElemTraverser(RSQueryValueParams owner)
			{
				this.owner = owner;
				this.iter = this.owner.map.iterator();
			}
			public class EntryTraverser : DictExtKeyElemTraverser
			{
				private ObjectRecord.Entry entry;
				private RSQueryValueParams.ElemTraverser owner;
				public virtual SchemaTraverser getEntry()
				{
					DataType dataType = RSQueryValueParams.castElem(this.entry.value);
					return dataType.traverser();
				}
				public virtual string getKey()
				{
					return this.entry.key;
				}
				public EntryTraverser(RSQueryValueParams.ElemTraverser owner)
				{
					this.owner = owner;
					// Reads the entry when the traverser is created, so getKey and getEntry keep
					// referring to it after later next calls.
					this.entry = (ObjectRecord.Entry)this.owner.iter.next();
				}
			}
		}
		private const int TYPE_HASH = -1939714864;
		public const string TYPE_NAME = "RSQueryValueParams";
		public static readonly RSQueryValueParams EMPTY = new RSQueryValueParams(ObjectRecord.ZERO);
		private readonly ObjectRecord map;
		public static readonly Schema SCHEMA = new Schema(typeof(RSQueryValueParams));
		private int hash;
		private RSQueryValueParams(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		/// <summary>
		/// Yields an empty map equal to EMPTY, but as a separate instance.
		/// </summary>
		public RSQueryValueParams() : this(ObjectRecord.ZERO)
		{
		}
		public virtual bool eq(RSQueryValueParams obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			// With equal sizes, every key of this being found in obj with an equal value means
			// both hold the same entries, so only one direction is checked.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			Iterator iterator = this.map.iterator();
			while (iterator.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
				RSQueryValueParams.Entry entry2 = obj.tryGetEntry(entry.key);
				if (entry2 == null)
				{
					return false;
				}
				if (!RSQueryValueParams.eqElem(RSQueryValueParams.castElem(entry.value),entry2.value))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(DataType o1, DataType o2)
		{
			bool result;
			if (o1 != null)
			{
				result = (o2 != null && o1.eq(o2));
			}
			else
			{
				result = (o2 == null);
			}
			return result;
		}
		public override bool Equals(object obj)
		{
			return (obj is RSQueryValueParams) && this.eq((RSQueryValueParams)obj);
		}
		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}
		private static DataType castElem(object obj)
		{
			return (DataType)obj;
		}
		public virtual DataType tryGet(string key)
		{
			return (DataType)this.map.get(key);
		}
		public virtual RSQueryValueParams.Entry tryGetEntry(string key)
		{
			// Checks presence first, so an absent key yields null instead of an Entry with a null
			// value.
			if (!this.hasKey(key))
			{
				return null;
			}
			return new RSQueryValueParams.Entry(key,RSQueryValueParams.castElem(this.map.get(key)));
		}
		public virtual RSQueryValueParams.Entry[] getAll()
		{
			int num = this.map.size();
			if (num < 0)
			{
				throw new NegativeArraySizeException();
			}
			// Filled in the record's iteration order; getAllValues uses the same order.
			RSQueryValueParams.Entry[] array = new RSQueryValueParams.Entry[num];
			int num2 = 0;
			Iterator iterator = this.map.iterator();
			while (iterator.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
				array[num2++] = new RSQueryValueParams.Entry(entry.key,RSQueryValueParams.castElem(entry.value));
			}
			return array;
		}
		public virtual DataType[] getAllValues()
		{
			int num = this.map.size();
			if (num < 0)
			{
				throw new NegativeArraySizeException();
			}
			DataType[] array = new DataType[num];
			int num2 = 0;
			Iterator iterator = this.map.iterator();
			while (iterator.hasNext())
			{
				object value = ((ObjectRecord.Entry)iterator.next()).value;
				array[num2++] = RSQueryValueParams.castElem(value);
			}
			return array;
		}
		public virtual RSQueryValueParams put(string key, DataType elem)
		{
			bool flag;
			if (elem != null && key != null)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			SchemaException.ensure(flag);
			return new RSQueryValueParams(this.map.put(key,elem));
		}
		public virtual RSQueryValueParams remove(string key)
		{
			bool flag;
			if (key != null)
			{
				flag = true;
			}
			else
			{
				flag = false;
			}
			SchemaException.ensure(flag);
			return new RSQueryValueParams(this.map.removeKey(key));
		}
		public virtual int size()
		{
			return this.map.size();
		}
		public override string ToString()
		{
			RSQueryValueParams.Entry[] all = this.getAll();
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int num = 0; num < all.Length; num++)
			{
				stringBuffer.append(new StringBuffer().append(all[num].key).append(" = ").append((object)all[num].value).ToString());
				// Adds a separator after all but the last entry, giving for example [a = x, b =
				// y].
				if (num < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// An empty map keeps this starting value 1 as its hash.
				int num = 1;
				Iterator iterator = this.map.iterator();
				while (iterator.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
					int num2 = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
					object value = entry.value;
					// Strings hash by content through the string helper, and other values through
					// the object helper.
					int num3 = (!(value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(value) : com.ms.vjsharp.lang.StringImpl.hashCode((string)value);
					// In C#, ^ binds tighter than |, so this is valueHash | ~keyHash, folded in
					// with XOR, which makes the result independent of iteration order. Example: a
					// lone entry whose key hashes to 0 gives ~0 = -1, so the term is -1, and 1 ^
					// -1 = -2.
					num ^= (num3 | num2 ^ -1);
				}
				// 0 is replaced by the type constant, so the cached value is never 0, the marker
				// for not yet computed.
				this.hash = ((num != 0) ? num : -1939714864);
			}
			return this.hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSQueryValueParams.ElemTraverser(this));
		}
		public static RSQueryValueParams.Constr constructor()
		{
			return new RSQueryValueParams.Constr();
		}
	}
}
