/*
 * An immutable set of thirteen grid layout settings: alignment, indent, margin, border, columns,
 * optional header and footer rows, optional page header and footer, two flags and a background
 * style. Instances come from create, which checks that every required reference is non-null, or
 * from the Constr builder, whose FieldConstr walks the fields in the fixed index order 0 to 12 and
 * calls create once all of them are filled or skipped. Each set method returns a new RSGrid with
 * one field replaced. Equality compares the fields one by one, and the hash is computed on first
 * use and cached. FieldTraverser exposes the same indices for generic reading and reports which
 * fields hold their default values.
 */
namespace genrap.fileformat.types.document
{
	using Length = genrap.fileformat.types.@base.Length;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSGrid : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Schema descriptor built from this type and shared by all instances.
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSGrid));
		
		public const System.String TYPE_NAME = "RSGrid";
		
		/// <summary>
		/// Seeds every hash computation, and is also the value stored when a computed hash comes
		/// out as zero.
		/// </summary>
		private const int TYPE_HASH = - 1868496601;
		
		/// <summary>
		/// Cached hash code, the only mutable field; zero means not yet computed. GetHashCode never
		/// stores zero, so a stored value is never recomputed.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// The declaration order of these fields matches the indices used by FieldTraverser and
		/// FieldConstr: baseRef is 0, hAlign 1, indent 2, margin 3, avoidBreakingRows 4, border 5,
		/// columns 6, normalHeader 7, normalFooter 8, pageHeader 9, pageFooter 10,
		/// addBorderThickness 11, backgroundStyle 12.
		/// </summary>
		private readonly IterRef baseRef;
		
		private readonly RSHAlign hAlign;
		
		private readonly Length indent;
		
		private readonly RSMargin margin;
		
		private readonly bool avoidBreakingRows;
		
		private readonly RSGridBorder border;
		
		private readonly RSGridColumns columns;
		
		/// <summary>
		/// normalHeader, normalFooter, pageHeader and pageFooter (indices 7 to 10) are the only
		/// reference fields that create lets be null; every tryGet method and the equality, hash
		/// and traversal code allows for that.
		/// </summary>
		private readonly RSGridHeader normalHeader;
		
		private readonly RSGridHeader normalFooter;
		
		private readonly RSGridPageHeader pageHeader;
		
		private readonly RSGridPageHeader pageFooter;
		
		private readonly bool addBorderThickness;
		
		private readonly genrap.fileformat.types.document.BackgroundStyle backgroundStyle;
		
		/// <summary>
		/// Defaults exist only for indices 1, 2, 3, 4, 11 and 12. baseRef, border and columns have
		/// no default and must always be built, and the four optional fields default to absence
		/// rather than to a value.
		/// </summary>
		private static readonly RSHAlign DEFAULT_HALIGN_VALUE = RSHAlign.createCenter();
		
		private static readonly Length DEFAULT_INDENT_VALUE = Length.create(0, "pt");
		
		/// <summary>
		/// The default margin is zero percent on all four sides.
		/// </summary>
		private static readonly RSMargin DEFAULT_MARGIN_VALUE = RSMargin.create(Length.create(0, "%"), Length.create(0, "%"), Length.create(0, "%"), Length.create(0, "%"));
		
		/// <summary>
		/// The same value is declared again as a local constant in isDefault and skipNextDefField;
		/// all three declarations must change together.
		/// </summary>
		private const bool DEFAULT_AVOIDBREAKINGROWS_VALUE = true;
		
		private const bool DEFAULT_ADDBORDERTHICKNESS_VALUE = false;
		
		/// <summary>
		/// The default background is the instance produced by createUnknownVariant, and isDefault
		/// compares against it with eq.
		/// </summary>
		private static readonly genrap.fileformat.types.document.BackgroundStyle DEFAULT_BACKGROUNDSTYLE_VALUE = genrap.fileformat.types.document.BackgroundStyle.createUnknownVariant();
		
		/// <summary>
		/// Stores its arguments without any checks and starts with an empty hash cache. It is
		/// reached only through create and the set methods, which do the null checks themselves.
		/// </summary>
		private RSGrid(IterRef baseRef, RSHAlign hAlign, Length indent, RSMargin margin, bool avoidBreakingRows, RSGridBorder border, RSGridColumns columns, RSGridHeader normalHeader, RSGridHeader normalFooter, RSGridPageHeader pageHeader, RSGridPageHeader pageFooter, bool addBorderThickness, genrap.fileformat.types.document.BackgroundStyle backgroundStyle)
		{
			this.hash = 0;
			this.baseRef = baseRef;
			this.hAlign = hAlign;
			this.indent = indent;
			this.margin = margin;
			this.avoidBreakingRows = avoidBreakingRows;
			this.border = border;
			this.columns = columns;
			this.normalHeader = normalHeader;
			this.normalFooter = normalFooter;
			this.pageHeader = pageHeader;
			this.pageFooter = pageFooter;
			this.addBorderThickness = addBorderThickness;
			this.backgroundStyle = backgroundStyle;
		}
		
		/// <summary>
		/// Checks every required reference with SchemaException.ensure before constructing. The
		/// OrNull parameters are passed through unchecked, so a null there means the header or
		/// footer is absent.
		/// </summary>
		public static RSGrid create(IterRef baseRef, RSHAlign hAlign, Length indent, RSMargin margin, bool avoidBreakingRows, RSGridBorder border, RSGridColumns columns, RSGridHeader normalHeaderOrNull, RSGridHeader normalFooterOrNull, RSGridPageHeader pageHeaderOrNull, RSGridPageHeader pageFooterOrNull, bool addBorderThickness, genrap.fileformat.types.document.BackgroundStyle backgroundStyle)
		{
			schema.runtime.err.SchemaException.ensure(baseRef != null);
			schema.runtime.err.SchemaException.ensure(hAlign != null);
			schema.runtime.err.SchemaException.ensure(indent != null);
			schema.runtime.err.SchemaException.ensure(margin != null);
			// A bool cannot be null, so the slot for avoidBreakingRows holds a constant check.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(border != null);
			schema.runtime.err.SchemaException.ensure(columns != null);
			// Same constant check, here for addBorderThickness.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual IterRef getBaseRef()
		{
			return baseRef;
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
		
		public virtual bool getAvoidBreakingRows()
		{
			return avoidBreakingRows;
		}
		
		public virtual RSGridBorder getBorder()
		{
			return border;
		}
		
		public virtual RSGridColumns getColumns()
		{
			return columns;
		}
		
		/// <summary>
		/// May return null, because a header is optional.
		/// </summary>
		public virtual RSGridHeader tryGetNormalHeader()
		{
			return normalHeader;
		}
		
		public virtual RSGridHeader tryGetNormalFooter()
		{
			return normalFooter;
		}
		
		public virtual RSGridPageHeader tryGetPageHeader()
		{
			return pageHeader;
		}
		
		public virtual RSGridPageHeader tryGetPageFooter()
		{
			return pageFooter;
		}
		
		public virtual bool getAddBorderThickness()
		{
			return addBorderThickness;
		}
		
		public virtual genrap.fileformat.types.document.BackgroundStyle getBackgroundStyle()
		{
			return backgroundStyle;
		}
		
		/// <summary>
		/// Builds a new instance that reuses every other field reference and replaces only baseRef.
		/// The receiver is left unchanged, and the new instance computes its own hash.
		/// </summary>
		public virtual RSGrid setBaseRef(IterRef baseRef)
		{
			schema.runtime.err.SchemaException.ensure(baseRef != null);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setHAlign(RSHAlign hAlign)
		{
			schema.runtime.err.SchemaException.ensure(hAlign != null);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setIndent(Length indent)
		{
			schema.runtime.err.SchemaException.ensure(indent != null);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setMargin(RSMargin margin)
		{
			schema.runtime.err.SchemaException.ensure(margin != null);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		/// <summary>
		/// No check is needed for a bool. As with every setter, the result is a fresh instance.
		/// </summary>
		public virtual RSGrid setAvoidBreakingRows(bool avoidBreakingRows)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setBorder(RSGridBorder border)
		{
			schema.runtime.err.SchemaException.ensure(border != null);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setColumns(RSGridColumns columns)
		{
			schema.runtime.err.SchemaException.ensure(columns != null);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		/// <summary>
		/// Takes null to remove the header. No check is made, which matches how create treats this
		/// field.
		/// </summary>
		public virtual RSGrid setNormalHeader(RSGridHeader normalHeaderOrNull)
		{
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setNormalFooter(RSGridHeader normalFooterOrNull)
		{
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooterOrNull, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setPageHeader(RSGridPageHeader pageHeaderOrNull)
		{
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeaderOrNull, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setPageFooter(RSGridPageHeader pageFooterOrNull)
		{
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooterOrNull, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setAddBorderThickness(bool addBorderThickness)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		public virtual RSGrid setBackgroundStyle(genrap.fileformat.types.document.BackgroundStyle backgroundStyle)
		{
			schema.runtime.err.SchemaException.ensure(backgroundStyle != null);
			
			return new RSGrid(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeader, normalFooter, pageHeader, pageFooter, addBorderThickness, backgroundStyle);
		}
		
		
		
		/// <summary>
		/// Returns false for null or for any object that is not an RSGrid, because the is test
		/// fails; otherwise it defers to eq.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is RSGrid && eq((RSGrid) obj);
		}
		
		
		
		/// <summary>
		/// Returns true at once when both references are the same object. Otherwise it compares the
		/// fields in index order and stops at the first mismatch. For example, two grids that
		/// differ only in columns run the checks for baseRef through border and then return false
		/// at eqColumns.
		/// </summary>
		public virtual bool eq(RSGrid obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return eqBaseRef(this, obj) && eqHAlign(this, obj) && eqIndent(this, obj) && eqMargin(this, obj) && eqAvoidBreakingRows(this, obj) && eqBorder(this, obj) && eqColumns(this, obj) && eqNormalHeader(this, obj) && eqNormalFooter(this, obj) && eqPageHeader(this, obj) && eqPageFooter(this, obj) && eqAddBorderThickness(this, obj) && eqBackgroundStyle(this, obj);
		}
		
		
		/// <summary>
		/// Null-aware comparison used by every reference field: two nulls are equal, a single null
		/// is unequal, and otherwise the field type's own eq decides.
		/// </summary>
		private static bool eqBaseRef(RSGrid o1, RSGrid o2)
		{
			IterRef obj1 = o1.getBaseRef();
			IterRef obj2 = o2.getBaseRef();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		private static bool eqHAlign(RSGrid o1, RSGrid o2)
		{
			RSHAlign obj1 = o1.getHAlign();
			RSHAlign obj2 = o2.getHAlign();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		private static bool eqIndent(RSGrid o1, RSGrid o2)
		{
			Length obj1 = o1.getIndent();
			Length obj2 = o2.getIndent();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		private static bool eqMargin(RSGrid o1, RSGrid o2)
		{
			RSMargin obj1 = o1.getMargin();
			RSMargin obj2 = o2.getMargin();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		/// <summary>
		/// Compares the two flags by value; the System.Boolean cast does not change the result.
		/// </summary>
		private static bool eqAvoidBreakingRows(RSGrid o1, RSGrid o2)
		{
			System.Boolean bool1 = o1.getAvoidBreakingRows();
			bool bool2 = o2.getAvoidBreakingRows();
			return bool1 == (System.Boolean) bool2;
		}
		
		private static bool eqBorder(RSGrid o1, RSGrid o2)
		{
			RSGridBorder obj1 = o1.getBorder();
			RSGridBorder obj2 = o2.getBorder();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		private static bool eqColumns(RSGrid o1, RSGrid o2)
		{
			RSGridColumns obj1 = o1.getColumns();
			RSGridColumns obj2 = o2.getColumns();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		/// <summary>
		/// Optional fields go through the same null-aware pattern, so a grid without a header
		/// equals only other grids without one.
		/// </summary>
		private static bool eqNormalHeader(RSGrid o1, RSGrid o2)
		{
			RSGridHeader obj1 = o1.tryGetNormalHeader();
			RSGridHeader obj2 = o2.tryGetNormalHeader();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		private static bool eqNormalFooter(RSGrid o1, RSGrid o2)
		{
			RSGridHeader obj1 = o1.tryGetNormalFooter();
			RSGridHeader obj2 = o2.tryGetNormalFooter();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		private static bool eqPageHeader(RSGrid o1, RSGrid o2)
		{
			RSGridPageHeader obj1 = o1.tryGetPageHeader();
			RSGridPageHeader obj2 = o2.tryGetPageHeader();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		private static bool eqPageFooter(RSGrid o1, RSGrid o2)
		{
			RSGridPageHeader obj1 = o1.tryGetPageFooter();
			RSGridPageHeader obj2 = o2.tryGetPageFooter();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		private static bool eqAddBorderThickness(RSGrid o1, RSGrid o2)
		{
			bool bool1 = o1.getAddBorderThickness();
			bool bool2 = o2.getAddBorderThickness();
			return bool1 == (System.Boolean) bool2;
		}
		
		private static bool eqBackgroundStyle(RSGrid o1, RSGrid o2)
		{
			genrap.fileformat.types.document.BackgroundStyle obj1 = o1.getBackgroundStyle();
			genrap.fileformat.types.document.BackgroundStyle obj2 = o2.getBackgroundStyle();
			return (obj1 == null?obj2 == null:obj2 != null && obj1.eq(obj2));
		}
		
		
		/// <summary>
		/// Produces text of the form {baseRef=..., hAlign=..., ...} with all thirteen fields in
		/// index order. Optional fields are appended even when they are absent.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("baseRef=");
			buf.append(getBaseRef());
			buf.append(", ");
			buf.append("hAlign=");
			buf.append(getHAlign());
			buf.append(", ");
			buf.append("indent=");
			buf.append(getIndent());
			buf.append(", ");
			buf.append("margin=");
			buf.append(getMargin());
			buf.append(", ");
			buf.append("avoidBreakingRows=");
			buf.append(getAvoidBreakingRows());
			buf.append(", ");
			buf.append("border=");
			buf.append(getBorder());
			buf.append(", ");
			buf.append("columns=");
			buf.append(getColumns());
			buf.append(", ");
			buf.append("normalHeader=");
			buf.append(tryGetNormalHeader());
			buf.append(", ");
			buf.append("normalFooter=");
			buf.append(tryGetNormalFooter());
			buf.append(", ");
			buf.append("pageHeader=");
			buf.append(tryGetPageHeader());
			buf.append(", ");
			buf.append("pageFooter=");
			buf.append(tryGetPageFooter());
			buf.append(", ");
			buf.append("addBorderThickness=");
			buf.append(getAddBorderThickness());
			buf.append(", ");
			buf.append("backgroundStyle=");
			buf.append(getBackgroundStyle());
			buf.append("}");
			return buf.ToString();
		}
		
		
		/// <summary>
		/// Computed on first call and then cached in hash, which is safe to keep because no field
		/// can change after construction. It stays consistent with eq only as long as each field
		/// type's GetHashCode agrees with its eq.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field's hash is added to its own constant and XORed into the running value,
				// so the same sub-value placed in different fields contributes differently.
				int h = TYPE_HASH;
				h ^= baseRef.GetHashCode() + 1558666418;
				h ^= hAlign.GetHashCode() + 1716318413;
				h ^= indent.GetHashCode() + 1786264060;
				h ^= margin.GetHashCode() + 1889193726;
				// A flag contributes one of two distinct constants instead of a hash, so true and
				// false change the result differently.
				h ^= avoidBreakingRows?- 799018559:799018558;
				h ^= border.GetHashCode() + 1587199356;
				h ^= columns.GetHashCode() + - 1453950835;
				// An absent optional field still XORs in its constant, which keeps a missing
				// header distinct from a header whose hash is zero.
				h ^= (normalHeader != null?normalHeader.GetHashCode() + 1388908452:1388908452);
				h ^= (normalFooter != null?normalFooter.GetHashCode() + 1341317810:1341317810);
				h ^= (pageHeader != null?pageHeader.GetHashCode() + - 1136596148:- 1136596148);
				h ^= (pageFooter != null?pageFooter.GetHashCode() + - 1184186790:- 1184186790);
				h ^= addBorderThickness?- 1606209769:1606209768;
				h ^= backgroundStyle.GetHashCode() + 881006035;
				// A result of zero would look like "not computed" to the cache test, so TYPE_HASH
				// is stored in its place. For example, if the XOR chain happened to produce 0, the
				// stored and returned value would be -1868496601.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Wraps a FieldTraverser bound to this instance so generic schema code can read its fields
		/// by index.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute()]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
			private RSGrid cst;
			
			/// <summary>
			/// Returns a traverser for the field at fieldIndex. Indices 0 to 12 are valid; any
			/// other index reaches SchemaException.err, which is thrown.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
				
				switch (fieldIndex)
				{
					
					case 0: 
						return cst.getBaseRef().traverser();
					
					case 1: 
						return cst.getHAlign().traverser();
					
					case 2: 
						return cst.getIndent().traverser();
					
					case 3: 
						return cst.getMargin().traverser();
					
					case 4: 
						// A bool has no traverser of its own, so the flag is wrapped in a
						// SimpleVal.
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(cst.getAvoidBreakingRows()));
					
					case 5: 
						return cst.getBorder().traverser();
					
					case 6: 
						return cst.getColumns().traverser();
					
					case 7: 
						// An absent optional field yields null instead of a traverser; callers
						// must check for null at indices 7 to 10.
						return cst.tryGetNormalHeader() == null?null:cst.tryGetNormalHeader().traverser();
					
					case 8: 
						return cst.tryGetNormalFooter() == null?null:cst.tryGetNormalFooter().traverser();
					
					case 9: 
						return cst.tryGetPageHeader() == null?null:cst.tryGetPageHeader().traverser();
					
					case 10: 
						return cst.tryGetPageFooter() == null?null:cst.tryGetPageFooter().traverser();
					
					case 11: 
						return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(cst.getAddBorderThickness()));
					
					case 12: 
						return cst.getBackgroundStyle().traverser();
					
					default: 
						throw schema.runtime.err.SchemaException.err();
					
				}
			}
			
			/// <summary>
			/// Reports whether a field equals its default. Only indices 1, 2, 3, 4, 11 and 12 can
			/// be true. Every other index returns false, including values outside 0 to 12, and
			/// unlike tryGetField this does not throw. For example, a grid whose hAlign is eq to
			/// the createCenter value reports true for index 1.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				const bool DEFAULT_AVOIDBREAKINGROWS_VALUE = true;
				const bool DEFAULT_ADDBORDERTHICKNESS_VALUE = false;
				
				switch (fieldIndex)
				{
					
					case 1: 
						// If the default constant were null, the field would count as default only
						// when it too was null; otherwise the constant's eq decides.
						return DEFAULT_HALIGN_VALUE == null?cst.getHAlign() == null:DEFAULT_HALIGN_VALUE.eq(cst.getHAlign());
					
					case 2: 
						return DEFAULT_INDENT_VALUE == null?cst.getIndent() == null:DEFAULT_INDENT_VALUE.eq(cst.getIndent());
					
					case 3: 
						return DEFAULT_MARGIN_VALUE == null?cst.getMargin() == null:DEFAULT_MARGIN_VALUE.eq(cst.getMargin());
					
					case 4: 
						return (DEFAULT_AVOIDBREAKINGROWS_VALUE == cst.getAvoidBreakingRows());
					
					case 11: 
						return (DEFAULT_ADDBORDERTHICKNESS_VALUE == cst.getAddBorderThickness());
					
					case 12: 
						return DEFAULT_BACKGROUNDSTYLE_VALUE == null?cst.getBackgroundStyle() == null:DEFAULT_BACKGROUNDSTYLE_VALUE.eq(cst.getBackgroundStyle());
					
					default: 
						return false;
					
				}
			}
			
			/// <summary>
			/// The traverser keeps a reference to the grid, not a copy; this is enough because the
			/// grid cannot change.
			/// </summary>
			public FieldTraverser(RSGrid cst)
			{
				this.cst = cst;
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		/// <summary>
		/// Returns a fresh builder with no field started. It is driven field by field through
		/// asUntyped and then finished with dispose.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RSGrid.Constr constructor()
		{
			return new Constr();
		}
		
		/// <summary>
		/// Builder state for an RSGrid. next counts the fields started or skipped so far. Each
		/// field has a sub-builder (OrNull) while it is in progress and a Val slot once it is
		/// resolved. isDone records that all thirteen fields have been handled.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				next = 0;
				isDone = false;
				baseRefConstrOrNull = null;
				hAlignConstrOrNull = null;
				indentConstrOrNull = null;
				marginConstrOrNull = null;
				avoidBreakingRowsConstrOrNull = null;
				borderConstrOrNull = null;
				columnsConstrOrNull = null;
				normalHeaderConstrOrNull = null;
				normalFooterConstrOrNull = null;
				pageHeaderConstrOrNull = null;
				pageFooterConstrOrNull = null;
				addBorderThicknessConstrOrNull = null;
				backgroundStyleConstrOrNull = null;
			}
			
			/// <summary>
			/// Index of the next field to start. After the last field it equals 13, which done
			/// requires.
			/// </summary>
			private int next;
			
			private bool isDone;
			
			private IterRef.Constr baseRefConstrOrNull;
			
			private RSHAlign.Constr hAlignConstrOrNull;
			
			private Length.Constr indentConstrOrNull;
			
			private RSMargin.Constr marginConstrOrNull;
			
			/// <summary>
			/// Flags are gathered through a SimpleConstr whose result is converted with asBool when
			/// the field is resolved.
			/// </summary>
			private schema.runtime.accessors.constructors.SimpleConstr avoidBreakingRowsConstrOrNull;
			
			private RSGridBorder.Constr borderConstrOrNull;
			
			private RSGridColumns.Constr columnsConstrOrNull;
			
			private RSGridHeader.Constr normalHeaderConstrOrNull;
			
			private RSGridHeader.Constr normalFooterConstrOrNull;
			
			private RSGridPageHeader.Constr pageHeaderConstrOrNull;
			
			private RSGridPageHeader.Constr pageFooterConstrOrNull;
			
			private schema.runtime.accessors.constructors.SimpleConstr addBorderThicknessConstrOrNull;
			
			private genrap.fileformat.types.document.BackgroundStyle.Constr backgroundStyleConstrOrNull;
			
			/// <summary>
			/// Resolved values waiting for create. A Val that was never resolved keeps null or
			/// false, and create then catches a missing required reference.
			/// </summary>
			private IterRef baseRefVal;
			
			private RSHAlign hAlignVal;
			
			private Length indentVal;
			
			private RSMargin marginVal;
			
			private bool avoidBreakingRowsVal;
			
			private RSGridBorder borderVal;
			
			private RSGridColumns columnsVal;
			
			private RSGridHeader normalHeaderVal;
			
			private RSGridHeader normalFooterVal;
			
			private RSGridPageHeader pageHeaderVal;
			
			private RSGridPageHeader pageFooterVal;
			
			private bool addBorderThicknessVal;
			
			private genrap.fileformat.types.document.BackgroundStyle backgroundStyleVal;
			
			
			/// <summary>
			/// Each call wraps a new FieldConstr, but every FieldConstr points back to this same
			/// builder, so all progress lives in the Constr fields.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this));
			}
			
			
			/// <summary>
			/// Requires done to have been called. It passes the resolved values to create, which
			/// checks the required fields again. isDone is not cleared, so a second call builds
			/// another grid from the same values.
			/// </summary>
			public virtual RSGrid dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return RSGrid.create(baseRefVal, hAlignVal, indentVal, marginVal, avoidBreakingRowsVal, borderVal, columnsVal, normalHeaderVal, normalFooterVal, pageHeaderVal, pageFooterVal, addBorderThicknessVal, backgroundStyleVal);
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute()]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
				private RSGrid.Constr csr;
				
				/// <summary>
				/// Resolves the field started by the previous step, at index next - 1. At next 0
				/// nothing has been started, so nothing happens. Clearing each sub-builder after
				/// use stops it from being disposed twice.
				/// </summary>
				private void disposePrevious()
				{
					switch (csr.next - 1)
					{
						
						case - 1: 
							break;
						
						case 0: 
							// baseRef, border and columns (indices 0, 5 and 6) have no skip path,
							// so their sub-builder must exist.
							schema.runtime.err.SchemaException.ensure(csr.baseRefConstrOrNull != null);
							csr.baseRefVal = csr.baseRefConstrOrNull.dispose();
							csr.baseRefConstrOrNull = null;
							break;
						
						case 1: 
							// A null sub-builder here means the field was skipped with
							// skipNextDefField, which has already stored the default in hAlignVal,
							// so that value is kept.
							if (csr.hAlignConstrOrNull != null)
							{
								csr.hAlignVal = csr.hAlignConstrOrNull.dispose();
								csr.hAlignConstrOrNull = null;
							}
							break;
						
						case 2: 
							if (csr.indentConstrOrNull != null)
							{
								csr.indentVal = csr.indentConstrOrNull.dispose();
								csr.indentConstrOrNull = null;
							}
							break;
						
						case 3: 
							if (csr.marginConstrOrNull != null)
							{
								csr.marginVal = csr.marginConstrOrNull.dispose();
								csr.marginConstrOrNull = null;
							}
							break;
						
						case 4: 
							if (csr.avoidBreakingRowsConstrOrNull != null)
							{
								// The simple builder's value is converted to a bool before it is
								// stored.
								csr.avoidBreakingRowsVal = csr.avoidBreakingRowsConstrOrNull.dispose().asBool();
								csr.avoidBreakingRowsConstrOrNull = null;
							}
							break;
						
						case 5: 
							schema.runtime.err.SchemaException.ensure(csr.borderConstrOrNull != null);
							csr.borderVal = csr.borderConstrOrNull.dispose();
							csr.borderConstrOrNull = null;
							break;
						
						case 6: 
							schema.runtime.err.SchemaException.ensure(csr.columnsConstrOrNull != null);
							csr.columnsVal = csr.columnsConstrOrNull.dispose();
							csr.columnsConstrOrNull = null;
							break;
						
						case 7: 
							// A null sub-builder here means skipNextOptField has already set
							// normalHeaderVal to null.
							if (csr.normalHeaderConstrOrNull != null)
							{
								csr.normalHeaderVal = csr.normalHeaderConstrOrNull.dispose();
								csr.normalHeaderConstrOrNull = null;
							}
							break;
						
						case 8: 
							if (csr.normalFooterConstrOrNull != null)
							{
								csr.normalFooterVal = csr.normalFooterConstrOrNull.dispose();
								csr.normalFooterConstrOrNull = null;
							}
							break;
						
						case 9: 
							if (csr.pageHeaderConstrOrNull != null)
							{
								csr.pageHeaderVal = csr.pageHeaderConstrOrNull.dispose();
								csr.pageHeaderConstrOrNull = null;
							}
							break;
						
						case 10: 
							if (csr.pageFooterConstrOrNull != null)
							{
								csr.pageFooterVal = csr.pageFooterConstrOrNull.dispose();
								csr.pageFooterConstrOrNull = null;
							}
							break;
						
						case 11: 
							if (csr.addBorderThicknessConstrOrNull != null)
							{
								csr.addBorderThicknessVal = csr.addBorderThicknessConstrOrNull.dispose().asBool();
								csr.addBorderThicknessConstrOrNull = null;
							}
							break;
						
						case 12: 
							if (csr.backgroundStyleConstrOrNull != null)
							{
								csr.backgroundStyleVal = csr.backgroundStyleConstrOrNull.dispose();
								csr.backgroundStyleConstrOrNull = null;
							}
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Resolves the previous field, then starts the field at index next and increments
				/// next. The caller must fill the returned sub-builder before the next call,
				/// because that call resolves it. For example, the first call returns an IterRef
				/// builder and sets next to 1; the second call turns that builder into baseRefVal
				/// and returns an RSHAlign builder.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
					FieldConstr _this = this;
					_this.disposePrevious();
					switch ((csr.next++))
					{
						
						case 0: 
							csr.baseRefConstrOrNull = IterRef.constructor();
							return csr.baseRefConstrOrNull.asUntyped();
						
						case 1: 
							csr.hAlignConstrOrNull = RSHAlign.constructor();
							return csr.hAlignConstrOrNull.asUntyped();
						
						case 2: 
							csr.indentConstrOrNull = Length.constructor();
							return csr.indentConstrOrNull.asUntyped();
						
						case 3: 
							csr.marginConstrOrNull = RSMargin.constructor();
							return csr.marginConstrOrNull.asUntyped();
						
						case 4: 
							// Flag fields get a generic SimpleConstr wrapped directly in
							// UntypedConstr, since a bool has no typed builder.
							csr.avoidBreakingRowsConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(csr.avoidBreakingRowsConstrOrNull);
						
						case 5: 
							csr.borderConstrOrNull = RSGridBorder.constructor();
							return csr.borderConstrOrNull.asUntyped();
						
						case 6: 
							csr.columnsConstrOrNull = RSGridColumns.constructor();
							return csr.columnsConstrOrNull.asUntyped();
						
						case 7: 
							csr.normalHeaderConstrOrNull = RSGridHeader.constructor();
							return csr.normalHeaderConstrOrNull.asUntyped();
						
						case 8: 
							csr.normalFooterConstrOrNull = RSGridHeader.constructor();
							return csr.normalFooterConstrOrNull.asUntyped();
						
						case 9: 
							csr.pageHeaderConstrOrNull = RSGridPageHeader.constructor();
							return csr.pageHeaderConstrOrNull.asUntyped();
						
						case 10: 
							csr.pageFooterConstrOrNull = RSGridPageHeader.constructor();
							return csr.pageFooterConstrOrNull.asUntyped();
						
						case 11: 
							csr.addBorderThicknessConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
							return new schema.runtime.accessors.constructors.UntypedConstr(csr.addBorderThicknessConstrOrNull);
						
						case 12: 
							csr.backgroundStyleConstrOrNull = genrap.fileformat.types.document.BackgroundStyle.constructor();
							return csr.backgroundStyleConstrOrNull.asUntyped();
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Skips one optional field, which is allowed only at indices 7 to 10, and records
				/// it as absent. The previous field is resolved first, as in nextFieldConstr.
				/// </summary>
				public virtual void  skipNextOptField()
				{
					FieldConstr _this = this;
					_this.disposePrevious();
					switch ((csr.next++))
					{
						
						case 7: 
							csr.normalHeaderVal = null;
							break;
						
						case 8: 
							csr.normalFooterVal = null;
							break;
						
						case 9: 
							csr.pageHeaderVal = null;
							break;
						
						case 10: 
							csr.pageFooterVal = null;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Skips a field that has a default, which is allowed only at indices 1, 2, 3, 4,
				/// 11 and 12, and stores the shared default instance directly, not a copy.
				/// </summary>
				public virtual void  skipNextDefField()
				{
					const bool DEFAULT_AVOIDBREAKINGROWS_VALUE = true;
					const bool DEFAULT_ADDBORDERTHICKNESS_VALUE = false;
					
					FieldConstr _this = this;
					_this.disposePrevious();
					switch ((csr.next++))
					{
						
						case 1: 
							csr.hAlignVal = DEFAULT_HALIGN_VALUE;
							break;
						
						case 2: 
							csr.indentVal = DEFAULT_INDENT_VALUE;
							break;
						
						case 3: 
							csr.marginVal = DEFAULT_MARGIN_VALUE;
							break;
						
						case 4: 
							csr.avoidBreakingRowsVal = DEFAULT_AVOIDBREAKINGROWS_VALUE;
							break;
						
						case 11: 
							csr.addBorderThicknessVal = DEFAULT_ADDBORDERTHICKNESS_VALUE;
							break;
						
						case 12: 
							csr.backgroundStyleVal = DEFAULT_BACKGROUNDSTYLE_VALUE;
							break;
						
						default: 
							throw schema.runtime.err.SchemaException.err();
						
					}
				}
				
				/// <summary>
				/// Requires that done has not already run and that all thirteen fields were started
				/// or skipped, so next is 13. It then resolves the last field, index 12, which no
				/// later step would resolve, and marks the builder done so dispose can run.
				/// </summary>
				public virtual void  done()
				{
					FieldConstr _this = this;
					schema.runtime.err.SchemaException.ensure(csr.isDone == false);
					schema.runtime.err.SchemaException.ensure(csr.next == 13);
					_this.disposePrevious();
					csr.isDone = true;
				}
				
				/// <summary>
				/// Binds to the builder whose state it advances; all counters and values live
				/// there.
				/// </summary>
				public FieldConstr(RSGrid.Constr csr)
				{
					this.csr = csr;
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
