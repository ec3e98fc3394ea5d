/*
 * Holds an immutable set of ODBCParameter entries, stored in an ObjectRecord under each entry's
 * own key. put and remove return new instances over the updated record, so EMPTY can be shared as
 * the start of every build. Equality compares sizes, then looks up each entry of one side by key
 * in the other. The hash is cached. Constr, through JevaArrayConstr, builds the set element by
 * element, adding each finished ODBCParameter when the next element starts or when done is called.
 * JevaArrayTraverser walks the entries in the record's iteration order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using JavaStringBuffer = java.lang.StringBuffer;
using JavaIterator = java.util.Iterator;
using JavaArrays = java.util.Arrays;
using JavaList = java.util.List;
using JavaArrayList = java.util.ArrayList;

namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ODBCParameters : ImmObject
	{
		/// <summary>
		/// Shared empty instance that create returns and every Constr starts from.
		/// </summary>
		public static readonly ODBCParameters EMPTY = new ODBCParameters();

		private const int TYPE_HASH = -1810891936;

		public static readonly Schema SCHEMA = new Schema(typeof(ODBCParameters));

		public const String TYPE_NAME = "ODBCParameters";

		/// <summary>
		/// Maps a parameter key to its ODBCParameter. put stores each entry under elem.getKey(), so
		/// the record key and the entry's key field agree.
		/// </summary>
		private readonly ObjectRecord map;

		private int hash;
		//
		//Creation
		//
		
		private ODBCParameters(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private ODBCParameters()
			: this(ObjectRecord.ZERO)
		{
		}

		[JavaFlags(25)]
		public static ODBCParameters create()
		{
			return ODBCParameters.EMPTY;
		}
		//
		//Value equality
		//
		public virtual bool eq(ODBCParameters obj)
		{

			if (obj == null)
			{
				return false;
			}
			if (this == (object) obj)
			{
				return true;
			}
			ODBCParameters that = (ODBCParameters) obj;
			// Sizes are compared first so the loop below only needs to check one way. With equal
			// sizes, finding an equal entry in that for every entry of this means the sets match.
			if (this.map.size() != that.map.size())
			{
				return false;
			}
			JavaIterator it1 = this.map.iterator();
			while (it1.hasNext())
			{
				Object elem1 = ((ObjectRecord.Entry) it1.next()).value;
                ODBCParameter ok1 = castElem(elem1);
				// Looks up by the entry's own key. A key missing from that makes the sets unequal.
				ODBCParameter ok2 = that.tryGet(getKey(ok1));
				if (ok2 == null)
				{
					return false;
				}
				if (!eqElem(ok1, ok2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(ODBCParameter o1, ODBCParameter o2)
		{
			return (o1 == null) ?
                (o2 == null) :
				(o2 != null && o1.eq(o2));
		}
		
		//
		//Testing
		//
		
		public override bool Equals(object obj)
		{
            return (obj is ODBCParameters) && eq((ODBCParameters) obj);
		}

		public virtual bool hasKey(String key)
		{
			return this.map.hasField(key);
		}
		
		//
		//Accessing
		//
		private static ODBCParameter castElem(Object obj)
		{
			return (ODBCParameter) obj;
		}

		public virtual ODBCParameter tryGet(String key)
		{
			return (ODBCParameter) this.map.get(key);
		}

		public virtual ODBCParameter[] getAll()
		{
			// Sized from the record and filled in its iteration order. An empty set gives a
			// zero-length array.
			ODBCParameter[] res = new ODBCParameter[this.map.size()];
			int j = 0;
			JavaIterator it = this.map.iterator();
			while (it.hasNext())
			{
				Object e = ((ObjectRecord.Entry) it.next()).value;
				res[j++] = ODBCParameters.castElem(e);
			}
			return res;
		}

		public virtual int size()
		{
			return this.map.size();
		}
		//
		//Changing
		//
		public virtual ODBCParameters put(ODBCParameter elem)
		{
			// Rejects a null entry or one without a key. The result holds the new record, and this
			// set keeps its own.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new ODBCParameters(this.map.put(getKey(elem), elem));
		}

		private String getKey(ODBCParameter elem)
		{
			return elem.getKey();
		}
		
		public virtual ODBCParameters @remove(String key)
		{
			SchemaException.ensure(key != null);
			// Returns a new set over the record without key. This set still holds its entries.
			return new ODBCParameters(this.map.removeKey(key));
		}
		//
		//Value equality, etc.
		//
		public override String ToString()
		{
			ODBCParameter[] elems = this.getAll();
			JavaStringBuffer buf = new JavaStringBuffer();
			buf.append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				buf.append(elems[i]);
				// No separator follows the last element. Example: two entries print as [{key=a,
				// value=b}, {key=c, value=d}].
				if (i < this.size()- 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int i = this.hash;
				JavaIterator it = this.map.iterator();
				while (it.hasNext())
				{
					Object elem = ((ObjectRecord.Entry) it.next()).value;
					// XOR of the per-entry hashes does not depend on iteration order. A zero total
					// is replaced by TYPE_HASH so that 0 stays the not-computed mark.
					i ^= (elem is String) ? StringImpl.hashCode((String) elem) : ObjectImpl.hashCode(elem);
				}
				this.hash = ((i != 0) ? i : TYPE_HASH);
			}
			return this.hash;
		}
		//
		//Traversing
		//
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new JevaArrayTraverser(this));
		}

		//
		//Construction
		//
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Set built so far. Each added element replaces it with a new instance, starting from
			/// EMPTY.
			/// </summary>
			private ODBCParameters constructed;

			private bool isDone;
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = ODBCParameters.EMPTY;
				this.isDone = false;
			}
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new JevaArrayConstr(this));
			}

			public virtual ODBCParameters dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			//
			//Inner (non-static) classes
			//
			
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[JavaFlags(32)]
			[InnerAttribute()]
			public class JevaArrayConstr : ArrayConstr
			{
				/// <summary>
				/// Builder for the element being filled, or null before the first nextElemConstr.
				/// </summary>
				private ODBCParameter.Constr nextOrNull;

				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private ODBCParameters.Constr dom;

				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						// Finishes the pending element and adds it to the set. nextOrNull is not
						// cleared here, but nextElemConstr replaces it right after, and done can
						// run only once.
						this.dom.constructed = this.dom.constructed.put(this.nextOrNull.dispose());
					}
				}

				//
				//Constructing methods
				//
				
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					// A fresh ODBCParameter builder for each element. Its own done must run before
					// this set's next step, since its dispose checks for that.
					this.nextOrNull = ODBCParameter.constructor();
					return this.nextOrNull.asUntyped();
				}

				public virtual void done()
				{
					SchemaException.ensure(!this.dom.isDone);
					this.disposePrevious();
					this.dom.isDone = true;
				}

				public JevaArrayConstr(ODBCParameters.Constr a)
				{
					this.dom = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
					this.nextOrNull = null;
				}
				
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual object MemberwiseClone()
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

		//
		//Inner (non-static) classes
		//
		
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute()]
		public class JevaArrayTraverser : ArrayTraverser
		{
			private JavaIterator iter;

			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private ODBCParameters dom;

			//
			//Accessing array elements
			//
			public virtual SchemaTraverser next()
			{
				// Each entry yields that ODBCParameter's own struct traverser, so elements are
				// read as key/value structs.
				return ODBCParameters.castElem(((ObjectRecord.Entry) this.iter.next()).value).traverser();
			}

			public virtual bool hasNext()
			{
				return this.iter.hasNext();
			}

			public JevaArrayTraverser(ODBCParameters a)
			{
				this.dom = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				// Iteration follows the record's order, the same order getAll uses.
				this.iter = this.dom.map.iterator();
			}
			
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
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
		/// Entry point for building: get a Constr, add elements through asUntyped, then call
		/// dispose.
		/// </summary>
		[JavaFlags(25)]
		public static ODBCParameters.Constr constructor()
		{
			return new Constr();
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
