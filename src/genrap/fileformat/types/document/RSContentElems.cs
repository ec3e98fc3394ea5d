/*
 * Holds an ordered list of content elements as a wrapper over ObjectArray. add, put, insert,
 * remove, move and concat each return a new RSContentElems over the array the call produces, and
 * the readonly field here is never reassigned. Equality and hashing delegate to the array, and get
 * casts entries back to RSContentElem. The nested Constr builds a list element by element:
 * ArrayConstrAdapter appends each element builder's result when the next one starts or when done
 * runs, and dispose then returns the list. ArrayTraverserAdapter walks the list in index order,
 * handing out each element's traverser.
 */
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

namespace genrap.fileformat.types.document 
{
	/// <summary>
	/// JVS FLAGS: (41)
	/// </summary>
	public class RSContentElems : ImmObject 
	{
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public static readonly genrap.fileformat.types.document.RSContentElems EMPTY = new genrap.fileformat.types.document.RSContentElems();
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSContentElems));
		
		/// <summary>
		/// JVS FLAGS: (25)
		/// </summary>
		public const System.String TYPE_NAME = "RSContentElems";
		
		/// <summary>
		/// Backing storage. Every entry stored through the shown methods is a non-null
		/// RSContentElem, which the cast in get relies on.
		/// </summary>
		private readonly ObjectArray arr;
		
		/// <summary>
		/// JVS FLAGS: (2)
		/// </summary>
		private RSContentElems(ObjectArray arr)
		{
			// Private, so outside code starts from EMPTY or the public constructor and grows lists
			// only through the returning methods below.
			this.arr = arr;
		}
		
		/// <summary>
		/// JVS FLAGS: (2)
		/// </summary>
		public RSContentElems() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean eq(genrap.fileformat.types.document.RSContentElems obj)
		{
			// Delegates to ObjectArray.Equals. The argument must be non-null, because its arr
			// field is read directly.
			return arr.Equals(obj.arr);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is genrap.fileformat.types.document.RSContentElems && this.eq((genrap.fileformat.types.document.RSContentElems) obj);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Int32 size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentElems add(genrap.fileformat.types.document.RSContentElem elem)
		{
			// add, put and insert all reject null elements, so every stored entry is a real
			// element.
			SchemaException.ensure(elem != null);
			return new RSContentElems(arr.add(elem));
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentElems put(System.Int32 i, genrap.fileformat.types.document.RSContentElem elem)
		{
			SchemaException.ensure(elem != null);
			return new RSContentElems(arr.put(i, elem));
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentElems insert(System.Int32 pos, genrap.fileformat.types.document.RSContentElem elem)
		{
			SchemaException.ensure(elem != null);
			return new RSContentElems(arr.insert(pos, elem));
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentElems remove(System.Int32 index)
		{
			return new RSContentElems(arr.remove(index));
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentElems move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new RSContentElems(arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentElems concat(genrap.fileformat.types.document.RSContentElems obj)
		{
			// Appends obj's elements one at a time to a growing result and leaves both inputs as
			// they were. For example, [a] concat [b, c] builds [a, b] and then [a, b, c]. An empty
			// obj returns this itself.
			genrap.fileformat.types.document.RSContentElems targetRecord = this;
			for (System.Int32 n0 = 0; n0 < obj.size(); n0++)
			{
				targetRecord = targetRecord.add(obj.get(n0));
			}
			return targetRecord;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSContentElem get(System.Int32 ix)
		{
			// Casts back to RSContentElem; index bounds are left to ObjectArray.get.
			return ((genrap.fileformat.types.document.RSContentElem) this.arr.get(ix));
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Int32 find(genrap.fileformat.types.document.RSContentElem elem)
		{
			return arr.find(elem);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public override System.String ToString()
		{
			// Produces [e0, e1, ...] using each element's own ToString, with a comma and space
			// only between elements. An empty list gives [].
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (System.Int32 n0 = 0; n0 < this.size(); n0++)
			{
				sb.append(get(n0));
				if (n0 < this.size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			// Consistent with eq, because both delegate to the array.
			return this.arr.GetHashCode();
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new RSContentElems.ArrayTraverserAdapter(this));
		}
		
		/// <summary>
		/// JVS FLAGS: (25)
		/// </summary>
		public static genrap.fileformat.types.document.RSContentElems.Constr constructor()
		{
			return new genrap.fileformat.types.document.RSContentElems.Constr();
		}
		
		/// <summary>
		/// JVS FLAGS: (4227077)
		/// </summary>
		/// <exception cref="java.lang.CloneNotSupportedException"/>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		// Constructor.
		
		/// <summary>
		/// JVS FLAGS: (41)
		/// </summary>
		public class Constr
		{
			private genrap.fileformat.types.document.RSContentElems constructed;
			
			private System.Boolean isDone;
			
			/// <summary>
			/// JVS FLAGS: (2)
			/// </summary>
			public Constr() : base()
			{
				// Building starts from the shared empty list. Each append replaces constructed
				// with the list that add returns.
				this.constructed = RSContentElems.EMPTY;
				this.isDone = false;
			}
			
			/// <summary>
			/// JVS FLAGS: (4)
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.document.RSContentElems.Constr.ArrayConstrAdapter(this));
			}
			
			/// <summary>
			/// JVS FLAGS: (4)
			/// </summary>
			public virtual genrap.fileformat.types.document.RSContentElems dispose()
			{
				// The list is available only after done has appended the last pending element.
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			
			/// <summary>
			/// JVS FLAGS: (4227077)
			/// </summary>
			/// <exception cref="java.lang.CloneNotSupportedException"/>
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			/// <summary>
			/// JVS FLAGS: (4227073)
			/// </summary>
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			// Subobject constructor.
			
			/// <summary>
			/// JVS FLAGS: (32)
			/// </summary>
			[Inner]
			public class ArrayConstrAdapter : schema.runtime.accessors.constructors.ArrayConstr
			{
				
				/// <summary>
				/// Builder of the element currently being filled, or null before the first
				/// nextElemConstr call. Its result is appended only once the caller moves on.
				/// </summary>
				private RSContentElem.Constr nextOrNull;
				
				/// <summary>
				/// Appends the pending element's result to the owner's list. The pending builder
				/// must be finished, since its dispose rejects an element whose done never ran.
				/// </summary>
				private void  disposePrevious()
				{
					if (nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(nextOrNull.dispose());
					}
				}
				
				/// <summary>
				/// Commits the previous element, then starts a new element builder and returns its
				/// untyped view for the caller to fill. For example, three calls followed by done
				/// append elements 0, 1 and 2 in that order.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					disposePrevious();
					
					nextOrNull = RSContentElem.constructor();
					return nextOrNull.asUntyped();
				}
				
				/// <summary>
				/// A second done is rejected. Otherwise the last pending element is committed and
				/// the list is marked complete, which dispose requires. Calling done without any
				/// prior nextElemConstr yields an empty list.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!this.owner.isDone);
					disposePrevious();
					
					this.owner.isDone = true;
				}
				
				/// <summary>
				/// JVS FLAGS: (32770)
				/// </summary>
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private readonly genrap.fileformat.types.document.RSContentElems.Constr owner;
				
				public ArrayConstrAdapter(genrap.fileformat.types.document.RSContentElems.Constr owner)
					: base()
				{
					this.owner = owner;
					if (owner == null)
						ObjectImpl.getClass(owner);
					this.nextOrNull = null;
				}
				
				/// <summary>
				/// JVS FLAGS: (4227077)
				/// </summary>
				/// <exception cref="java.lang.CloneNotSupportedException"/>
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				/// <summary>
				/// JVS FLAGS: (4227073)
				/// </summary>
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		
		// End constructor.
		
		/// <summary>
		/// JVS FLAGS: (32)
		/// </summary>
		[Inner]
		public class ArrayTraverserAdapter : ArrayTraverser
		{
			/// <summary>
			/// Advances first, then returns the element just passed. On a two-element list the
			/// first call returns element 0's traverser with position at 1, and the second returns
			/// element 1's with position at 2. After that hasNext is false and further calls are
			/// rejected.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				this.position++;
				return this.elems.get(this.position - 1).traverser();
			}
			
			public virtual System.Boolean hasNext()
			{
				return this.position < this.elems.size();
			}
			
			/// <summary>
			/// Index of the next element to hand out, running from 0 up to size.
			/// </summary>
			private System.Int32 position;
			
			/// <summary>
			/// JVS FLAGS: (32770)
			/// </summary>
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private readonly genrap.fileformat.types.document.RSContentElems elems;
			
			public ArrayTraverserAdapter(genrap.fileformat.types.document.RSContentElems elems)
				: base()
			{
				this.elems = elems;
				if (elems == null)
					ObjectImpl.getClass(elems);
				// Traversal always starts at the first element; a new adapter is needed to walk
				// the list again.
				this.position = 0;
			}
			
			/// <summary>
			/// JVS FLAGS: (4227077)
			/// </summary>
			/// <exception cref="java.lang.CloneNotSupportedException"/>
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			/// <summary>
			/// JVS FLAGS: (4227073)
			/// </summary>
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
