/*
 * Holds an immutable ordered list of RSQueryArg entries, backed by an ObjectArray in the same way
 * RSQueryArgValue holds strings. Edits return new instances, and equality and hashing come from
 * the backing array. Constr builds the list through ElemConstructor, which hands out one
 * RSQueryArg.Constr per entry, so each entry is built field by field (name, then value). Each
 * entry is collected when the next one starts or when done is called. ElemTraverser yields each
 * entry's own field traverser, so reading nests from args to fields to strings.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;
namespace genrap.fileformatold.types.query
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSQueryArgs : ImmObject
	{
		/// <summary>
		/// Shared empty list, which is also the starting point of every Constr.
		/// </summary>
		public static readonly RSQueryArgs EMPTY = new RSQueryArgs();
		public static readonly Schema SCHEMA = new Schema(typeof(RSQueryArgs));
		public const string TYPE_NAME = "RSQueryArgs";
		/// <summary>
		/// Assigned only in the constructor; edits wrap the array that each ObjectArray operation
		/// returns in a new instance.
		/// </summary>
		private readonly ObjectArray arr;
		private RSQueryArgs(ObjectArray arr)
			: base()
		{
			this.arr = arr;
		}
		public RSQueryArgs()
			: this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Delegates to ObjectArray.Equals; obj must not be null because its array is read
		/// directly.
		/// </summary>
		public virtual bool eq(RSQueryArgs obj)
		{
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return
				obj is RSQueryArgs &&
				eq((RSQueryArgs)obj);
		}
		public virtual int size()
		{
			return arr.size();
		}
		/// <summary>
		/// Null entries are rejected here and in put and insert, so get can cast every stored
		/// element to RSQueryArg.
		/// </summary>
		public virtual RSQueryArgs add(RSQueryArg elem)
		{
			SchemaException.ensure(elem != null);
			return new RSQueryArgs(arr.add(elem));
		}
		public virtual RSQueryArgs put(int i, RSQueryArg elem)
		{
			SchemaException.ensure(elem != null);
			return new RSQueryArgs(arr.put(i, (RSQueryArg)elem));
		}
		public virtual RSQueryArgs insert(int pos, RSQueryArg elem)
		{
			SchemaException.ensure(elem != null);
			return new RSQueryArgs(arr.insert(pos, (RSQueryArg)elem));
		}
		public virtual RSQueryArgs remove(int index)
		{
			return new RSQueryArgs(arr.remove(index));
		}
		public virtual RSQueryArgs move(int oldpos, int newpos)
		{
			return new RSQueryArgs(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's entries one at a time through add. Example: [x] concat [y, z] gives [x, y,
		/// z]. An empty obj returns this unchanged.
		/// </summary>
		public virtual RSQueryArgs concat(RSQueryArgs obj)
		{
			RSQueryArgs result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual RSQueryArg get(int ix)
		{
			return (RSQueryArg)arr.get(ix);
		}
		public virtual int find(RSQueryArg elem)
		{
			return arr.find(elem);
		}
		/// <summary>
		/// Each entry prints through RSQueryArg.ToString. Example: [{name=a, value=[1]}, {name=b,
		/// value=[]}].
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("[");
			for (int i = 0; i < size(); i++)
			{
				stringBuffer.append(get(i));
				if (i < size() - 1)
				{
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}
		/// <summary>
		/// Taken from the same array that eq compares, so equal lists hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}
		public virtual SchemaTraverser traverser()
		{
			RSQueryArgs _this = this;
			return new SchemaTraverser(new ElemTraverser(_this));
		}
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new RSQueryArgs.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Mutable builder: constructed accumulates finished entries starting from EMPTY, and
		/// isDone gates dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private RSQueryArgs constructed;
			private bool isDone;
			[JavaFlags(2)]
			public Constr()
				: base()
			{
				constructed = RSQueryArgs.EMPTY;
				isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstructor(this));
			}
			/// <summary>
			/// Valid only after done; returns the accumulated list.
			/// </summary>
			public virtual RSQueryArgs dispose()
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
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ElemConstructor : ArrayConstr
			{
				/// <summary>
				/// Builder for the entry handed out last. Its own done must have run before this
				/// one collects it, because RSQueryArg.Constr.dispose checks isDone.
				/// </summary>
				private RSQueryArg.Constr nextOrNull;
				[JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RSQueryArgs.Constr owner;
				/// <summary>
				/// Collects the pending entry through RSQueryArg.Constr.dispose, which runs
				/// RSQueryArg.create and its null checks; nothing is added before the first entry.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
				}
				/// <summary>
				/// Finishes the previous entry, then starts a fresh RSQueryArg builder and returns
				/// its untyped field view.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					return (nextOrNull = RSQueryArg.constructor()).asUntyped();
				}
				/// <summary>
				/// Rejects a second done, then collects the last pending entry.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					disposePrevious();
					owner.isDone = true;
				}
				public ElemConstructor(Constr outer)
					: base()
				{
					owner = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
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
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[JavaFlags(32)]
		public class ElemTraverser : ArrayTraverser
		{
			/// <summary>
			/// Position of the next entry to return; starts at 0.
			/// </summary>
			private int index;
			[JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSQueryArgs owner;
			/// <summary>
			/// Unlike the string traverser, returns the entry's own field traverser rather than a
			/// simple value; index is advanced first, so index - 1 is the entry returned.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				index++;
				return owner.get(index - 1).traverser();
			}
			public virtual bool hasNext()
			{
				return index < owner.size();
			}
			public ElemTraverser(RSQueryArgs outer)
				: base()
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
				index = 0;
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
	}
}
