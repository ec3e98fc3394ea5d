/*
 * Holds an immutable, ordered list of non-null strings on top of an ObjectArray, where every
 * editing method returns a new SQLCommands and leaves the receiver as it was. Constr and its
 * ArrayConstrImpl build a list one element at a time. Each nextElemConstr call first folds the
 * previous element's string into the owner's list. done folds in the last element and marks
 * completion, and only after that may dispose return the result. ArrayTraverserImpl walks a
 * finished list front to back, wrapping each string as a SimpleVal.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;

namespace genrap.fileformat.types.config
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLCommands : ImmObject
	{
		/// <summary>
		/// Shared empty list that every new Constr starts from.
		/// </summary>
		public static readonly SQLCommands EMPTY = new SQLCommands();

		public static readonly Schema SCHEMA = new Schema(typeof(SQLCommands));

		public const string TYPE_NAME = "SQLCommands";

		/// <summary>
		/// Backing store. It is readonly, so each edit yields a new SQLCommands wrapping whatever
		/// ObjectArray the edit returns.
		/// </summary>
		private readonly ObjectArray arr;

		private SQLCommands(ObjectArray arr)
		{
			this.arr = arr;
		}

		public SQLCommands() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality is delegated to the backing arrays. obj must be non-null here, unlike in
		/// Equals, whose is test filters out null.
		/// </summary>
		public virtual bool eq(SQLCommands obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			bool result;
			if (!(obj is SQLCommands) || !this.eq((SQLCommands)obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}

			return result;
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// Null elements are rejected through SchemaException.ensure, which keeps every stored
		/// element a non-null string.
		/// </summary>
		public virtual SQLCommands add(string elem)
		{
			bool valid;
			if (elem == null)
			{
				valid = false;
			}
			else
			{
				valid = true;
			}

			SchemaException.ensure(valid);
			return new SQLCommands(this.arr.add(elem));
		}

		/// <summary>
		/// Same null check as add, so replacing an element cannot bring in a null.
		/// </summary>
		public virtual SQLCommands put(int i, string elem)
		{
			bool valid;
			if (elem == null)
			{
				valid = false;
			}
			else
			{
				valid = true;
			}

			SchemaException.ensure(valid);
			return new SQLCommands(this.arr.put(i, elem));
		}

		public virtual SQLCommands insert(int pos, string elem)
		{
			bool valid;
			if (elem == null)
			{
				valid = false;
			}
			else
			{
				valid = true;
			}

			SchemaException.ensure(valid);
			return new SQLCommands(this.arr.insert(pos, elem));
		}

		/// <summary>
		/// remove and move store nothing new, so they need no element check.
		/// </summary>
		public virtual SQLCommands remove(int index)
		{
			return new SQLCommands(this.arr.remove(index));
		}

		public virtual SQLCommands move(int oldpos, int newpos)
		{
			return new SQLCommands(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so each passes the null check. For
		/// example, [a] concat [b, c] gives [a, b, c]. If obj is empty, the receiver itself is
		/// returned.
		/// </summary>
		public virtual SQLCommands concat(SQLCommands obj)
		{
			SQLCommands result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}

			return result;
		}

		/// <summary>
		/// The cast holds because add, put and insert only ever store strings.
		/// </summary>
		public virtual string get(int ix)
		{
			return (string)this.arr.get(ix);
		}

		public virtual int find(string elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Renders brackets with ", " between items, e.g. [x, y]; an empty list gives [].
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				buffer.append(this.get(i));
				if (i < this.size() - 1)
				{
					buffer.append(", ");
				}
			}

			buffer.append("]");
			return buffer.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((ArrayTraverser)new SQLCommands.ArrayTraverserImpl(this));
		}

		[JavaFlags(25)]
		public static SQLCommands.Constr constructor()
		{
			return new SQLCommands.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(41)]
		public class Constr
		{
			private SQLCommands constructed;

			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = SQLCommands.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((ArrayConstr)new SQLCommands.Constr.ArrayConstrImpl(this));
			}

			public virtual SQLCommands dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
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
			public class ArrayConstrImpl : ArrayConstr
			{
				private SimpleConstr nextOrNull;

				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private SQLCommands.Constr owner;

				/// <summary>
				/// Finalizes the element constructor handed out last and appends its string to the
				/// owner's list. The null check covers the first call, before any element exists.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose().asString());
					}
				}

				/// <summary>
				/// An element's value is read only when the next element is requested or done is
				/// called, so callers must fill each element before moving on.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					SQLCommands.Constr.ArrayConstrImpl self = this;
					self.disposePrevious();
					this.nextOrNull = SimpleConstr.create();
					return new UntypedConstr(this.nextOrNull);
				}

				/// <summary>
				/// isDone XOR true is true only while isDone is false, so done may run once. It
				/// then folds in the final element. An array with no elements is valid and leaves
				/// constructed as EMPTY.
				/// </summary>
				public virtual void done()
				{
					bool flip = true;
					SQLCommands.Constr.ArrayConstrImpl self = this;
					SchemaException.ensure(this.owner.isDone ^ flip);
					self.disposePrevious();
					this.owner.isDone = true;
				}

				public ArrayConstrImpl(SQLCommands.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}

					this.nextOrNull = null;
				}

				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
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
		public class ArrayTraverserImpl : ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to return; hasNext compares it with the list size.
			/// </summary>
			private int position;

			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private SQLCommands owner;

			public virtual SchemaTraverser next()
			{
				// position is advanced before reading, so the element at position - 1 is the one
				// returned.
				SchemaException.ensure(this.hasNext());
				this.position++;
				return new SchemaTraverser(SimpleVal.createString(this.owner.get(this.position - 1)));
			}

			public virtual bool hasNext()
			{
				return this.position < this.owner.size() ? true : false;
			}

			public ArrayTraverserImpl(SQLCommands owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}

				this.position = 0;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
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
