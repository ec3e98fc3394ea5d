using System;
using genrap.fileformat.types.expr;

namespace genrap.fileformat.types.ufn
{
	/// <summary>
	/// Immutable array of AttrRef values. Every operation that changes contents returns a new
	/// instance and leaves this one unchanged, so instances may be shared freely.
	/// </summary>
	public class AttrRefArray: schema.runtime.datatypes.ImmObject
	{	/// <summary>
		/// Empty value.
		/// </summary>
		public static readonly AttrRefArray EMPTY = new AttrRefArray();
		/// <summary>
		/// Virtual self-consistent Schema.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(AttrRefArray));
		/// <summary>
		/// Schema name.
		/// </summary>
		public const System.String TYPE_NAME = "AttrRefArray";
		/// <summary>
		/// Elements of the array.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		/// <summary>
		/// Private so that every instance is built either from ObjectArray.ZERO or from the result
		/// of an ObjectArray operation on an existing instance.
		/// </summary>
		private AttrRefArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// Returns an empty array.
		/// </summary>
		public AttrRefArray(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Structural equality.
		/// </summary>
		public virtual bool eq(AttrRefArray obj)
		{
			// Delegates to element-wise equality of the underlying arrays. A null argument fails
			// on obj.arr rather than returning false, so callers must pass a non-null array.
			return arr.Equals(obj.arr);
		}

		/// <summary>
		/// Structural equality.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return (obj is AttrRefArray && eq((AttrRefArray)obj));
		}

		/// <summary>
		/// Returns the number of elements.
		/// </summary>
		public virtual int size()
		{
			return this.arr.size();
		}

			/// <summary>
			/// Adds the element to the end of the array.
			/// Returns the new array.
			/// </summary>
			public virtual AttrRefArray add(AttrRef elem)
			{
				genrap.fileformat.types.ufn.AttrRefArray _genrap_thisArray = (this); genrap.fileformat.types.expr.AttrRef _elem = (elem);
				// Null elements are rejected here, so the array never holds a null and get()
				// callers need not check for one.
				schema.runtime.err.SchemaException.ensure(((_elem) != null));
				return ((new AttrRefArray(_genrap_thisArray.arr.add(_elem))));
			}

			/// <summary>
			/// Replaces the element at index [i] with the element [elem].
			/// Returns the new array.
			/// </summary>
			public virtual AttrRefArray put(int i, AttrRef elem)
			{
				genrap.fileformat.types.ufn.AttrRefArray _genrap_thisArray = (this); genrap.fileformat.types.expr.AttrRef _elem = (elem);
				schema.runtime.err.SchemaException.ensure(((_elem) != null));
				// Only the element is checked. The range of i is left to ObjectArray.put.
				return ((new AttrRefArray(_genrap_thisArray.arr.put(i, _elem))));
			}

			/// <summary>
			/// Inserts the element at index [pos].
			/// Returns the new array. The position may be equal to size().
			/// (insert(0,x) - prepend to front, insert(size(),x) - append to end)
			/// </summary>
			public virtual AttrRefArray insert(int pos, AttrRef elem)
			{
				genrap.fileformat.types.ufn.AttrRefArray _genrap_thisArray = (this); genrap.fileformat.types.expr.AttrRef _elem = (elem);
				schema.runtime.err.SchemaException.ensure(((_elem) != null));
				// pos may equal size(). With size() 3, insert(3, x) appends and gives a 4-element
				// array.
				return ((new AttrRefArray(_genrap_thisArray.arr.insert(pos, _elem))));
			}

		/// <summary>
		/// Removes the element at index [index] and returns the new array.
		/// </summary>
		public virtual AttrRefArray remove(int index)
		{
			return new AttrRefArray(this.arr.remove(index));
		}

		/// <summary>
		/// Removes the element at index [oldpos] and inserts it at index [newpos].
		/// [newpos] may be equal to size() (moves the element to the end).
		/// Returns the new array.
		/// </summary>
		public virtual AttrRefArray move(int oldpos, int newpos)
		{
			return new AttrRefArray(this.arr.move(oldpos, newpos));
		}

			/// <summary>
			/// Concatenates this array and obj.
			/// Returns the new array.
			/// </summary>
			public virtual AttrRefArray concat(AttrRefArray obj)
			{
				genrap.fileformat.types.ufn.AttrRefArray _genrap_thisVal = (this);
				{AttrRefArray _genrap_i = (_genrap_thisVal); for
				    (int j = 0; j < obj.size(); j++) {
					// Each add builds a new array, so concatenating n elements allocates n
					// intermediate arrays. Element order is this array first, then obj.
					_genrap_i = _genrap_i.add(obj.get(j));
				}
				return _genrap_i;}
			}

			/// <summary>
			/// Returns the element at index [ix].
			/// </summary>
			public virtual AttrRef get(int ix)
			{
				return ((AttrRef)this.arr.get(ix));
			}

