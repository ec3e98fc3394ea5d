/*
 * Holds an immutable ordered list of non-null ShortcutKey values backed by an ObjectArray. Every
 * change method wraps the array's returned result in a new list and leaves the receiver as it was.
 * ElemsTraverser walks the elements from front to back for reading. The nested Constr builds a
 * list by appending each element once its ShortcutKey.Constr is finished. Equality and hash come
 * from the backing array.
 */
using System;
using System.ComponentModel;
using genrap;
using com.ms.vjsharp.lang;
using com.ms.vjsharp;
using com;
using com.ms;
#pragma warning disable CA0005
#pragma warning disable 109
#pragma warning disable 1710
#pragma warning disable 168

namespace genrap.fileformat.ui {
	using java.lang;
	using schema.runtime;
	using schema.runtime.err;
	using schema.runtime.@internal;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.accessors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.accessors.constructors;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;


	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ShortcutKeys : ImmObject {
		/// <summary>
		/// Shared empty list; Constr also starts from it.
		/// </summary>
		public static readonly ShortcutKeys EMPTY;
		public static readonly schema.runtime.types.Schema SCHEMA;
		public const  string TYPE_NAME = "ShortcutKeys";

		static ShortcutKeys() {
			EMPTY = new ShortcutKeys();
			SCHEMA = schema.runtime.types.Schema.create((Func<int, string>) (n => "^ShortcutKey")
			);
		}

		private readonly ObjectArray arr;

		private ShortcutKeys(ObjectArray arr) {
			this.arr = arr;
		}
		public ShortcutKeys() : this(ObjectArray.ZERO) {
		}
		public virtual bool eq(ShortcutKeys obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj) {
			return obj is ShortcutKeys && eq((ShortcutKeys) obj);
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// add, put and insert reject a null element before touching the array; remove and move
		/// pass their indexes straight to ObjectArray.
		/// </summary>
		public virtual ShortcutKeys add(ShortcutKey elem) {
			SchemaException.ensure(elem != null);
			return new ShortcutKeys(arr.add(elem));
		}
		public virtual ShortcutKeys put(int i, ShortcutKey elem) {
			SchemaException.ensure(elem != null);
			return new ShortcutKeys(arr.put(i, elem));
		}
		public virtual ShortcutKeys insert(int pos, ShortcutKey elem) {
			SchemaException.ensure(elem != null);
			return new ShortcutKeys(arr.insert(pos, elem));
		}
		public virtual ShortcutKeys remove(int index) {
			return new ShortcutKeys(arr.remove(index));
		}
		public virtual ShortcutKeys move(int oldpos, int newpos) {
			return new ShortcutKeys(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one by one through add, so each step creates an intermediate
		/// list; an empty obj returns this unchanged. Example: [a].concat([b, c]) goes from [a] to
		/// [a, b] to [a, b, c].
		/// </summary>
		public virtual ShortcutKeys concat(ShortcutKeys obj) {
			ShortcutKeys result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual ShortcutKey get(int ix) {
			return (ShortcutKey) arr.get(ix);
		}
		public virtual int find(ShortcutKey elem) {
			return arr.find(elem);
		}

		/// <summary>
		/// Writes the elements in brackets separated by ", " with no separator after the last one,
		/// so an empty list prints [].
		/// </summary>
		public override string ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < size(); i++) {
				sb.append((object) get(i));
				if (i < size()-1) sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new ElemsTraverser(this));
		}

		[JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}
		[JavaFlags(41)]
		public class Constr {
			/// <summary>
			/// Accumulated list; it starts as EMPTY, so finishing with no elements yields the empty
			/// list.
			/// </summary>
			private ShortcutKeys constructed;
			private bool isDone;

			[JavaFlags(2)]
			public Constr() {
				constructed = ShortcutKeys.EMPTY;
				isDone = false;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new ElemsConstr(this));
			}
			/// <summary>
			/// Only valid after done, which is the call that appends the last element.
			/// </summary>
			public virtual ShortcutKeys dispose() {
				SchemaException.ensure(isDone);
				return constructed;
			}
			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ElemsConstr : ArrayConstr {
				/// <summary>
				/// Constructor for the element being filled; it is added to the list only when the
				/// next element starts or done is called.
				/// </summary>
				private ShortcutKey.Constr nextOrNull;
				[EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
				private Constr owner;

				/// <summary>
				/// Appends the finished element, if there is one. Example: three nextElemConstr
				/// calls then done append element one on the second call, element two on the third
				/// and element three in done.
				/// </summary>
				private void disposePrevious() {
					if (nextOrNull != null) {
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
					}
				}
				public virtual UntypedConstr nextElemConstr() {
					disposePrevious();
					nextOrNull = genrap.fileformat.ui.ShortcutKey.constructor();
					return nextOrNull.asUntyped();
				}
				/// <summary>
				/// Runs only once; if no element was ever started, nothing is appended.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!owner.isDone);
					disposePrevious();
					owner.isDone = true;
				}
				public ElemsConstr(Constr a) {
					owner = a;
					nextOrNull = null;
				}
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public new virtual object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override string ToString() {
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ElemsTraverser : ArrayTraverser {
			private int position;
			[EditorBrowsable(EditorBrowsableState.Never)][JavaFlags(32770)]
			private ShortcutKeys owner;
			/// <summary>
			/// Advances the cursor first, then returns the traverser of the element just passed;
			/// hasNext must hold or ensure fails.
			/// </summary>
			public virtual SchemaTraverser next() {
				SchemaException.ensure(hasNext());
				position++;
				return owner.get(position-1).traverser();
			}
			public virtual bool hasNext() {
				return (position < owner.size());
			}
			public ElemsTraverser(ShortcutKeys a) {
				owner = a;
				position = 0;
			}
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public new virtual object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString() {
				return ObjectImpl.jloToString(this);
			}
		}
	}
} // namespace genrap.fileformat.ui
