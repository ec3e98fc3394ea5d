/*
 * ChartAction is an immutable tagged value with forty-four payload-free variants. Each variant is
 * held as a private integer tag from 0 to 43 and backed by one shared static instance that the
 * create* factories hand out. The is* predicates test that tag, and ToString, match and the nested
 * traverser all dispatch through those predicates in the same fixed order. The nested Constr
 * builder goes the other way, from a variant name to an instance: a caller gets it from
 * constructor(), names one variant through asUntyped().untypedVariantConstr, calls done, then
 * reads the result with dispose. The name strings in ToString, the builder and the traverser are
 * one identical set, so adding or renumbering a variant means changing the tag constants, the
 * predicates and all three name lists together.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
namespace genrap.fileformat.ui
{
	/// <summary>
	/// Instances carry only the variant tag, which is readonly and set once by the private
	/// constructor, so a value never changes after creation and the shared constants below can be
	/// handed to any caller.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChartAction : ImmObject
	{
		/// <summary>
		/// Schema object obtained from Schema.compiledSchema() when the type is initialised;
		/// nothing else in this class reads it.
		/// </summary>
		public static readonly Schema SCHEMA = schema.runtime.types.Schema.compiledSchema();
		public const string TYPE_NAME = "ChartAction";
		/// <summary>
		/// Not referenced by name in this class, but GetHashCode XORs with the same literal value,
		/// so the two must be changed together.
		/// </summary>
		private const int TYPE_HASH = 315362196;
		/// <summary>
		/// One shared instance per variant. The integer passed in is the tag that the is*
		/// predicates, the builder's chosen index and the done switch all compare against, so each
		/// number must stay matched to the same variant in all of those places.
		/// </summary>
		private static readonly ChartAction CONST_CHARTINTOGRID = new ChartAction(0);
		private static readonly ChartAction CONST_GRIDINTOCHART = new ChartAction(1);
		private static readonly ChartAction CONST_CREATE = new ChartAction(2);
		private static readonly ChartAction CONST_INSERT = new ChartAction(3);
		private static readonly ChartAction CONST_DELETECHARTELEM = new ChartAction(4);
		private static readonly ChartAction CONST_DELETEXAXIS = new ChartAction(5);
		private static readonly ChartAction CONST_DELETEYAXIS = new ChartAction(6);
		private static readonly ChartAction CONST_DELETEBACKGROUND = new ChartAction(7);
		private static readonly ChartAction CONST_DELETEDATAAREA = new ChartAction(8);
		private static readonly ChartAction CONST_DELETEHGRID = new ChartAction(9);
		private static readonly ChartAction CONST_DELETEHGRIDWALL = new ChartAction(10);
		private static readonly ChartAction CONST_DELETELEGEND = new ChartAction(11);
		private static readonly ChartAction CONST_DELETETITLE = new ChartAction(12);
		private static readonly ChartAction CONST_DELETEVGRID = new ChartAction(13);
		private static readonly ChartAction CONST_DELETEVGRIDWALL = new ChartAction(14);
		private static readonly ChartAction CONST_DELETEXLABEL = new ChartAction(15);
		private static readonly ChartAction CONST_DELETEYLABEL = new ChartAction(16);
		private static readonly ChartAction CONST_EDITXAXIS = new ChartAction(17);
		private static readonly ChartAction CONST_EDITYAXIS = new ChartAction(18);
		private static readonly ChartAction CONST_EDITBACKGROUND = new ChartAction(19);
		private static readonly ChartAction CONST_EDITCONDSEL = new ChartAction(20);
		private static readonly ChartAction CONST_EDITDATA = new ChartAction(21);
		private static readonly ChartAction CONST_EDITDATAAREA = new ChartAction(22);
		private static readonly ChartAction CONST_EDITFORMATTING = new ChartAction(23);
		private static readonly ChartAction CONST_EDITHGRID = new ChartAction(24);
		private static readonly ChartAction CONST_EDITHGRIDWALL = new ChartAction(25);
		private static readonly ChartAction CONST_EDITLEGEND = new ChartAction(26);
		private static readonly ChartAction CONST_EDITTITLE = new ChartAction(27);
		private static readonly ChartAction CONST_EDITTYPE = new ChartAction(28);
		private static readonly ChartAction CONST_EDITVGRID = new ChartAction(29);
		private static readonly ChartAction CONST_EDITVGRIDWALL = new ChartAction(30);
		private static readonly ChartAction CONST_EDITXLABEL = new ChartAction(31);
		private static readonly ChartAction CONST_EDITYLABEL = new ChartAction(32);
		private static readonly ChartAction CONST_EDITSERIES = new ChartAction(33);
		private static readonly ChartAction CONST_TOOGLE3D = new ChartAction(34);
		private static readonly ChartAction CONST_BARTYPE = new ChartAction(35);
		private static readonly ChartAction CONST_STACKEDBARTYPE = new ChartAction(36);
		private static readonly ChartAction CONST_PIETYPE = new ChartAction(37);
		private static readonly ChartAction CONST_LINETYPE = new ChartAction(38);
		private static readonly ChartAction CONST_EDITXLABELVALUES = new ChartAction(39);
		private static readonly ChartAction CONST_EDITYLABELVALUES = new ChartAction(40);
		private static readonly ChartAction CONST_EDITXAXISCONTEXT = new ChartAction(41);
		private static readonly ChartAction CONST_EDITYAXISCONTEXT = new ChartAction(42);
		/// <summary>
		/// Tag 43 is an ordinary variant like the others: it has its own factory, predicate and
		/// name string, and the builder accepts "unknownVariant" as an exact name.
		/// </summary>
		private static readonly ChartAction CONST_UNKNOWNVARIANT = new ChartAction(43);
		/// <summary>
		/// The only state of an instance; two ChartAction objects are equal exactly when their tags
		/// match, whether or not they are the same reference.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Private, so outside code gets instances only from the create* factories, the builder or
		/// a memberwise clone; the calls shown here pass only 0 through 43.
		/// </summary>
		private ChartAction(int variant)
		{
			this.variant = variant;
		}
		/// <summary>
		/// Every factory returns the same preallocated instance on each call instead of allocating,
		/// so createChartIntoGrid() == createChartIntoGrid() holds by reference; the builder's done
		/// step reuses these same factories.
		/// </summary>
		public static ChartAction createChartIntoGrid()
		{
			return CONST_CHARTINTOGRID;
		}
		public static ChartAction createGridIntoChart()
		{
			return CONST_GRIDINTOCHART;
		}
		public static ChartAction createCreate()
		{
			return CONST_CREATE;
		}
		public static ChartAction createInsert()
		{
			return CONST_INSERT;
		}
		public static ChartAction createDeleteChartElem()
		{
			return CONST_DELETECHARTELEM;
		}
		public static ChartAction createDeleteXAxis()
		{
			return CONST_DELETEXAXIS;
		}
		public static ChartAction createDeleteYAxis()
		{
			return CONST_DELETEYAXIS;
		}
		public static ChartAction createDeleteBackground()
		{
			return CONST_DELETEBACKGROUND;
		}
		public static ChartAction createDeleteDataArea()
		{
			return CONST_DELETEDATAAREA;
		}
		public static ChartAction createDeleteHGrid()
		{
			return CONST_DELETEHGRID;
		}
		public static ChartAction createDeleteHGridWall()
		{
			return CONST_DELETEHGRIDWALL;
		}
		public static ChartAction createDeleteLegend()
		{
			return CONST_DELETELEGEND;
		}
		public static ChartAction createDeleteTitle()
		{
			return CONST_DELETETITLE;
		}
		public static ChartAction createDeleteVGrid()
		{
			return CONST_DELETEVGRID;
		}
		public static ChartAction createDeleteVGridWall()
		{
			return CONST_DELETEVGRIDWALL;
		}
		public static ChartAction createDeleteXLabel()
		{
			return CONST_DELETEXLABEL;
		}
		public static ChartAction createDeleteYLabel()
		{
			return CONST_DELETEYLABEL;
		}
		public static ChartAction createEditXAxis()
		{
			return CONST_EDITXAXIS;
		}
		public static ChartAction createEditYAxis()
		{
			return CONST_EDITYAXIS;
		}
		public static ChartAction createEditBackground()
		{
			return CONST_EDITBACKGROUND;
		}
		public static ChartAction createEditCondSel()
		{
			return CONST_EDITCONDSEL;
		}
		public static ChartAction createEditData()
		{
			return CONST_EDITDATA;
		}
		public static ChartAction createEditDataArea()
		{
			return CONST_EDITDATAAREA;
		}
		public static ChartAction createEditFormatting()
		{
			return CONST_EDITFORMATTING;
		}
		public static ChartAction createEditHGrid()
		{
			return CONST_EDITHGRID;
		}
		public static ChartAction createEditHGridWall()
		{
			return CONST_EDITHGRIDWALL;
		}
		public static ChartAction createEditLegend()
		{
			return CONST_EDITLEGEND;
		}
		public static ChartAction createEditTitle()
		{
			return CONST_EDITTITLE;
		}
		public static ChartAction createEditType()
		{
			return CONST_EDITTYPE;
		}
		public static ChartAction createEditVGrid()
		{
			return CONST_EDITVGRID;
		}
		public static ChartAction createEditVGridWall()
		{
			return CONST_EDITVGRIDWALL;
		}
		public static ChartAction createEditXLabel()
		{
			return CONST_EDITXLABEL;
		}
		public static ChartAction createEditYLabel()
		{
			return CONST_EDITYLABEL;
		}
		public static ChartAction createEditSeries()
		{
			return CONST_EDITSERIES;
		}
		public static ChartAction createToogle3d()
		{
			return CONST_TOOGLE3D;
		}
		public static ChartAction createBarType()
		{
			return CONST_BARTYPE;
		}
		public static ChartAction createStackedBarType()
		{
			return CONST_STACKEDBARTYPE;
		}
		public static ChartAction createPieType()
		{
			return CONST_PIETYPE;
		}
		public static ChartAction createLineType()
		{
			return CONST_LINETYPE;
		}
		public static ChartAction createEditXLabelValues()
		{
			return CONST_EDITXLABELVALUES;
		}
		public static ChartAction createEditYLabelValues()
		{
			return CONST_EDITYLABELVALUES;
		}
		public static ChartAction createEditXAxisContext()
		{
			return CONST_EDITXAXISCONTEXT;
		}
		public static ChartAction createEditYAxisContext()
		{
			return CONST_EDITYAXISCONTEXT;
		}
		public static ChartAction createUnknownVariant()
		{
			return CONST_UNKNOWNVARIANT;
		}
		/// <summary>
		/// Runs the predicates in tag order and takes no action for any matching variant. Its only
		/// effect is to reach the throw when the tag matches none of 0 through 43, which the
		/// constructor calls shown here never produce.
		/// </summary>
		public virtual void match()
		{
			if (isChartIntoGrid())
			{
			}
			else if (isGridIntoChart())
			{
			}
			else if (isCreate())
			{
			}
			else if (isInsert())
			{
			}
			else if (isDeleteChartElem())
			{
			}
			else if (isDeleteXAxis())
			{
			}
			else if (isDeleteYAxis())
			{
			}
			else if (isDeleteBackground())
			{
			}
			else if (isDeleteDataArea())
			{
			}
			else if (isDeleteHGrid())
			{
			}
			else if (isDeleteHGridWall())
			{
			}
			else if (isDeleteLegend())
			{
			}
			else if (isDeleteTitle())
			{
			}
			else if (isDeleteVGrid())
			{
			}
			else if (isDeleteVGridWall())
			{
			}
			else if (isDeleteXLabel())
			{
			}
			else if (isDeleteYLabel())
			{
			}
			else if (isEditXAxis())
			{
			}
			else if (isEditYAxis())
			{
			}
			else if (isEditBackground())
			{
			}
			else if (isEditCondSel())
			{
			}
			else if (isEditData())
			{
			}
			else if (isEditDataArea())
			{
			}
			else if (isEditFormatting())
			{
			}
			else if (isEditHGrid())
			{
			}
			else if (isEditHGridWall())
			{
			}
			else if (isEditLegend())
			{
			}
			else if (isEditTitle())
			{
			}
			else if (isEditType())
			{
			}
			else if (isEditVGrid())
			{
			}
			else if (isEditVGridWall())
			{
			}
			else if (isEditXLabel())
			{
			}
			else if (isEditYLabel())
			{
			}
			else if (isEditSeries())
			{
			}
			else if (isToogle3d())
			{
			}
			else if (isBarType())
			{
			}
			else if (isStackedBarType())
			{
			}
			else if (isPieType())
			{
			}
			else if (isLineType())
			{
			}
			else if (isEditXLabelValues())
			{
			}
			else if (isEditYLabelValues())
			{
			}
			else if (isEditXAxisContext())
			{
			}
			else if (isEditYAxisContext())
			{
			}
			else if (isUnknownVariant())
			{
			}
			else
			{
				// Reached only for a tag outside 0 to 43. The exception comes from
				// ocean.common.Err.errM, called with this instance, unlike ToString and the
				// traverser, which use SchemaException.err.
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// The nested conditional turns the comparison into 1 or 0, maps that again to 1 or 0, then
		/// tests for nonzero, so the result is simply variant == 0; each predicate below has the
		/// same shape with its own tag.
		/// </summary>
		public virtual bool isChartIntoGrid()
		{
			// For variant 0: (0 == 0 ? 1 : 0) is 1, 1 == 0 is false so the middle gives 1, and 1
			// != 0 is true. For variant 5 the inner value is 0, the middle gives 0 and the result
			// is false.
			return ((((variant == 0 ? 1 : 0) == 0) ? 0 : 1) != 0);
		}
		public virtual bool isGridIntoChart()
		{
			return (((variant == 1 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isCreate()
		{
			return (((variant == 2 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isInsert()
		{
			return (((variant == 3 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteChartElem()
		{
			return (((variant == 4 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteXAxis()
		{
			return (((variant == 5 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteYAxis()
		{
			return (((variant == 6 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteBackground()
		{
			return (((variant == 7 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteDataArea()
		{
			return (((variant == 8 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteHGrid()
		{
			return (((variant == 9 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteHGridWall()
		{
			return (((variant == 10 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteLegend()
		{
			return (((variant == 11 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteTitle()
		{
			return (((variant == 12 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteVGrid()
		{
			return (((variant == 13 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteVGridWall()
		{
			return (((variant == 14 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteXLabel()
		{
			return (((variant == 15 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isDeleteYLabel()
		{
			return (((variant == 16 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditXAxis()
		{
			return (((variant == 17 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditYAxis()
		{
			return (((variant == 18 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditBackground()
		{
			return (((variant == 19 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditCondSel()
		{
			return (((variant == 20 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditData()
		{
			return (((variant == 21 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditDataArea()
		{
			return (((variant == 22 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditFormatting()
		{
			return (((variant == 23 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditHGrid()
		{
			return (((variant == 24 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditHGridWall()
		{
			return (((variant == 25 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditLegend()
		{
			return (((variant == 26 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditTitle()
		{
			return (((variant == 27 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditType()
		{
			return (((variant == 28 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditVGrid()
		{
			return (((variant == 29 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditVGridWall()
		{
			return (((variant == 30 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditXLabel()
		{
			return (((variant == 31 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditYLabel()
		{
			return (((variant == 32 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditSeries()
		{
			return (((variant == 33 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isToogle3d()
		{
			return (((variant == 34 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isBarType()
		{
			return (((variant == 35 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isStackedBarType()
		{
			return (((variant == 36 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isPieType()
		{
			return (((variant == 37 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isLineType()
		{
			return (((variant == 38 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditXLabelValues()
		{
			return (((variant == 39 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditYLabelValues()
		{
			return (((variant == 40 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditXAxisContext()
		{
			return (((variant == 41 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isEditYAxisContext()
		{
			return (((variant == 42 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		public virtual bool isUnknownVariant()
		{
			// Tag 43, the last. With the tags assigned above, exactly one predicate is true for
			// any instance this class builds.
			return (((variant == 43 ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		/// <summary>
		/// Walks the predicates in tag order and returns the variant's camelCase name; for example,
		/// tag 34 gives "toogle3d" with that spelling. These strings are exactly the names the
		/// builder accepts, so ToString output can be fed back into untypedVariantConstr to rebuild
		/// an equal value.
		/// </summary>
		public override string ToString()
		{
			if (isChartIntoGrid())
			{
				return ("chartIntoGrid");
			}
			else if (isGridIntoChart())
			{
				return ("gridIntoChart");
			}
			else if (isCreate())
			{
				return ("create");
			}
			else if (isInsert())
			{
				return ("insert");
			}
			else if (isDeleteChartElem())
			{
				return ("deleteChartElem");
			}
			else if (isDeleteXAxis())
			{
				return ("deleteXAxis");
			}
			else if (isDeleteYAxis())
			{
				return ("deleteYAxis");
			}
			else if (isDeleteBackground())
			{
				return ("deleteBackground");
			}
			else if (isDeleteDataArea())
			{
				return ("deleteDataArea");
			}
			else if (isDeleteHGrid())
			{
				return ("deleteHGrid");
			}
			else if (isDeleteHGridWall())
			{
				return ("deleteHGridWall");
			}
			else if (isDeleteLegend())
			{
				return ("deleteLegend");
			}
			else if (isDeleteTitle())
			{
				return ("deleteTitle");
			}
			else if (isDeleteVGrid())
			{
				return ("deleteVGrid");
			}
			else if (isDeleteVGridWall())
			{
				return ("deleteVGridWall");
			}
			else if (isDeleteXLabel())
			{
				return ("deleteXLabel");
			}
			else if (isDeleteYLabel())
			{
				return ("deleteYLabel");
			}
			else if (isEditXAxis())
			{
				return ("editXAxis");
			}
			else if (isEditYAxis())
			{
				return ("editYAxis");
			}
			else if (isEditBackground())
			{
				return ("editBackground");
			}
			else if (isEditCondSel())
			{
				return ("editCondSel");
			}
			else if (isEditData())
			{
				return ("editData");
			}
			else if (isEditDataArea())
			{
				return ("editDataArea");
			}
			else if (isEditFormatting())
			{
				return ("editFormatting");
			}
			else if (isEditHGrid())
			{
				return ("editHGrid");
			}
			else if (isEditHGridWall())
			{
				return ("editHGridWall");
			}
			else if (isEditLegend())
			{
				return ("editLegend");
			}
			else if (isEditTitle())
			{
				return ("editTitle");
			}
			else if (isEditType())
			{
				return ("editType");
			}
			else if (isEditVGrid())
			{
				return ("editVGrid");
			}
			else if (isEditVGridWall())
			{
				return ("editVGridWall");
			}
			else if (isEditXLabel())
			{
				return ("editXLabel");
			}
			else if (isEditYLabel())
			{
				return ("editYLabel");
			}
			else if (isEditSeries())
			{
				return ("editSeries");
			}
			else if (isToogle3d())
			{
				return ("toogle3d");
			}
			else if (isBarType())
			{
				return ("barType");
			}
			else if (isStackedBarType())
			{
				return ("stackedBarType");
			}
			else if (isPieType())
			{
				return ("pieType");
			}
			else if (isLineType())
			{
				return ("lineType");
			}
			else if (isEditXLabelValues())
			{
				return ("editXLabelValues");
			}
			else if (isEditYLabelValues())
			{
				return ("editYLabelValues");
			}
			else if (isEditXAxisContext())
			{
				return ("editXAxisContext");
			}
			else if (isEditYAxisContext())
			{
				return ("editYAxisContext");
			}
			else if (isUnknownVariant())
			{
				return ("unknownVariant");
			}
			else
			{
				// Only for a tag outside 0 to 43; the same fallback as the traverser's
				// getVariantName.
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// Typed equality used by Equals. It compares tags, so a memberwise clone equals the shared
		/// constant it was copied from.
		/// </summary>
		public virtual bool eq(ChartAction obj)
		{
			// A null argument is simply unequal rather than raising an error.
			if (obj == null)
			{
				return false;
			}
			// Same 1/0 round trip as the predicates, reducing to variant == obj.variant.
			return (((variant == obj.variant ? 1 : 0) == 0) ? 0 : 1) != 0;
		}
		/// <summary>
		/// Accepts any object: a non-ChartAction or null fails the is test and gives false before
		/// eq runs; otherwise the result is eq's.
		/// </summary>
		public override bool Equals(object obj)
		{
			// The && short-circuits, so the cast only happens after the type test passes; the
			// surrounding conditional again reduces to that boolean.
			return (((obj is ChartAction && eq((ChartAction)obj)) == false) ? 0 : 1) != 0;
		}
		/// <summary>
		/// The hash depends on the tag alone, consistent with Equals comparing only tags.
		/// </summary>
		public override int GetHashCode()
		{
			// Parses as (variant * (variant - 79) + 1601) ^ 315362196, since + binds tighter than
			// ^. Tag 0 gives 1601 before the XOR, tag 1 gives 1 * -78 + 1601 = 1523, and tag 43
			// gives 43 * -36 + 1601 = 53. The quadratic is symmetric about 39.5, so tags 36 to 39
			// pair with 43 down to 40; for example, 39 and 40 both give 41 and share a hash code,
			// while Equals still tells them apart.
			return (variant * (variant - 79) + 1601 ^ 315362196);
		}
		/// <summary>
		/// Each call allocates a new VariantTraverserImpl bound to this instance and wraps it in a
		/// SchemaTraverser, which reports the variant name and, having no payload, no value.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ChartAction.VariantTraverserImpl(this));
		}
		/// <summary>
		/// Static entry point for building a ChartAction from a variant name. Each call returns a
		/// fresh Constr with nothing chosen yet, so builders do not share state.
		/// </summary>
		[JavaFlags(25)]public static ChartAction.Constr constructor()
		{
			return new ChartAction.Constr();
		}
		/// <summary>
		/// Calls ObjectImpl.clone on this instance, then returns the shallow copy made by
		/// object.MemberwiseClone. The copy holds the same tag, so it is equal to, but not the same
		/// reference as, the shared constant.
		/// </summary>
		[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Single-use builder whose state moves from nothing chosen, to one variant chosen by name,
		/// to a built result. The order is asUntyped().untypedVariantConstr(name), then done(),
		/// then dispose(); each step checks the state the previous step leaves behind.
		/// </summary>
		[JavaFlags(41)]public class Constr
		{
			/// <summary>
			/// Index of the named variant, or -1 while no name has been accepted; its values match
			/// the tags in ChartAction's constants.
			/// </summary>
			private int chosen;
			/// <summary>
			/// Set once by done to one of the shared instances, and null until then; dispose reads
			/// it.
			/// </summary>
			private ChartAction resultOrNull;
			/// <summary>
			/// Starts with no choice and no result, which is the state untypedVariantConstr and
			/// done expect.
			/// </summary>
			[JavaFlags(2)]public Constr()
			{
				this.chosen = -1;
				this.resultOrNull = null;
			}
			/// <summary>
			/// Each call makes a new VariantConstrImpl, but every one writes into this same Constr,
			/// so a name given through one adapter is seen by done called through another.
			/// </summary>
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ChartAction.Constr.VariantConstrImpl(this));
			}
			/// <summary>
			/// Returns the built value once done has stored one. It does not reset the builder, so
			/// repeated calls return the same instance.
			/// </summary>
			public virtual ChartAction dispose()
			{
				// A null result means done has not yet stored a value, so this check covers
				// dispose being called too early.
				SchemaException.ensure(((this.resultOrNull != null) ? 1 : 0) != 0);
				return this.resultOrNull;
			}
			/// <summary>
			/// Same clone pattern as the outer class; the shallow copy holds the same chosen index
			/// and result reference as the builder it came from.
			/// </summary>
			[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			/// <summary>
			/// Delegates to ObjectImpl.jloToString; the builder adds no text of its own.
			/// </summary>
			[JavaFlags(4227073)]public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// Adapter that exposes the builder through the VariantConstr interface. It keeps no
			/// state of its own and reads and writes the owner's chosen and resultOrNull fields.
			/// </summary>
			[JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")][JavaFlags(32)][InnerAttribute()]public class VariantConstrImpl : VariantConstr
			{
				/// <summary>
				/// The Constr this adapter updates; set once in the constructor.
				/// </summary>
				[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private ChartAction.Constr owner;
				/// <summary>
				/// Always throws: no ChartAction variant carries a value, so there is no payload to
				/// construct and only the untyped path can be used.
				/// </summary>
				public virtual UntypedConstr typedVariantConstr(string variantName)
				{
					throw SchemaException.err();
				}
				/// <summary>
				/// Maps an exact variant name to its tag and stores it in the owner. The names are
				/// the same strings ToString produces; for example, "pieType" sets 37.
				/// </summary>
				public virtual void untypedVariantConstr(string variantName)
				{
					// A name may be accepted only once per builder; on a second call chosen is no
					// longer -1, so this check fails before any name is compared.
					SchemaException.ensure(owner.chosen == -1 ? true : false);
					// Names are tested in tag order with StringImpl.equals and the first match
					// decides; since all the strings differ, the order does not change the result.
					if (StringImpl.equals(variantName, "chartIntoGrid"))
					{
						owner.chosen = 0;
					}
					else if (StringImpl.equals(variantName, "gridIntoChart"))
					{
						owner.chosen = 1;
					}
					else if (StringImpl.equals(variantName, "create"))
					{
						owner.chosen = 2;
					}
					else if (StringImpl.equals(variantName, "insert"))
					{
						owner.chosen = 3;
					}
					else if (StringImpl.equals(variantName, "deleteChartElem"))
					{
						owner.chosen = 4;
					}
					else if (StringImpl.equals(variantName, "deleteXAxis"))
					{
						owner.chosen = 5;
					}
					else if (StringImpl.equals(variantName, "deleteYAxis"))
					{
						owner.chosen = 6;
					}
					else if (StringImpl.equals(variantName, "deleteBackground"))
					{
						owner.chosen = 7;
					}
					else if (StringImpl.equals(variantName, "deleteDataArea"))
					{
						owner.chosen = 8;
					}
					else if (StringImpl.equals(variantName, "deleteHGrid"))
					{
						owner.chosen = 9;
					}
					else if (StringImpl.equals(variantName, "deleteHGridWall"))
					{
						owner.chosen = 10;
					}
					else if (StringImpl.equals(variantName, "deleteLegend"))
					{
						owner.chosen = 11;
					}
					else if (StringImpl.equals(variantName, "deleteTitle"))
					{
						owner.chosen = 12;
					}
					else if (StringImpl.equals(variantName, "deleteVGrid"))
					{
						owner.chosen = 13;
					}
					else if (StringImpl.equals(variantName, "deleteVGridWall"))
					{
						owner.chosen = 14;
					}
					else if (StringImpl.equals(variantName, "deleteXLabel"))
					{
						owner.chosen = 15;
					}
					else if (StringImpl.equals(variantName, "deleteYLabel"))
					{
						owner.chosen = 16;
					}
					else if (StringImpl.equals(variantName, "editXAxis"))
					{
						owner.chosen = 17;
					}
					else if (StringImpl.equals(variantName, "editYAxis"))
					{
						owner.chosen = 18;
					}
					else if (StringImpl.equals(variantName, "editBackground"))
					{
						owner.chosen = 19;
					}
					else if (StringImpl.equals(variantName, "editCondSel"))
					{
						owner.chosen = 20;
					}
					else if (StringImpl.equals(variantName, "editData"))
					{
						owner.chosen = 21;
					}
					else if (StringImpl.equals(variantName, "editDataArea"))
					{
						owner.chosen = 22;
					}
					else if (StringImpl.equals(variantName, "editFormatting"))
					{
						owner.chosen = 23;
					}
					else if (StringImpl.equals(variantName, "editHGrid"))
					{
						owner.chosen = 24;
					}
					else if (StringImpl.equals(variantName, "editHGridWall"))
					{
						owner.chosen = 25;
					}
					else if (StringImpl.equals(variantName, "editLegend"))
					{
						owner.chosen = 26;
					}
					else if (StringImpl.equals(variantName, "editTitle"))
					{
						owner.chosen = 27;
					}
					else if (StringImpl.equals(variantName, "editType"))
					{
						owner.chosen = 28;
					}
					else if (StringImpl.equals(variantName, "editVGrid"))
					{
						owner.chosen = 29;
					}
					else if (StringImpl.equals(variantName, "editVGridWall"))
					{
						owner.chosen = 30;
					}
					else if (StringImpl.equals(variantName, "editXLabel"))
					{
						owner.chosen = 31;
					}
					else if (StringImpl.equals(variantName, "editYLabel"))
					{
						owner.chosen = 32;
					}
					else if (StringImpl.equals(variantName, "editSeries"))
					{
						owner.chosen = 33;
					}
					else if (StringImpl.equals(variantName, "toogle3d"))
					{
						owner.chosen = 34;
					}
					else if (StringImpl.equals(variantName, "barType"))
					{
						owner.chosen = 35;
					}
					else if (StringImpl.equals(variantName, "stackedBarType"))
					{
						owner.chosen = 36;
					}
					else if (StringImpl.equals(variantName, "pieType"))
					{
						owner.chosen = 37;
					}
					else if (StringImpl.equals(variantName, "lineType"))
					{
						owner.chosen = 38;
					}
					else if (StringImpl.equals(variantName, "editXLabelValues"))
					{
						owner.chosen = 39;
					}
					else if (StringImpl.equals(variantName, "editYLabelValues"))
					{
						owner.chosen = 40;
					}
					else if (StringImpl.equals(variantName, "editXAxisContext"))
					{
						owner.chosen = 41;
					}
					else if (StringImpl.equals(variantName, "editYAxisContext"))
					{
						owner.chosen = 42;
					}
					else if (StringImpl.equals(variantName, "unknownVariant"))
					{
						owner.chosen = 43;
					}
					else
					{
						// An unrecognised name throws after the guard has passed and leaves chosen
						// at -1, so the same builder can still take a correct name afterwards.
						throw SchemaException.err();
					}
				}
				/// <summary>
				/// Turns the chosen index into the shared instance through the same create*
				/// factories callers use, so for index 37 the result is reference-identical to
				/// ChartAction.createPieType().
				/// </summary>
				public virtual void done()
				{
					// Allows one build per builder; a second done after a result exists fails this
					// check.
					SchemaException.ensure(owner.resultOrNull == null ? true : false);

					// chosen is still -1 if no name was accepted, which falls to the default case.
					switch (owner.chosen)
					{
						case 0:
							owner.resultOrNull = ChartAction.createChartIntoGrid();
							break;
						case 1:
							owner.resultOrNull = ChartAction.createGridIntoChart();
							break;
						case 2:
							owner.resultOrNull = ChartAction.createCreate();
							break;
						case 3:
							owner.resultOrNull = ChartAction.createInsert();
							break;
						case 4:
							owner.resultOrNull = ChartAction.createDeleteChartElem();
							break;
						case 5:
							owner.resultOrNull = ChartAction.createDeleteXAxis();
							break;
						case 6:
							owner.resultOrNull = ChartAction.createDeleteYAxis();
							break;
						case 7:
							owner.resultOrNull = ChartAction.createDeleteBackground();
							break;
						case 8:
							owner.resultOrNull = ChartAction.createDeleteDataArea();
							break;
						case 9:
							owner.resultOrNull = ChartAction.createDeleteHGrid();
							break;
						case 10:
							owner.resultOrNull = ChartAction.createDeleteHGridWall();
							break;
						case 11:
							owner.resultOrNull = ChartAction.createDeleteLegend();
							break;
						case 12:
							owner.resultOrNull = ChartAction.createDeleteTitle();
							break;
						case 13:
							owner.resultOrNull = ChartAction.createDeleteVGrid();
							break;
						case 14:
							owner.resultOrNull = ChartAction.createDeleteVGridWall();
							break;
						case 15:
							owner.resultOrNull = ChartAction.createDeleteXLabel();
							break;
						case 16:
							owner.resultOrNull = ChartAction.createDeleteYLabel();
							break;
						case 17:
							owner.resultOrNull = ChartAction.createEditXAxis();
							break;
						case 18:
							owner.resultOrNull = ChartAction.createEditYAxis();
							break;
						case 19:
							owner.resultOrNull = ChartAction.createEditBackground();
							break;
						case 20:
							owner.resultOrNull = ChartAction.createEditCondSel();
							break;
						case 21:
							owner.resultOrNull = ChartAction.createEditData();
							break;
						case 22:
							owner.resultOrNull = ChartAction.createEditDataArea();
							break;
						case 23:
							owner.resultOrNull = ChartAction.createEditFormatting();
							break;
						case 24:
							owner.resultOrNull = ChartAction.createEditHGrid();
							break;
						case 25:
							owner.resultOrNull = ChartAction.createEditHGridWall();
							break;
						case 26:
							owner.resultOrNull = ChartAction.createEditLegend();
							break;
						case 27:
							owner.resultOrNull = ChartAction.createEditTitle();
							break;
						case 28:
							owner.resultOrNull = ChartAction.createEditType();
							break;
						case 29:
							owner.resultOrNull = ChartAction.createEditVGrid();
							break;
						case 30:
							owner.resultOrNull = ChartAction.createEditVGridWall();
							break;
						case 31:
							owner.resultOrNull = ChartAction.createEditXLabel();
							break;
						case 32:
							owner.resultOrNull = ChartAction.createEditYLabel();
							break;
						case 33:
							owner.resultOrNull = ChartAction.createEditSeries();
							break;
						case 34:
							owner.resultOrNull = ChartAction.createToogle3d();
							break;
						case 35:
							owner.resultOrNull = ChartAction.createBarType();
							break;
						case 36:
							owner.resultOrNull = ChartAction.createStackedBarType();
							break;
						case 37:
							owner.resultOrNull = ChartAction.createPieType();
							break;
						case 38:
							owner.resultOrNull = ChartAction.createLineType();
							break;
						case 39:
							owner.resultOrNull = ChartAction.createEditXLabelValues();
							break;
						case 40:
							owner.resultOrNull = ChartAction.createEditYLabelValues();
							break;
						case 41:
							owner.resultOrNull = ChartAction.createEditXAxisContext();
							break;
						case 42:
							owner.resultOrNull = ChartAction.createEditYAxisContext();
							break;
						case 43:
							owner.resultOrNull = ChartAction.createUnknownVariant();
							break;
						// Reached when done runs before any successful untypedVariantConstr, since
						// only -1 or 0 through 43 can be stored in chosen.
						default:
							throw SchemaException.err();
					}
				}
				/// <summary>
				/// Binds the adapter to its builder; asUntyped is the caller shown here.
				/// </summary>
				public VariantConstrImpl(ChartAction.Constr owner)
				{
					this.owner = owner;
					// The field has already been assigned by this point; a null owner is then
					// passed to ObjectImpl.getClass, and any effect of that comes from the helper.
					if (owner == null)
					{
						ObjectImpl.getClass(owner);
					}
				}
				/// <summary>
				/// Same clone pattern; the copy still refers to the same owner Constr and so shares
				/// the builder's state.
				/// </summary>
				[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				[JavaFlags(4227073)]public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
		/// <summary>
		/// Read-only view of one ChartAction for schema traversal. It reports which variant the
		/// owner is and, because no variant carries data, no nested value.
		/// </summary>
		[InnerAttribute()][JavaFlags(32)][JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]public class VariantTraverserImpl : VariantTraverser
		{
			/// <summary>
			/// The instance being described, set once in the constructor.
			/// </summary>
			[JavaFlags(32770)][EditorBrowsable(EditorBrowsableState.Never)]private ChartAction owner;
			/// <summary>
			/// Always null, because no variant of ChartAction has a payload to traverse.
			/// </summary>
			public virtual SchemaTraverser tryGetValue()
			{
				return null;
			}
			/// <summary>
			/// Gives the same name as the owner's ToString by testing the owner's predicates in the
			/// same tag order, so the name can be passed back to untypedVariantConstr. A change to
			/// one name list must be made in all three.
			/// </summary>
			public virtual string getVariantName()
			{
				if (owner.isChartIntoGrid())
				{
					return ("chartIntoGrid");
				}
				else if (owner.isGridIntoChart())
				{
					return ("gridIntoChart");
				}
				else if (owner.isCreate())
				{
					return ("create");
				}
				else if (owner.isInsert())
				{
					return ("insert");
				}
				else if (owner.isDeleteChartElem())
				{
					return ("deleteChartElem");
				}
				else if (owner.isDeleteXAxis())
				{
					return ("deleteXAxis");
				}
				else if (owner.isDeleteYAxis())
				{
					return ("deleteYAxis");
				}
				else if (owner.isDeleteBackground())
				{
					return ("deleteBackground");
				}
				else if (owner.isDeleteDataArea())
				{
					return ("deleteDataArea");
				}
				else if (owner.isDeleteHGrid())
				{
					return ("deleteHGrid");
				}
				else if (owner.isDeleteHGridWall())
				{
					return ("deleteHGridWall");
				}
				else if (owner.isDeleteLegend())
				{
					return ("deleteLegend");
				}
				else if (owner.isDeleteTitle())
				{
					return ("deleteTitle");
				}
				else if (owner.isDeleteVGrid())
				{
					return ("deleteVGrid");
				}
				else if (owner.isDeleteVGridWall())
				{
					return ("deleteVGridWall");
				}
				else if (owner.isDeleteXLabel())
				{
					return ("deleteXLabel");
				}
				else if (owner.isDeleteYLabel())
				{
					return ("deleteYLabel");
				}
				else if (owner.isEditXAxis())
				{
					return ("editXAxis");
				}
				else if (owner.isEditYAxis())
				{
					return ("editYAxis");
				}
				else if (owner.isEditBackground())
				{
					return ("editBackground");
				}
				else if (owner.isEditCondSel())
				{
					return ("editCondSel");
				}
				else if (owner.isEditData())
				{
					return ("editData");
				}
				else if (owner.isEditDataArea())
				{
					return ("editDataArea");
				}
				else if (owner.isEditFormatting())
				{
					return ("editFormatting");
				}
				else if (owner.isEditHGrid())
				{
					return ("editHGrid");
				}
				else if (owner.isEditHGridWall())
				{
					return ("editHGridWall");
				}
				else if (owner.isEditLegend())
				{
					return ("editLegend");
				}
				else if (owner.isEditTitle())
				{
					return ("editTitle");
				}
				else if (owner.isEditType())
				{
					return ("editType");
				}
				else if (owner.isEditVGrid())
				{
					return ("editVGrid");
				}
				else if (owner.isEditVGridWall())
				{
					return ("editVGridWall");
				}
				else if (owner.isEditXLabel())
				{
					return ("editXLabel");
				}
				else if (owner.isEditYLabel())
				{
					return ("editYLabel");
				}
				else if (owner.isEditSeries())
				{
					return ("editSeries");
				}
				else if (owner.isToogle3d())
				{
					return ("toogle3d");
				}
				else if (owner.isBarType())
				{
					return ("barType");
				}
				else if (owner.isStackedBarType())
				{
					return ("stackedBarType");
				}
				else if (owner.isPieType())
				{
					return ("pieType");
				}
				else if (owner.isLineType())
				{
					return ("lineType");
				}
				else if (owner.isEditXLabelValues())
				{
					return ("editXLabelValues");
				}
				else if (owner.isEditYLabelValues())
				{
					return ("editYLabelValues");
				}
				else if (owner.isEditXAxisContext())
				{
					return ("editXAxisContext");
				}
				else if (owner.isEditYAxisContext())
				{
					return ("editYAxisContext");
				}
				else if (owner.isUnknownVariant())
				{
					return ("unknownVariant");
				}
				else
				{
					// Only for a tag outside 0 to 43, with the same exception source as ToString.
					throw SchemaException.err();
				}
			}
			/// <summary>
			/// Created by traverser(), one per call; it keeps a reference to the owner and reads
			/// the tag through its predicates.
			/// </summary>
			public VariantTraverserImpl(ChartAction owner)
			{
				this.owner = owner;
				// Same null handling as the builder adapter: the owner is stored first, and a null
				// one is passed to ObjectImpl.getClass.
				if (owner == null)
				{
					ObjectImpl.getClass(owner);
				}
			}
			/// <summary>
			/// Same clone pattern; the copy refers to the same owner instance.
			/// </summary>
			[JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			/// <summary>
			/// Delegates to ObjectImpl.jloToString; the variant name comes from getVariantName, not
			/// from here.
			/// </summary>
			[JavaFlags(4227073)]public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
