/*
 * Holds an immutable content link with five fields: a title, a selection, a destination report
 * path, link parameters and an optional external link expression. Instances come from create,
 * which rejects nulls in the four required fields, or are built step by step through Constr and
 * FieldConstr. FieldConstr hands out one field constructor at a time in the fixed order 0 to 4 and
 * turns each into a value when the next one is requested or done is called. Setters return new
 * instances instead of changing this one, equality compares the fields one by one, and the hash
 * code is computed once and then cached. FieldTraverser exposes the fields to schema traversal
 * using the same indices 0 to 4.
 */
using System;

using java.lang;

using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

using schema.runtime.@internal.datatypes;

namespace genrap.fileformatold.types.document {
	/// <summary>
	/// <em>Data type</em> that represents an element of struct
	/// <see cref="global::genrap.fileformatold.types.document.RSContentLink"/>, obtained from its constructor.
	/// </summary>
	public class RSContentLink : ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(RSContentLink));
		public const string TYPE_NAME = "RSContentLink";
		/// <summary>
		/// Starting value for the hash mix in GetHashCode, and also the stored hash whenever the
		/// mix comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 818204434;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; it is the only field that changes
		/// after construction.
		/// </summary>
		private int hash;
		private readonly string title;
		private readonly RSCondSel selection;
		private readonly ReposedReportPath destRep;
		private readonly RSLinkParams @params;
		private readonly ExprWithId externalLink;
		/// <summary>
		/// Default destination used by skipNextDefField for field 2 and checked by
		/// FieldTraverser.isDefault.
		/// </summary>
		private static readonly ReposedReportPath DEFAULT_DESTREP_VALUE = genrap.fileformatold.types.document.ReposedReportPath.EMPTY;
		/// <summary>
		/// Default parameters used by skipNextDefField for field 3 and checked by
		/// FieldTraverser.isDefault.
		/// </summary>
		private static readonly RSLinkParams DEFAULT_PARAMS_VALUE = genrap.fileformatold.types.document.RSLinkParams.EMPTY;

		/// <summary>
		/// Does no null checks of its own. It is reached only through create and the setters, and
		/// those check the required fields before calling it.
		/// </summary>
		private RSContentLink(string title, RSCondSel selection, ReposedReportPath destRep, RSLinkParams @params, ExprWithId externalLink) {
			hash = 0;
			this.title = title;
			this.selection = selection;
			this.destRep = destRep;
			this.@params = @params;
			this.externalLink = externalLink;
		}

		/// <summary><em>Constructor</em> used to create a <see cref="global::genrap.fileformatold.types.document.RSContentLink"/>.</summary>
		public static RSContentLink create(string title, RSCondSel selection, ReposedReportPath destRep, RSLinkParams @params, ExprWithId externalLinkOrNull) {
			// Only externalLink may be null, so on every instance it is the one field that can be
			// absent.
			SchemaException.ensure(title != null);
			SchemaException.ensure(selection != null);
			SchemaException.ensure(destRep != null);
			SchemaException.ensure(@params != null);
			return new RSContentLink(title, selection, destRep, @params, externalLinkOrNull);
		}

		public virtual string getTitle() {
			return title;
		}

		public virtual RSCondSel getSelection() {
			return selection;
		}

		public virtual ReposedReportPath getDestRep() {
			return destRep;
		}

		public virtual RSLinkParams getParams() {
			return @params;
		}

		public virtual ExprWithId tryGetExternalLink() {
			return externalLink;
		}

		/// <summary>
		/// <em>Functional update</em>.
		/// Sets field <c>title</c> of <c>this</c>.
		/// </summary>
		public virtual RSContentLink setTitle(string title) {
			SchemaException.ensure(title != null);
			return new RSContentLink(title, selection, destRep, @params, externalLink);
		}

		/// <summary>
		/// <em>Functional update</em>.
		/// Sets field <c>selection</c> of <c>this</c>.
		/// </summary>
		public virtual RSContentLink setSelection(RSCondSel selection) {
			SchemaException.ensure(selection != null);
			return new RSContentLink(title, selection, destRep, @params, externalLink);
		}

		/// <summary>
		/// <em>Functional update</em>.
		/// Sets field <c>destRep</c> of <c>this</c>.
		/// </summary>
		public virtual RSContentLink setDestRep(ReposedReportPath destRep) {
			SchemaException.ensure(destRep != null);
			return new RSContentLink(title, selection, destRep, @params, externalLink);
		}

		/// <summary>
		/// <em>Functional update</em>.
		/// Sets field <c>params</c> of <c>this</c>.
		/// </summary>
		public virtual RSContentLink setParams(RSLinkParams @params) {
			SchemaException.ensure(@params != null);
			return new RSContentLink(title, selection, destRep, @params, externalLink);
		}

		/// <summary>
		/// <em>Functional update</em>.
		/// Sets field <c>externalLink</c> of <c>this</c>.
		/// </summary>
		public virtual RSContentLink setExternalLink(ExprWithId externalLinkOrNull) {
			// Has no null check because passing null removes the external link.
			return new RSContentLink(title, selection, destRep, @params, externalLinkOrNull);
		}

		public override bool Equals(object obj) {
			// Any object that is not an RSContentLink, including null, is unequal; otherwise the
			// comparison goes field by field through eq.
			return obj is RSContentLink && eq((RSContentLink) obj);
		}

		/// <summary>Equality modulo persistent identity.</summary>
		public virtual bool eq(RSContentLink obj) {
			// The reference check on the next line lets a comparison with itself skip the field
			// comparisons.
			if (obj == null) return false;
			if (this == obj) return true;
			return
				eqTitle(this, obj) &&
				eqSelection(this, obj) &&
				eqDestRep(this, obj) &&
				eqParams(this, obj) &&
				eqExternalLink(this, obj);
		}

		private static bool eqTitle(RSContentLink o1, RSContentLink o2) {
			String f1 = o1.getTitle();
			String f2 = o2.getTitle();
			// Compares the title text rather than the references. The null branches are kept
			// alongside the other field helpers even though create never allows a null title.
			return f1 == null ? f2 == null : f2 != null && global::com.ms.vjsharp.lang.StringImpl.equals(f1, (object) f2);
		}

		private static bool eqSelection(RSContentLink o1, RSContentLink o2) {
			RSCondSel f1 = o1.getSelection();
			RSCondSel f2 = o2.getSelection();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		private static bool eqDestRep(RSContentLink o1, RSContentLink o2) {
			ReposedReportPath f1 = o1.getDestRep();
			ReposedReportPath f2 = o2.getDestRep();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		private static bool eqParams(RSContentLink o1, RSContentLink o2) {
			RSLinkParams f1 = o1.getParams();
			RSLinkParams f2 = o2.getParams();
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		private static bool eqExternalLink(RSContentLink o1, RSContentLink o2) {
			ExprWithId f1 = o1.tryGetExternalLink();
			ExprWithId f2 = o2.tryGetExternalLink();
			// This is the only field where both sides can really be null; two absent external
			// links count as equal.
			return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
		}

		public override String ToString() {
			StringBuffer b = new StringBuffer();
			b.append("{");
			b.append("title=");
			b.append(getTitle());
			b.append(", ");
			b.append("selection=");
			b.append((object) getSelection());
			b.append(", ");
			b.append("destRep=");
			b.append((object) getDestRep());
			b.append(", ");
			b.append("params=");
			b.append((object) getParams());
			b.append(", ");
			b.append("externalLink=");
			b.append((object) tryGetExternalLink());
			b.append("}");
			return b.ToString();
		}

		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Each field's hash plus its own constant is XORed into the seed. An absent
				// external link still XORs in its constant alone, so the result differs from a
				// link whose hash would cancel that constant.
				h = h ^ (global::com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208);
				h = h ^ (selection.GetHashCode() + -952244676);
				h = h ^ (destRep.GetHashCode() + -846330037);
				h = h ^ (@params.GetHashCode() + 1975075542);
				h = h ^ (externalLink != null ? externalLink.GetHashCode() + 180795317 : 180795317);
				// A mix that comes out as exactly 0 is stored as TYPE_HASH (818204434). The cache
				// then never holds 0 after a computation, so later calls return it without
				// recomputing.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		/// <summary><em>Traverser</em> associated with this data type.</summary>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new FieldTraverser(this));
		}

		/// <summary>
		/// <em>Constructor tool</em> for type <c>RSContentLink</c>.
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

		public class FieldTraverser : StructTraverser {
			private readonly RSContentLink this_;

			/// <summary>
			/// Field indices match the constructor order: 0 title, 1 selection, 2 destRep, 3 params
			/// and 4 externalLink. The title is wrapped as a string SimpleVal because it has no
			/// traverser of its own, and any other index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0:
						return new SchemaTraverser(SimpleVal.createString(this_.getTitle()));
					case 1:
						return this_.getSelection().traverser();
					case 2:
						return this_.getDestRep().traverser();
					case 3:
						return this_.getParams().traverser();
					case 4:
						// Returning null tells the caller that the optional field is absent.
						if (this_.tryGetExternalLink() == null) return null;
						return this_.tryGetExternalLink().traverser();
					default:
						throw SchemaException.err();
				}
			}

			/// <summary>
			/// Only fields 2 and 3 have defaults, so every other index reports false. A field
			/// counts as default when its default value is eq to the current value, not only when
			/// it is the same object.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				switch (fieldIndex) {
					case 2:
						return DEFAULT_DESTREP_VALUE == null ? this_.getDestRep() == null : this_.getDestRep() != null && DEFAULT_DESTREP_VALUE.eq(this_.getDestRep());
					case 3:
						return DEFAULT_PARAMS_VALUE == null ? this_.getParams() == null : this_.getParams() != null && DEFAULT_PARAMS_VALUE.eq(this_.getParams());
					default:
						return false;
				}
			}

			public FieldTraverser(RSContentLink a) {
				this_ = a;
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
		/// <em>Constructor tool</em> (class <c>RSContentLink.Constr</c>) for type <c>RSContentLink</c>.
		/// Use function <c>constructor()</c> to construct instances.
		/// Usage:
		/// <code>constructor()</code>.asUntyped() to obtain an <c>UntypedConstr</c> (as required by
		/// language constructs like function <c>make</c>),
		/// and <c>constructor()</c>.dispose() to obtain the actual data type element.
		/// </summary>
		public class Constr {
			/// <summary>
			/// Index of the next field to hand out or skip. The value next minus 1 is the field
			/// whose constructor is still waiting to be turned into a value.
			/// </summary>
			private int next;
			/// <summary>
			/// Set by FieldConstr.done and required by dispose, so an unfinished construction
			/// cannot produce an element.
			/// </summary>
			private bool isDone;
			/// <summary>
			/// Constructor handed out for the title, if any; it is cleared to null once its value
			/// has been taken.
			/// </summary>
			private SimpleConstr titleConstrOrNull;
			private RSCondSel.Constr selectionConstrOrNull;
			private ReposedReportPath.Constr destRepConstrOrNull;
			private RSLinkParams.Constr paramsConstrOrNull;
			private ExprWithId.Constr externalLinkConstrOrNull;
			/// <summary>
			/// Field values collected during construction. Fields that were skipped keep the value
			/// written by the skip call, and dispose passes all five to create.
			/// </summary>
			private String titleVal;
			private RSCondSel selectionVal;
			private ReposedReportPath destRepVal;
			private RSLinkParams paramsVal;
			private ExprWithId externalLinkVal;

			public Constr() {
				next = 0;
				isDone = false;
				titleConstrOrNull = null;
				selectionConstrOrNull = null;
				destRepConstrOrNull = null;
				paramsConstrOrNull = null;
				externalLinkConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new FieldConstr(this));
			}

			public virtual RSContentLink dispose() {
				// After this check, create still rejects a construction in which a required value
				// never arrived.
				SchemaException.ensure(isDone);
				return RSContentLink.create(titleVal, selectionVal, destRepVal, paramsVal, externalLinkVal);
			}

			public new virtual Object MemberwiseClone() {
				Object tmp0_ = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override String ToString() {
				return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}

			public class FieldConstr : StructConstr {
				readonly Constr this_;

				/// <summary>
				/// Turns the constructor handed out most recently (index next minus 1) into its
				/// value. Title and selection cannot be skipped, so their constructors must exist.
				/// Fields 2 to 4 may have been skipped, in which case the constructor is null and
				/// the value set by the skip call is kept. For example, after the title is handed
				/// out (next is 1), the following call disposes it into titleVal.
				/// </summary>
				private void disposePrevious() {
					switch (this_.next - 1) {
						case -1:
							break;
						case 0:
							SchemaException.ensure(this_.titleConstrOrNull != null);
							this_.titleVal = this_.titleConstrOrNull.dispose().asString();
							this_.titleConstrOrNull = null;
							break;
						case 1:
							SchemaException.ensure(this_.selectionConstrOrNull != null);
							this_.selectionVal = this_.selectionConstrOrNull.dispose();
							this_.selectionConstrOrNull = null;
							break;
						case 2:
							if (this_.destRepConstrOrNull != null) {
								this_.destRepVal = this_.destRepConstrOrNull.dispose();
								this_.destRepConstrOrNull = null;
							}
							break;
						case 3:
							if (this_.paramsConstrOrNull != null) {
								this_.paramsVal = this_.paramsConstrOrNull.dispose();
								this_.paramsConstrOrNull = null;
							}
							break;
						case 4:
							if (this_.externalLinkConstrOrNull != null) {
								this_.externalLinkVal = this_.externalLinkConstrOrNull.dispose();
								this_.externalLinkConstrOrNull = null;
							}
							break;
						default:
							throw SchemaException.err();
					}
				}

				public virtual UntypedConstr nextFieldConstr() {
					disposePrevious();
					// The post-increment means the switch sees the old index: the first call hands
					// out the title and leaves next at 1.
					switch (this_.next++) {
						case 0:
							return new UntypedConstr(this_.titleConstrOrNull = SimpleConstr.create());
						case 1:
							return (this_.selectionConstrOrNull = RSCondSel.constructor()).asUntyped();
						case 2:
							return (this_.destRepConstrOrNull = ReposedReportPath.constructor()).asUntyped();
						case 3:
							return (this_.paramsConstrOrNull = RSLinkParams.constructor()).asUntyped();
						case 4:
							return (this_.externalLinkConstrOrNull = ExprWithId.constructor()).asUntyped();
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only the external link (index 4) is optional. The counter advances before the
				/// index is checked, so a wrong call throws with next already moved on.
				/// </summary>
				public virtual void skipNextOptField() {
					disposePrevious();
					switch (this_.next++) {
						case 4:
							this_.externalLinkVal = null;
							break;
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Only destRep (2) and params (3) have defaults; skipping either stores its
				/// default value directly.
				/// </summary>
				public virtual void skipNextDefField() {
					disposePrevious();
					switch (this_.next++) {
						case 2:
							this_.destRepVal = DEFAULT_DESTREP_VALUE;
							break;
						case 3:
							this_.paramsVal = DEFAULT_PARAMS_VALUE;
							break;
						default:
							throw SchemaException.err();
					}
				}

				/// <summary>
				/// Requires that construction has not already finished and that all five fields
				/// were handed out or skipped (next is 5). Only then is the last field, index 4,
				/// disposed and the construction marked done.
				/// </summary>
				public virtual void done() {
					// isDone ^ true is the same as !isDone, so a second call to done throws.
					SchemaException.ensure(this_.isDone ^ true);
					SchemaException.ensure(this_.next == 5);
					disposePrevious();
					this_.isDone = true;
				}

				public FieldConstr(Constr a) {
					this_ = a;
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
}
