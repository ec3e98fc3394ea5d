/*
 * Holds an immutable collection of EntWithFilter elements, keyed by each element's name and backed
 * by an ObjectRecord map. put and remove wrap the record that ObjectRecord returns in a new
 * dictionary and leave the receiver as it was, and create() hands out the shared EMPTY instance.
 * The nested Constr builds a dictionary one element at a time: its ElemConstr opens one
 * EntWithFilter constructor per call and adds each finished element when the next one is requested
 * or when done is called. After that, dispose returns the result. ElemTraverser walks the stored
 * elements for schema traversal.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;

namespace genrap.fileformat.types.filterent
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntWithFilterDict : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty dictionary, set by the static constructor; create() returns it and every
		/// new Constr starts from it.
		/// </summary>
		public static readonly EntWithFilterDict EMPTY;

		private const int TYPE_HASH = 195017311;

		public static readonly Schema SCHEMA = new Schema(typeof(EntWithFilterDict));

		public const string TYPE_NAME = "EntWithFilterDict";

		/// <summary>
		/// Maps each element's name, as given by getKey, to the element itself.
		/// </summary>
		private readonly ObjectRecord map;

		/// <summary>
		/// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;

		private EntWithFilterDict(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		private EntWithFilterDict()
			: this(ObjectRecord.ZERO)
		{
		}

		[JavaFlags(25)]
		public static EntWithFilterDict create()
		{
			return EMPTY;
		}

		/// <summary>
		/// Comparison that ignores order: the sizes must match, then every element here must be
		/// found under the same name in obj and compare equal with eq. For example, {a, b} against
		/// {a, c} has matching sizes, but looking up b in the other returns null, so the result is
		/// false.
		/// </summary>
		public virtual bool eq(EntWithFilterDict obj)
		{
			EntWithFilterDict entWithFilterDict = this;
			if (obj == null)
			{
				return false;
			}
			if ((object)this == (object)obj)
			{
				return true;
			}
			if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator iterator = map.iterator();
			while (iterator.hasNext())
			{
				object value = ((ObjectRecord.Entry)iterator.next()).value;
				EntWithFilter entWithFilter = castElem(value);
				EntWithFilter entWithFilter2 = obj.tryGet(entWithFilterDict.getKey(entWithFilter));
				if (entWithFilter2 == null)
				{
					return false;
				}
				if (!eqElem(entWithFilter, entWithFilter2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(EntWithFilter o1, EntWithFilter o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			return o2 != null && o1.eq(o2);
		}

		public override bool Equals(object obj)
		{
			return obj is EntWithFilterDict && eq((EntWithFilterDict)obj);
		}

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static EntWithFilter castElem(object obj)
		{
			return (EntWithFilter)obj;
		}

		public virtual EntWithFilter tryGet(string key)
		{
			return (EntWithFilter)map.get(key);
		}

		/// <summary>
		/// Copies the elements into a new array in the map's iteration order; an empty dictionary
		/// gives an empty array.
		/// </summary>
		public virtual EntWithFilter[] getAll()
		{
			int num = map.size();
			if (num < 0)
			{
				throw new NegativeArraySizeException();
			}
			EntWithFilter[] array = new EntWithFilter[num];
			int num2 = 0;
			Iterator iterator = map.iterator();
			while (iterator.hasNext())
			{
				object value = ((ObjectRecord.Entry)iterator.next()).value;
				array[num2++] = castElem(value);
			}
			return array;
		}

		public virtual int size()
		{
			return map.size();
		}

		/// <summary>
		/// Rejects a null element, or one whose name is null, with a SchemaException, since the
		/// name is the key.
		/// </summary>
		public virtual EntWithFilterDict put(EntWithFilter elem)
		{
			EntWithFilterDict obj = this;
			SchemaException.ensure(elem != null && obj.getKey(elem) != null);
			return new EntWithFilterDict(map.put(obj.getKey(elem), elem));
		}

		private string getKey(EntWithFilter elem)
		{
			return elem.getName();
		}

		public virtual EntWithFilterDict remove(string key)
		{
			SchemaException.ensure(key != null);
			return new EntWithFilterDict(map.removeKey(key));
		}

		/// <summary>
		/// Formats as a bracketed, comma-separated list, for example [e1, e2] for two elements and
		/// [] when empty; no separator follows the last element.
		/// </summary>
		public override string ToString()
		{
			EntWithFilter[] all = getAll();
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				object obj = all[i];
				stringBuffer.append(obj);
				if (i < size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// XORs the hashes of all stored elements, so the result does not depend on iteration
		/// order. If the XOR is 0, as for the empty dictionary or for two elements with equal
		/// hashes, TYPE_HASH is stored instead, so the cache slot stays non-zero and is not
		/// recomputed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = hash;
				Iterator iterator = map.iterator();
				while (iterator.hasNext())
				{
					object value = ((ObjectRecord.Entry)iterator.next()).value;
					num ^= (!(value is string)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode((string)value);
				}
				hash = ((num != 0) ? num : TYPE_HASH);
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
		}

		[JavaFlags(25)]
		public static EntWithFilterDict.Constr constructor()
		{
			return new EntWithFilterDict.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		static EntWithFilterDict()
		{
			EMPTY = new EntWithFilterDict();
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Dictionary built so far; it starts as EMPTY and grows by one put per finished
			/// element.
			/// </summary>
			private EntWithFilterDict constructed;

			/// <summary>
			/// Set by ElemConstr.done; dispose refuses to return a result before that.
			/// </summary>
			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				constructed = EntWithFilterDict.EMPTY;
				isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}

			public virtual EntWithFilterDict dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute]
			public class ElemConstr : ArrayConstr
			{
				/// <summary>
				/// Constructor of the element currently being built, or null before the first
				/// nextElemConstr.
				/// </summary>
				private EntWithFilter.Constr nextOrNull;

				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private EntWithFilterDict.Constr owner;

				/// <summary>
				/// Finishes the pending element constructor and puts its result into the owner's
				/// dictionary, keyed by the element's name.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.put(nextOrNull.dispose());
					}
				}

				/// <summary>
				/// Closes the previous element before opening a new one, so with three elements the
				/// first two are added here and the third only in done.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = EntWithFilter.constructor();
					return nextOrNull.asUntyped();
				}

				/// <summary>
				/// Runs once per Constr; it adds the last pending element, which would otherwise
				/// never reach the dictionary, and then marks the owner done.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					disposePrevious();
					owner.isDone = true;
				}

				public ElemConstr(EntWithFilterDict.Constr a)
				{
					owner = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
					nextOrNull = null;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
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

		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute]
		public class ElemTraverser : ArrayTraverser
		{
			/// <summary>
			/// Iterator over the dictionary's map, created once in the constructor, so each
			/// ElemTraverser makes a single pass.
			/// </summary>
			private Iterator iter;

			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private EntWithFilterDict dict;

			public virtual SchemaTraverser next()
			{
				return castElem(((ObjectRecord.Entry)iter.next()).value).traverser();
			}

			public virtual bool hasNext()
			{
				return iter.hasNext();
			}

			public ElemTraverser(EntWithFilterDict a)
			{
				dict = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				iter = dict.map.iterator();
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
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
