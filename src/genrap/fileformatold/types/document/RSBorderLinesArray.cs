/*
 * Holds an immutable ordered list of RSBorderLines lists, making a two-level collection of border
 * lines backed by an ObjectArray. Edits return a new RSBorderLinesArray and leave the receiver's
 * array reference as it was. Building nests: the outer ElementConstr opens one
 * RSBorderLines.Constr per element, and that constructor in turn opens RSBorderLine constructors.
 * Each inner list is appended only when the next outer element is requested or the outer done
 * runs, and RSBorderLines.Constr.dispose requires that inner done was already called. Traversal
 * nests in the same order, with each element's traverser walking its own border lines.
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
	public class RSBorderLinesArray : ImmObject {
		/// <summary>
		/// Every Constr starts building from EMPTY, which wraps ObjectArray.ZERO.
		/// </summary>
		public  static readonly RSBorderLinesArray EMPTY = new RSBorderLinesArray();
		public  static readonly Schema SCHEMA = new Schema(typeof(RSBorderLinesArray));
		public const String TYPE_NAME = "RSBorderLinesArray";
		/// <summary>
		/// This is the only state, and because it is readonly, equality and hashing, which both go
		/// through arr, stay stable for the instance's lifetime.
		/// </summary>
		private readonly ObjectArray arr;
		private RSBorderLinesArray(ObjectArray arr) { this.arr = arr; }
		public RSBorderLinesArray() : this(ObjectArray.ZERO) {}
		/// <summary>
		/// eq dereferences obj, so it expects a non-null argument; Equals filters null and other
		/// types with its is test before calling it.
		/// </summary>
		public virtual bool eq(RSBorderLinesArray obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return obj is RSBorderLinesArray && this.eq((RSBorderLinesArray) obj);
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// Null inner lists are rejected here and in put and insert; an empty RSBorderLines is
		/// still accepted as an element.
		/// </summary>
		public virtual RSBorderLinesArray add(RSBorderLines /* RSBorderLines */ elem) {
			SchemaException.ensure(elem != null);
			return new RSBorderLinesArray(arr.add(elem));
		}
		public virtual RSBorderLinesArray put(int i, RSBorderLines /* RSBorderLines */ elem) {
			SchemaException.ensure(elem != null);
			return new RSBorderLinesArray(arr.put(i, elem));
		}
		public virtual RSBorderLinesArray insert(int pos, RSBorderLines /* RSBorderLines */ elem) {
			SchemaException.ensure(elem != null);
			return new RSBorderLinesArray(arr.insert(pos, elem));
		}
		public virtual RSBorderLinesArray remove(int index) {
			return new RSBorderLinesArray(arr.remove(index));
		}
		public virtual RSBorderLinesArray move(int oldpos, int newpos) {
			return new RSBorderLinesArray(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's inner lists in order through add; for example [L1] concat [L2, L3] yields
		/// [L1, L2, L3], and an empty obj returns this itself.
		/// </summary>
		public virtual RSBorderLinesArray concat(RSBorderLinesArray obj) {
			RSBorderLinesArray r = this;
			for (int i = 0; i < obj.size(); i++) {
				r = r.add(obj.get(i));
			}
			return r;
		}
		public virtual RSBorderLines /* RSBorderLines */ get(int ix) {
			RSBorderLines /* RSBorderLines */ elem = (RSBorderLines) arr.get(ix);
			return elem;
		}
		public virtual int find(RSBorderLines /* RSBorderLines */ elem) {
			return arr.find(elem);
		}
		public override String ToString() {
			StringBuilder /* StringBuilder */ buf = new StringBuilder();
			buf.Append("[");
			// Each inner list prints through RSBorderLines.ToString, so one element holding two
			// lines prints as "[[x, y]]".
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
			private RSBorderLinesArray /* RSBorderLinesArray */ constructed;
			private bool isDone;
			public Constr() {
				this.constructed = EMPTY;
				this.isDone = false;
			}
			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new ElementConstr(this));
			}
			/// <summary>
			/// Fails the check until the untyped view's done has run.
			/// </summary>
			public virtual RSBorderLinesArray /* RSBorderLinesArray */ dispose() {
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
				/// Holds the builder for the inner list currently open, or null before the first
				/// nextElemConstr call.
				/// </summary>
				private RSBorderLines.Constr nextOrNull;
				private readonly Constr owner;
				/// <summary>
				/// RSBorderLines.Constr.dispose checks its own isDone, so an inner list whose done
				/// was never called fails here when the next outer element is requested or when the
				/// outer done runs.
				/// </summary>
				private void disposePrevious() {
					if (this.nextOrNull != null) {
							this.owner.constructed = this.owner.constructed.add(this.nextOrNull.dispose());
					}
				}
				/// <summary>
				/// The previous inner list is closed before a fresh builder is opened, so outer
				/// elements are appended in the order they were requested.
				/// </summary>
				public virtual UntypedConstr nextElemConstr() {
					this.disposePrevious();
					this.nextOrNull = RSBorderLines.constructor();
					return nextOrNull.asUntyped();
				}
				public virtual void done() {
					// isDone ^ true passes only while isDone is still false, so calling done twice
					// fails.
					bool flg = true;
					SchemaException.ensure(this.owner.isDone ^ flg);
					// Folds in the last inner list, which no later nextElemConstr call would
					// close.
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
			/// Holds the index of the next inner list to hand out, from 0 up to size.
			/// </summary>
			private int position;
			private readonly RSBorderLinesArray owner;
			public virtual SchemaTraverser next() {
				// Calling next after the end fails the check; otherwise it returns the inner
				// list's traverser, which then walks that list's RSBorderLine elements.
				SchemaException.ensure(hasNext());
				position++;
				return this.owner.get(position - 1).traverser();
			}
			public virtual bool hasNext() {
				return position < this.owner.size();
			}
			/// <summary>
			/// The traverser keeps a reference to this immutable array, so the size it reads
			/// through hasNext does not change during the walk.
			/// </summary>
			public ElementTraverser(RSBorderLinesArray array) {
				if (array == null) {
					throw new NullReferenceException();
				}
				this.owner = array;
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
