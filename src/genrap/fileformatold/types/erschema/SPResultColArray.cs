/*
 * A list of SPResultCol elements backed by an ObjectArray. Every editing method wraps the array
 * returned by the matching ObjectArray call in a new SPResultColArray, and add, put and insert
 * reject null elements. Equality and hashing are handed to the backing array. Constr collects
 * elements through ElemConstr, which builds each element with SPResultCol.Constr and appends it
 * only when the next element starts or done() is called. ElemTraverser walks the elements in order
 * and returns each element's own traverser.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SPResultColArray : ImmObject
	{
		/// <summary>
		/// Shared empty instance over ObjectArray.ZERO; every Constr starts its build from it.
		/// </summary>
		public static readonly SPResultColArray EMPTY = new SPResultColArray();
		public static readonly Schema SCHEMA = new Schema(typeof(SPResultColArray));
		public const string TYPE_NAME = "SPResultColArray";
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

		private SPResultColArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>
		/// The public constructor gives an empty list, equivalent to EMPTY.
		/// </summary>
		public SPResultColArray()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)

		{
		}

		/// <summary>
		/// Compares the backing arrays with ObjectArray.Equals. obj must not be null, because
		/// obj.arr is read without a check.
		/// </summary>
		public virtual bool eq(SPResultColArray obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return obj is SPResultColArray && eq((SPResultColArray) obj);
		}

		public virtual int size()
		{
			return arr.size();
		}

		/// <summary>
		/// A null element fails SchemaException.ensure. The result wraps whatever arr.add returns,
		/// so callers must keep the returned list. Index checks for put, insert, remove and move
		/// are left to ObjectArray.
		/// </summary>
		public virtual SPResultColArray add(SPResultCol elem)
		{
			SchemaException.ensure(elem != null);
			return new SPResultColArray(arr.add(elem));
		}

		public virtual SPResultColArray put(int i, SPResultCol elem)
		{
			SchemaException.ensure(elem != null);
			return new SPResultColArray(arr.put(i, elem));
		}

		public virtual SPResultColArray insert(int pos, SPResultCol elem)
		{
			SchemaException.ensure(elem != null);
			return new SPResultColArray(arr.insert(pos, elem));
		}

		public virtual SPResultColArray remove(int index)
		{
			return new SPResultColArray(arr.remove(index));
		}

		public virtual SPResultColArray move(int oldpos, int newpos)
		{
			return new SPResultColArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements in order through add, creating one new wrapper per element; an
		/// empty obj returns this unchanged. Example: [a] concat [b, c] goes [a], then [a, b], then
		/// [a, b, c].
		/// </summary>
		public virtual SPResultColArray concat(SPResultColArray obj)
		{
			SPResultColArray v1 = this;
			for (int v2 = 0; v2 < obj.size(); v2 ++)
			{
				v1 = v1.add(obj.get(v2));
			}
			return v1;
		}

		/// <summary>
		/// The cast holds because arr is only ever produced by add, put and insert, which accept
		/// nothing but SPResultCol.
		/// </summary>
		public virtual SPResultCol get(int ix)
		{
			return (SPResultCol) arr.get(ix);
		}

		public virtual int find(SPResultCol elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Output looks like [x, y], with ", " only between elements, and [] when the list is
		/// empty.
		/// </summary>
		public override string ToString()
		{
			StringBuffer v1 = new StringBuffer();
			v1.append("[");
			for (int v2 = 0; v2 < size(); v2 ++)
			{
				v1.append((object) get(v2));
				if (v2 < size() - 1)
				{
					v1.append(", ");
				}
			}
			v1.append("]");
			return v1.ToString();
		}

		/// <summary>
		/// Hands the hash to the backing array, matching eq.
		/// </summary>
		public override int GetHashCode()
		{
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new SPResultColArray.ElemTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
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
			/// <summary>
			/// The list built so far. It grows only as each previous element is finished.
			/// </summary>
			private SPResultColArray constructed;
			private bool isDone;

			[JavaFlags(2)]
			public Constr()
			{
				constructed = SPResultColArray.EMPTY;
				isDone = false;
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new SPResultColArray.Constr.ElemConstr(this));
			}

			public virtual SPResultColArray dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute]
			[JavaFlags(32)]
			public class ElemConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				private SPResultCol.Constr nextOrNull;
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private SPResultColArray.Constr outer;

				/// <summary>
				/// If an element builder is in progress, takes its finished SPResultCol and appends
				/// it to constructed.
				/// </summary>
				private void disposePrevious()
				{
					if (nextOrNull != null)
					{
						outer.constructed = outer.constructed.add(nextOrNull.dispose());
					}
				}

				/// <summary>
				/// Trace for three elements: the first call appends nothing, the second appends
				/// element 0, the third appends element 1, and done appends element 2, giving size
				/// 3. Each element builder must finish through its own done before the next call,
				/// or its dispose fails.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					disposePrevious();
					nextOrNull = SPResultCol.constructor();
					return nextOrNull.asUntyped();
				}

				/// <summary>
				/// If no element was ever started, nothing is appended and dispose returns EMPTY. A
				/// second call fails the isDone check.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!outer.isDone);
					disposePrevious();
					outer.isDone = true;
				}

				public ElemConstr(SPResultColArray.Constr a)
				{
					outer = a;
					if (a == null)
					{
						ObjectImpl.getClass(a);
					}
					nextOrNull = null;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public virtual Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public override String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute]
		[JavaFlags(32)]
		public class ElemTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Cursor into outer; the constructor sets it to 0.
			/// </summary>
			private int index;
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private SPResultColArray outer;

			/// <summary>
			/// Moves the cursor first, then returns the traverser of the element just passed.
			/// Calling past the end fails ensure(hasNext()).
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(hasNext());
				index ++;
				return outer.get(index - 1).traverser();
			}

			public virtual bool hasNext()
			{
				return index < outer.size();
			}

			public ElemTraverser(SPResultColArray a)
			{
				outer = a;
				if (a == null)
				{
					ObjectImpl.getClass(a);
				}
				index = 0;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
