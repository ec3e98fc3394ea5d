using System;

using java.lang;

using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using schema.runtime.@internal.datatypes;

namespace genrap.fileformatold.types.document {
	/// <summary>
	/// <em>Data type</em> that represents an element of type
	/// <see cref="global::genrap.fileformatold.types.document.RSContentLinks"/>, obtained from its constructor.
	/// Instances of this type are immutable lists, manipulated using methods
	/// like <c>size</c> to obtain the length of the list, or <c>add</c> to create a new list
	/// with one added element, etc.
	/// </summary>
	public class RSContentLinks : ImmObject {
		/// <summary>
		/// Starting value for every list builder; assigned outside the code shown here.
		/// </summary>
		public static readonly RSContentLinks EMPTY = new RSContentLinks();
		public static readonly Schema SCHEMA = new Schema(typeof(RSContentLinks));

		public const string TYPE_NAME = "RSContentLinks";

		/// <summary><see cref="global::schema.runtime.@internal.datatypes.ObjectArray"/> used internally to store the list.</summary>
		private readonly ObjectArray arr;

		private RSContentLinks(ObjectArray arr) {
			this.arr = arr;
		}

		/// <summary><em>Constructor</em> used to create empty lists.</summary>
		public RSContentLinks() : this(ObjectArray.ZERO) {}

		/// <summary>Equality modulo persistent identity.</summary>
		public virtual bool eq(RSContentLinks obj) {
			// Throws when obj is null, unlike RSContentLink.eq; element equality is left to
			// ObjectArray.Equals.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return obj is RSContentLinks && eq((RSContentLinks) obj);
		}

		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// Null elements are rejected so every stored entry can be cast and dereferenced without
		/// checks.
		/// </summary>
		public virtual RSContentLinks add(RSContentLink elem) {
			SchemaException.ensure(elem != null);
			return new RSContentLinks(arr.add(elem));
		}

		public virtual RSContentLinks put(int i, RSContentLink elem) {
			SchemaException.ensure(elem != null);
			return new RSContentLinks(arr.put(i, elem));
		}

		public virtual RSContentLinks insert(int pos, RSContentLink elem) {
			SchemaException.ensure(elem != null);
			return new RSContentLinks(arr.insert(pos, elem));
		}

		/// <summary>
		/// Unlike add, put and insert, remove and move pass indexes straight to ObjectArray without
		/// checks here.
		/// </summary>
		public virtual RSContentLinks remove(int index) {
			return new RSContentLinks(arr.remove(index));
		}

		public virtual RSContentLinks move(int oldpos, int newpos) {
			return new RSContentLinks(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds one element at a time; each add makes a new list, so n elements create n
		/// intermediate lists. An empty obj returns this.
		/// </summary>
		public virtual RSContentLinks concat(RSContentLinks obj) {
			RSContentLinks accum = this;
			for (int i = 0; i < obj.size(); i++) accum = accum.add(obj.get(i));
			return accum;
		}

		public virtual RSContentLink get(int ix) {
			// The cast holds because add, put and insert accept only RSContentLink.
			return (RSContentLink) arr.get(ix);
		}

		public virtual int find(RSContentLink elem) {
			return arr.find(elem);
		}

		public override String ToString() {
			StringBuffer b = new StringBuffer();
			b.append("[");
			for (int i = 0; i < size(); i++) {
				b.append((object) get(i));
				// A separator is written after every element except the last; for 3 links that
				// gives 2 separators.
				if (i < size() - 1) b.append(", ");
			}
			b.append("]");
			return b.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}

		/// <summary><em>Traverser</em> associated with this data type.</summary>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new ElemTraverser(this));
		}

		/// <summary>
		/// <em>Constructor tool</em> for type <c>RSContentLinks</c>.
		/// Use the constructor like this:
		/// <code>constructor()</code>.asUntyped() to obtain an <c>UntypedConstr</c> (as required by
		/// language constructs like function <c>make</c>),
		/// and <c>constructor()</c>.dispose() to obtain the actual data type element.
		/// </summary>
		public static Constr constructor() {
			return new Constr();
		}

		public new virtual Object MemberwiseClone() {
			Object tmp0_ = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		public class ElemTraverser : ArrayTraverser {
			private int index;
			readonly RSContentLinks this_;

			/// <summary>
			/// Throws once the list is used up; advances index before reading, so the returned
			/// element is the one at index - 1.
			/// </summary>
			public virtual SchemaTraverser next() {
				SchemaException.ensure(hasNext());
				index++;
				return this_.get(index - 1).traverser();
			}

			public virtual bool hasNext() {
				return index < this_.size();
			}

			public ElemTraverser(RSContentLinks a) {
				this_ = a;
				index = 0;
			}
			
			public new virtual Object MemberwiseClone() {
				Object tmp0_ = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override String ToString() {
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		

		/// <summary>
		/// <em>Constructor tool</em> (class <c>RSContentLinks.Constr</c>) for type <c>RSContentLinks</c>.
		/// Use function <c>constructor()</c> to construct instances.
		/// Usage:
		/// <code>constructor()</code>.asUntyped() to obtain an <c>UntypedConstr</c>
		/// (as required by language constructs like function <c>make</c>),
		/// and <c>constructor()</c>.dispose() to obtain the actual data type element.
		/// </summary>
		public class Constr {
			/// <summary>
			/// Starts from the shared EMPTY list; every add produces a new list, so EMPTY is never
			/// changed.
			/// </summary>
			private RSContentLinks constructed;
			private bool isDone;

			public Constr() {
				constructed = RSContentLinks.EMPTY;
				isDone = false;
			}

			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new ElemConstr(this));
			}

			/// <summary>
			/// Only valid after the array builder's done call.
			/// </summary>
			public virtual RSContentLinks dispose() {
				SchemaException.ensure(isDone);
				return constructed;
			}

			public class ElemConstr : ArrayConstr {
				private RSContentLink.Constr nextOrNull;
				readonly RSContentLinks.Constr this_;

				private void disposePrevious() {
					// An element joins the list only after its builder is finished, here when the
					// next element starts or in done.
					if (nextOrNull != null) this_.constructed = this_.constructed.add(nextOrNull.dispose());
				}

				/// <summary>
				/// Each element gets a fresh RSContentLink builder; the caller must complete it
				/// before asking for the next.
				/// </summary>
				public virtual UntypedConstr nextElemConstr() {
					disposePrevious();
					nextOrNull = RSContentLink.constructor();
					return nextOrNull.asUntyped();
				}

				public virtual void done() {
					// A second done call throws; calling done with no elements gives an empty
					// list.
					SchemaException.ensure(this_.isDone ^ true);
					disposePrevious();
					this_.isDone = true;
				}

				public ElemConstr(RSContentLinks.Constr a) {
					this_ = a;
					nextOrNull = null;
				}
				
				public new virtual Object MemberwiseClone() {
					Object tmp0_ = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				public override String ToString() {
					return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}

			public new virtual Object MemberwiseClone() {
				Object tmp0_ = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public override String ToString() {
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
