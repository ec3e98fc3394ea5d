/*
 * Holds an immutable, ordered list of RSContentModifierArray elements backed by an ObjectArray,
 * and every edit returns a new instance while the receiver keeps its contents. Constr and its
 * SubArrayConstr build a list element by element for the schema runtime. Each element gets its own
 * RSContentModifierArray.Constr, which is disposed and appended when the next element starts or
 * when done is called. dispose then hands out the accumulated list. SubArrayTraverser walks the
 * other way, giving one element traverser per position, and equality and hashing delegate to the
 * backing array.
 */
#pragma warning disable 1718
namespace genrap.fileformat.types.document
{

	using com.ms.vjsharp.cor;
	using System.ComponentModel;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using ArrayTraverser = schema.runtime.accessors.traversers.ArrayTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSContentModifierArrays : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, and also the starting value from which every Constr begins appending.
		/// </summary>
		public static readonly RSContentModifierArrays EMPTY = new RSContentModifierArrays(ObjectArray.ZERO);
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSContentModifierArrays));
		public const string TYPE_NAME = "RSContentModifierArrays";

		/// <summary>
		/// Backing storage. Each edit wraps the array returned by the matching ObjectArray
		/// operation in a new instance instead of reassigning this field.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private RSContentModifierArrays(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public RSContentModifierArrays()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(RSContentModifierArrays obj)
		{
			return arr.Equals(obj.arr);
		}


		public override bool Equals(object obj)
		{
            return obj is RSContentModifierArrays && eq((RSContentModifierArrays) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual RSContentModifierArrays add(RSContentModifierArray elem)
		{
			// Null elements are rejected here and in put and insert, so elements added through
			// these methods are never null when get casts them.
			SchemaException.ensure(elem != null);
			return new RSContentModifierArrays(arr.add(elem));
		}

		public virtual RSContentModifierArrays put(int i, RSContentModifierArray elem)
		{
			SchemaException.ensure(elem != null);
			return new RSContentModifierArrays(arr.put(i, elem));
		}

		public virtual RSContentModifierArrays insert(int pos, RSContentModifierArray elem)
		{
			SchemaException.ensure(elem != null);
			return new RSContentModifierArrays(arr.insert(pos, elem));
		}

		public virtual RSContentModifierArrays remove(int index)
		{
			return new RSContentModifierArrays(arr.remove(index));
		}

		public virtual RSContentModifierArrays move(int oldpos, int newpos)
		{
			return new RSContentModifierArrays(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time through add, so each is null-checked and a new
		/// instance is built per element. An empty obj returns the receiver itself. For lists of 3
		/// and 2 elements, two add calls give a 5-element list with obj's elements at indices 3 and
		/// 4.
		/// </summary>
		public virtual RSContentModifierArrays concat(RSContentModifierArrays obj)
		{
			RSContentModifierArrays self = this;
			for (int i = 0; i < obj.size(); i++)
			{
				self = self.add(obj.get(i));
			}
			return self;
		}

		public virtual RSContentModifierArray get(int ix)
		{
			return (RSContentModifierArray)arr.get(ix);
		}

		public virtual int find(RSContentModifierArray elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Renders each element with its own ToString, comma-separated inside brackets. Two
		/// elements A and B give "[A, B]", and an empty list gives "[]".
		/// </summary>
		public override string ToString()
		{
			var sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++)
			{
				sb.append((object)get(i));
				if (i < (size() - 1))
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new SchemaTraverser(new SubArrayTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor() => new Constr();

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builder driven through asUntyped. The caller asks SubArrayConstr for one element
		/// constructor per element, fills it, then calls done, and only after that may dispose
		/// return the list.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private RSContentModifierArrays constructed;
			/// <summary>
			/// Set by SubArrayConstr.done. Until then dispose refuses to return a partly built
			/// list.
			/// </summary>
			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				constructed = RSContentModifierArrays.EMPTY;
				isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new SubArrayConstr(this));
			}

			public virtual RSContentModifierArrays dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), InnerAttribute]
			public class SubArrayConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				/// <summary>
				/// Constructor of the element currently being filled, or null before the first
				/// element is requested. It is folded into the owner's list only when the next
				/// element starts or done is called.
				/// </summary>
				private RSContentModifierArray.Constr nextOrNull;

				[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
				private RSContentModifierArrays.Constr owner;

				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
				}

				/// <summary>
				/// For two elements, the first call finds nothing to dispose, the second call
				/// appends element 0, and done appends element 1.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = RSContentModifierArray.constructor();
					return nextOrNull.asUntyped();
				}

				public virtual void done(){
					// A second done is rejected, so the last element is not appended twice by
					// repeated done calls.
					SchemaException.ensure((!owner.isDone));
					disposePrevious();
					owner.isDone = true;
				}

				public SubArrayConstr(Constr a){
					owner = a;
					if (a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass(a);
					}
					nextOrNull = null;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
				public virtual object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override string ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), InnerAttribute]
		public class SubArrayTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Index of the element that the next call to next returns. It starts at 0, and hasNext
			/// turns false once it reaches size.
			/// </summary>
			private int position;

			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Never)]
			private RSContentModifierArrays array;

			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				// Increments first and then reads position - 1. With 2 elements, the calls return
				// elements 0 and 1, and a third call fails the hasNext check.
				position++;
				return array.get(position - 1).traverser();
			}

			public virtual bool hasNext()
			{
				return position < array.size();
			}

			public SubArrayTraverser(RSContentModifierArrays a){
				array = a;
				if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
				position = 0;
			}

			[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}

}
