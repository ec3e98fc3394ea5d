/*
 * Holds an ordered list of PKColumn values backed by an ObjectArray. Every edit (add, put, insert,
 * remove, move, concat) returns a new PKColumns and leaves the receiver's array reference
 * unchanged. Lists are built through Constr: asUntyped hands out an ElementConstr that opens one
 * PKColumn constructor per element and folds each finished element into the shared constructed
 * value. dispose returns the result only after done has been called. ElementTraverser walks the
 * list in index order and returns each element's own traverser.
 */
using System;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
namespace genrap.fileformat.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PKColumns : ImmObject
	{
		/// <summary>
		/// Shared empty instance; Constr starts from it, so every built list begins with zero
		/// elements.
		/// </summary>
		public static readonly PKColumns EMPTY = new PKColumns();
		public static readonly Schema SCHEMA = new Schema(typeof(PKColumns));
		public const string TYPE_NAME = "PKColumns";
		/// <summary>
		/// Backing store. It is readonly, so an instance never changes which array it wraps;
		/// equality, hashing and size all delegate to it.
		/// </summary>
		private readonly ObjectArray arr;
		private PKColumns(ObjectArray arr)
		{
			this.arr = arr;
		}
		public PKColumns()
			: this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Compares only the backing arrays; obj must not be null, since obj.arr is read directly.
		/// </summary>
		public virtual bool eq(PKColumns obj)
		{
			return this.arr.Equals(obj.arr);
		}
		/// <summary>
		/// Returns false for null or any non-PKColumns object, because the is test fails before eq
		/// runs.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ( !(obj is PKColumns) || !this.eq((PKColumns)obj))
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		/// <summary>
		/// Null elements are rejected by SchemaException.ensure before the array is touched, here
		/// and in put and insert.
		/// </summary>
		public virtual PKColumns add(PKColumn elem)
		{
			SchemaException.ensure(elem != null);
			return new PKColumns(this.arr.add(elem));
		}
		public virtual PKColumns put(int i, PKColumn elem)
		{
			SchemaException.ensure(elem != null);
			return new PKColumns(this.arr.put(i, elem));
		}
		public virtual PKColumns insert(int pos, PKColumn elem)
		{
			SchemaException.ensure(elem != null);
			return new PKColumns(this.arr.insert(pos, elem));
		}
		public virtual PKColumns remove(int index)
		{
			return new PKColumns(this.arr.remove(index));
		}
		public virtual PKColumns move(int oldpos, int newpos)
		{
			return new PKColumns(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time through add, so each one gets the null check; for
		/// example [a, b].concat([c]) yields [a, b, c], and an empty obj returns this same
		/// instance.
		/// </summary>
		public virtual PKColumns concat(PKColumns obj)
		{
			PKColumns obj2 = this;
			for (int i = 0; i < obj.size(); i++)
			{
				obj2 = obj2.add(obj.get(i));
			}
			return obj2;
		}
		public virtual PKColumn get(int ix)
		{
			return (PKColumn)this.arr.get(ix);
		}
		public virtual int find(PKColumn elem)
		{
			return this.arr.find((object)elem);
		}
		/// <summary>
		/// Formats the elements as a bracketed, comma-separated list: two elements give "[a, b]",
		/// none gives "[]".
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuffer.append((object)this.get(i));
				// The separator goes only between elements, never after the last one.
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
			return this.arr.GetHashCode();
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new PKColumns.ElementTraverser(this));
		}
		[JavaFlags(25)]
		public static PKColumns.Constr constructor()
		{
			return new PKColumns.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Accumulated result; it starts at EMPTY and grows each time ElementConstr finishes an
			/// element.
			/// </summary>
			private PKColumns constructed;
			/// <summary>
			/// Set by ElementConstr.done; dispose refuses to return the list until it is true.
			/// </summary>
			private bool isDone;
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = PKColumns.EMPTY;
				this.isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new PKColumns.Constr.ElementConstr(this));
			}
			/// <summary>
			/// Call only after the ElementConstr from asUntyped has had done called, or the ensure
			/// fails.
			/// </summary>
			public virtual PKColumns dispose()
			{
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
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), JavaFlags(32), InnerAttribute]
			public class ElementConstr : ArrayConstr
			{
				/// <summary>
				/// Constructor of the element currently being filled, or null before the first
				/// nextElemConstr call.
				/// </summary>
				private PKColumn.Constr nextOrNull;
				[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private PKColumns.Constr outer;
				/// <summary>
				/// Moves the pending element into outer.constructed, so an element is added only
				/// when the next one starts or done is called.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.outer.constructed = this.outer.constructed.add(this.nextOrNull.dispose());
					}
				}
				/// <summary>
				/// Finishes the previous element before starting a new PKColumn constructor, so
				/// elements land in the order they were begun.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = PKColumn.constructor();
					return this.nextOrNull.asUntyped();
				}
				/// <summary>
				/// Fails if the list was already marked done; otherwise adds the last pending
				/// element and unlocks Constr.dispose.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.outer.isDone);
					this.disposePrevious();
					this.outer.isDone = true;
				}
				
				public ElementConstr(PKColumns.Constr outer)
				{
					this.outer = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
					this.nextOrNull = null;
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
		}
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), JavaFlags(32), InnerAttribute]
		public class ElementTraverser : ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to hand out; it starts at 0 and equals size() once the
			/// walk is over.
			/// </summary>
			private int position;
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
			private PKColumns outer;
			/// <summary>
			/// Advances first and then reads position - 1, so the first call returns element 0's
			/// traverser; calling past the end fails the ensure.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				this.position++;
				return this.outer.get(this.position - 1).traverser();
			}
			public virtual bool hasNext()
			{
				return this.position < this.outer.size();
			}
			public ElementTraverser(PKColumns outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
				this.position = 0;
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
	}
}
