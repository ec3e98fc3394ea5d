/*
 * Holds an immutable list of non-null strings backed by an ObjectArray and is used as the value of
 * a query argument. Every edit (add, put, insert, remove, move and concat) returns a new instance
 * around the array that the matching ObjectArray operation returns. Equality and hashing defer to
 * that array. Constr builds a list through ElemConstructor, which hands out one string constructor
 * per element and appends each finished string when the next element is requested or done is
 * called. ElemTraverser reads the elements back in index order.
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
using schema.runtime.accessors.types;
using schema.runtime.@internal.datatypes;
namespace genrap.fileformatold.types.query
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSQueryArgValue : ImmObject
	{
		/// <summary>
		/// Shared empty list, which is also the starting point of every Constr.
		/// </summary>
		public static readonly RSQueryArgValue EMPTY = new RSQueryArgValue();
		public static readonly Schema SCHEMA = new Schema(typeof(RSQueryArgValue));
		public const string TYPE_NAME = "RSQueryArgValue";
		/// <summary>
		/// Assigned only in the constructor; edits wrap the array that each ObjectArray operation
		/// returns in a new instance.
		/// </summary>
		private readonly ObjectArray arr;
		private RSQueryArgValue(ObjectArray arr)
			: base()
		{
			this.arr = arr;
		}
		public RSQueryArgValue()
			: this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Delegates to ObjectArray.Equals; obj must not be null because its array is read
		/// directly.
		/// </summary>
		public virtual bool eq(RSQueryArgValue obj)
		{
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj)
		{
			return
				obj is RSQueryArgValue &&
				eq((RSQueryArgValue)obj);
		}
		public virtual int size()
		{
			return arr.size();
		}
		/// <summary>
		/// Null elements are rejected here and in put and insert, which lets get cast every stored
		/// element back to string.
		/// </summary>
		public virtual RSQueryArgValue add(string elem)
		{
			SchemaException.ensure(elem != null);
			return new RSQueryArgValue(arr.add(elem));
		}
		public virtual RSQueryArgValue put(int i, string elem)
		{
			SchemaException.ensure(elem != null);
			return new RSQueryArgValue(arr.put(i, (string)elem));
		}
		public virtual RSQueryArgValue insert(int pos, string elem)
		{
			SchemaException.ensure(elem != null);
			return new RSQueryArgValue(arr.insert(pos, (string)elem));
		}
		public virtual RSQueryArgValue remove(int index)
		{
			return new RSQueryArgValue(arr.remove(index));
		}
		public virtual RSQueryArgValue move(int oldpos, int newpos)
		{
			return new RSQueryArgValue(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time through add, creating one intermediate instance per
		/// element. Example: [a] concat [b, c] gives [a, b, c]. An empty obj returns this
		/// unchanged.
		/// </summary>
		public virtual RSQueryArgValue concat(RSQueryArgValue obj)
		{
			RSQueryArgValue result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual string get(int ix)
		{
			return (string)this.arr.get(ix);
		}
		public virtual int find(string elem)
		{
			return arr.find(elem);
		}
		/// <summary>
		/// Example: elements a and b print as [a, b]. No separator follows the last element, and an
		/// empty list prints [].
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
			RSQueryArgValue _this = this;
			return new SchemaTraverser(new ElemTraverser(_this));
		}
		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new RSQueryArgValue.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Mutable builder: constructed accumulates finished elements starting from EMPTY, and
		/// isDone gates dispose.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private RSQueryArgValue constructed;
			private bool isDone;
			[JavaFlags(2)]
			public Constr()
				: base()
			{
				constructed = RSQueryArgValue.EMPTY;
				isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemConstructor(this));
			}
			/// <summary>
			/// Valid only after done; returns the accumulated list.
			/// </summary>
			public virtual RSQueryArgValue dispose()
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
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[JavaFlags(32)]
			[InnerAttribute]
			public class ElemConstructor : ArrayConstr
			{
				/// <summary>
				/// String constructor for the element handed out last; null until the first
				/// nextElemConstr.
				/// </summary>
				private SimpleConstr nextOrNull;
				[JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private RSQueryArgValue.Constr owner;
				/// <summary>
				/// Appends the pending element's string. When no element has been started it adds
				/// nothing, so calling done straight away yields EMPTY.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(nextOrNull.dispose().asString());
					}
				}
				/// <summary>
				/// Finishes the previous element before replacing it, so elements land in request
				/// order. Example: two calls followed by done give a two-element list.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = SimpleConstr.create();
					return new UntypedConstr(nextOrNull);
				}
				/// <summary>
				/// Rejects a second done, then appends the last pending element.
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
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[JavaFlags(32)]
		[InnerAttribute]
		public class ElemTraverser : ArrayTraverser
		{
			/// <summary>
			/// Position of the next element to return; starts at 0.
			/// </summary>
			private int index;
			[JavaFlags(32770)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private RSQueryArgValue owner;
			/// <summary>
			/// Throws when exhausted. index is advanced first, so index - 1 is the element
			/// returned, wrapped as a simple string value.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				index++;
				return new SchemaTraverser(SimpleVal.createString(owner.get(index - 1)));
			}
			public virtual bool hasNext()
			{
				return index < owner.size();
			}
			public ElemTraverser(RSQueryArgValue outer)
				: base()
			{
				owner = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
				index = 0;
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
