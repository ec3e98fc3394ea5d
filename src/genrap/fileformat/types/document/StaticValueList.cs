using java.lang;
namespace genrap.fileformat.types.document
{
	using System;
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.types;
	using schema.runtime.err;
	using schema.runtime.accessors;
	using schema.runtime.accessors.types;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;
	using schema.runtime.@internal.datatypes;

	/// <summary> <code>StaticValueList</code> is a read-only data type. This type is immutable.
	/// [Related classes: <b>derived</b> <code>StaticValueList.Constr</code>]
	/// </summary>

	public class StaticValueList:ImmObject
	{
		public static readonly Schema SCHEMA = new Schema(typeof(StaticValueList));
		public const string TYPE_NAME = "StaticValueList";
		static StaticValueList()
		{
			{
			}
		}
		private readonly ObjectArray arr;
		private StaticValueList(ObjectArray arr):base()
		{
			this.arr = arr;
		}

		/// <summary> Construct an empty value of the data type 'StaticValueList'.</summary>
		
		public StaticValueList():this(ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// One shared empty list. Sharing is possible because no method changes arr; every edit
		/// returns a new instance.
		/// </summary>
		public static readonly StaticValueList EMPTY = new StaticValueList();

		/// <summary> <code>eq</code> checks if this value is identical to <code>obj</code>.
		/// For this type identity means that both arrays (of <code>String</code>s) have the same
		/// length and contain the same sequence of <code>String</code>s.
		/// </summary>
		
		public virtual bool eq(StaticValueList obj)
		{
			// obj is dereferenced, so a null argument throws here. Equals filters out null before
			// it reaches this line.
			return arr.Equals(obj.arr);
		}

		/// <summary> Checks whether the operand <code>obj</code> is semantically equal to this value.
		/// Use <code>eq</code> to check for identity.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// The is test is false for null, so Equals(null) returns false without calling eq.
			return (obj is StaticValueList && eq((StaticValueList) obj));
		}
		
		public virtual int size()
		{
			return arr.size();
		}

		/// <summary> <code>add</code> adds an element to the end of this array (i.e. its size
		/// grows by 1). By the way of the immutable approach, a new immutable array is
		/// returned, whereas this array is unchanged.
		/// </summary>
		
		public virtual StaticValueList add(System.String elem)
		{
			// Nulls are refused at every entry point (add, put and insert), so every stored
			// element is a non-null string and the cast in get holds.
			SchemaException.ensure(elem != null);
			return new StaticValueList(arr.add(elem));
		}

		/// <summary> <code>put</code> sets a value of this array at a given position. By the
		/// way of the immutable approach, a new immutable array is returned,
		/// whereas this array is unchanged.
		/// </summary>
		
		public virtual StaticValueList put(int i, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new StaticValueList(arr.put(i, elem));
		}

		/// <summary> <code>insert</code> inserts a value of this array at a given position.
		/// By the way of the immutable approach, a new immutable array is returned,
		/// whereas this array is unchanged.
		/// </summary>
		
		public virtual StaticValueList insert(int pos, System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new StaticValueList(arr.insert(pos, elem));
		}

		/// <summary> <code>remove</code> removes a value of this array at a given position. By the
		/// way of the immutable approach, a new immutable array is returned,
		/// whereas this array is unchanged.
		/// </summary>
		
		public virtual StaticValueList remove(int index)
		{
			return new StaticValueList(arr.remove(index));
		}

		/// <summary> <code>move</code> moves the value of this array at a given position to another position.
		/// By the way of the immutable approach, a new immutable array is returned,
		/// whereas this array is unchanged.
		/// </summary>
		
		public virtual StaticValueList move(int oldpos, int newpos)
		{
			return new StaticValueList(arr.move(oldpos, newpos));
		}

		/// <summary> <code>concat</code> concatenates the specified array (<code>obj</code>) to this
		/// array and builds a new immutable array with the result of the concatenation.
		/// </summary>
		
		public virtual StaticValueList concat(StaticValueList obj)
		{
			// Appends one element at a time, so concatenating n elements builds n intermediate
			// lists. If obj is empty, the loop does not run and this same instance is returned.
			StaticValueList ret = this;
			for (int i = 0; i < obj.size(); i++)
			{
				ret = ret.add(obj.get(i));
			}
			return ret;
		}
		public virtual System.String get(int ix)
		{
			// The cast holds because only strings are ever stored in arr.
			return (System.String) (arr.get(ix));
		}
		public virtual int find(System.String elem)
		{
			return arr.find(elem);
		}
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append(get(i));
				// The separator is only written between elements. For example, ["a","b"] gives
				// "[a, b]", and an empty list gives "[]".
				if (i < size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}

