/*
 * RSCells is an immutable list of non-null RSCell values backed by an ObjectArray. Each modifying
 * method wraps the array returned by the matching ObjectArray operation in a new RSCells, leaving
 * this list as it was. Constr assembles a list by starting one RSCell builder per element through
 * ElemConstr, appending each finished cell when the next one starts or when done is called.
 * ElemTraverser walks the elements in index order and yields each cell's own traverser.
 */
using System;
using System.ComponentModel;

using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformatold.types.document
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSCells : ImmObject {
		/// <summary>
		/// Shared empty list, also the starting value of every Constr.
		/// </summary>
		public static readonly RSCells EMPTY = new RSCells();
		public static readonly Schema SCHEMA = new Schema(typeof(RSCells));
		public const string TYPE_NAME = "RSCells";
		readonly ObjectArray arr;

		RSCells(ObjectArray arr) : base() {
			this.arr = arr;
		}

		public RSCells() : this(ObjectArray.ZERO) {
		}

		/// <summary>
		/// Equality is delegated entirely to the backing arrays.
		/// </summary>
		public virtual bool eq(RSCells obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return ((obj as RSCells) != null) && eq((RSCells)obj);
		}

		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// add, put and insert reject null cells with SchemaException; index handling is left to
		/// ObjectArray.
		/// </summary>
		public virtual RSCells add(RSCell elem) {
			SchemaException.ensure(elem != null);
			return new RSCells(arr.add(elem));
		}

		public virtual RSCells put(int i, RSCell elem) {
			SchemaException.ensure(elem != null);
			return new RSCells(arr.put(i, elem));
		}

		public virtual RSCells insert(int pos, RSCell elem) {
			SchemaException.ensure(elem != null);
			return new RSCells(arr.insert(pos, elem));
		}

		public virtual RSCells remove(int index) {
			return new RSCells(arr.remove(index));
		}

		public virtual RSCells move(int oldpos, int newpos) {
			return new RSCells(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one by one through add, so this list is not changed. Example: 2
		/// cells concat 3 cells gives 5, with obj's cells after this list's; concatenating an empty
		/// list returns this same instance.
		/// </summary>
		public virtual RSCells concat(RSCells obj) {
			RSCells res = this;
			for (int i = 0; i < obj.size(); i++) {
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual RSCell get(int ix) {
			return ((RSCell)arr.get(ix));
		}

		public virtual int find(RSCell elem) {
			return arr.find(elem);
		}

		/// <summary>
		/// Formats as [a, b, c], adding a separator after every element but the last; an empty list
		/// gives [].
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("[");
			for (int i = 0; i < size(); i++) {
				buff.append((object)get(i));
				if (i < (size() - 1)) {
					buff.append(", ");
				}
			}
			buff.append("]");
			return buff.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser((ArrayTraverser)new ElemTraverser(this));
		}

		[JavaFlags(0x00000019)]
		public static Constr constructor() {
			return new Constr();
		}

		[JavaFlags(0x00408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Collects finished cells into constructed, starting from EMPTY; dispose is valid only
		/// after ElemConstr.done has set isDone.
		/// </summary>
		[JavaFlags(0x00000029)]
		public class Constr {
			RSCells constructed;
			bool isDone;

			[JavaFlags(0x00000002)]
			public Constr() : base() {
				constructed = RSCells.EMPTY;
				isDone = false;
			}
			
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr((ArrayConstr)new ElemConstr(this));
			}
			
			public virtual RSCells dispose() {
				SchemaException.ensure(isDone);
				return constructed;
			}

			[JavaFlags(0x00408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x00408001)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			[JavaFlags(0x00000020)]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[InnerAttribute()]
			public class ElemConstr : ArrayConstr {
				RSCell.Constr nextOrNull;
				[EditorBrowsableAttribute(EditorBrowsableState.Never)]
				[JavaFlags(0x00008002)]
				private Constr owner;
		
				/// <summary>
				/// Appends the cell from the builder started last; nextOrNull is null only before
				/// the first element.
				/// </summary>
				void disposePrevious() {
					if (nextOrNull != null) {
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
				}
		
				/// <summary>
				/// Finishes the previous element and starts a fresh RSCell builder; that builder
				/// must be completed before calling here or done again, since its dispose requires
				/// it.
				/// </summary>
				public virtual UntypedConstr nextElemConstr() {
					disposePrevious();
					nextOrNull = RSCell.constructor();
					return nextOrNull.asUntyped();
				}

				/// <summary>
				/// Appends the last pending element and closes the list; with no elements started
				/// the list stays empty, and a second call fails.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!owner.isDone);
					disposePrevious();
					owner.isDone = true;
				}

				public ElemConstr(Constr owner) : base() {
					this.owner = owner;
					if (owner == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					nextOrNull = null;
				}

				[JavaFlags(0x00408005)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[JavaFlags(0x00408001)]
				public override string ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		[JavaFlags(0x00000020)]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		[InnerAttribute()]
		public class ElemTraverser : ArrayTraverser {
			/// <summary>
			/// Index of the next element to return, from 0 up to the list size.
			/// </summary>
			int position;
			[EditorBrowsableAttribute(EditorBrowsableState.Never)]
			[JavaFlags(0x00008002)]
			private RSCells cells;

			/// <summary>
			/// Fails once all elements have been returned; otherwise advances position and returns
			/// the traverser of the element just passed.
			/// </summary>
			public virtual SchemaTraverser next() {
				SchemaException.ensure(hasNext());
				position++;
				return cells.get(position - 1).traverser();
			}
			public virtual bool hasNext() {
				return position < cells.size();
			}
			public ElemTraverser(RSCells cells) : base() {
				this.cells = cells;
				if (cells == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(cells);
				position = 0;
			}

			[JavaFlags(0x00408005)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(0x00408001)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