			/// <summary>
			/// Returns the index of the element [elem],
			/// or -1 if the element is not present in the array.
			/// </summary>
			public virtual int find(AttrRef elem)
			{
				return arr.find(elem);
			}

		/// <summary>
		/// String representation (for debug).
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buf;
			buf = new System.Text.StringBuilder();
			buf.Append("[");

			for (int i = 0; i < size(); i++)
			{
				buf.Append(get(i));
				// Separators go only between elements, so three elements print as "[a, b, c]" and
				// an empty array prints as "[]".
				if (i < size() - 1) buf.Append(", ");
			}
			buf.Append("]");

			return buf.ToString();
		}

		/// <summary>
		/// Hash code.
		/// </summary>
		public override int GetHashCode()
		{
			// Equal arrays compare by arr.Equals, so the hash must come from the same underlying
			// array to stay consistent with Equals.
			return this.arr.GetHashCode();
		}

		/// <summary>
		/// Schema traverser.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new ElemTraverser(this));
		}

		/// <summary>
		/// Array constructor.
		/// This constructor will not be available before the class static initialization has finished.
		/// </summary>
		public static Constr constructor()
		{
			return new Constr();
		}

		/// <summary>
		/// Constructs a value of type AttrRefArray depending on the given traverser position.
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// Result of construction.
			/// </summary>
			private AttrRefArray constructed;
			/// <summary>
			/// Whether the parent has closed this constructor.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// Receives the array elements one at a time while stored data is read. Each element's
			/// value is appended only when the next element starts or when done() is called.
			/// </summary>
			public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				/// <summary>
				/// Enclosing instance of Constr.
				/// </summary>
				
					[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
					private readonly AttrRefArray.Constr owner;
					/// <summary>
					/// <c>null</c> = no element constructor yet open.
					/// Otherwise, the constructor corresponding to the last array element.
					/// </summary>
					private genrap.fileformat.types.expr.AttrRef.Constr nextOrNull;
					/// <summary>
					/// Disposes this constructor; does nothing if <c>nextOrNull == null</c>.
					/// </summary>
					private void  disposePrevious()
					{
						// The element constructor still open is finished and appended here. If it
						// were not, the last opened element would be lost.
						if (nextOrNull != null) owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}

					/// <summary>
					/// Returns the next element constructor.
					/// </summary>
					public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
					{
						// The previous element must be appended before a new constructor replaces
						// nextOrNull, otherwise its value would be dropped.
						disposePrevious();
						{nextOrNull = AttrRef.constructor(); return nextOrNull.asUntyped();}
					}

					/// <summary>
					/// Finalizes the construction of the array.
					/// </summary>
					public virtual void  done()
					{
						bool _genrap_expected = true;

						// Equals isDone XOR true, which passes only while isDone is false, so a
						// second done() call fails.
						schema.runtime.err.SchemaException.ensure(owner.isDone ^ _genrap_expected);
						// Appends the final open element. An array with no elements leaves
						// nextOrNull null, so nothing is added and the result stays EMPTY.
						disposePrevious();
						owner.isDone = true;
					}

				public ElemConstr(Constr enclosing): base()
				{
					this.owner = enclosing;
					InitBlock();
				}
				private void  InitBlock()
				{
					nextOrNull = null;
				}
			} // enclosing ElemConstr

			/// <summary>
			/// Default constructor.
			/// </summary>
			public Constr()
			{
				// Construction starts from EMPTY, which is why constructor() requires static
				// initialization to have finished.
				this.constructed = AttrRefArray.EMPTY;
				this.isDone = false;
			}

			/// <summary>
			/// Returns the new untyped constructor for the contents of the array.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new ElemConstr(this));
			}

			/// <summary>
			/// Returns the constructed value.
			/// </summary>
			public virtual AttrRefArray dispose()
			{
				// dispose() before done() fails, because the last element would not yet have been
				// appended.
				schema.runtime.err.SchemaException.ensure(isDone);
				return constructed;
			}
		} // enclosing Constr

		/// <summary>
		/// Schema traverser.
		/// </summary>
		public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Enclosing instance of AttrRefArray.
			/// </summary>
			
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private AttrRefArray array;
				private int index;
				public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
				{
					schema.runtime.err.SchemaException.ensure(hasNext());
					index++;
					// index has already been advanced, so index - 1 is the element being returned.
					// For example, the first next() gives element 0 and leaves index at 1.
					return array.get(index - 1).traverser();
				}
				public virtual bool hasNext()
				{
					// Same as index < array.size(), written through an int conversion.
					return (((index < array.size()))?1:0)!=0;
				}

			public ElemTraverser(AttrRefArray enclosing)
			{InitBlock(enclosing);}
			private void  InitBlock(AttrRefArray enclosing)
			{
				this.array = enclosing;
				index = 0;
			}
		}
	}
}
