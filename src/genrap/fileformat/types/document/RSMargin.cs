/*
 * Defines two immutable schema value types and their builders: RSMargin holds four Length sides,
 * and RSNormalCondSel holds a begin and an end RSSelPtr. Both types check every field for null in
 * create and in each setter, and a setter returns a new instance rather than changing the
 * receiver. Equality is checked field by field through eq, and the hash code is computed once and
 * cached. Each type has a nested Constr that is filled through its FieldConstr one field at a
 * time, in declaration order, then closed with done and turned into a value by dispose. The nested
 * FieldTraverser reads fields back by the same indexes.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;

namespace genrap.fileformat.types.document {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSMargin : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Schema descriptor built from this class's runtime type.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSMargin));
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so after
		/// the first call the cached value is reused.
		/// </summary>
		private int hash;
		private readonly genrap.fileformat.types.@base.Length left;
		private readonly genrap.fileformat.types.@base.Length right;
		private readonly genrap.fileformat.types.@base.Length top;
		private readonly genrap.fileformat.types.@base.Length bottom;
		/// <summary>
		/// The defaults for all four sides are zero points. skipNextDefField stores these values,
		/// and isDefault compares a side against them.
		/// </summary>
		private static readonly genrap.fileformat.types.@base.Length DEFAULT_LEFT_VALUE = genrap.fileformat.types.@base.Length.create(0, "pt");
		private static readonly genrap.fileformat.types.@base.Length DEFAULT_RIGHT_VALUE = genrap.fileformat.types.@base.Length.create(0, "pt");
		private static readonly genrap.fileformat.types.@base.Length DEFAULT_TOP_VALUE = genrap.fileformat.types.@base.Length.create(0, "pt");
		private static readonly genrap.fileformat.types.@base.Length DEFAULT_BOTTOM_VALUE = genrap.fileformat.types.@base.Length.create(0, "pt");
		public const string TYPE_NAME = "RSMargin";
		private const int TYPE_HASH = -172554417;
		/// <summary>
		/// Performs no null checks of its own. The create and set methods run those checks before
		/// calling it.
		/// </summary>
		private RSMargin(genrap.fileformat.types.@base.Length left, genrap.fileformat.types.@base.Length right, genrap.fileformat.types.@base.Length top, genrap.fileformat.types.@base.Length bottom) {
			hash = 0;
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
		/// <summary>
		/// Each side is passed to SchemaException.ensure as a non-null condition before the
		/// instance is built, so a null side is rejected here rather than later in GetHashCode or
		/// the traverser.
		/// </summary>
		public static RSMargin create(genrap.fileformat.types.@base.Length left, genrap.fileformat.types.@base.Length right, genrap.fileformat.types.@base.Length top, genrap.fileformat.types.@base.Length bottom) {
			schema.runtime.err.SchemaException.ensure(left != null);
			schema.runtime.err.SchemaException.ensure(right != null);
			schema.runtime.err.SchemaException.ensure(top != null);
			schema.runtime.err.SchemaException.ensure(bottom != null);
			return new RSMargin(left, right, top, bottom);
		}
		public virtual genrap.fileformat.types.@base.Length getLeft() {
			return left;
		}
		public virtual genrap.fileformat.types.@base.Length getRight() {
			return right;
		}
		public virtual genrap.fileformat.types.@base.Length getTop() {
			return top;
		}
		public virtual genrap.fileformat.types.@base.Length getBottom() {
			return bottom;
		}
		/// <summary>
		/// Returns a copy with only the left side replaced, leaving the receiver unchanged. The
		/// copy starts with hash 0, so its hash code is computed fresh. The other three setters
		/// follow the same pattern.
		/// </summary>
		public virtual RSMargin setLeft(genrap.fileformat.types.@base.Length left) {
			schema.runtime.err.SchemaException.ensure(left != null);
			return new RSMargin(left, right, top, bottom);
		}
		public virtual RSMargin setRight(genrap.fileformat.types.@base.Length right) {
			schema.runtime.err.SchemaException.ensure(right != null);
			return new RSMargin(left, right, top, bottom);
		}
		public virtual RSMargin setTop(genrap.fileformat.types.@base.Length top) {
			schema.runtime.err.SchemaException.ensure(top != null);
			return new RSMargin(left, right, top, bottom);
		}
		public virtual RSMargin setBottom(genrap.fileformat.types.@base.Length bottom) {
			schema.runtime.err.SchemaException.ensure(bottom != null);
			return new RSMargin(left, right, top, bottom);
		}
		public override bool Equals(object obj) {
			return obj is RSMargin && eq((RSMargin)obj);
		}
		/// <summary>
		/// Returns false for null and true for the same reference without comparing fields.
		/// Otherwise the sides are compared left, right, top, bottom, and the comparison stops at
		/// the first mismatch.
		/// </summary>
		public virtual bool eq(RSMargin obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == (object)obj) {
				return true;
			}
			return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
		}
		private static bool eqLeft(RSMargin o1, RSMargin o2) {
			genrap.fileformat.types.@base.Length o1X0 = o1.getLeft();
			genrap.fileformat.types.@base.Length o2X0 = o2.getLeft();
			
			// Two null sides count as equal, and one null side counts as unequal. If both are
			// present, Length.eq decides.
			return o1X0 == null ? o2X0 == null : o2X0 != null && o1X0.eq(o2X0);
		}
		private static bool eqRight(RSMargin o1, RSMargin o2) {
			genrap.fileformat.types.@base.Length o1X0 = o1.getRight();
			genrap.fileformat.types.@base.Length o2X0 = o2.getRight();
			
			return o1X0 == null ? o2X0 == null : o2X0 != null && o1X0.eq(o2X0);
		}
		private static bool eqTop(RSMargin o1, RSMargin o2) {
			genrap.fileformat.types.@base.Length o1X0 = o1.getTop();
			genrap.fileformat.types.@base.Length o2X0 = o2.getTop();
			
			return o1X0 == null ? o2X0 == null : o2X0 != null && o1X0.eq(o2X0);
		}
		private static bool eqBottom(RSMargin o1, RSMargin o2) {
			genrap.fileformat.types.@base.Length o1X0 = o1.getBottom();
			genrap.fileformat.types.@base.Length o2X0 = o2.getBottom();
			
			return o1X0 == null ? o2X0 == null : o2X0 != null && o1X0.eq(o2X0);
		}
		/// <summary>
		/// Produces text like {left=…, right=…, top=…, bottom=…}, with each side rendered by
		/// appending the Length as an object.
		/// </summary>
		public override string ToString() {
	    	java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("left=");
			sb.append((object)getLeft());
			sb.append(", ");
			sb.append("right=");
			sb.append((object)getRight());
			sb.append(", ");
			sb.append("top=");
			sb.append((object)getTop());
			sb.append(", ");
			sb.append("bottom=");
			sb.append((object)getBottom());
			sb.append("}");
			return sb.ToString();
		}
		/// <summary>
		/// XORs TYPE_HASH with each side's hash code plus a fixed per-field offset. The offsets
		/// make equal values in different sides change the result differently. If the XOR comes out
		/// as exactly 0, TYPE_HASH is stored instead, so the zero sentinel in hash still means not
		/// computed.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int o1X0 = TYPE_HASH;
				o1X0 = o1X0 ^ (left.GetHashCode() + -605881001);
				o1X0 = o1X0 ^ (right.GetHashCode() + -1596780852);
				o1X0 = o1X0 ^ (top.GetHashCode() + 1227389445);
				o1X0 = o1X0 ^ (bottom.GetHashCode() + 1587274619);
				hash = (o1X0 != 0 ? o1X0 : TYPE_HASH);
			}
			return hash;
		}
		/// <summary>
		/// Wraps a FieldTraverser over this instance so schema code can walk the four sides by
		/// index.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new RSMargin.FieldTraverser(this));
		}
		[JavaFlags(25)]
		public static RSMargin.Constr constructor() {
			return new RSMargin.Constr();
		}
		/// <summary>
		/// Runs ObjectImpl.clone on this object, then returns the shallow copy made by
		/// base.MemberwiseClone. The copy shares the same side objects and the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr {
			private int next;
			private bool isDone;
			private genrap.fileformat.types.@base.Length.Constr leftConstrOrNull;
			private genrap.fileformat.types.@base.Length.Constr rightConstrOrNull;
			private genrap.fileformat.types.@base.Length.Constr topConstrOrNull;
			private genrap.fileformat.types.@base.Length.Constr bottomConstrOrNull;
			private genrap.fileformat.types.@base.Length leftVal;
			private genrap.fileformat.types.@base.Length rightVal;
			private genrap.fileformat.types.@base.Length topVal;
			private genrap.fileformat.types.@base.Length bottomVal;

			[JavaFlags(2)]
			public Constr() {
				next = 0;
				isDone = false;
				leftConstrOrNull = null;
				rightConstrOrNull = null;
				topConstrOrNull = null;
				bottomConstrOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new RSMargin.Constr.FieldConstr(this));
			}
			/// <summary>
			/// Valid only after FieldConstr.done has set isDone. The values then go through create,
			/// so any side left unset is rejected there.
			/// </summary>
			public virtual RSMargin dispose() {
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSMargin.create(leftVal, rightVal, topVal, bottomVal);
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSMargin.Constr owner;
				/// <summary>
				/// Closes the field opened by the previous call, which is field next − 1. With next
				/// = 0 there is nothing to close (case −1). A null sub-builder means the field was
				/// filled by skipNextDefField, so its default is kept. Example: after
				/// skipNextDefField for left, next is 1, and the following call reaches case 0 with
				/// leftConstrOrNull null, leaving the default in leftVal.
				/// </summary>
				private void disposePrevious() {
					// An index above 3 throws. For example, after a fifth nextFieldConstr, next
					// becomes 5, so the next call lands here with 4 and fails.
					switch (owner.next - 1) {
						case -1: {
							break;
						}
						case 0: {
							if (owner.leftConstrOrNull != null) {
								owner.leftVal = owner.leftConstrOrNull.dispose();
								owner.leftConstrOrNull = null;
							}
							break;
						}
						case 1: {
							if (owner.rightConstrOrNull != null) {
								owner.rightVal = owner.rightConstrOrNull.dispose();
								owner.rightConstrOrNull = null;
							}
							break;
						}
						case 2: {
							if (owner.topConstrOrNull != null) {
								owner.topVal = owner.topConstrOrNull.dispose();
								owner.topConstrOrNull = null;
							}
							break;
						}
						case 3: {
							if (owner.bottomConstrOrNull != null) {
								owner.bottomVal = owner.bottomConstrOrNull.dispose();
								owner.bottomConstrOrNull = null;
							}
							break;
						}
						default: {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Closes the previous field, then opens a Length sub-builder for field next. The
				/// post-increment moves next before the switch runs, so a call with next = 4 still
				/// raises next to 5 before the default case throws. Fields are visited in the order
				/// left, right, top, bottom.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
					this.disposePrevious();
					switch (owner.next++) {
						case 0: {
							owner.leftConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
							return owner.leftConstrOrNull.asUntyped();
						}
						case 1: {
							owner.rightConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
							return owner.rightConstrOrNull.asUntyped();
						}
						case 2: {
							owner.topConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
							return owner.topConstrOrNull.asUntyped();
						}
						case 3: {
							owner.bottomConstrOrNull = genrap.fileformat.types.@base.Length.constructor();
							return owner.bottomConstrOrNull.asUntyped();
						}
						default: {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// No field here is optional, so this always throws. It still closes the previous
				/// field and advances next first.
				/// </summary>
				public virtual void skipNextOptField() {
					this.disposePrevious();
					switch (owner.next++) {
						default: {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Fills the current field with its zero-point default without opening a
				/// sub-builder. disposePrevious then finds nothing to close for that field on the
				/// next call.
				/// </summary>
				public virtual void skipNextDefField() {
					this.disposePrevious();
					switch (owner.next++) {
						case 0: {
							owner.leftVal = RSMargin.DEFAULT_LEFT_VALUE;
							break;
						}
						case 1: {
							owner.rightVal = RSMargin.DEFAULT_RIGHT_VALUE;
							break;
						}
						case 2: {
							owner.topVal = RSMargin.DEFAULT_TOP_VALUE;
							break;
						}
						case 3: {
							owner.bottomVal = RSMargin.DEFAULT_BOTTOM_VALUE;
							break;
						}
						default: {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Fails if called twice or if fewer or more than four fields were visited. It
				/// closes the last field, bottom, before marking the builder done, so a failure
				/// leaves isDone false.
				/// </summary>
				public virtual void done() {
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ true);
					schema.runtime.err.SchemaException.ensure(owner.next == 4);
					this.disposePrevious();
					owner.isDone = true;
				}
				/// <summary>
				/// Keeps a reference to the enclosing builder. All state changes happen on owner,
				/// not on this object.
				/// </summary>
				public FieldConstr(RSMargin.Constr owner) {
					this.owner = owner;
					if (owner == null) {
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public new virtual object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override string ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		
		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSMargin owner;
			/// <summary>
			/// Index 0 is left, 1 is right, 2 is top and 3 is bottom, the same order the builder
			/// uses. Any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0: {
						return owner.getLeft().traverser();
					}
					case 1: {
						return owner.getRight().traverser();
					}
					case 2: {
						return owner.getTop().traverser();
					}
					case 3: {
						return owner.getBottom().traverser();
					}
					default: {
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}
			/// <summary>
			/// Compares the side with its zero-point default using Length.eq. An unknown index
			/// returns false here, whereas tryGetField throws for the same index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				switch (fieldIndex) {
					case 0: {
						return (RSMargin.DEFAULT_LEFT_VALUE == null ? owner.getLeft() == null : owner.getLeft() != null && RSMargin.DEFAULT_LEFT_VALUE.eq(owner.getLeft()));
					}
					case 1: {
						return (RSMargin.DEFAULT_RIGHT_VALUE == null ? owner.getRight() == null : owner.getRight() != null && RSMargin.DEFAULT_RIGHT_VALUE.eq(owner.getRight()));
					}
					case 2: {
						return (RSMargin.DEFAULT_TOP_VALUE == null ? owner.getTop() == null : owner.getTop() != null && RSMargin.DEFAULT_TOP_VALUE.eq(owner.getTop()));
					}
					case 3: {
						return (RSMargin.DEFAULT_BOTTOM_VALUE == null ? owner.getBottom() == null : owner.getBottom() != null && RSMargin.DEFAULT_BOTTOM_VALUE.eq(owner.getBottom()));
					}
				}
				return false;
			}
			public FieldTraverser(RSMargin owner) {
				this.owner = owner;
				if (owner == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
	
	/// <summary>
	/// Immutable pair of a begin and an end RSSelPtr. Neither field has a default, so both must
	/// always be built explicitly.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSNormalCondSel : schema.runtime.datatypes.ImmObject {
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSNormalCondSel));
		private int hash;
		private readonly RSSelPtr begin;
		private readonly RSSelPtr end;
		public const string TYPE_NAME = "RSNormalCondSel";
		private const int TYPE_HASH = -216720848;
		/// <summary>
		/// Performs no null checks of its own. The create and set methods run them before calling
		/// it.
		/// </summary>
		private RSNormalCondSel(RSSelPtr begin, RSSelPtr end) {
			hash = 0;
			this.begin = begin;
			this.end = end;
		}
		/// <summary>
		/// Both ends are passed to SchemaException.ensure as non-null conditions before
		/// construction.
		/// </summary>
		public static RSNormalCondSel create(RSSelPtr begin, RSSelPtr end) {
			schema.runtime.err.SchemaException.ensure(begin != null);
			schema.runtime.err.SchemaException.ensure(end != null);
			return new RSNormalCondSel(begin, end);
		}
		public virtual RSSelPtr getBegin() {
			return begin;
		}
		public virtual RSSelPtr getEnd() {
			return end;
		}
		/// <summary>
		/// Returns a new instance with only begin replaced. setEnd likewise replaces only end. The
		/// receiver is never modified.
		/// </summary>
		public virtual RSNormalCondSel setBegin(RSSelPtr begin) {
			schema.runtime.err.SchemaException.ensure(begin != null);
			return new RSNormalCondSel(begin, end);
		}
		public virtual RSNormalCondSel setEnd(RSSelPtr end) {
			schema.runtime.err.SchemaException.ensure(end != null);
			return new RSNormalCondSel(begin, end);
		}
		public override bool Equals(object obj) {
			return obj is RSNormalCondSel && eq((RSNormalCondSel)obj);
		}
		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise it compares begin and
		/// then end, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(RSNormalCondSel obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == (object)obj) {
				return true;
			}
			return eqBegin(this, obj) && eqEnd(this, obj);
		}
		private static bool eqBegin(RSNormalCondSel o1, RSNormalCondSel o2) {
			RSSelPtr o1X0 = o1.getBegin();
			RSSelPtr o2X0 = o2.getBegin();
			
			return o1X0 == null ? o2X0 == null : o2X0 != null && o1X0.eq(o2X0);
		}
		private static bool eqEnd(RSNormalCondSel o1, RSNormalCondSel o2) {
			RSSelPtr o1X0 = o1.getEnd();
			RSSelPtr o2X0 = o2.getEnd();
			
			return o1X0 == null ? o2X0 == null : o2X0 != null && o1X0.eq(o2X0);
		}
		/// <summary>
		/// Produces text like {begin=…, end=…}.
		/// </summary>
		public override string ToString() {
	    	java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("begin=");
			sb.append((object)getBegin());
			sb.append(", ");
			sb.append("end=");
			sb.append((object)getEnd());
			sb.append("}");
			return sb.ToString();
		}
		/// <summary>
		/// Applies the same lazy XOR scheme as RSMargin, with two fields and their own offsets. A
		/// result of exactly 0 is stored as TYPE_HASH instead.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int o1X0 = TYPE_HASH;
				o1X0 = o1X0 ^ (begin.GetHashCode() + -1611676327);
				o1X0 = o1X0 ^ (end.GetHashCode() + 1227374987);
				hash = (o1X0 != 0 ? o1X0 : TYPE_HASH);
			}
			return hash;
		}
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser() {
			return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser)new RSNormalCondSel.FieldTraverser(this));
		}
		[JavaFlags(25)]
		public static RSNormalCondSel.Constr constructor() {
			return new RSNormalCondSel.Constr();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public new virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr {
			/// <summary>
			/// next counts visited fields from 0 to 2. Each xConstrOrNull holds the open
			/// sub-builder, and each xVal holds the finished endpoint.
			/// </summary>
			private int next;
			private bool isDone;
			private RSSelPtr.Constr beginConstrOrNull;
			private RSSelPtr.Constr endConstrOrNull;
			private RSSelPtr beginVal;
			private RSSelPtr endVal;

			[JavaFlags(2)]
			public Constr() {
				next = 0;
				isDone = false;
				beginConstrOrNull = null;
				endConstrOrNull = null;
			}
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr)new RSNormalCondSel.Constr.FieldConstr(this));
			}
			/// <summary>
			/// Requires done to have run first. create then checks that both endpoints are present.
			/// </summary>
			public virtual RSNormalCondSel dispose() {
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSNormalCondSel.create(beginVal, endVal);
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(32)]
			[InnerAttribute]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
				[JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private RSNormalCondSel.Constr owner;
				/// <summary>
				/// Unlike RSMargin, a null sub-builder is rejected here, because no field can be
				/// skipped to a default and every field must come from nextFieldConstr. An index
				/// above 1 throws.
				/// </summary>
				private void disposePrevious() {
					switch (owner.next - 1) {
						case -1: {
							break;
						}
						case 0: {
							schema.runtime.err.SchemaException.ensure(owner.beginConstrOrNull != null);
							owner.beginVal = owner.beginConstrOrNull.dispose();
							owner.beginConstrOrNull = null;
							break;
						}
						case 1: {
							schema.runtime.err.SchemaException.ensure(owner.endConstrOrNull != null);
							owner.endVal = owner.endConstrOrNull.dispose();
							owner.endConstrOrNull = null;
							break;
						}
						default: {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Closes the previous field, then opens an RSSelPtr sub-builder for begin (next =
				/// 0) or end (next = 1). A third call raises next to 3 and throws.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
					this.disposePrevious();
					switch (owner.next++) {
						case 0: {
							owner.beginConstrOrNull = RSSelPtr.constructor();
							return owner.beginConstrOrNull.asUntyped();
						}
						case 1: {
							owner.endConstrOrNull = RSSelPtr.constructor();
							return owner.endConstrOrNull.asUntyped();
						}
						default: {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Always throws, after first closing the previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField() {
					this.disposePrevious();
					switch (owner.next++) {
						default: {
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
				/// <summary>
				/// Throws at once, without closing the previous field or advancing next, because
				/// neither field has a default.
				/// </summary>
				public virtual void skipNextDefField() {
					throw schema.runtime.err.SchemaException.err();
				}
				/// <summary>
				/// Requires exactly two visited fields and no earlier done. It closes end before
				/// setting isDone.
				/// </summary>
				public virtual void done() {
					schema.runtime.err.SchemaException.ensure(owner.isDone ^ true);
					schema.runtime.err.SchemaException.ensure(owner.next == 2);
					this.disposePrevious();
					owner.isDone = true;
				}
				public FieldConstr(RSNormalCondSel.Constr owner) {
					this.owner = owner;
					if (owner == null) {
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
					}
				}
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[JavaFlags(4227077)]
				public new virtual object MemberwiseClone() {
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]
				public override string ToString() {
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		
		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private RSNormalCondSel owner;
			/// <summary>
			/// Index 0 is begin and 1 is end. Any other index throws.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0: {
						return owner.getBegin().traverser();
					}
					case 1: {
						return owner.getEnd().traverser();
					}
					default: {
						throw schema.runtime.err.SchemaException.err();
					}
				}
			}
			/// <summary>
			/// No field has a default value, so this reports false for every index.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				return false;
			}
			public FieldTraverser(RSNormalCondSel owner) {
				this.owner = owner;
				if (owner == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				}
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public new virtual object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
