/*
 * Holds an immutable keyed collection of EntityPrivilege elements on top of an ObjectRecord map,
 * storing each under the name its getEntityName returns. put and remove return new instances, and
 * create hands out the shared EMPTY instance. Constr builds a collection by taking one
 * EntityPrivilege.Constr per element through ElemConstr and putting each finished element into its
 * accumulated result. ElemTraverser walks the stored elements in map iteration order. Equality and
 * the cached hash look only at which elements are stored under which keys.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.text;
using java.util;
using java.util.zip;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

#pragma warning disable 108

namespace genrap.fileformat.types.erschema
{
	/// <miniDoc>
	/// Datatype: object
	/// </miniDoc>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Entities : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance, returned by create and used as the starting point of every
		/// Constr.
		/// </summary>
		public static readonly Entities EMPTY = new Entities();
		
		private const int TYPE_HASH = 733815306;
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Entities));
		
		public const string TYPE_NAME = ".aType7";
		
		private readonly ObjectRecord map;
		
		/// <summary>
		/// Cached hash, where zero means not computed yet.
		/// </summary>
		private int hash;
		
		private Entities(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		
		private Entities() : this(ObjectRecord.ZERO)
		{
		}
		
		[JavaFlags(25)]
		public static Entities create()
		{
			return EMPTY;
		}
		
		/// <summary>
		/// Compares sizes first, then looks up each of this collection's elements by its own key in
		/// obj. With equal sizes, finding every key with an equal element means both hold the same
		/// entries, whatever their order.
		/// </summary>
		public virtual bool eq(Entities obj)
		{
			Entities a_this = this;
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			if (map.size() != obj.map.size())
			{
				return false;
			}
			for (Iterator iter = map.iterator(); iter.hasNext(); )
			{
				object e = ((ObjectRecord.Entry) iter.next()).value;
				EntityPrivilege e1 = castElem(e);
				EntityPrivilege tmp = obj.tryGet(a_this.getKey(e1));
				EntityPrivilege e2 = tmp;
				if (e2 == null)
				{
					return false;
				}
				if (eqElem(e1, e2) == false)
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqElem(EntityPrivilege o1, EntityPrivilege o2)
		{
			return bool.Parse(((o1 == null) ? (o2 == null) : (o2 != null && o1.eq(o2))).ToString());
		}
		
		public override bool Equals(System.Object obj)
		{
			return 
				bool.Parse(
					(obj is Entities && eq((Entities) obj)).ToString());
		}
		
		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}
		
		private static EntityPrivilege castElem(object obj)
		{
			return (EntityPrivilege) obj;
		}
		
		/// <summary>
		/// Returns null when nothing is stored under key, which eq relies on to detect a missing
		/// entry.
		/// </summary>
		public virtual EntityPrivilege tryGet(string key)
		{
			return (EntityPrivilege) map.get(key);
		}
		
		/// <summary>
		/// Copies the elements into an array sized from the map, in iteration order; an empty map
		/// gives an empty array.
		/// </summary>
		public virtual EntityPrivilege[] getAll()
		{
			EntityPrivilege[] arr;
			int n = map.size();
			if (n < 0)
				throw new NegativeArraySizeException();
			else
				arr = new EntityPrivilege[n];
			int i = 0;
			for (Iterator iter = map.iterator(); iter.hasNext(); )
			{
				object e = ((ObjectRecord.Entry) iter.next()).value;
				arr[i++] = castElem(e);
			}
			return arr;
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary>
		/// Rejects a null element or one whose entity name is null, then stores the element under
		/// that name in a new map.
		/// </summary>
		public virtual Entities put(EntityPrivilege elem)
		{
			Entities a_this = this;
			SchemaException.ensure(elem != null && 
				a_this.getKey(elem) != null);
			return new Entities(map.put(a_this.getKey(elem), elem));
		}
		
		private string getKey(EntityPrivilege elem)
		{
			return elem.getEntityName();
		}
		
		/// <summary>
		/// Requires a non-null key and returns a new instance without that key.
		/// </summary>
		public virtual Entities remove(string key)
		{
			SchemaException.ensure(key != null);
			return new Entities(map.removeKey(key));
		}
		
		public override string ToString()
		{
			EntityPrivilege[] arr = getAll();
			StringBuffer b = new StringBuffer();
			b.append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				b.append(arr[i]);
				if (i < size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}
		
		/// <summary>
		/// h starts at zero here, because this branch runs only while hash is 0, and then XORs in
		/// each element's hash. XOR does not depend on iteration order, which matches eq. A result
		/// of 0, as for an empty map, is stored as TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = this.hash;
				for (Iterator iter = map.iterator(); iter.hasNext(); )
				{
					object e = ((ObjectRecord.Entry) iter.next()).value;
					if (e is string)
					{
						h ^= StringImpl.hashCode((string) e);
					}
					else
					{
						h ^= ObjectImpl.hashCode(e);
					}
				}
				hash = ((h != 0) ? h : TYPE_HASH);
			}
			return hash;
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new Entities.ElemTraverser(this));
		}
		
		[JavaFlags(25)]
		public static Entities.Constr constructor()
		{
			return new Entities.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Accumulates a collection in constructed, starting from EMPTY, and releases it only after
		/// ElemConstr.done.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private Entities constructed;
			
			private bool isDone;
			
			[JavaFlags(2)]
			public Constr()
			{
				constructed = Entities.EMPTY;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new Entities.Constr.ElemConstr(this));
			}
			
			public virtual Entities dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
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
			[JavaFlags(32)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute]
			public class ElemConstr : ArrayConstr
			{
				private EntityPrivilege.Constr nextOrNull;
				
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private Constr dae;
				
				/// <summary>
				/// Puts the element started by the last nextElemConstr into constructed; does
				/// nothing before the first element.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						dae.constructed = dae.constructed.put(nextOrNull.dispose());
					}
				}
				
				/// <summary>
				/// Commits the previous element, then starts a fresh EntityPrivilege constructor
				/// for the next one.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = EntityPrivilege.constructor();
					return nextOrNull.asUntyped();
				}
				
				/// <summary>
				/// Throws if done has already run; otherwise commits the last pending element so
				/// dispose returns every element.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(dae.isDone == true ? false : true);
					disposePrevious();
					dae.isDone = true;
				}
				
				public ElemConstr(Constr a) : base()
				{
					dae = a;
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
		[InnerAttribute]
		[JavaFlags(32)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ElemTraverser : ArrayTraverser
		{
			/// <summary>
			/// Iterator over the map entries, created once per traverser, so each traverser walks
			/// the collection a single time.
			/// </summary>
			private Iterator iter;
			
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private Entities daf;
			
			/// <summary>
			/// Yields the traverser of the next stored element.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				return ((EntityPrivilege) ((ObjectRecord.Entry) iter.next()).value).traverser();
			}
			
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			
			public ElemTraverser(Entities a) : base()
			{
				daf = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				iter = daf.map.iterator();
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
