/*
 * Holds an ordered list of PKColumnCompact values over an ObjectArray, and each change produces a
 * fresh PKColumnsCompact instead of reassigning the receiver's array. Construction runs in three
 * stages: Constr hands out an ElementConstr through asUntyped, that ElementConstr creates a
 * PKColumnCompact constructor per element and appends each finished element to Constr's
 * constructed list, and done marks the list complete so Constr.dispose can return it.
 * ElementTraverser reads the same list from index 0 upward, yielding a traverser for each element.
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
	public class PKColumnsCompact : ImmObject
	{
		/// <summary>
		/// Starting point for Constr, and the value a fresh no-argument instance is equal to, since
		/// both wrap ObjectArray.ZERO.
		/// </summary>
		public static readonly PKColumnsCompact EMPTY = new PKColumnsCompact();
		public static readonly Schema SCHEMA = new Schema(typeof(PKColumnsCompact));
		public const string TYPE_NAME = "PKColumnsCompact";
		/// <summary>
		/// Readonly reference to the elements; equality, hash code, size, get and find all go
		/// straight to it.
		/// </summary>
		private readonly ObjectArray arr;
		private PKColumnsCompact(ObjectArray arr)
		{
			this.arr = arr;
		}
		public PKColumnsCompact()
			: this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Element-wise comparison is left to ObjectArray.Equals; passing null throws, because
		/// obj.arr is dereferenced.
		/// </summary>
		public virtual bool eq(PKColumnsCompact obj)
		{
			return this.arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			// Anything that is not a PKColumnsCompact, null included, fails the is test and
			// compares unequal without calling eq.
			if ( !(obj is PKColumnsCompact) || !this.eq((PKColumnsCompact)obj))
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
		/// SchemaException.ensure blocks null before the array is touched; put and insert apply the
		/// same check.
		/// </summary>
		public virtual PKColumnsCompact add(PKColumnCompact elem)
		{
			SchemaException.ensure(elem != null);
			return new PKColumnsCompact(this.arr.add(elem));
		}
		public virtual PKColumnsCompact put(int i, PKColumnCompact elem)
		{
			SchemaException.ensure(elem != null);
			return new PKColumnsCompact(this.arr.put(i, elem));
		}
		public virtual PKColumnsCompact insert(int pos, PKColumnCompact elem)
		{
			SchemaException.ensure(elem != null);
			return new PKColumnsCompact(this.arr.insert(pos, elem));
		}
		/// <summary>
		/// No null check is needed here, since only an index is passed; the index is handled
		/// entirely by ObjectArray.remove.
		/// </summary>
		public virtual PKColumnsCompact remove(int index)
		{
			return new PKColumnsCompact(this.arr.remove(index));
		}
		public virtual PKColumnsCompact move(int oldpos, int newpos)
		{
			return new PKColumnsCompact(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Builds the result by repeated add, so for example [x].concat([y, z]) becomes [x, y] and
		/// then [x, y, z]; if obj is empty, the loop never runs and this is returned.
		/// </summary>
		public virtual PKColumnsCompact concat(PKColumnsCompact obj)
		{
			PKColumnsCompact obj2 = this;
			for (int i = 0; i < obj.size(); i++)
			{
				obj2 = obj2.add(obj.get(i));
			}
			return obj2;
		}
		public virtual PKColumnCompact get(int ix)
		{
			return (PKColumnCompact)this.arr.get(ix);
		}
		public virtual int find(PKColumnCompact elem)
		{
			return this.arr.find((object)elem);
		}
		/// <summary>
		/// Produces "[" + elements joined by ", " + "]"; one element gives "[x]" and an empty list
		/// gives "[]".
		/// </summary>
		public override string ToString()
		{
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
			return this.arr.GetHashCode();
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new PKColumnsCompact.ElementTraverser(this));
		}
		[JavaFlags(25)]
		public static PKColumnsCompact.Constr constructor()
		{
			return new PKColumnsCompact.Constr();
		}
		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Grows one element at a time as ElementConstr finishes each pending PKColumnCompact
			/// constructor.
			/// </summary>
			private PKColumnsCompact constructed;
			/// <summary>
			/// Guards both ends: ElementConstr.done may set it only once, and dispose needs it set.
			/// </summary>
			private bool isDone;
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = PKColumnsCompact.EMPTY;
				this.isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new PKColumnsCompact.Constr.ElementConstr(this));
			}
			/// <summary>
			/// Only valid once done has run on the ElementConstr from asUntyped; before that the
			/// ensure fails.
			/// </summary>
			public virtual PKColumnsCompact dispose()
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
				/// Pending element constructor; null until nextElemConstr first runs, then always
				/// the most recently opened one.
				/// </summary>
				private PKColumnCompact.Constr nextOrNull;
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(32770)]
				private PKColumnsCompact.Constr outer;
				/// <summary>
				/// Adds the pending element, if any, to the outer list; with nothing pending, the
				/// call does nothing.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.outer.constructed = this.outer.constructed.add(this.nextOrNull.dispose());
					}
				}
				/// <summary>
				/// Closing the previous element before opening the next keeps the built list in the
				/// order elements were started.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = PKColumnCompact.constructor();
					return this.nextOrNull.asUntyped();
				}
				/// <summary>
				/// The ensure stops a second done call; the final pending element is added before
				/// isDone is set.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!this.outer.isDone);
					this.disposePrevious();
					this.outer.isDone = true;
				}
				
				public ElementConstr(PKColumnsCompact.Constr outer)
				{
					this.outer = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
					this.nextOrNull = null;
				}
				[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
		[InnerAttribute, JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), JavaFlags(32)]
		public class ElementTraverser : ArrayTraverser
		{
			/// <summary>
			/// Count of elements already handed out; hasNext compares it with outer.size().
			/// </summary>
			private int position;
			[JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private PKColumnsCompact outer;
			/// <summary>
			/// Increments before reading, so position - 1 is the index just consumed; on a
			/// two-element list, the calls return elements 0 and 1, and a third call fails the
			/// ensure.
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
			public ElementTraverser(PKColumnsCompact outer)
			{
				this.outer = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
				this.position = 0;
			}
			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
