/*
 * Holds an immutable ordered list of RSContentModifierArray values backed by an ObjectArray, where
 * every edit returns a new wrapper and leaves the receiver unchanged. Values can also be built
 * element by element through the nested Constr. Its ArrayConstrImpl adapter finishes each
 * element's constructor before starting the next one and appends the result to the list under
 * construction. ArrayTraverserImpl walks a finished list in index order and hands out each
 * element's own traverser. Construction must end with done() before dispose() will return the
 * list.
 */
using System;
using System.Web;
using java.util;
using ocean.common;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types;
using genrap.fileformatold.types.query;
using genrap.fileformatold.types.erschema;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformatold.types.document
{

	///<summary>
	///<code>
	///RSContentModifierArrays:
	///    []RSContentModifierArray
	///</code>
	///</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSContentModifierArrays : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance; Constr starts from it, so a list built with no elements is this
		/// same object.
		/// </summary>
		public static readonly RSContentModifierArrays EMPTY = new RSContentModifierArrays();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSContentModifierArrays));
		public const String TYPE_NAME = "RSContentModifierArrays";

		/// <summary>
		/// Backing storage; it is never reassigned, so a wrapper's contents stay fixed and every
		/// edit produces a new wrapper.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private RSContentModifierArrays(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public RSContentModifierArrays() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {}

		public virtual bool eq(RSContentModifierArrays obj) {
			// Compares the element lists through the backing array's equality. A null obj is
			// dereferenced here, whereas the Equals override filters out non-matching types first.
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return obj is RSContentModifierArrays && eq((RSContentModifierArrays)obj);
		}
		public virtual int size() {
			return arr.size();
		}
		public virtual RSContentModifierArrays add(RSContentModifierArray elem) {
			// Null elements are rejected before the backing array is touched; add, put and insert
			// all apply this check, so the list cannot gain a null element.
			SchemaException.ensure(elem != null);
			return new RSContentModifierArrays(arr.add(elem));
		}
		public virtual RSContentModifierArrays put(int i, RSContentModifierArray elem) {
			SchemaException.ensure(elem != null);
			return new RSContentModifierArrays(arr.put(i, elem));
		}
		public virtual RSContentModifierArrays insert(int pos, RSContentModifierArray elem) {
			SchemaException.ensure(elem != null);
			return new RSContentModifierArrays(arr.insert(pos, elem));
		}
		public virtual RSContentModifierArrays remove(int index) {
			return new RSContentModifierArrays(arr.remove(index));
		}
		public virtual RSContentModifierArrays move(int oldpos, int newpos) {
			return new RSContentModifierArrays(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time in order, and each add produces a fresh wrapper.
		/// For example, concatenating [a] with [b, c] takes two adds and yields [a, b, c]; an empty
		/// obj returns this unchanged.
		/// </summary>
		public virtual RSContentModifierArrays concat(RSContentModifierArrays obj) {
			RSContentModifierArrays rsContentModifierArrays = this;
			for (int i = 0; i < obj.size(); i++)
				rsContentModifierArrays = rsContentModifierArrays.add(obj.get(i));
			return rsContentModifierArrays;
		}
		public virtual RSContentModifierArray get(int ix) {
			return (RSContentModifierArray)arr.get(ix);
		}
		public virtual int find(RSContentModifierArray elem) {
			return arr.find(elem);
		}
		public override String ToString() {
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			// Renders the elements comma-separated inside brackets: two elements give "[x, y]" and
			// an empty list gives "[]".
			for (int i = 0; i < size(); i++) {
				stringBuffer.append(get(i));
				if (i < size() - 1)
					stringBuffer.append(", ");
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser(new ArrayTraverserImpl(this));
		}
		[JavaFlags(25)]
		public static Constr constructor() {
			return new Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		///<summary>
		///<code>
		///RSContentModifierArrays.Constr:
		///    RSContentModifierArray.Constr[]
		///</code>
		///</summary>
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Accumulated result; it grows by one element each time a pending element constructor
			/// is finished.
			/// </summary>
			private RSContentModifierArrays constructed;
			/// <summary>
			/// Set by done(); dispose() refuses to return the list until then.
			/// </summary>
			private bool isDone;
			[JavaFlags(2)]
			public Constr() {
				constructed = EMPTY;
				isDone = false;
			}
			/// <summary>
			/// Each call wraps this Constr in a new adapter with no pending element, while the list
			/// built so far and the done flag stay on the Constr itself.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr(new ArrayConstrImpl(this));
			}
			public virtual RSContentModifierArrays dispose() {
				SchemaException.ensure(isDone);
				return constructed;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), InnerAttribute]
			public class ArrayConstrImpl : schema.runtime.accessors.constructors.ArrayConstr
			{
				/// <summary>
				/// Element constructor handed out most recently and not yet added to the list; it
				/// is null before the first element.
				/// </summary>
				private RSContentModifierArray.Constr nextOrNull;
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][JavaFlags(32770)]
				private Constr owner;

				/// <summary>
				/// Finishes the pending element and appends it. With nothing pending it does
				/// nothing, which is how a list with no elements completes.
				/// </summary>
				private void disposePrevious() {
					if (nextOrNull != null)
						owner.constructed = owner.constructed.add(nextOrNull.dispose());
				}
				/// <summary>
				/// Example: two calls followed by done() add the first element during the second
				/// call and the second element during done(), leaving two elements in their
				/// original order.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
					ArrayConstrImpl t = this;
					t.disposePrevious();
					nextOrNull = RSContentModifierArray.constructor();
					return nextOrNull.asUntyped();
				}
				public virtual void done() {
					ArrayConstrImpl t = this;
					// A second done() is rejected, so the last pending element cannot be appended
					// twice.
					SchemaException.ensure(!owner.isDone);
					t.disposePrevious();
					owner.isDone = true;
				}
				public ArrayConstrImpl(Constr a) {
					owner = a;
					if (a == null)
						ObjectImpl.getClass(a);
					nextOrNull = null;
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
				public virtual Object MemberwiseClone() {
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override String ToString() {
					return ObjectImpl.jloToString(this);
				}
			}

		}

		[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), InnerAttribute]
		public class ArrayTraverserImpl : schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Index of the next element to visit; it starts at 0 and only moves forward.
			/// </summary>
			private int position;
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)][JavaFlags(32770)]
			private RSContentModifierArrays owner;

			public virtual schema.runtime.accessors.traversers.SchemaTraverser next() {
				ArrayTraverserImpl t = this;
				// Calling next() past the end fails this check instead of reading out of range;
				// with size 2, the third call fails.
				SchemaException.ensure(hasNext());
				t.position = t.position + 1;
				return owner.get(t.position - 1).traverser();
			}
			public virtual bool hasNext() {
				return position < owner.size();
			}
			public ArrayTraverserImpl(RSContentModifierArrays a) {
				owner = a;
				if (a == null)
					ObjectImpl.getClass(a);
				position = 0;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
			public virtual Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override String ToString() {
				return ObjectImpl.jloToString(this);
			}
		}

	} // End RSContentModifierArrays

} // End of namespace genrap.fileformatold.types.document
