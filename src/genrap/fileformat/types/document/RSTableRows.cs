/*
 * Implements an immutable list of RSTableRow values backed by an ObjectArray. Every edit (add,
 * put, insert, remove, move, concat) returns a new RSTableRows wrapping the array that the edit
 * produced, and the receiver keeps its old contents. Elements added through add, put or insert
 * must be non-null. The nested Constr builds a list incrementally, with each row built by its own
 * RSTableRow.Constr. ElemsTraverser walks the rows in order for schema traversal.
 */
using java.lang;
#pragma warning disable 1591
namespace genrap.fileformat.types.document
{
	
	using System.ComponentModel;
	using System;
	
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSTableRows : ImmObject
	{
		
		/// <summary>
		/// Shared empty instance; it is the starting value of every Constr and can be shared
		/// because instances never change.
		/// </summary>
		public static readonly RSTableRows EMPTY = new RSTableRows();
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSTableRows));
		
		public const string TYPE_NAME = "RSTableRows";
		
		/// <summary>
		/// Element storage; all equality, hashing, size and indexing is delegated to it.
		/// </summary>
		private readonly ObjectArray arr;
		
		private RSTableRows(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public RSTableRows() : this(
			ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Compares the backing arrays, so two lists are equal when their arrays compare equal.
		/// </summary>
		public virtual bool eq(RSTableRows obj)
		{
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is RSTableRows && eq((RSTableRows) obj);
		}
		
		public virtual int size()
		{
			return this.arr.size();
		}
		
		/// <summary>
		/// The null check keeps every stored element a real row.
		/// </summary>
		public virtual RSTableRows add(RSTableRow elem)
		{
			SchemaException.ensure(elem != null);
			return new RSTableRows(this.arr.add(elem));
		}
		
		public virtual RSTableRows put(int i, RSTableRow elem)
		{
			SchemaException.ensure(elem != null);
			return new RSTableRows(this.arr.put(i, elem));
		}
		
		public virtual RSTableRows insert(int pos, RSTableRow elem)
		{
			SchemaException.ensure(elem != null);
			return new RSTableRows(this.arr.insert(pos, elem));
		}
		
		public virtual RSTableRows remove(int index)
		{
			return new RSTableRows(this.arr.remove(index));
		}
		
		public virtual RSTableRows move(int oldpos, int newpos)
		{
			return new RSTableRows(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends the argument's rows one at a time via add. Example: a 2-row list concatenated
		/// with a 3-row list gives a new 5-row list with the argument's rows last, and both inputs
		/// stay unchanged.
		/// </summary>
		public virtual RSTableRows concat(RSTableRows obj)
		{
			RSTableRows res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		public virtual RSTableRow get(int ix)
		{
            // The array holds plain objects, so each element is cast back to RSTableRow on read.
            RSTableRow row = (RSTableRow) (System.Object) this.arr.get(ix);
			return row;
		}
		
		public virtual int find(RSTableRow elem)
		{
			return this.arr.find(elem);
		}
		
		/// <summary>
		/// Renders the rows comma-separated in brackets. Example: two rows give "[r0, r1]", and an
		/// empty list gives "[]".
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append(this.get(i));
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}
		
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemsTraverser(this));
		}
		
		[JavaFlags(0x19)]
		public static Constr constructor()
		{
			return new Constr();
		}
		
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Builder used through asUntyped, then done, then dispose. The list grows as each row
		/// constructor is finalized.
		/// </summary>
		[JavaFlags(0x29)]
		public class Constr
		{
			
			/// <summary>
			/// List accumulated so far; it starts as EMPTY and is replaced, never modified, on each
			/// append.
			/// </summary>
			private RSTableRows constructed;
			
			private bool isDone;
			
			[JavaFlags(0x20)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute()]
			public class ElemsConstr : ArrayConstr
			{
				/// <summary>
				/// Constructor of the row currently being built; null before the first element is
				/// requested.
				/// </summary>
				private RSTableRow.Constr nextOrNull;
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(0x8002)]
				private Constr owner;
				
				/// <summary>
				/// Finalizes the pending row and appends it. With nothing pending, the list is left
				/// unchanged, which lets an empty list be completed.
				/// </summary>
				private void  disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				
				/// <summary> Advance to the construction of the next element.
				/// </summary>
				/// <returns> a constructor for the next element.
				/// </returns>
				public virtual UntypedConstr nextElemConstr()
				{
					// Each request first appends the row that the previous request started, so
					// rows are appended in the order they were requested.
					disposePrevious();
					this.nextOrNull = RSTableRow.constructor();
					return this.nextOrNull.asUntyped();
				}
				
				/// <summary> Indicate that the construction of this array is done.
				/// </summary>
				public virtual void  done()
				{
					bool doneAlready;
					// Equivalent to requiring !isDone: done may succeed only once, and it appends
					// the last pending row.
					SchemaException.ensure(((doneAlready = this.owner.isDone) && false || !doneAlready && true));
					disposePrevious();
					this.owner.isDone = true;
				}
				
				public ElemsConstr(Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(this.owner);
					}
					this.nextOrNull = null;
				}
				
				[JavaFlags(0x408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			
			/// <summary> Create a constructor for building a new object from scratch.
			/// 
			/// </summary>
			[JavaFlags(0x2)]
			public Constr()
			{
				this.constructed = RSTableRows.EMPTY;
				this.isDone = false;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new ElemsConstr(this));
			}
			
			/// <summary> Indicate the construction process is done and return the built object.
			/// </summary>
			/// <returns> the constructed object.
			/// </returns>
			public virtual RSTableRows dispose()
			{
				// Returns the accumulated list only after done. A list with no elements yields
				// EMPTY.
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			
			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
		
		[JavaFlags(0x20)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute()]
		public class ElemsTraverser : ArrayTraverser
		{
			/// <summary>
			/// Index of the next row to visit; it runs from 0 up to size().
			/// </summary>
			private int position;
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(0x8002)]
			private RSTableRows rows;
			
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				// Advances first, then returns the row at the old position. Example: with 2 rows,
				// two calls visit indexes 0 and 1, after which hasNext is false.
				this.position++;
				return this.rows.get(this.position - 1).traverser();
			}
			
			public virtual bool hasNext()
			{
				return this.position < this.rows.size();
			}

            public ElemsTraverser(RSTableRows rows)
			{
				this.rows = rows;
				if (rows == null)
				{
					ObjectImpl.getClass(this.rows);
				}
				this.position = 0;
			}
			
			[JavaFlags(0x408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
