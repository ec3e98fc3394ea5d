/*
 * RSTable is an immutable value that holds nine table layout properties and refuses null for every
 * reference-typed one. Instances come from create, and each setter returns a new instance with one
 * field replaced, so an existing table never changes. Equality compares the fields in order using
 * each field type's eq, and the hash code is computed once and then cached. FieldTraverser exposes
 * the fields by index 0 to 8 in SCHEMA order. Constr builds a table one field at a time through
 * nested constructors, then calls create once done has confirmed that all nine fields were
 * handled.
 */
namespace genrap.fileformat.types.document
{
	using StringBuffer = java.lang.StringBuffer;
	using Class = java.lang.Class;

	using Length = genrap.fileformat.types.@base.Length;

	using ImmObject = schema.runtime.datatypes.ImmObject;
	using Schema = schema.runtime.types.Schema;

	using SchemaTraverser = schema.runtime.accessors.traversers.SchemaTraverser;
	using StructTraverser = schema.runtime.accessors.traversers.StructTraverser;

	using UntypedConstr = schema.runtime.accessors.constructors.UntypedConstr;
	using SimpleConstr = schema.runtime.accessors.constructors.SimpleConstr;
	using StructConstr = schema.runtime.accessors.constructors.StructConstr;

	using SchemaException = schema.runtime.err.SchemaException;
	using SimpleVal = schema.runtime.accessors.types.SimpleVal;

	public class RSTable : ImmObject
	{
		/// <summary>
		/// The class order here fixes the field indices 0 to 8 used by FieldTraverser and Constr.
		/// Index 7 is null because addBorderThickness is a plain bool built through SimpleConstr,
		/// and indices 3 and 4 share one class because both border fields have the same type.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(new Class[] {RSHAlign.SCHEMA.classObject, Length.SCHEMA.classObject, RSMargin.SCHEMA.classObject, RSBorderLinesArray.SCHEMA.classObject, RSBorderLinesArray.SCHEMA.classObject, RSTableCols.SCHEMA.classObject, RSTableRows.SCHEMA.classObject, null, BackgroundStyle.SCHEMA.classObject});

		public const string TYPE_NAME = "RSTable";
		/// <summary>
		/// This seeds the XOR mix in GetHashCode and is also the value stored when that mix comes
		/// out as zero.
		/// </summary>
		private const int TYPE_HASH = -2077326835;
		/// <summary>
		/// A value of 0 means the hash has not been computed yet. GetHashCode fills it on first
		/// use.
		/// </summary>
		private int hash;

		private readonly RSHAlign hAlign;
		private readonly Length indent;
		private readonly RSMargin margin;
		private readonly RSBorderLinesArray horizBorders;
		private readonly RSBorderLinesArray vertBorders;
		private readonly RSTableCols cols;
		private readonly RSTableRows rows;
		private readonly bool addBorderThickness;
		private readonly BackgroundStyle backgroundStyle;

		/// <summary>
		/// Only fields 0, 1, 2, 7 and 8 have defaults, and isDefault and skipNextDefField read
		/// them. Fields 3 to 6 have no default and must always be built explicitly.
		/// </summary>
		private static readonly RSHAlign DEFAULT_HALIGN_VALUE = RSHAlign.createLeft();
		private static readonly Length DEFAULT_INDENT_VALUE = Length.create(8.5, "mm");
		private static readonly RSMargin DEFAULT_MARGIN_VALUE = RSMargin.create(Length.create(2.4, "mm"), Length.create(2.4, "mm"), Length.create(2.4, "mm"), Length.create(2.4, "mm"));
		private const bool DEFAULT_ADDBORDERTHICKNESS_VALUE = false;
		private static readonly BackgroundStyle DEFAULT_BACKGROUNDSTYLE_VALUE = BackgroundStyle.createSolidFill(genrap.fileformat.types.@base.Color.createTransparent());


			/// <summary>
			/// The constructor performs no checks, so every path into it goes through create or a
			/// setter, which validate their arguments first.
			/// </summary>
			private RSTable(RSHAlign hAlign, Length indent, RSMargin margin, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, RSTableCols cols, RSTableRows rows, bool addBorderThickness, BackgroundStyle backgroundStyle)
		{
			this.hash = 0;
			this.hAlign = hAlign;
			this.indent = indent;
			this.margin = margin;
			this.horizBorders = horizBorders;
			this.vertBorders = vertBorders;
			this.cols = cols;
			this.rows = rows;
			this.addBorderThickness = addBorderThickness;
			this.backgroundStyle = backgroundStyle;
		}

