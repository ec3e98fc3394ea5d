/*
 * RSCell is an immutable cell value holding a vertical alignment, a background color and content,
 * none of which may be null once create has checked them. The setters never change a cell; each
 * returns a new one. Constr builds a cell field by field in the fixed order vAlign, bgColor,
 * content, using a nested builder per field or a default for the first two, and dispose hands the
 * collected values to create. FieldTraverser walks an existing cell by the same field indices 0 to
 * 2, and isDefault reports which fields equal their defaults.
 */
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
	public class RSCell : ImmObject {
		public static readonly Schema SCHEMA = new Schema(typeof(RSCell));
		public const string TYPE_NAME = "RSCell";
		const int TYPE_HASH = -1868628157;
		/// <summary>
		/// Cached hash code; 0 means not yet computed, and every new instance, including copies
		/// made by the setters, starts at 0.
		/// </summary>
		int hash;
		readonly RSVAlign vAlign;
		readonly genrap.fileformatold.types.@base.Color bgColor;
		readonly RSContent content;
		/// <summary>
		/// Used by skipNextDefField for fields 0 and 1 and compared against by
		/// FieldTraverser.isDefault; content has no default.
		/// </summary>
		static readonly RSVAlign DEFAULT_VALIGN_VALUE = RSVAlign.createTop();
		static readonly genrap.fileformatold.types.@base.Color DEFAULT_BGCOLOR_VALUE = genrap.fileformatold.types.@base.Color.createTransparent();

		/// <summary>
		/// Performs no checks, so callers must pass non-null values; create and the setters check
		/// theirs first.
		/// </summary>
		RSCell(RSVAlign vAlign, genrap.fileformatold.types.@base.Color bgColor, RSContent content) : base() {
			hash = 0;
			this.vAlign = vAlign;
			this.bgColor = bgColor;
			this.content = content;
		}

		/// <summary>
		/// Public way to make a cell; SchemaException.ensure fails on any null argument before the
		/// instance is built.
		/// </summary>
		public static RSCell create(RSVAlign vAlign, genrap.fileformatold.types.@base.Color bgColor, RSContent content) {
			SchemaException.ensure(vAlign != null);
			SchemaException.ensure(bgColor != null);
			SchemaException.ensure(content != null);
			return new RSCell(vAlign, bgColor, content);
		}

		public virtual RSVAlign getVAlign() {
			return vAlign;
		}

		public virtual genrap.fileformatold.types.@base.Color getBgColor() {
			return bgColor;
		}

		public virtual RSContent getContent() {
			return content;
		}

		/// <summary>
		/// Each setter copies the two untouched fields into a new cell, so existing cells, and any
		/// hash already cached on them, stay valid.
		/// </summary>
		public virtual RSCell setVAlign(RSVAlign vAlign) {
			SchemaException.ensure(vAlign != null);
			return new RSCell(vAlign, bgColor, content);
		}

		public virtual RSCell setBgColor(genrap.fileformatold.types.@base.Color bgColor) {
			SchemaException.ensure(bgColor != null);
			return new RSCell(vAlign, bgColor, content);
		}

		public virtual RSCell setContent(RSContent content) {
			SchemaException.ensure(content != null);
			return new RSCell(vAlign, bgColor, content);
		}

		public override bool Equals(object obj) {
			return ((obj as RSCell) != null) && eq((RSCell)obj);
		}

		/// <summary>
		/// Returns false for null and true for the same reference; otherwise compares the three
		/// fields in turn with their own eq, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(RSCell obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			return eqVAlign(this, obj) && eqBgColor(this, obj) && eqContent(this, obj);
		}

		/// <summary>
		/// Each field comparer treats two nulls as equal and one null as unequal before delegating
		/// to the field type's eq.
		/// </summary>
		static bool eqVAlign(RSCell o1, RSCell o2) {
			RSVAlign val1 = o1.getVAlign();
			RSVAlign val2 = o2.getVAlign();
			return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
		}

		static bool eqBgColor(RSCell o1, RSCell o2) {
			genrap.fileformatold.types.@base.Color val1 = o1.getBgColor();
			genrap.fileformatold.types.@base.Color val2 = o2.getBgColor();
			return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
		}

		static bool eqContent(RSCell o1, RSCell o2) {
			RSContent val1 = o1.getContent();
			RSContent val2 = o2.getContent();
			return ((val1 == null) ? (val2 == null) : ((val2 != null) && val1.eq(val2)));
		}

		/// <summary>
		/// Produces text of the form {vAlign=..., bgColor=..., content=...} using each field's own
		/// string form.
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("{");
			buff.append("vAlign=");
			buff.append((object)getVAlign());
			buff.append(", ");
			buff.append("bgColor=");
			buff.append((object)getBgColor());
			buff.append(", ");
			buff.append("content=");
			buff.append((object)getContent());
			buff.append("}");
			return buff.ToString();
		}

		/// <summary>
		/// Computed on first call and then reused, which relies on the fields never changing after
		/// construction.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int res = TYPE_HASH;
				res ^= vAlign.GetHashCode() + 2117126527;
				res ^= bgColor.GetHashCode() + 1686435534;
				res ^= content.GetHashCode() - 1452141271;
				// A result of 0 would look uncomputed and be recalculated on every call, so it is
				// replaced by TYPE_HASH.
				this.hash = ((res != 0) ? res : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Exposes the cell's fields by index to schema walkers through FieldTraverser.
		/// </summary>
		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser((StructTraverser)new FieldTraverser(this));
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
		/// Builder driven through FieldConstr: next counts fields started or skipped so far, each
		/// ConstrOrNull field holds the nested builder of the field in progress, and each Val field
		/// holds a finished value. isDone is set by FieldConstr.done and must be true before
		/// dispose.
		/// </summary>
		[JavaFlags(0x00000029)]
		public class Constr {
			int next;
			bool isDone;
			RSVAlign.Constr vAlignConstrOrNull;
			genrap.fileformatold.types.@base.Color.Constr bgColorConstrOrNull;
			RSContent.Constr contentConstrOrNull;
			RSVAlign vAlignVal;
			genrap.fileformatold.types.@base.Color bgColorVal;
			RSContent contentVal;

			[JavaFlags(0x00000002)]
			public Constr() : base() {
				next = 0;
				isDone = false;
				vAlignConstrOrNull = null;
				bgColorConstrOrNull = null;
				contentConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr((StructConstr)new FieldConstr(this));
			}

			/// <summary>
			/// Valid only after done; the collected values still pass through create's null checks.
			/// </summary>
			public virtual RSCell dispose() {
				SchemaException.ensure(isDone);
				return RSCell.create(vAlignVal, bgColorVal, contentVal);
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
			[JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[InnerAttribute()]
			public class FieldConstr : StructConstr {
				[EditorBrowsableAttribute(EditorBrowsableState.Never)]
				[JavaFlags(0x00008002)]
				private Constr owner;
		
				/// <summary>
				/// Finishes the field begun by the previous call, at index next - 1; nothing is
				/// pending before the first call (-1). For fields 0 and 1 the nested builder is
				/// null when the field was skipped with its default, so only a present builder is
				/// disposed; content cannot be skipped, so its builder must exist.
				/// </summary>
				void disposePrevious() {
					switch (owner.next - 1) {
						case -1: {
							break;
						}
						case 0: {
							if (owner.vAlignConstrOrNull != null) {
								owner.vAlignVal = owner.vAlignConstrOrNull.dispose();
								owner.vAlignConstrOrNull = null;
							}
							break;
						}
						case 1: {
							if (owner.bgColorConstrOrNull != null) {
								owner.bgColorVal = owner.bgColorConstrOrNull.dispose();
								owner.bgColorConstrOrNull = null;
							}
							break;
						}
						case 2: {
							SchemaException.ensure(owner.contentConstrOrNull != null);
							owner.contentVal = owner.contentConstrOrNull.dispose();
							owner.contentConstrOrNull = null;
							break;
						}
						default: {
							throw SchemaException.err();
						}
					}
				}
		
				/// <summary>
				/// Starts the field at index next and returns its nested builder untyped; that
				/// builder must be finished before the next call here or done, since its dispose
				/// runs then. Example: nextFieldConstr for vAlign, skipNextDefField for bgColor,
				/// nextFieldConstr for content, then done leaves next at 3 with all three values
				/// set.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr() {
					disposePrevious();

					switch (owner.next++) {
						case 0: {
							owner.vAlignConstrOrNull = RSVAlign.constructor();
							return owner.vAlignConstrOrNull.asUntyped();
						}
						case 1: {
							owner.bgColorConstrOrNull = genrap.fileformatold.types.@base.Color.constructor();
							return owner.bgColorConstrOrNull.asUntyped();
						}
						case 2: {
							owner.contentConstrOrNull = RSContent.constructor();
							return owner.contentConstrOrNull.asUntyped();
						}
						default: {
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// RSCell has no optional fields, so every call throws after finishing the previous
				/// field.
				/// </summary>
				public virtual void skipNextOptField() {
					disposePrevious();
					switch (owner.next++) {
						default: {
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Fills field 0 or 1 with its default without a nested builder; at index 2
				/// (content) there is no default and the call throws.
				/// </summary>
				public virtual void skipNextDefField() {
					disposePrevious();
					switch (owner.next++) {
						case 0: {
							owner.vAlignVal = RSCell.DEFAULT_VALIGN_VALUE;
							break;
						}
						case 1: {
							owner.bgColorVal = RSCell.DEFAULT_BGCOLOR_VALUE;
							break;
						}
						default: {
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// Requires all three fields to have been started or skipped (next == 3) and done
				/// not yet called, then finishes content and marks the builder complete.
				/// </summary>
				public virtual void done() {
					SchemaException.ensure(!owner.isDone);
					SchemaException.ensure(owner.next == 3);
					disposePrevious();
					owner.isDone = true;
				}
				public FieldConstr(Constr owner) : base() {
					this.owner = owner;
					if (owner == null)
						com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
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
		[JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[InnerAttribute()]
		public class FieldTraverser : StructTraverser {
			[JavaFlags(0x00008002)]
			[EditorBrowsableAttribute(EditorBrowsableState.Never)]
			private RSCell cell;

			/// <summary>
			/// Returns a traverser over field 0 (vAlign), 1 (bgColor) or 2 (content); any other
			/// index throws.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex) {
				switch (fieldIndex) {
					case 0: {
						return cell.getVAlign().traverser();
					}
					case 1: {
						return cell.getBgColor().traverser();
					}
					case 2: {
						return cell.getContent().traverser();
					}
					default: {
						throw SchemaException.err();
					}
				}
			}

			/// <summary>
			/// Compares the field with its default using eq; content and unknown indices are never
			/// reported as default.
			/// </summary>
			public virtual bool isDefault(int fieldIndex) {
				switch (fieldIndex) {
					case 0: {
						return (RSCell.DEFAULT_VALIGN_VALUE == null) ? (cell.getVAlign() == null) : ((cell.getVAlign() != null) && RSCell.DEFAULT_VALIGN_VALUE.eq(cell.getVAlign()));
					}
					case 1: {
						return (RSCell.DEFAULT_BGCOLOR_VALUE == null) ? (cell.getBgColor() == null) : ((cell.getBgColor() != null) && RSCell.DEFAULT_BGCOLOR_VALUE.eq(cell.getBgColor()));
					}
					default: {
						return false;
					}
				}
			}
			public FieldTraverser(RSCell cell) : base() {
				this.cell = cell;
				if (cell == null)
					com.ms.vjsharp.lang.ObjectImpl.getClass(cell);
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