		/// <summary> <code>hashCode</code>: For internal use only.
		/// </summary>
		
		public override int GetHashCode()
		{
			// Hashes from arr because eq compares through arr.Equals, which keeps equal lists on
			// equal hashes.
			return arr.GetHashCode();
		}

		/// <summary> <code>traverser</code> creates a universal accessor for this type.
		/// An instance of this type accessor allows to traverse any instance of this type with respect to
		/// a common hierarchy structure. With the instance of this type accessor, it is possible to
		/// separate iteration and interpretation.
		/// </summary>
		
		public virtual SchemaTraverser traverser()
		{
			// The traverser exposes each element as a simple string value, in index order.
			return new SchemaTraverser(new UntypedArrayTraverser(this));
		}

		/// <summary> <code>constructor</code> creates a new constructor for this type.</summary>
		
		public static StaticValueList.Constr constructor()
		{
			return new StaticValueList.Constr();
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary> Constr constructs instances of type 'StaticValueList'.
		/// [State-Chart mode: <b>State/Value</b>]
		/// This is a variant of the State Chart pattern where the value
		/// component is available but may be unfinished during construction.
		/// </summary>
		public class Constr
		{
			private StaticValueList constructed;
			private bool isDone;
			public Constr()
			{
				// Construction starts from EMPTY and grows through add. The result can only be
				// taken once done has been called.
				this.constructed = StaticValueList.EMPTY;
				this.isDone = false;
			}

			/// <summary> <code>asUntyped</code> creates an untyped accessor.
			/// The result can be converted into a typed
			/// constructor via the function typedElemConstr.
			/// </summary>
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new UntypedArrayConstr(this));
			}

			/// <summary> Dispose yields the constructed element (if constr is done).</summary>
			
			public virtual StaticValueList dispose()
			{
				// dispose throws until done has been called on the untyped constructor.
				SchemaException.ensure(isDone);
				return constructed;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			/// <summary> <code>ArrayConstr</code> is the constructor interface
			/// for arrays with a statically unknown length.
			/// </summary>
			[com.ms.vjsharp.cor.JavaFlags(0x20), com.ms.vjsharp.cor.InnerAttribute]
			public class UntypedArrayConstr:ArrayConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(0x8002), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private StaticValueList.Constr owner;
				private SimpleConstr nextOrNull;
				private void  disposePrevious()
				{
					// The element being built is only appended when the next one is requested or
					// done is called. Elements therefore land in request order, and a requested
					// element is never lost.
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(nextOrNull.dispose().asString());
					}
				}

				/// <summary> <code>nextElemConstr</code> returns a constructor for a suffix of this array.
				/// If the constructed type is an array type or a structure type or a variant type,
				/// the result can be converted into a typed constructor via the
				/// function typedElemConstr, typedFieldConstr or typedVariantConstr, respectively.
				/// </summary>
				
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = SimpleConstr.create();
					return new UntypedConstr(nextOrNull);
				}

				/// <summary> <code>done</code> declares this constructor as done.
				/// </summary>
				
				public virtual void  done()
				{
					// done may be called once only. A second call throws instead of appending the
					// last element twice.
					SchemaException.ensure(!(owner.isDone));
					disposePrevious();
					owner.isDone = true;
				}
				public UntypedArrayConstr(StaticValueList.Constr owner)
				{
					this.owner = owner;
					if (owner == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
					nextOrNull = null;
				}
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[com.ms.vjsharp.cor.JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}

		/// <summary> <code>ArrayTraverser</code> is the traverser interface
		/// for arrays with a statically unknown length.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x20), com.ms.vjsharp.cor.InnerAttribute]
		public class UntypedArrayTraverser:ArrayTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(0x8002), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private StaticValueList owner;
			private int position;

			/// <summary> <code>next</code> traverses to the next element.
			/// </summary>
			
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				// position is advanced before the read, so the element at position - 1 is the one
				// being returned.
				position++;
				return new SchemaTraverser(SimpleVal.createString(owner.get(position - 1)));
			}

			/// <summary> <code>hasNext</code> returns whether there is a next element.
			/// </summary>
			
			public virtual bool hasNext()
			{
				return position < owner.size();
			}
			public UntypedArrayTraverser(StaticValueList owner)
			{
				this.owner = owner;
				if (owner == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
				position = 0;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(0x408005)]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
