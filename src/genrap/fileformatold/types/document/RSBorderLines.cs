/*
 * Holds an immutable ordered list of RSBorderLine values backed by an ObjectArray. The add, put,
 * insert, remove and move methods each return a new RSBorderLines rather than changing this one.
 * The nested Constr builds a list step by step: its untyped view hands out one RSBorderLine
 * constructor per element through nextElemConstr. Each finished element is folded into the
 * accumulated list when the next one is requested or when done is called, and dispose returns the
 * result only after done. ElementTraverser walks the list front to back and yields each element's
 * own traverser, so reading follows the same element order as building.
 */
using System;
using System.Text;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using java.util;
using genrap.fileformatold.types.@base;

namespace genrap.fileformatold.types.document {
	public class RSBorderLines : ImmObject {
		/// <summary>
		/// Every Constr starts building from EMPTY, which wraps ObjectArray.ZERO.
		/// </summary>
		public  static readonly RSBorderLines EMPTY = new RSBorderLines();
		public  static readonly Schema SCHEMA = new Schema(typeof(RSBorderLines));
		public const String TYPE_NAME = "RSBorderLines";
		/// <summary>
		/// This is the only state, and it is readonly, so an instance never switches to a different
		/// backing array.
		/// </summary>
		private readonly ObjectArray arr;
		private RSBorderLines(ObjectArray arr) { this.arr = arr; }
		public RSBorderLines() : this(ObjectArray.ZERO) {}
		/// <summary>
		/// eq expects a non-null argument; Equals screens out null and other types with its is test
		/// first, and both delegate to arr.Equals, matching GetHashCode.
		/// </summary>
		public virtual bool eq(RSBorderLines obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return obj is RSBorderLines && this.eq((RSBorderLines) obj);
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// Null elements are rejected before the array is touched, and put and insert check the
		/// same way, so the list never receives null through these methods.
		/// </summary>
		public virtual RSBorderLines add(RSBorderLine /* RSBorderLine */ elem) {
			SchemaException.ensure(elem != null);
			return new RSBorderLines(arr.add(elem));
		}
		public virtual RSBorderLines put(int i, RSBorderLine /* RSBorderLine */ elem) {
			SchemaException.ensure(elem != null);
			return new RSBorderLines(arr.put(i, elem));
		}
		public virtual RSBorderLines insert(int pos, RSBorderLine /* RSBorderLine */ elem) {
			SchemaException.ensure(elem != null);
			return new RSBorderLines(arr.insert(pos, elem));
		}
		public virtual RSBorderLines remove(int index) {
			return new RSBorderLines(arr.remove(index));
		}
		public virtual RSBorderLines move(int oldpos, int newpos) {
			return new RSBorderLines(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time through add; for example [a] concat [b, c] gives
		/// [a, b], then [a, b, c], and an empty obj returns this unchanged.
		/// </summary>
		public virtual RSBorderLines concat(RSBorderLines obj) {
			RSBorderLines r = this;
			for (int i = 0; i < obj.size(); i++) {
				r = r.add(obj.get(i));
			}
			return r;
		}
		/// <summary>
		/// The cast holds for elements stored through add, put and insert, since those accept only
		/// RSBorderLine.
		/// </summary>
		public virtual RSBorderLine /* RSBorderLine */ get(int ix) {
			RSBorderLine /* RSBorderLine */ elem = (RSBorderLine) arr.get(ix);
			return elem;
		}
		public virtual int find(RSBorderLine /* RSBorderLine */ elem) {
			return arr.find(elem);
		}
		public override String ToString() {
			StringBuilder /* StringBuilder */ buf = new StringBuilder();
			buf.Append("[");
			// The separator is written only between elements, so two elements print as "[x, y]"
			// and an empty list prints as "[]".
			for (int i = 0; i < this.size(); i++) {
				buf.Append(this.get(i));
				if (i < this.size() - 1) {
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new ElementTraverser(this));
		}
		public static Constr constructor() {
			return new Constr();
		}
		public new virtual Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		public class Constr {
			private RSBorderLines /* RSBorderLines */ constructed;
			private bool isDone;
			public Constr() {
				this.constructed = EMPTY;
				this.isDone = false;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new ElementConstr(this));
			}
			/// <summary>
			/// This is valid only after done has run; before that the check fails, so a partly
			/// built list is never handed out.
			/// </summary>
			public virtual RSBorderLines /* RSBorderLines */ dispose() {
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			public new virtual Object MemberwiseClone() {
				return base.MemberwiseClone();
			}
			public override String ToString() {
				return base.ToString();
			}
			public class ElementConstr : ArrayConstr {
				/// <summary>
				/// Holds the constructor of the element currently open, or null before the first
				/// nextElemConstr; at most one element is open at a time.
				/// </summary>
				private RSBorderLine.Constr nextOrNull;
				private readonly Constr owner;
				/// <summary>
				/// Disposes the open element's constructor and appends the result to
				/// owner.constructed; it does nothing when no element has been opened yet.
				/// </summary>
				private void disposePrevious() {
					if (this.nextOrNull != null) {
							this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				/// <summary>
				/// Closing the previous element before opening the next one keeps the elements in
				/// the order they were requested.
				/// </summary>
				public virtual UntypedConstr nextElemConstr() {
					this.disposePrevious();
					this.nextOrNull = RSBorderLine.constructor();
					return nextOrNull.asUntyped();
				}
				public virtual void done() {
					// isDone ^ true is true only while isDone is false, so a second call to done
					// fails the check.
					bool flg = true;
					SchemaException.ensure(this.owner.isDone ^ flg);
					// The last opened element has no later nextElemConstr to close it, so it is
					// folded in here before the owner is marked done.
					this.disposePrevious();
					this.owner.isDone = true;
				}
				public ElementConstr(Constr constr) {
					if (constr == null) {
						throw new NullReferenceException();
					}
					this.owner = constr;
					this.nextOrNull = null;
				}
				public new virtual Object MemberwiseClone() {
					return base.MemberwiseClone();
				}
				public override String ToString() {
					return base.ToString();
				}
			}
		}
		public class ElementTraverser : ArrayTraverser {
			/// <summary>
			/// Holds the index of the next element to hand out; it runs from 0 up to size.
			/// </summary>
			private int position;
			private readonly RSBorderLines owner;
			public virtual SchemaTraverser next() {
				// position advances before the lookup, so get(position - 1) returns the element
				// just passed; for size 2 the two calls return elements 0 and 1, after which
				// hasNext is false.
				SchemaException.ensure(hasNext());
				position++;
				return this.owner.get(position - 1).traverser();
			}
			public virtual bool hasNext() {
				return position < this.owner.size();
			}
			public ElementTraverser(RSBorderLines lines) {
				if (lines == null) {
					throw new NullReferenceException();
				}
				this.owner = lines;
				this.position = 0;
			}
			public new virtual Object MemberwiseClone() {
				return base.MemberwiseClone();
			}
			public override String ToString() {
				return base.ToString();
			}
		}
	}

}
