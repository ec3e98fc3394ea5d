/*
 * Holds an immutable sequence of UFEntityName values that the schema runtime can build one element
 * at a time and then walk. No modifying method changes the receiver: each returns a new
 * UFEntityArray wrapping the result of the matching ObjectArray operation. Constr is the builder.
 * Each nextElemConstr call on its ArrayConstrImpl starts a new element constructor and first folds
 * the previous element into the shared constructed field. done seals the builder so that dispose
 * may return the result. ArrayTraverserImpl walks a finished array from index 0 and gives a
 * traverser for each element.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System;
using System.ComponentModel;

namespace genrap.fileformat.types.ufn
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFEntityArray : ImmObject
	{
		[JavaFlags(41)]
		public class Constr
		{
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[JavaFlags(32)]
			[Inner]
			public class ArrayConstrImpl : ArrayConstr
			{
				/// <summary>
				/// Constructor for the element being filled in. It is null until the first
				/// nextElemConstr call, and disposePrevious folds it into the owner's array.
				/// </summary>
				private UFEntityName.Constr nextOrNull;

				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private UFEntityArray.Constr owner;

				/// <summary>
				/// Appends the finished previous element, if any, to the owner's array. Since the
				/// array is immutable, the field is reassigned to the new array that add returns.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				public virtual UntypedConstr nextElemConstr()
				{
					// This must run before nextOrNull is replaced, or the previous element would
					// be lost from the result.
					this.disposePrevious();
					this.nextOrNull = UFEntityName.constructor();
					return this.nextOrNull.asUntyped();
				}
				public virtual void done()
				{
					// A second done call fails here, so the last element cannot be appended twice.
					SchemaException.ensure(!this.owner.isDone);
					// The last element started by nextElemConstr is only added here, because no
					// later nextElemConstr call will flush it.
					this.disposePrevious();
					this.owner.isDone = true;
				}

				public ArrayConstrImpl(UFEntityArray.Constr a) : base()
				{
					this.owner = a;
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
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			/// <summary>
			/// The result so far starts as EMPTY and is replaced on each append, so done with no
			/// nextElemConstr call yields an array with no elements.
			/// </summary>
			private UFEntityArray constructed;

			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = UFEntityArray.EMPTY;
				this.isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				// Each call makes a fresh ArrayConstrImpl, but all of them append to this
				// builder's constructed field and share its isDone flag.
				return new UntypedConstr((ArrayConstr)new UFEntityArray.Constr.ArrayConstrImpl(this));
			}
			public virtual UFEntityArray dispose()
			{
				// Fails unless done was called, so a partly built array is never returned.
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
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

		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[JavaFlags(32)]
		[Inner]
		public class ArrayTraverserImpl : ArrayTraverser
		{
			/// <summary>
			/// Position of the next element to hand out; hasNext is true while it is below size.
			/// </summary>
			private int index;

			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private UFEntityArray array;

			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				// The index is advanced before the lookup, so get receives the old value. On a
				// two-element array, two calls return elements 0 and 1; hasNext is then false and
				// a third next fails the ensure.
				this.index++;
				return this.array.get(this.index - 1).traverser();
			}
			public virtual bool hasNext()
			{
				return this.index < this.array.size();
			}

			public ArrayTraverserImpl(UFEntityArray a) : base()
			{
				this.array = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				this.index = 0;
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
		}
		public static readonly UFEntityArray EMPTY = new UFEntityArray();

		public static readonly Schema SCHEMA = new Schema(typeof(UFEntityArray));

		public const string TYPE_NAME = "UFEntityArray";

		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		[JavaFlags(25)]
		public static UFEntityArray.Constr constructor()
		{
			return new UFEntityArray.Constr();
		}
		/// <summary>
		/// Wraps an ObjectArray as it is. Every mutator comes through here with the new ObjectArray
		/// its operation returns.
		/// </summary>
		private UFEntityArray(schema.runtime.@internal.datatypes.ObjectArray arr2) : base()
		{
			this.arr = arr2;
		}

		/// <summary>
		/// The public empty constructor and EMPTY both wrap ObjectArray.ZERO.
		/// </summary>
		public UFEntityArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual bool eq(UFEntityArray obj)
		{
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return obj is UFEntityArray && this.eq((UFEntityArray)obj);
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		/// <summary>
		/// Null elements are rejected, so every element stored through add, put or insert is
		/// non-null.
		/// </summary>
		public virtual UFEntityArray add(UFEntityName elem)
		{
			int valid;
			if (elem != null)
			{
				valid = 1;
			}
			else
			{
				valid = 0;
			}
			SchemaException.ensure(valid != 0);
			return new UFEntityArray(this.arr.add(elem));
		}
		public virtual UFEntityArray put(int i, UFEntityName elem)
		{
			int valid;
			if (elem != null)
			{
				valid = 1;
			}
			else
			{
				valid = 0;
			}
			SchemaException.ensure(valid != 0);
			return new UFEntityArray(this.arr.put(i, elem));
		}
		public virtual UFEntityArray insert(int pos, UFEntityName elem)
		{
			int valid;
			if (elem != null)
			{
				valid = 1;
			}
			else
			{
				valid = 0;
			}
			SchemaException.ensure(valid != 0);
			return new UFEntityArray(this.arr.insert(pos, elem));
		}
		public virtual UFEntityArray remove(int index)
		{
			return new UFEntityArray(this.arr.remove(index));
		}
		public virtual UFEntityArray move(int oldpos, int newpos)
		{
			return new UFEntityArray(this.arr.move(oldpos, newpos));
		}
		public virtual UFEntityArray concat(UFEntityArray obj)
		{
			// Starts from this and appends obj's elements one at a time, each add producing a new
			// array. An empty obj returns this same instance, and [a] concat [b, c] gives [a, b,
			// c] after two adds.
			UFEntityArray result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual UFEntityName get(int ix)
		{
			// Casts back from the untyped store; the public adding methods accept only
			// UFEntityName.
			return (UFEntityName)this.arr.get(ix);
		}
		public virtual int find(UFEntityName elem)
		{
			return this.arr.find(elem);
		}
		public override string ToString()
		{
			// Writes the elements between brackets, separated by a comma and a space, e.g. [x, y];
			// an empty array gives [].
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append((object)this.get(i));
				if (i < this.size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}
		public override int GetHashCode()
		{
			// Uses the same ObjectArray that eq compares, so the hash follows the same data as
			// equality.
			return this.arr.GetHashCode();
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((ArrayTraverser)new UFEntityArray.ArrayTraverserImpl(this));
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