		/// <summary>
		/// Each reference argument must be non-null, otherwise a SchemaException.ensure check
		/// fails. The check on the bool is always true because a bool cannot be null, but it keeps
		/// one check per field position.
		/// </summary>
		public static RSTable create(RSHAlign hAlign, Length indent, RSMargin margin, RSBorderLinesArray horizBorders, RSBorderLinesArray vertBorders, RSTableCols cols, RSTableRows rows, bool addBorderThickness, BackgroundStyle backgroundStyle)
		{

			SchemaException.ensure(hAlign != null);
			SchemaException.ensure(indent != null);
			SchemaException.ensure(margin != null);
			SchemaException.ensure(horizBorders != null);
			SchemaException.ensure(vertBorders != null);
			SchemaException.ensure(cols != null);
			SchemaException.ensure(rows != null);
			SchemaException.ensure(true);
			SchemaException.ensure(backgroundStyle != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSHAlign getHAlign()
		{
			return hAlign;
		}

		public virtual Length getIndent()
		{
			return indent;
		}

		public virtual RSMargin getMargin()
		{
			return margin;
		}

		public virtual RSBorderLinesArray getHorizBorders()
		{
			return horizBorders;
		}

		public virtual RSBorderLinesArray getVertBorders()
		{
			return vertBorders;
		}

		public virtual RSTableCols getCols()
		{
			return cols;
		}

		public virtual RSTableRows getRows()
		{
			return rows;
		}

		public virtual bool getAddBorderThickness()
		{
			return addBorderThickness;
		}

		public virtual BackgroundStyle getBackgroundStyle()
		{
			return backgroundStyle;
		}

		/// <summary>
		/// Each setter validates only its new value, then builds a fresh table that reuses the
		/// current references for the other eight fields. The instance it is called on is left
		/// unchanged.
		/// </summary>
		public virtual RSTable setHAlign(RSHAlign hAlign)
		{
			SchemaException.ensure(hAlign != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSTable setIndent(Length indent)
		{
			SchemaException.ensure(indent != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSTable setMargin(RSMargin margin)
		{
			SchemaException.ensure(margin != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSTable setHorizBorders(RSBorderLinesArray horizBorders)
		{
			SchemaException.ensure(horizBorders != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSTable setVertBorders(RSBorderLinesArray vertBorders)
		{
			SchemaException.ensure(vertBorders != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSTable setCols(RSTableCols cols)
		{
			SchemaException.ensure(cols != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSTable setRows(RSTableRows rows)
		{
			SchemaException.ensure(rows != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSTable setAddBorderThickness(bool addBorderThickness)
		{
			SchemaException.ensure(true);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		public virtual RSTable setBackgroundStyle(BackgroundStyle backgroundStyle)
		{
			SchemaException.ensure(backgroundStyle != null);
			return new RSTable(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle);
		}

		/// <summary>
		/// Any object that is not an RSTable, null included, compares unequal before eq is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj is RSTable) && eq((RSTable) obj));
		}

		/// <summary>
		/// A null argument gives false, and the same reference gives true without any field checks.
		/// Otherwise the fields are compared in declaration order, and &amp;&amp; stops at the
		/// first field that differs.
		/// </summary>
		public virtual bool eq(RSTable obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqHAlign(this, obj) && eqIndent(this, obj) && eqMargin(this, obj) && eqHorizBorders(this, obj) && eqVertBorders(this, obj) && eqCols(this, obj) && eqRows(this, obj) && eqAddBorderThickness(this, obj) && eqBackgroundStyle(this, obj));
		}

		/// <summary>
		/// Two null values count as equal, and a null never equals a non-null value. Otherwise the
		/// comparison uses the field type's own eq rather than reference identity. The eq helpers
		/// below follow the same pattern.
		/// </summary>
		private static bool eqHAlign(RSTable o1, RSTable o2)
		{
			RSHAlign x1 = o1.getHAlign();
			RSHAlign x2 = o2.getHAlign();
			return (x1 == null? x2 == null : (x2 != null && x1.eq(x2)));
		}

		private static bool eqIndent(RSTable o1, RSTable o2)
		{
			Length x1 = o1.getIndent();
			Length x2 = o2.getIndent();
			return (x1 == null? x2 == null : (x2 != null && x1.eq(x2)));
		}

		private static bool eqMargin(RSTable o1, RSTable o2)
		{
			RSMargin x1 = o1.getMargin();
			RSMargin x2 = o2.getMargin();
			return (x1 == null? x2 == null : (x2 != null && x1.eq(x2)));
		}

		private static bool eqHorizBorders(RSTable o1, RSTable o2)
		{
			RSBorderLinesArray x1 = o1.getHorizBorders();
			RSBorderLinesArray x2 = o2.getHorizBorders();
			return (x1 == null? x2 == null : (x2 != null && x1.eq(x2)));
		}

		private static bool eqVertBorders(RSTable o1, RSTable o2)
		{
			RSBorderLinesArray x1 = o1.getVertBorders();
			RSBorderLinesArray x2 = o2.getVertBorders();
			return (x1 == null? x2 == null : (x2 != null && x1.eq(x2)));
		}

		private static bool eqCols(RSTable o1, RSTable o2)
		{
			RSTableCols x1 = o1.getCols();
			RSTableCols x2 = o2.getCols();
			return (x1 == null? x2 == null : (x2 != null && x1.eq(x2)));
		}

		private static bool eqRows(RSTable o1, RSTable o2)
		{
			RSTableRows x1 = o1.getRows();
			RSTableRows x2 = o2.getRows();
			return (x1 == null? x2 == null : (x2 != null && x1.eq(x2)));
		}

		/// <summary>
		/// The bool field is compared by value because it has no eq method.
		/// </summary>
		private static bool eqAddBorderThickness(RSTable o1, RSTable o2)
		{
			bool x1 = o1.getAddBorderThickness();
			bool x2 = o2.getAddBorderThickness();
			return (x1 == x2);
		}

		private static bool eqBackgroundStyle(RSTable o1, RSTable o2)
		{
			BackgroundStyle x1 = o1.getBackgroundStyle();
			BackgroundStyle x2 = o2.getBackgroundStyle();
			return (x1 == null? x2 == null : (x2 != null && x1.eq(x2)));
		}

		/// <summary>
		/// The output has the form {hAlign=..., indent=..., ..., backgroundStyle=...}, with each
		/// field's own string form in declaration order.
		/// </summary>
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("hAlign=");
			s.append(getHAlign());
			s.append(", ");
			s.append("indent=");
			s.append(getIndent());
			s.append(", ");
			s.append("margin=");
			s.append(getMargin());
			s.append(", ");
			s.append("horizBorders=");
			s.append(getHorizBorders());
			s.append(", ");
			s.append("vertBorders=");
			s.append(getVertBorders());
			s.append(", ");
			s.append("cols=");
			s.append(getCols());
			s.append(", ");
			s.append("rows=");
			s.append(getRows());
			s.append(", ");
			s.append("addBorderThickness=");
			s.append(getAddBorderThickness());
			s.append(", ");
			s.append("backgroundStyle=");
			s.append(getBackgroundStyle());
			s.append("}");
			return s.ToString();
		}

		/// <summary>
		/// Each field's hash plus a constant specific to that field is XORed into TYPE_HASH, and
		/// the bool adds one of two fixed constants. Equal tables hash alike only if every field
		/// type's GetHashCode agrees with its eq. Fields are dereferenced without null checks,
		/// which relies on create having rejected nulls.
		/// </summary>
		public override int GetHashCode()
		{
			// Zero is the marker for not yet computed. Because a zero result is replaced by
			// TYPE_HASH, the marker is never stored and the hash is worked out at most once per
			// instance.
			if (hash == 0)
			{
				int code = TYPE_HASH;
				code ^= ((hAlign.GetHashCode()) + 1716318413);
				code ^= ((indent.GetHashCode()) + 1786264060);
				code ^= ((margin.GetHashCode()) + 1889193726);
				code ^= ((horizBorders.GetHashCode()) + -1911902021);
				code ^= ((vertBorders.GetHashCode()) + 1679522822);
				code ^= ((cols.GetHashCode()) + -606139325);
				code ^= ((rows.GetHashCode()) + -605692119);
				code ^= (addBorderThickness? -1606209769 : 1606209768);
				code ^= ((backgroundStyle.GetHashCode()) + 881006035);
				hash = ((code != 0) ? code : TYPE_HASH); // cache hash such that it will never be zero
			}
			return hash;
		}

		public virtual SchemaTraverser traverser()
		{
			// Each call wraps a new FieldTraverser around this table.
			return new SchemaTraverser(new FieldTraverser(this));
		}

		public class FieldTraverser : StructTraverser
		{
			private readonly RSTable outerInstance;

			public FieldTraverser(RSTable outerInstance)
			{
				this.outerInstance = outerInstance;
			}

			/// <summary>
			/// Indices follow SCHEMA order. Field 7 has no traverser of its own, so its bool is
			/// wrapped in a SimpleVal. Any index outside 0 to 8 throws SchemaException.err().
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return outerInstance.getHAlign().traverser();
				case 1:
					return outerInstance.getIndent().traverser();
				case 2:
					return outerInstance.getMargin().traverser();
				case 3:
					return outerInstance.getHorizBorders().traverser();
				case 4:
					return outerInstance.getVertBorders().traverser();
				case 5:
					return outerInstance.getCols().traverser();
				case 6:
					return outerInstance.getRows().traverser();
				case 7:
					return new SchemaTraverser(SimpleVal.createBool(outerInstance.getAddBorderThickness()));
				case 8:
					return outerInstance.getBackgroundStyle().traverser();
				default:
					throw SchemaException.err();
				}
			}

			/// <summary>
			/// This compares a field with its default using the same null-tolerant eq pattern as
			/// the equality helpers. Fields 3 to 6 have no default, so they return false, as does
			/// any index out of range.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				switch (fieldIndex)
				{
				case 0:
					return (DEFAULT_HALIGN_VALUE == null? outerInstance.getHAlign() == null : (outerInstance.getHAlign() != null && DEFAULT_HALIGN_VALUE.eq(outerInstance.getHAlign())));
				case 1:
					return (DEFAULT_INDENT_VALUE == null? outerInstance.getIndent() == null : (outerInstance.getIndent() != null && DEFAULT_INDENT_VALUE.eq(outerInstance.getIndent())));
				case 2:
					return (DEFAULT_MARGIN_VALUE == null? outerInstance.getMargin() == null : (outerInstance.getMargin() != null && DEFAULT_MARGIN_VALUE.eq(outerInstance.getMargin())));
				case 7:
					// The default for this field is false, so a field value of false reports true
					// here.
					return (!outerInstance.getAddBorderThickness());
				case 8:
					return (DEFAULT_BACKGROUNDSTYLE_VALUE == null? outerInstance.getBackgroundStyle() == null : (outerInstance.getBackgroundStyle() != null && DEFAULT_BACKGROUNDSTYLE_VALUE.eq(outerInstance.getBackgroundStyle())));
				default:
					return false;
				}
			}
		}

	/// <summary>
	/// This mutable builder fills fields strictly in index order 0 to 8. Each *ConstrOrNull holds
	/// the nested constructor of the field currently being built, and each *Val holds a finished
	/// value. Every step first folds the previous field's nested result into its *Val.
	/// </summary>
	public class Constr
		{
			/// <summary>
			/// This is the index of the next field to start. Every call to nextFieldConstr,
			/// skipNextOptField or skipNextDefField increments it, and done requires it to equal 9.
			/// </summary>
			private int next;
			/// <summary>
			/// This is set once done has succeeded. dispose refuses to run before that, and done
			/// refuses to run twice.
			/// </summary>
			private bool isDone;
			private RSHAlign.Constr hAlignConstrOrNull;
			private Length.Constr indentConstrOrNull;
			private RSMargin.Constr marginConstrOrNull;
			private RSBorderLinesArray.Constr horizBordersConstrOrNull;
			private RSBorderLinesArray.Constr vertBordersConstrOrNull;
			private RSTableCols.Constr colsConstrOrNull;
			private RSTableRows.Constr rowsConstrOrNull;
			private SimpleConstr addBorderThicknessConstrOrNull;
			private BackgroundStyle.Constr backgroundStyleConstrOrNull;

			private RSHAlign hAlignVal;
			private Length indentVal;
			private RSMargin marginVal;
			private RSBorderLinesArray horizBordersVal;
			private RSBorderLinesArray vertBordersVal;
			private RSTableCols colsVal;
			private RSTableRows rowsVal;
			private bool addBorderThicknessVal;
			private BackgroundStyle backgroundStyleVal;

			public Constr()
			{
				this.next = 0;
				this.isDone = false;
				this.hAlignConstrOrNull = null;
				this.indentConstrOrNull = null;
				this.marginConstrOrNull = null;
				this.horizBordersConstrOrNull = null;
				this.vertBordersConstrOrNull = null;
				this.colsConstrOrNull = null;
				this.rowsConstrOrNull = null;
				this.addBorderThicknessConstrOrNull = null;
				this.backgroundStyleConstrOrNull = null;
			}

			public class FieldConstr : StructConstr
			{
				private readonly RSTable.Constr outerInstance;

				public FieldConstr(RSTable.Constr outerInstance)
				{
					this.outerInstance = outerInstance;
				}

				/// <summary>
				/// This finishes field next-1 by taking its nested constructor's result into the
				/// matching *Val and clearing the slot. A value of -1 means no field has started
				/// yet. For example, after field 3 is begun, next is 4, so this stores
				/// horizBordersVal.
				/// </summary>
				private void disposePrevious()
				{
					switch (outerInstance.next - 1)
					{
					case -1:
						break;
					// Fields 0, 1, 2, 7 and 8 may have been filled by skipNextDefField, which
					// leaves no nested constructor, so a null slot is skipped here.
					case 0:
						if (outerInstance.hAlignConstrOrNull != null)
						{
							outerInstance.hAlignVal = outerInstance.hAlignConstrOrNull.dispose();
							outerInstance.hAlignConstrOrNull = null;
						}
						break;
					case 1:
						if (outerInstance.indentConstrOrNull != null)
						{
							outerInstance.indentVal = outerInstance.indentConstrOrNull.dispose();
							outerInstance.indentConstrOrNull = null;
						}
						break;
					case 2:
						if (outerInstance.marginConstrOrNull != null)
						{
							outerInstance.marginVal = outerInstance.marginConstrOrNull.dispose();
							outerInstance.marginConstrOrNull = null;
						}
						break;
					case 3:
						// Fields 3 to 6 have no default and cannot be skipped, so a nested
						// constructor must exist for them.
						SchemaException.ensure(outerInstance.horizBordersConstrOrNull != null);
						outerInstance.horizBordersVal = outerInstance.horizBordersConstrOrNull.dispose();
						outerInstance.horizBordersConstrOrNull = null;
						break;
					case 4:
						SchemaException.ensure(outerInstance.vertBordersConstrOrNull != null);
						outerInstance.vertBordersVal = outerInstance.vertBordersConstrOrNull.dispose();
						outerInstance.vertBordersConstrOrNull = null;
						break;
					case 5:
						SchemaException.ensure(outerInstance.colsConstrOrNull != null);
						outerInstance.colsVal = outerInstance.colsConstrOrNull.dispose();
						outerInstance.colsConstrOrNull = null;
						break;
					case 6:
						SchemaException.ensure(outerInstance.rowsConstrOrNull != null);
						outerInstance.rowsVal = outerInstance.rowsConstrOrNull.dispose();
						outerInstance.rowsConstrOrNull = null;
						break;
					case 7:
						if (outerInstance.addBorderThicknessConstrOrNull != null)
						{
							// The simple constructor produces an untyped value that has to be read
							// back as a bool.
							outerInstance.addBorderThicknessVal = outerInstance.addBorderThicknessConstrOrNull.dispose().asBool();
							outerInstance.addBorderThicknessConstrOrNull = null;
						}
						break;
					case 8:
						if (outerInstance.backgroundStyleConstrOrNull != null)
						{
							outerInstance.backgroundStyleVal = outerInstance.backgroundStyleConstrOrNull.dispose();
							outerInstance.backgroundStyleConstrOrNull = null;
						}
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// This folds in the previous field, then creates the nested constructor for field
				/// next and increments next. For example, with next at 0 it returns an RSHAlign
				/// constructor and next becomes 1. The caller must finish filling that constructor
				/// before the next call on this object.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					disposePrevious();
					switch (outerInstance.next++)
					{
					case 0:
						outerInstance.hAlignConstrOrNull = RSHAlign.constructor();
						return outerInstance.hAlignConstrOrNull.asUntyped();
					case 1:
						outerInstance.indentConstrOrNull = Length.constructor();
						return outerInstance.indentConstrOrNull.asUntyped();
					case 2:
						outerInstance.marginConstrOrNull = RSMargin.constructor();
						return outerInstance.marginConstrOrNull.asUntyped();
					case 3:
						outerInstance.horizBordersConstrOrNull = RSBorderLinesArray.constructor();
						return outerInstance.horizBordersConstrOrNull.asUntyped();
					case 4:
						outerInstance.vertBordersConstrOrNull = RSBorderLinesArray.constructor();
						return outerInstance.vertBordersConstrOrNull.asUntyped();
					case 5:
						outerInstance.colsConstrOrNull = RSTableCols.constructor();
						return outerInstance.colsConstrOrNull.asUntyped();
					case 6:
						outerInstance.rowsConstrOrNull = RSTableRows.constructor();
						return outerInstance.rowsConstrOrNull.asUntyped();
					case 7:
						outerInstance.addBorderThicknessConstrOrNull = SimpleConstr.create();
						// SimpleConstr has no asUntyped method here, so it is wrapped directly.
						return new UntypedConstr(outerInstance.addBorderThicknessConstrOrNull);
					case 8:
						outerInstance.backgroundStyleConstrOrNull = BackgroundStyle.constructor();
						return outerInstance.backgroundStyleConstrOrNull.asUntyped();
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// No field of this type is optional, so every call folds in the previous field,
				/// increments next and then throws.
				/// </summary>
				public virtual void skipNextOptField()
				{
					disposePrevious();
					switch (outerInstance.next++)
					{
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// This stores the default for fields 0, 1, 2, 7 and 8 without creating a nested
				/// constructor, which is why disposePrevious null-checks those cases. Fields 3 to 6
				/// throw because they have no default.
				/// </summary>
				public virtual void skipNextDefField()
				{
					disposePrevious();
					switch (outerInstance.next++)
					{
					case 0:
						outerInstance.hAlignVal = DEFAULT_HALIGN_VALUE;
						break;
					case 1:
						outerInstance.indentVal = DEFAULT_INDENT_VALUE;
						break;
					case 2:
						outerInstance.marginVal = DEFAULT_MARGIN_VALUE;
						break;
					case 7:
						outerInstance.addBorderThicknessVal = DEFAULT_ADDBORDERTHICKNESS_VALUE;
						break;
					case 8:
						outerInstance.backgroundStyleVal = DEFAULT_BACKGROUNDSTYLE_VALUE;
						break;
					default:
						throw SchemaException.err();
					}
				}

				/// <summary>
				/// This requires that all nine fields were started or skipped and that done has not
				/// run before.
				/// </summary>
				public virtual void done()
				{
					SchemaException.ensure(!outerInstance.isDone);
					SchemaException.ensure(outerInstance.next == 9);
					disposePrevious(); // dispose of the last nested constructor, iff present
					outerInstance.isDone = true; // mark this main constructor as done
				}
			}

			/// <summary>
			/// Each call creates a new FieldConstr, but every FieldConstr reads and writes this
			/// Constr's state.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new FieldConstr(this));
			}

			/// <summary>
			/// This can be called only after done. The collected values go through create, which
			/// repeats the null checks.
			/// </summary>
			public virtual RSTable dispose()
			{
				SchemaException.ensure(isDone);
				return RSTable.create(hAlignVal, indentVal, marginVal, horizBordersVal, vertBordersVal, colsVal, rowsVal, addBorderThicknessVal, backgroundStyleVal);
			}
		}

		/// <summary>
		/// This returns a fresh builder with next at 0. Callers drive it through asUntyped, finish
		/// with done and read the result with dispose.
		/// </summary>
		public static Constr constructor()
		{
			return new RSTable.Constr();
		}
	}
}
