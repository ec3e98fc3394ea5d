/*
 * Holds an immutable ordered list of chart modifier records on top of an ObjectArray. Add, put,
 * insert, remove and move each return a new list and leave the receiver untouched. Elements passed
 * to add, put and insert must be non-null. The nested Constr collects elements one at a time from
 * element constructors that ElemConstr hands out, and ElemTraverser walks the elements front to
 * back, handing out each element's own traverser.
 */
using System;
using System.Text;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace genrap.fileformat.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSVChartModifierArray : ImmObject
	{
		/// <summary>
		/// Shared empty list, which the builder starts from; a list built with no elements is this
		/// same instance.
		/// </summary>
		public static readonly RSVChartModifierArray EMPTY = new RSVChartModifierArray();

		public static readonly Schema SCHEMA = new Schema(typeof(RSVChartModifierArray));

		public const System.String TYPE_NAME = "RSVChartModifierArray";

		private readonly ObjectArray arr;

		private RSVChartModifierArray(ObjectArray arr)
			: base()
		{
			this.arr = arr;
		}

		public RSVChartModifierArray()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality and hashing are both delegated to the wrapped ObjectArray.
		/// </summary>
		public virtual System.Boolean eq(RSVChartModifierArray obj)
		{
			return arr.Equals(obj.arr);
		}

		public  override System.Boolean Equals(System.Object obj)
		{
			return (((System.Object)(obj) is RSVChartModifierArray) && eq((RSVChartModifierArray)(System.Object)(obj)));
		}

		public virtual System.Int32 size()
		{
			return arr.size();
		}

		/// <summary>
		/// Rejects a null element before delegating to the ObjectArray, whose result is wrapped as
		/// a new list.
		/// </summary>
		public virtual RSVChartModifierArray add(RSVChartModifier elem)
		{
			SchemaException.ensure(!(elem == null));
			return new RSVChartModifierArray(arr.add(elem));
		}

		public virtual RSVChartModifierArray put(System.Int32 i, RSVChartModifier elem)
		{
			SchemaException.ensure(!(elem == null));
			return new RSVChartModifierArray(arr.put(i, elem));
		}

		public virtual RSVChartModifierArray insert(System.Int32 pos, RSVChartModifier elem)
		{
			SchemaException.ensure(!(elem == null));
			return new RSVChartModifierArray(arr.insert(pos, elem));
		}

		public virtual RSVChartModifierArray remove(System.Int32 index)
		{
			return new RSVChartModifierArray(arr.remove(index));
		}

		public virtual RSVChartModifierArray move(System.Int32 oldpos, System.Int32 newpos)
		{
			return new RSVChartModifierArray(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one by one, in order. Each add yields a new list, so appending n
		/// elements builds n intermediate lists. An empty obj returns this list unchanged.
		/// </summary>
		public virtual RSVChartModifierArray concat(RSVChartModifierArray obj)
		{
			RSVChartModifierArray lst = this;
			for (System.Int32 i = 0; i < obj.size(); i++)
			{
				lst = lst.add(obj.get(i));
			}
			return lst;
		}

		/// <summary>
		/// Casts the stored object back to the element type.
		/// </summary>
		public virtual RSVChartModifier get(System.Int32 ix)
		{
			return (RSVChartModifier)arr.get(ix);
		}

		public virtual System.Int32 find(RSVChartModifier elem)
		{
			return arr.find(elem);
		}

		/// <summary>
		/// Renders the list as [a, b, c], with a separator only between elements; an empty list
		/// gives [].
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder stringBuffer = new System.Text.StringBuilder();
			stringBuffer.Append("[");
			for (System.Int32 i = 0; i < size(); i++)
			{
				stringBuffer.Append(get(i));
				if (i < size() - 1)
				{
					stringBuffer.Append(", ");
				}
			}
			stringBuffer.Append("]");
			return stringBuffer.ToString();
		}

		public  override System.Int32 GetHashCode()
		{
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new RSVChartModifierArray.ElemTraverser(this));
		}

		[JavaFlags(25)]
		public static RSVChartModifierArray.Constr constructor()
		{
			return new RSVChartModifierArray.Constr();
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Accumulates the list as elements arrive; dispose hands it out only after done has been
		/// called.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			private RSVChartModifierArray constructed;

			private System.Boolean isDone;

			[JavaFlags(2)]
			public Constr()
				: base()
			{
				this.constructed = RSVChartModifierArray.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new RSVChartModifierArray.Constr.ElemConstr(this));
			}

			public virtual RSVChartModifierArray dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public  override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[InnerAttribute][JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")][JavaFlags(32)]
			public class ElemConstr : ArrayConstr
			{
				/// <summary>
				/// Constructor of the element now being filled; it stays null until the first
				/// element is requested.
				/// </summary>
				private RSVChartModifier.Constr nextOrNull;

				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]
				private RSVChartModifierArray.Constr owner;

				/// <summary>
				/// Builds the pending element and appends it to the owner's list. It does nothing
				/// when no element has been requested yet.
				/// </summary>
				private void disposePrevious()
				{
					if (this.nextOrNull != null)
					{
						owner.constructed = owner.constructed.add(this.nextOrNull.dispose());
					}
				}

				/// <summary>
				/// Closes the previous element before starting a new one, so elements are appended
				/// in the order they were requested.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					this.disposePrevious();
					this.nextOrNull = RSVChartModifier.constructor();
					return this.nextOrNull.asUntyped();
				}

				/// <summary>
				/// Flushes the last pending element; if no element was ever requested, the list
				/// stays EMPTY. A second call fails the isDone check.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!owner.isDone);
					this.disposePrevious();
					owner.isDone = true;
				}

				public ElemConstr(RSVChartModifierArray.Constr owner)
					: base()
				{
					this.owner = owner;
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
					this.nextOrNull = null;
				}

				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(4227073)]
				public  override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[InnerAttribute][JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")][JavaFlags(32)]
		public class ElemTraverser : ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to return; hasNext turns false once it equals the size.
			/// </summary>
			private System.Int32 src;

			[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]
			private RSVChartModifierArray owner;

			/// <summary>
			/// Advances first, then returns the traverser for the element just passed. On a
			/// two-element list, the first call moves src from 0 to 1 and returns element 0's
			/// traverser. The second call returns element 1's traverser, after which hasNext is
			/// false.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				SchemaException.ensure(this.hasNext());
				this.src++;
				return owner.get(this.src-1).traverser();
			}

			public virtual System.Boolean hasNext()
			{
				return this.src<owner.size();
			}

			public ElemTraverser(RSVChartModifierArray owner)
				: base()
			{
				this.owner = owner;
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
				this.src = 0;
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public  override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
