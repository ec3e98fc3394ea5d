/*
 * Holds a keyed set of XSDElem values, where each element is stored under the string its own
 * getKey() returns, on top of an ObjectRecord. Changing methods (put, remove) never alter the
 * current instance; they wrap the record that ObjectRecord returns in a new XSDElemMap. The nested
 * Constr and ElemConstr build a map step by step. Each element constructor handed out by
 * nextElemConstr is folded into the map when the next one is requested or when done is called.
 * Only after that can Constr.dispose return the result. ElemTraverser walks the stored elements in
 * the record's iteration order.
 */
namespace genrap.fileformatold.types.xml
{
	using System;
	using Debug = System.Diagnostics.Debug;

	using schema.runtime.types;
	using schema.runtime.datatypes;
	using schema.runtime.accessors;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.@internal;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.err;

	using java.text;
	using java.util;

	public class XSDElemMap : ImmObject
	{
		private void InitBlock()
		{
			hash = 0;
		}
		/// <summary>
		/// Shared empty map over ObjectRecord.ZERO; create() returns it and every Constr starts
		/// from it.
		/// </summary>
		public static readonly XSDElemMap EMPTY = new XSDElemMap();

		private const int TYPE_HASH = -1554373020;

		public static readonly Schema SCHEMA = new Schema(typeof(XSDElemMap));

		public const System.String TYPE_NAME = "XSDElemMap";

		private readonly ObjectRecord map;
		/// <summary>
		/// Cached hash, where 0 means "not computed yet"; GetHashCode never stores 0, so a computed
		/// value is reused on later calls.
		/// </summary>
		private int hash;
		private XSDElemMap(ObjectRecord map)
		{
			InitBlock();
			this.map = map;
		}

		private XSDElemMap() : this(ObjectRecord.ZERO)
		{
		}

		public class Constr
		{
			/// <summary>
			/// Replaced by a larger map each time ElemConstr folds in a finished element.
			/// </summary>
			private XSDElemMap constructed;
			private bool isDone;

			/// <summary>
			/// Do not instantiate.
			/// </summary>
			public Constr()
			{
				constructed = XSDElemMap.EMPTY;
				isDone = false;
			}

			/// <summary>
			/// Each call makes a new ElemConstr bound to this Constr, so all of them write into the
			/// same constructed and isDone fields.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstr(this));
			}

			public virtual XSDElemMap dispose()
			{
				// Fails until ElemConstr.done has run, so a half-built map is never returned.
				SchemaException.ensure(isDone);
				return constructed;
			}
			
			public new virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		    public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			public class ElemConstr : ArrayConstr
			{
				public ElemConstr(Constr enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
				private void  InitBlock(Constr enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
					nextOrNull = null;
				}
				private Constr enclosingInstance;
				public Constr Enclosing_Instance
				{
					get
					{
						return enclosingInstance;
					}
					
				}
				/// <summary>
				/// Element constructor most recently handed out and not yet added to the map; null
				/// before the first nextElemConstr call.
				/// </summary>
				private XSDElem.Constr nextOrNull;
				
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						// Uses put, so the element is keyed by its getKey(); a later element with
						// the same key goes to the same slot in the record.
						enclosingInstance.constructed = enclosingInstance.constructed.put(nextOrNull.dispose());
					}
				}
				
				/// <summary>
				/// Trace for two elements: the first call adds nothing and returns constructor A,
				/// the second adds A's result and returns constructor B, and done then adds B's
				/// result.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = genrap.fileformatold.types.xml.XSDElem.constructor();
					return nextOrNull.asUntyped();
				}
				
				public virtual void  done()
				{
					// Checked before disposePrevious so a second done call fails instead of
					// folding the last element in again.
					SchemaException.ensure(!enclosingInstance.isDone);
					disposePrevious();
					enclosingInstance.isDone = true;
				}
				public new virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		public class ElemTraverser : ArrayTraverser
		{
			public ElemTraverser(XSDElemMap enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(XSDElemMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				iter = Enclosing_Instance.map.iterator();
			}
			private XSDElemMap enclosingInstance;
			public XSDElemMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
			}
			private Iterator iter;
			public virtual SchemaTraverser next()
			{
				// Casts each record value to XSDElem and returns that element's own traverser, in
				// record iteration order.
				return XSDElemMap.castElem((((ObjectRecord.Entry) iter.next()).value)).traverser();
			}
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			public new virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		public static Constr constructor()
		{
			return new Constr();
		}
		public static XSDElemMap create()
		{
			return EMPTY;
		}
		/// <summary>
		/// Compares by key, not by position: after the size check, every element of this map must
		/// be found under the same key in obj and be eq to it.
		/// </summary>
		public virtual bool eq(XSDElemMap obj)
		{
			XSDElemMap this_ = this;
			if (obj == null)
			{
				return false;
			}
			else if ((System.Object) this == (System.Object) obj)
			{
				return true;
			}
			// Equal sizes plus every key of this map being found in obj means both maps hold the
			// same key set.
			if (map.size() != (obj.map.size()))
			{
				return false;
			}
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				System.Object val = (((ObjectRecord.Entry) it.next()).value);
				XSDElem elem = castElem(val);
				XSDElem elem2 = obj.tryGet(this_.getKey(elem));
				if (elem2 == null)
				{
					return false;
				}
				if (!eqElem(elem, elem2))
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqElem(XSDElem o1, XSDElem o2)
		{
			// Two nulls count as equal; one null, or a failing eq, gives false.
			return o1 == null?(o2 == null?true:false):(o2 == null || !o1.eq(o2)?false:true);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is XSDElemMap) && eq((XSDElemMap) obj);
		}
		
		private static XSDElem castElem(System.Object obj)
		{
			return (XSDElem) obj;
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		public virtual XSDElem tryGet(System.String key)
		{
			return (XSDElem) map.get(key);
		}

		public virtual XSDElem[] getAll()
		{
			// Array length comes from size() before iterating, and slots are filled in record
			// iteration order.
			int size = map.size();
			XSDElem[] a = new XSDElem[size];
			int i = 0;

			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				System.Object next = ((ObjectRecord.Entry) it.next()).value;
				a[i++] = castElem(next);
			}
			return a;
		}

		public virtual int size()
		{
			return map.size();
		}

		public virtual XSDElemMap put(XSDElem elem)
		{
			XSDElemMap this_ = this;
			// Rejects a null element or one whose getKey() is null before it is stored.
			SchemaException.ensure(elem != null && this_.getKey(elem) != null);

			return new XSDElemMap(map.put(this_.getKey(elem), elem));
		}
		private System.String getKey(XSDElem elem)
		{
			return elem.getKey();
		}
		
		public virtual XSDElemMap remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new XSDElemMap(map.removeKey(key));
		}
		
		public override System.String ToString()
		{
			XSDElem[] list = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < list.Length; ++i)
			{
				sb.Append(list[i]);
				// Separator only between items, so two elements give "[a, b]" and an empty map
				// gives "[]".
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from hash, which is 0 here, and XORs every value's hash, so the result
				// does not depend on iteration order. Example: values hashing to 5 and 3 give 5 ^
				// 3 = 6.
				int result = hash;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					System.Object val = (((ObjectRecord.Entry) it.next()).value);
					int elemHash = (val is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val);
					result ^= elemHash;
				}
				// If the XOR is 0 (for example two values with the same hash cancel out),
				// TYPE_HASH is stored so the cache still reads as computed.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemTraverser(this));
		}
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
