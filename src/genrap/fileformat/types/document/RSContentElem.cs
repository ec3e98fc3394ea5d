/*
 * Represents one piece of document content as a tagged union whose tag and payload never change
 * after construction. An int variant from 0 to 7 selects paragraph, table, grid, iterator, chart,
 * vchart, page break or unknown, and an object field holds the payload for the first six. Factory
 * methods create or wrap the payload, the is/as pairs test the tag and cast the payload back, and
 * equality and a lazily cached hash compare tag and payload together. The nested Constr builds an
 * element step by step through VariantConstrAdapter: a variant is chosen once by name, its payload
 * is built through a sub-constructor, done() assembles the element, and dispose() hands it out.
 * VariantTraverserAdapter works the other way, reporting the same variant names and the payload's
 * own traverser.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using genrap.fileformat.types.@base;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
	
namespace genrap.fileformat.types.document 
{


	/// <summary>
	/// JVS FLAGS: (41)
	/// </summary>
	public class RSContentElem : ImmObject	{
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RSContentElem));
		
		/// <summary>
		/// JVS FLAGS: (25)
		/// </summary>
		public const System.String TYPE_NAME = "RSContentElem";
		
		/// <summary>
		/// Page breaks carry no payload, so one shared instance with variant 6 serves every
		/// createPageBr call, and the reference check in eq settles comparisons between them.
		/// </summary>
		private static readonly genrap.fileformat.types.document.RSContentElem CONST_PAGEBR = new genrap.fileformat.types.document.RSContentElem(6);
		
		/// <summary>
		/// Shared payloadless instance for variant 7, returned by every createUnknownVariant call.
		/// </summary>
		private static readonly genrap.fileformat.types.document.RSContentElem CONST_UNKNOWNVARIANT = new genrap.fileformat.types.document.RSContentElem(7);
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		private const System.Int32 TYPE_HASH = 817998503;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed. GetHashCode fills it on first use and never
		/// stores 0, so later calls reuse the stored value.
		/// </summary>
		private System.Int32 hash;
		
		// Variant packing.
		
		/// <summary>
		/// JVS FLAGS: (2)
		/// </summary>
		private readonly System.Int32 variant;
		
		/// <summary>
		/// JVS FLAGS: (2)
		/// </summary>
		private readonly System.Object value;
		
		// Constructors.
		
		/// <summary>
		/// JVS FLAGS: (2)
		/// </summary>
		private RSContentElem(System.Int32 variant) : base()
		{
			// Payloadless form, used only for the two shared constants with variants 6 and 7. The
			// value stays null, and eq and GetHashCode handle that null explicitly.
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// JVS FLAGS: (2)
		/// </summary>
		private RSContentElem(System.Int32 variant, System.Object value) : base()
		{
			this.hash = 0;
			// Payload variants must carry a non-null value, because the as... casts and the
			// payload-based ToString and traverser read it. A null passed to any create method is
			// rejected here, before the object exists.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		/// <summary>
		/// The variant numbers fixed by these factories (0 par through 5 vchart, then 6 and 7 for
		/// the constants) are the same numbers tested by the is... methods and switched on in
		/// Constr's done. Changing one means changing all three places.
		/// </summary>
		public static genrap.fileformat.types.document.RSContentElem createPar(genrap.fileformat.types.document.RSPar value)
		{
			return new genrap.fileformat.types.document.RSContentElem(0, value);
		}
		
		public static genrap.fileformat.types.document.RSContentElem createTable(genrap.fileformat.types.document.RSTable value)
		{
			return new genrap.fileformat.types.document.RSContentElem(1, value);
		}
		
		public static genrap.fileformat.types.document.RSContentElem createGrid(genrap.fileformat.types.document.RSGrid value)
		{
			return new genrap.fileformat.types.document.RSContentElem(2, value);
		}
		
		public static genrap.fileformat.types.document.RSContentElem createIter(genrap.fileformat.types.document.RSIter value)
		{
			return new genrap.fileformat.types.document.RSContentElem(3, value);
		}
		
		public static genrap.fileformat.types.document.RSContentElem createChart(genrap.fileformat.types.document.RSChart value)
		{
			return new genrap.fileformat.types.document.RSContentElem(4, value);
		}
		
		public static genrap.fileformat.types.document.RSContentElem createVchart(genrap.fileformat.types.document.RSVChart value)
		{
			return new genrap.fileformat.types.document.RSContentElem(5, value);
		}
		
		/// <summary>
		/// Returns the shared constant instead of allocating, so all page breaks are the same
		/// object.
		/// </summary>
		public static genrap.fileformat.types.document.RSContentElem createPageBr()
		{
			return genrap.fileformat.types.document.RSContentElem.CONST_PAGEBR;
		}
		
		public static genrap.fileformat.types.document.RSContentElem createUnknownVariant()
		{
			return genrap.fileformat.types.document.RSContentElem.CONST_UNKNOWNVARIANT;
		}
		
		/// <summary>
		/// Each mk... method builds the payload with its own create method and wraps it in one
		/// step. mkPar is the same as createPar(RSPar.create(...)) with the arguments passed
		/// through in the same order.
		/// </summary>
		public static genrap.fileformat.types.document.RSContentElem mkPar(genrap.fileformat.types.document.RSFont font, genrap.fileformat.types.document.RSHTabPosArray hTabPos, genrap.fileformat.types.document.RSMargin marginDeprecated, genrap.fileformat.types.document.RSMargin margin, genrap.fileformat.types.document.RSParBorder border, genrap.fileformat.types.document.RSTextAlign align, genrap.fileformat.types.document.RSDirection direction, genrap.fileformat.types.document.RSLineSpacing lineSpacing, genrap.fileformat.types.document.RSTextIndent indent, genrap.fileformat.types.document.RSParElems elems, System.Boolean addBorderThickness, genrap.fileformat.types.document.BackgroundStyle backgroundStyle)
		{
			return genrap.fileformat.types.document.RSContentElem.createPar(genrap.fileformat.types.document.RSPar.create(font, hTabPos, marginDeprecated, margin, border, align, direction, lineSpacing, indent, elems, addBorderThickness, backgroundStyle));
		}
		
		/// <summary>
		/// Same create-then-wrap pattern for tables; the argument order must match RSTable.create.
		/// </summary>
		public static genrap.fileformat.types.document.RSContentElem mkTable(genrap.fileformat.types.document.RSHAlign hAlign, genrap.fileformat.types.@base.Length indent, genrap.fileformat.types.document.RSMargin margin, genrap.fileformat.types.document.RSBorderLinesArray horizBorders, genrap.fileformat.types.document.RSBorderLinesArray vertBorders, genrap.fileformat.types.document.RSTableCols cols, genrap.fileformat.types.document.RSTableRows rows, System.Boolean addBorderThickness, genrap.fileformat.types.document.BackgroundStyle backgroundStyle)
		{
			return genrap.fileformat.types.document.RSContentElem.createTable(genrap.fileformat.types.document.RSTable.create(hAlign, indent, margin, horizBorders, vertBorders, cols, rows, addBorderThickness, backgroundStyle));
		}
		
		public static genrap.fileformat.types.document.RSContentElem mkGrid(genrap.fileformat.types.document.IterRef baseRef, genrap.fileformat.types.document.RSHAlign hAlign, genrap.fileformat.types.@base.Length indent, genrap.fileformat.types.document.RSMargin margin, System.Boolean avoidBreakingRows, genrap.fileformat.types.document.RSGridBorder border, genrap.fileformat.types.document.RSGridColumns columns, genrap.fileformat.types.document.RSGridHeader normalHeaderOrNull, genrap.fileformat.types.document.RSGridHeader normalFooterOrNull, genrap.fileformat.types.document.RSGridPageHeader pageHeaderOrNull, genrap.fileformat.types.document.RSGridPageHeader pageFooterOrNull, System.Boolean addBorderThickness, genrap.fileformat.types.document.BackgroundStyle backgroundStyle)
		{
			return genrap.fileformat.types.document.RSContentElem.createGrid(genrap.fileformat.types.document.RSGrid.create(baseRef, hAlign, indent, margin, avoidBreakingRows, border, columns, normalHeaderOrNull, normalFooterOrNull, pageHeaderOrNull, pageFooterOrNull, addBorderThickness, backgroundStyle));
		}
		
		public static genrap.fileformat.types.document.RSContentElem mkIter(genrap.fileformat.types.document.IterRef baseRef, genrap.fileformat.types.document.RSContent content, genrap.fileformat.types.document.RSIterHeaders headers)
		{
			return genrap.fileformat.types.document.RSContentElem.createIter(genrap.fileformat.types.document.RSIter.create(baseRef, content, headers));
		}
		
		public static genrap.fileformat.types.document.RSContentElem mkChart(System.String title, System.Int32 width, System.Int32 height, genrap.fileformat.types.document.RSChartType type, genrap.fileformat.types.document.IterRef baseRef, genrap.fileformat.types.document.RSChartSerieArray series, genrap.fileformat.types.document.RSChartLabels xLabels, genrap.fileformat.types.document.ExprFormat yLabels, genrap.fileformat.types.document.RSChartTitle extendedTitle, genrap.fileformat.types.document.RSChartBackground background, genrap.fileformat.types.document.RSChartLegend legend, genrap.fileformat.types.document.RSChartAxes axes, genrap.fileformat.types.@base.Length widthLength, genrap.fileformat.types.@base.Length heightLength, genrap.fileformat.types.document.RSValueRange valueRange, System.Boolean labelsVisible, genrap.fileformat.types.document.RSHAlign hAlign, genrap.fileformat.types.@base.Length indentLength)
		{
			return genrap.fileformat.types.document.RSContentElem.createChart(genrap.fileformat.types.document.RSChart.create(title, width, height, type, baseRef, series, xLabels, yLabels, extendedTitle, background, legend, axes, widthLength, heightLength, valueRange, labelsVisible, hAlign, indentLength));
		}
		
		public static genrap.fileformat.types.document.RSContentElem mkVchart(genrap.fileformat.types.document.RSVChartTitle title, genrap.fileformat.types.@base.Length width, genrap.fileformat.types.@base.Length height, genrap.fileformat.types.document.RSChartType type, genrap.fileformat.types.document.IterRef baseRef, genrap.fileformat.types.document.RSVChartSerieArray series, genrap.fileformat.types.document.RSVChartLabels xLabels, genrap.fileformat.types.document.RSVChartModifierArray modifiers, genrap.fileformat.types.document.RSAreaFill background, genrap.fileformat.types.document.RSVChartDataArea dataArea, genrap.fileformat.types.document.RSVChartLegend legend, genrap.fileformat.types.document.RSVChartAxes axes, genrap.fileformat.types.document.RSVRange valueRange, System.Boolean autoscale, System.Boolean is3D, genrap.fileformat.types.document.ChartDataSizeLimit limit, System.Boolean rotation, genrap.fileformat.types.document.RSVGridWall vGridWall, genrap.fileformat.types.document.RSVGridWall hGridWall, genrap.fileformat.types.document.RSHAlign hAlign, genrap.fileformat.types.@base.Length indent, genrap.fileformat.types.document.ExprFormat yLabels)
		{
			return genrap.fileformat.types.document.RSContentElem.createVchart(genrap.fileformat.types.document.RSVChart.create(title, width, height, type, baseRef, series, xLabels, modifiers, background, dataArea, legend, axes, valueRange, autoscale, is3D, limit, rotation, vGridWall, hGridWall, hAlign, indent, yLabels));
		}
		
		// Test & Cast & Match.
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean isPar()
		{
			// Tag tests compare only the variant number, never the payload.
			return this.variant == 0;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSPar asPar()
		{
			// Each as... accessor checks the tag first, so asking a table element for a paragraph
			// is rejected here rather than failing in the cast below.
			SchemaException.ensure(this.isPar());
			return ((genrap.fileformat.types.document.RSPar) this.value);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean isTable()
		{
			return this.variant == 1;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSTable asTable()
		{
			SchemaException.ensure(this.isTable());
			return ((genrap.fileformat.types.document.RSTable) this.value);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean isGrid()
		{
			return this.variant == 2;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSGrid asGrid()
		{
			SchemaException.ensure(this.isGrid());
			return ((genrap.fileformat.types.document.RSGrid) this.value);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean isIter()
		{
			return this.variant == 3;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSIter asIter()
		{
			SchemaException.ensure(this.isIter());
			return ((genrap.fileformat.types.document.RSIter) this.value);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean isChart()
		{
			return this.variant == 4;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSChart asChart()
		{
			SchemaException.ensure(this.isChart());
			return ((genrap.fileformat.types.document.RSChart) this.value);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean isVchart()
		{
			return this.variant == 5;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual genrap.fileformat.types.document.RSVChart asVchart()
		{
			SchemaException.ensure(this.isVchart());
			return ((genrap.fileformat.types.document.RSVChart) this.value);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean isPageBr()
		{
			// Page break and unknown have no as... accessor because they carry no payload.
			return this.variant == 6;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean isUnknownVariant()
		{
			return this.variant == 7;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual void match()
		{
			// Tests all eight variants and does nothing for any of them. Only a variant number
			// outside 0..7 reaches the Err.errM throw, and no factory in this class produces such
			// a number.
			if (this.isPar()) ;
			else if (this.isTable()) ;
			else if (this.isGrid()) ;
			else if (this.isIter()) ;
			else if (this.isChart()) ;
			else if (this.isVchart()) ;
			else if (this.isPageBr()) ;
			else if (this.isUnknownVariant()) ;
			else throw Err.errM(this);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual void matchUnpack()
		{
			// Works like match, but for payload variants it also runs the matching as... accessor
			// and discards the result. This exercises the tag check and cast on the stored value.
			if (this.isPar()) // unpack returned value.
			{
				this.asPar();
			}
			else if (this.isTable()) // unpack returned value.
			{
				this.asTable();
			}
			else if (this.isGrid()) // unpack returned value.
			{
				this.asGrid();
			}
			else if (this.isIter()) // unpack returned value.
			{
				this.asIter();
			}
			else if (this.isChart()) // unpack returned value.
			{
				this.asChart();
			}
			else if (this.isVchart()) // unpack returned value.
			{
				this.asVchart();
			}
			else if (this.isPageBr()) ;
			else if (this.isUnknownVariant()) ;
			else throw Err.errM(this);
		}
		
		// java.lang.Object interface.
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public override System.String ToString()
		{
			// Payload variants are rendered as name(payload), for example par(...) using the
			// paragraph's own string form. The two payloadless variants are rendered as bare
			// names. These names match the ones used by getVariantName and the Constr pick
			// methods.
			if (this.isPar())
			{
				return new StringBuffer().append("par(").append(this.asPar()).append(")").ToString();
			}
			else if (this.isTable())
			{
				return new StringBuffer().append("table(").append(this.asTable()).append(")").ToString();
			}
			else if (this.isGrid())
			{
				return new StringBuffer().append("grid(").append(this.asGrid()).append(")").ToString();
			}
			else if (this.isIter())
			{
				return new StringBuffer().append("iter(").append(this.asIter()).append(")").ToString();
			}
			else if (this.isChart())
			{
				return new StringBuffer().append("chart(").append(this.asChart()).append(")").ToString();
			}
			else if (this.isVchart())
			{
				return new StringBuffer().append("vchart(").append(this.asVchart()).append(")").ToString();
			}
			else if (this.isPageBr())
				return "pageBr";
			else if (this.isUnknownVariant())
				return "unknownVariant";
			else
				throw SchemaException.err();
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual System.Boolean eq(genrap.fileformat.types.document.RSContentElem obj)
		{
			// A null argument is never equal.
			if (obj == null)
				return false;
			
			// Identical references return at once, which covers the shared page-break and unknown
			// instances.
			if (((System.Object) this) == ((System.Object) obj))
				return true;
			
			// Different tags are never equal, even if the payloads would compare equal. With equal
			// tags, two null payloads are equal, one null and one non-null are not, and otherwise
			// the payload's Equals decides.
			if (this.variant == obj.variant)
			{
				// Variant 'value' field can equal null;
				// do not put it as a second disjunct.
				if (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)))
					return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			// Accepts only RSContentElem instances and delegates to eq, so Equals and eq agree.
			return obj is RSContentElem && this.eq((genrap.fileformat.types.document.RSContentElem) obj);
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			// A stored 0 means the hash has not been computed; see the fallback below.
			if (this.hash == 0)
			{
				// The seed depends on the tag alone. Variant 0 gives 1601, variant 1 gives
				// 1*(1-79)+1601 = 1523, and variant 6 gives 6*(-73)+1601 = 1163, so the tags 0..7
				// start from different seeds.
				System.Int32 hash = this.variant * (this.variant - 79) + 1601;
				// Payload variants mix in the payload's hash: a string payload goes through
				// StringImpl.hashCode, and any other object goes through ObjectImpl.hashCode.
				if (this.value != null)
				{
					System.Object valueObj = this.value;
					if (valueObj is System.String)
						hash ^= StringImpl.hashCode((System.String) valueObj);
					else
						hash ^= ObjectImpl.hashCode(valueObj);
				}
				else
				{
					// Payloadless variants mix in TYPE_HASH instead; for example, a page break
					// hashes to 1163 XOR TYPE_HASH.
					hash ^= genrap.fileformat.types.document.RSContentElem.TYPE_HASH;
					
				}
				// If the mix comes out as 0, TYPE_HASH is stored instead. This keeps 0 free as the
				// not-computed marker, so the value is not recomputed on every call.
				this.hash = hash == 0 ? genrap.fileformat.types.document.RSContentElem.TYPE_HASH : hash;
			}
			
			return this.hash;
		}
		
		/// <summary>
		/// JVS FLAGS: (4)
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			// Wraps this element in a variant traverser. The adapter keeps a reference to this
			// element and reads its tag on each call.
			return new schema.runtime.accessors.traversers.SchemaTraverser(new genrap.fileformat.types.document.RSContentElem.VariantTraverserAdapter(this));
		}
		
		/// <summary>
		/// JVS FLAGS: (25)
		/// </summary>
		public static genrap.fileformat.types.document.RSContentElem.Constr constructor()
		{
			// Each call returns a fresh builder with nothing chosen. A builder serves one element
			// only, since its variant can be picked just once.
			return new genrap.fileformat.types.document.RSContentElem.Constr();
		}
		
		/// <summary>
		/// JVS FLAGS: (4227077)
		/// </summary>
		/// <exception cref="java.lang.CloneNotSupportedException"/>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		// Constructor.
		
		/// <summary>
		/// JVS FLAGS: (41)
		/// </summary>
		public class Constr
		{
			/// <summary>
			/// JVS FLAGS: (2)
			/// </summary>
			public Constr() : base()
			{
				// A new builder has no variant chosen (chosen is -1), no sub-builder and no
				// result. At most one of the six sub-builder fields is ever set, and only for a
				// payload variant.
				this.parConstr = null;
				this.tableConstr = null;
				this.gridConstr = null;
				this.iterConstr = null;
				this.chartConstr = null;
				this.vchartConstr = null;
				this.chosen = -1;
				this.resultOrNull = null;
			}
			
			/// <summary>
			/// Only the field matching chosen is ever non-null, and done reads just that one.
			/// </summary>
			private genrap.fileformat.types.document.RSPar.Constr parConstr;
			
			private genrap.fileformat.types.document.RSTable.Constr tableConstr;
			
			private genrap.fileformat.types.document.RSGrid.Constr gridConstr;
			
			private genrap.fileformat.types.document.RSIter.Constr iterConstr;
			
			private genrap.fileformat.types.document.RSChart.Constr chartConstr;
			
			private genrap.fileformat.types.document.RSVChart.Constr vchartConstr;
			
			/// <summary>
			/// Stays -1 until a variant is picked, then holds 0..7 with the same numbering as
			/// RSContentElem.variant. The ensure checks in both pick methods refuse a second pick.
			/// </summary>
			private System.Int32 chosen;
			
			/// <summary>
			/// Set once by done. dispose hands it out and fails while it is still null.
			/// </summary>
			private genrap.fileformat.types.document.RSContentElem resultOrNull;
			
			/// <summary>
			/// JVS FLAGS: (4)
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				// Exposes this builder to generic schema code. The adapter writes back into this
				// instance, so all progress lands in these fields.
				return new schema.runtime.accessors.constructors.UntypedConstr(new genrap.fileformat.types.document.RSContentElem.Constr.VariantConstrAdapter(this));
			}
			
			/// <summary>
			/// JVS FLAGS: (4)
			/// </summary>
			public virtual genrap.fileformat.types.document.RSContentElem dispose()
			{
				// dispose is rejected if it runs before done, or after a done that threw and left
				// no result.
				SchemaException.ensure(this.resultOrNull != null);
				return this.resultOrNull;
			}
			
			/// <summary>
			/// JVS FLAGS: (4227077)
			/// </summary>
			/// <exception cref="java.lang.CloneNotSupportedException"/>
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			/// <summary>
			/// JVS FLAGS: (4227073)
			/// </summary>
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			// Subobject constructor.
			
			/// <summary>
			/// JVS FLAGS: (32)
			/// </summary>
			[Inner]
			public class VariantConstrAdapter : schema.runtime.accessors.constructors.VariantConstr
			{
				/// <summary>
				/// Picks a payload variant by its schema name and returns the untyped view of a new
				/// payload builder, which the caller fills before calling done. For example,
				/// "table" sets chosen to 1 and creates an RSTable builder. Any other name,
				/// including "pageBr" and "unknownVariant", is rejected here.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(System.String variantName)
				{
					// A builder holds one variant, so a second call to either pick method fails
					// here.
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, "par"))
					{
						this.owner.chosen = 0;
						this.owner.parConstr = genrap.fileformat.types.document.RSPar.constructor();
						return this.owner.parConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "table"))
					{
						this.owner.chosen = 1;
						this.owner.tableConstr = genrap.fileformat.types.document.RSTable.constructor();
						return this.owner.tableConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "grid"))
					{
						this.owner.chosen = 2;
						this.owner.gridConstr = genrap.fileformat.types.document.RSGrid.constructor();
						return this.owner.gridConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "iter"))
					{
						this.owner.chosen = 3;
						this.owner.iterConstr = genrap.fileformat.types.document.RSIter.constructor();
						return this.owner.iterConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "chart"))
					{
						this.owner.chosen = 4;
						this.owner.chartConstr = genrap.fileformat.types.document.RSChart.constructor();
						return this.owner.chartConstr.asUntyped();
					}
					else if (StringImpl.equals(variantName, "vchart"))
					{
						this.owner.chosen = 5;
						this.owner.vchartConstr = genrap.fileformat.types.document.RSVChart.constructor();
						return this.owner.vchartConstr.asUntyped();
					}
					else
						throw SchemaException.err();
				}
				
				/// <summary>
				/// Picks one of the two payloadless variants by name, after which nothing more is
				/// needed before done. Payload variant names are rejected here and must go through
				/// typedVariantConstr.
				/// </summary>
				public virtual void untypedVariantConstr(System.String variantName)
				{
					SchemaException.ensure(this.owner.chosen == -1);
					if (StringImpl.equals(variantName, "pageBr"))
					{
						this.owner.chosen = 6;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						this.owner.chosen = 7;
					}
					else
						throw SchemaException.err();
				}
				
				/// <summary>
				/// Builds the result from the picked variant. Payload variants take the finished
				/// payload from their sub-builder's dispose and wrap it with the matching create
				/// method; payloadless variants get the shared constant.
				/// </summary>
				public virtual void done()
				{
					// done may succeed only once per builder.
					SchemaException.ensure(this.owner.resultOrNull == null);
					switch (this.owner.chosen)
					{
						
						// The payload comes from the sub-builder's dispose, so any failure there
						// propagates out of done and leaves resultOrNull null.
						case 0:  this.owner.resultOrNull = genrap.fileformat.types.document.RSContentElem.createPar(this.owner.parConstr.dispose()); break;
						
						case 1:  this.owner.resultOrNull = genrap.fileformat.types.document.RSContentElem.createTable(this.owner.tableConstr.dispose()); break;
						
						case 2:  this.owner.resultOrNull = genrap.fileformat.types.document.RSContentElem.createGrid(this.owner.gridConstr.dispose()); break;
						
						case 3:  this.owner.resultOrNull = genrap.fileformat.types.document.RSContentElem.createIter(this.owner.iterConstr.dispose()); break;
						
						case 4:  this.owner.resultOrNull = genrap.fileformat.types.document.RSContentElem.createChart(this.owner.chartConstr.dispose()); break;
						
						case 5:  this.owner.resultOrNull = genrap.fileformat.types.document.RSContentElem.createVchart(this.owner.vchartConstr.dispose()); break;
						
						case 6:  this.owner.resultOrNull = genrap.fileformat.types.document.RSContentElem.createPageBr(); break;
						
						case 7:  this.owner.resultOrNull = genrap.fileformat.types.document.RSContentElem.createUnknownVariant(); break;
						
						// Reached when done runs before any variant was picked, while chosen is
						// still -1.
						default: 
							throw SchemaException.err();
					}
				}
				
				/// <summary>
				/// JVS FLAGS: (32770)
				/// </summary>
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private readonly genrap.fileformat.types.document.RSContentElem.Constr owner;
				
				public VariantConstrAdapter(genrap.fileformat.types.document.RSContentElem.Constr owner)
					: base()
				{
					// Every adapter method reads and writes the builder's state through owner.
					this.owner = owner;
					if (owner == null)
						ObjectImpl.getClass(owner);
				}
				
				/// <summary>
				/// JVS FLAGS: (4227077)
				/// </summary>
				/// <exception cref="java.lang.CloneNotSupportedException"/>
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				/// <summary>
				/// JVS FLAGS: (4227073)
				/// </summary>
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		// End constructor.

		/// <summary>
		/// JVS FLAGS: (32)
		/// </summary>
		[Inner]
		public class VariantTraverserAdapter : VariantTraverser
		{
			/// <summary>
			/// Payload variants return the payload's own traverser, so traversal descends into it.
			/// Page break and unknown return null because they have nothing below them.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
				if (this.elem.isPar()) // unpack returned value.
				{
					return this.elem.asPar().traverser();
				}
				else if (this.elem.isTable()) // unpack returned value.
				{
					return this.elem.asTable().traverser();
				}
				else if (this.elem.isGrid()) // unpack returned value.
				{
					return this.elem.asGrid().traverser();
				}
				else if (this.elem.isIter()) // unpack returned value.
				{
					return this.elem.asIter().traverser();
				}
				else if (this.elem.isChart()) // unpack returned value.
				{
					return this.elem.asChart().traverser();
				}
				else if (this.elem.isVchart()) // unpack returned value.
				{
					return this.elem.asVchart().traverser();
				}
				else if (this.elem.isPageBr())
					return null;
				else if (this.elem.isUnknownVariant())
					return null;
				else
					throw SchemaException.err();
			}
			
			/// <summary>
			/// The names returned here are exactly those accepted by typedVariantConstr and
			/// untypedVariantConstr, so a traversed element can be rebuilt through Constr.
			/// </summary>
			public virtual System.String getVariantName()
			{
				if (this.elem.isPar())
				{
					return "par";
				}
				else if (this.elem.isTable())
				{
					return "table";
				}
				else if (this.elem.isGrid())
				{
					return "grid";
				}
				else if (this.elem.isIter())
				{
					return "iter";
				}
				else if (this.elem.isChart())
				{
					return "chart";
				}
				else if (this.elem.isVchart())
				{
					return "vchart";
				}
				else if (this.elem.isPageBr())
				{
					return "pageBr";
				}
				else if (this.elem.isUnknownVariant())
				{
					return "unknownVariant";
				}
				else
					throw SchemaException.err();
			}
			
			/// <summary>
			/// JVS FLAGS: (32770)
			/// </summary>
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private readonly genrap.fileformat.types.document.RSContentElem elem;
			
			public VariantTraverserAdapter(genrap.fileformat.types.document.RSContentElem elem)
				: base()
			{
				// Holds the element being traversed; its tag is read again on each call rather
				// than cached.
				this.elem = elem;
				if (elem == null)
					ObjectImpl.getClass(elem);
			}
			
			/// <summary>
			/// JVS FLAGS: (4227077)
			/// </summary>
			/// <exception cref="java.lang.CloneNotSupportedException"/>
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			/// <summary>
			/// JVS FLAGS: (4227073)
			/// </summary>
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
