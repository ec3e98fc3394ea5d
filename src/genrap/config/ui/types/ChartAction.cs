/*
 * Represents one of 43 chart editing commands as an immutable integer variant from 0 to 42. The
 * numbers fall into groups: chart-and-grid conversions (0, 1), create and insert (2, 3), deletions
 * of chart parts (4 to 16), edits of chart parts (17 to 33), the 3D toggle (34), chart types (35
 * to 38) and label-value and axis-context edits (39 to 42). Factories return shared constants, and
 * the predicates, match, ToString, equality and hash depend only on the variant.
 */
using System;

namespace genrap.config.ui.types
{
	public class ChartAction : schema.runtime.datatypes.ImmObject
	{

		/// <summary>
		/// Type-specific constant XORed into every hash code of this class; it differs from the
		/// constants of the other action types in this namespace.
		/// </summary>
		private const int  TYPE_HASH =  315362196;

		/// <summary>
		/// Shared instance for variant 0; each constant below carries the next number, and that
		/// number must match the one its is-predicate and ToString branch test.
		/// </summary>
		private static readonly ChartAction  CONST_CHARTINTOGRID =  new ChartAction(0);

		private static readonly ChartAction  CONST_GRIDINTOCHART =  new ChartAction(1);

		/// <summary>
		/// Create is 2 and insert is 3 in this type, while BarcodeAction numbers its create as 0,
		/// so variant numbers mean nothing across types.
		/// </summary>
		private static readonly ChartAction  CONST_CREATE =  new ChartAction(2);

		private static readonly ChartAction  CONST_INSERT =  new ChartAction(3);

		/// <summary>
		/// Variants 4 to 16 are deletions; no fixed offset links a deletion to its edit, e.g.
		/// deleteXAxis is 5 and editXAxis 17, but deleteLegend is 11 and editLegend 26.
		/// </summary>
		private static readonly ChartAction  CONST_DELETECHARTELEM =  new ChartAction(4);

		private static readonly ChartAction  CONST_DELETEXAXIS =  new ChartAction(5);

		private static readonly ChartAction  CONST_DELETEYAXIS =  new ChartAction(6);

		private static readonly ChartAction  CONST_DELETEBACKGROUND =  new ChartAction(7);

		private static readonly ChartAction  CONST_DELETEDATAAREA =  new ChartAction(8);

		private static readonly ChartAction  CONST_DELETEHGRID =  new ChartAction(9);

		private static readonly ChartAction  CONST_DELETEHGRIDWALL =  new ChartAction(10);

		private static readonly ChartAction  CONST_DELETELEGEND =  new ChartAction(11);

		private static readonly ChartAction  CONST_DELETETITLE =  new ChartAction(12);

		private static readonly ChartAction  CONST_DELETEVGRID =  new ChartAction(13);

		private static readonly ChartAction  CONST_DELETEVGRIDWALL =  new ChartAction(14);

		private static readonly ChartAction  CONST_DELETEXLABEL =  new ChartAction(15);

		private static readonly ChartAction  CONST_DELETEYLABEL =  new ChartAction(16);

		/// <summary>
		/// Variants 17 to 33 are edits; editCondSel, editData, editFormatting, editType and
		/// editSeries have no deletion counterpart.
		/// </summary>
		private static readonly ChartAction  CONST_EDITXAXIS =  new ChartAction(17);

		private static readonly ChartAction  CONST_EDITYAXIS =  new ChartAction(18);

		private static readonly ChartAction  CONST_EDITBACKGROUND =  new ChartAction(19);

		private static readonly ChartAction  CONST_EDITCONDSEL =  new ChartAction(20);

		private static readonly ChartAction  CONST_EDITDATA =  new ChartAction(21);

		private static readonly ChartAction  CONST_EDITDATAAREA =  new ChartAction(22);

		private static readonly ChartAction  CONST_EDITFORMATTING =  new ChartAction(23);

		private static readonly ChartAction  CONST_EDITHGRID =  new ChartAction(24);

		private static readonly ChartAction  CONST_EDITHGRIDWALL =  new ChartAction(25);

		private static readonly ChartAction  CONST_EDITLEGEND =  new ChartAction(26);

		private static readonly ChartAction  CONST_EDITTITLE =  new ChartAction(27);

		private static readonly ChartAction  CONST_EDITTYPE =  new ChartAction(28);

		private static readonly ChartAction  CONST_EDITVGRID =  new ChartAction(29);

		private static readonly ChartAction  CONST_EDITVGRIDWALL =  new ChartAction(30);

		private static readonly ChartAction  CONST_EDITXLABEL =  new ChartAction(31);

		private static readonly ChartAction  CONST_EDITYLABEL =  new ChartAction(32);

		private static readonly ChartAction  CONST_EDITSERIES =  new ChartAction(33);

		private static readonly ChartAction  CONST_TOOGLE3D =  new ChartAction(34);

		/// <summary>
		/// Variants 35 to 38 are the chart-type commands in the order bar, stacked bar, pie, line.
		/// </summary>
		private static readonly ChartAction  CONST_BARTYPE =  new ChartAction(35);

		private static readonly ChartAction  CONST_STACKEDBARTYPE =  new ChartAction(36);

		private static readonly ChartAction  CONST_PIETYPE =  new ChartAction(37);

		private static readonly ChartAction  CONST_LINETYPE =  new ChartAction(38);

		private static readonly ChartAction  CONST_EDITXLABELVALUES =  new ChartAction(39);

		private static readonly ChartAction  CONST_EDITYLABELVALUES =  new ChartAction(40);

		private static readonly ChartAction  CONST_EDITXAXISCONTEXT =  new ChartAction(41);

		private static readonly ChartAction  CONST_EDITYAXISCONTEXT =  new ChartAction(42);

		/// <summary>
		/// Chart command number 0 to 42, fixed at construction; no member writes it afterwards.
		/// </summary>
		private readonly int  variant;

		/// <summary>
		/// Private, so the 43 constants are the only instances the class creates; MemberwiseClone
		/// can still make copies with the same variant.
		/// </summary>
		private ChartAction(int variant)
		{
			this.variant = variant;
		}

		/// <summary>
		/// Every factory returns its constant, built once, so repeated calls give the same
		/// reference and allocate nothing.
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

		/// <summary>
		/// Returns variant 17, the first edit; the edit factories follow the same order as their
		/// constants.
		/// </summary>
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

		/// <summary>
		/// Returns the shared variant 34 instance; the same spelling toogle3d appears in isToogle3d
		/// and in the string ToString returns.
		/// </summary>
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

		/// <summary>
		/// The two label-value factories return 39 and 40 and the axis-context ones after them 41
		/// and 42; these four come after the chart types, not with the other edits.
		/// </summary>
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

		/// <summary>
		/// Tests the 43 predicates in numeric order, each with an empty branch, so a valid variant
		/// returns after at most 43 comparisons, editYAxisContext being last; any other value
		/// throws the result of Err.errM for this instance.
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
			else
				throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Each predicate is one comparison against the number its constant was built with, so
		/// exactly one of the 43 returns true for any instance.
		/// </summary>
		public virtual bool isChartIntoGrid()
		{
			return variant == 0;
		}

		public virtual bool isGridIntoChart()
		{
			return variant == 1;
		}

		public virtual bool isCreate()
		{
			return variant == 2;
		}

		public virtual bool isInsert()
		{
			return variant == 3;
		}

		public virtual bool isDeleteChartElem()
		{
			return variant == 4;
		}

		public virtual bool isDeleteXAxis()
		{
			return variant == 5;
		}

		public virtual bool isDeleteYAxis()
		{
			return variant == 6;
		}

		public virtual bool isDeleteBackground()
		{
			return variant == 7;
		}

		public virtual bool isDeleteDataArea()
		{
			return variant == 8;
		}

		public virtual bool isDeleteHGrid()
		{
			return variant == 9;
		}

		public virtual bool isDeleteHGridWall()
		{
			return variant == 10;
		}

		public virtual bool isDeleteLegend()
		{
			return variant == 11;
		}

		public virtual bool isDeleteTitle()
		{
			return variant == 12;
		}

		public virtual bool isDeleteVGrid()
		{
			return variant == 13;
		}

		public virtual bool isDeleteVGridWall()
		{
			return variant == 14;
		}

		public virtual bool isDeleteXLabel()
		{
			return variant == 15;
		}

		public virtual bool isDeleteYLabel()
		{
			return variant == 16;
		}

		public virtual bool isEditXAxis()
		{
			return variant == 17;
		}

		public virtual bool isEditYAxis()
		{
			return variant == 18;
		}

		public virtual bool isEditBackground()
		{
			return variant == 19;
		}

		public virtual bool isEditCondSel()
		{
			return variant == 20;
		}

		public virtual bool isEditData()
		{
			return variant == 21;
		}

		public virtual bool isEditDataArea()
		{
			return variant == 22;
		}

		public virtual bool isEditFormatting()
		{
			return variant == 23;
		}

		public virtual bool isEditHGrid()
		{
			return variant == 24;
		}

		public virtual bool isEditHGridWall()
		{
			return variant == 25;
		}

		public virtual bool isEditLegend()
		{
			return variant == 26;
		}

		public virtual bool isEditTitle()
		{
			return variant == 27;
		}

		public virtual bool isEditType()
		{
			return variant == 28;
		}

		public virtual bool isEditVGrid()
		{
			return variant == 29;
		}

		public virtual bool isEditVGridWall()
		{
			return variant == 30;
		}

		public virtual bool isEditXLabel()
		{
			return variant == 31;
		}

		public virtual bool isEditYLabel()
		{
			return variant == 32;
		}

		public virtual bool isEditSeries()
		{
			return variant == 33;
		}

		/// <summary>
		/// Variant 34 is the only command between the edit group (17 to 33) and the chart types (35
		/// to 38).
		/// </summary>
		public virtual bool isToogle3d()
		{
			return variant == 34;
		}

		public virtual bool isBarType()
		{
			return variant == 35;
		}

		public virtual bool isStackedBarType()
		{
			return variant == 36;
		}

		public virtual bool isPieType()
		{
			return variant == 37;
		}

		/// <summary>
		/// Tests 38, the last chart-type number; by the hash formula it shares its hash code with
		/// editXAxisContext (41).
		/// </summary>
		public virtual bool isLineType()
		{
			return variant == 38;
		}

		public virtual bool isEditXLabelValues()
		{
			return variant == 39;
		}

		public virtual bool isEditYLabelValues()
		{
			return variant == 40;
		}

		/// <summary>
		/// 41 and 42 are the last two numbers; the final else of match and ToString catches any
		/// value above 42 or below 0.
		/// </summary>
		public virtual bool isEditXAxisContext()
		{
			return variant == 41;
		}

		public virtual bool isEditYAxisContext()
		{
			return variant == 42;
		}

		/// <summary>
		/// Returns the lower-camel-case form of the command name, e.g. 17 gives "editXAxis" and 34
		/// gives "toogle3d"; the chain mirrors match, so a new variant needs a branch in both, and
		/// an unmatched value throws the result of SchemaException.err.
		/// </summary>
		public override System.String ToString()
		{
			// Branches run in variant order, so variant 42 fails 42 tests before returning
			// "editYAxisContext".
			if (isChartIntoGrid())
				return "chartIntoGrid";
			else if (isGridIntoChart())
				return "gridIntoChart";
			else if (isCreate())
				return "create";
			else if (isInsert())
				return "insert";
			else if (isDeleteChartElem())
				return "deleteChartElem";
			else if (isDeleteXAxis())
				return "deleteXAxis";
			else if (isDeleteYAxis())
				return "deleteYAxis";
			else if (isDeleteBackground())
				return "deleteBackground";
			else if (isDeleteDataArea())
				return "deleteDataArea";
			else if (isDeleteHGrid())
				return "deleteHGrid";
			else if (isDeleteHGridWall())
				return "deleteHGridWall";
			else if (isDeleteLegend())
				return "deleteLegend";
			else if (isDeleteTitle())
				return "deleteTitle";
			else if (isDeleteVGrid())
				return "deleteVGrid";
			else if (isDeleteVGridWall())
				return "deleteVGridWall";
			else if (isDeleteXLabel())
				return "deleteXLabel";
			else if (isDeleteYLabel())
				return "deleteYLabel";
			else if (isEditXAxis())
				return "editXAxis";
			else if (isEditYAxis())
				return "editYAxis";
			else if (isEditBackground())
				return "editBackground";
			else if (isEditCondSel())
				return "editCondSel";
			else if (isEditData())
				return "editData";
			else if (isEditDataArea())
				return "editDataArea";
			else if (isEditFormatting())
				return "editFormatting";
			else if (isEditHGrid())
				return "editHGrid";
			else if (isEditHGridWall())
				return "editHGridWall";
			else if (isEditLegend())
				return "editLegend";
			else if (isEditTitle())
				return "editTitle";
			else if (isEditType())
				return "editType";
			else if (isEditVGrid())
				return "editVGrid";
			else if (isEditVGridWall())
				return "editVGridWall";
			else if (isEditXLabel())
				return "editXLabel";
			else if (isEditYLabel())
				return "editYLabel";
			else if (isEditSeries())
				return "editSeries";
			else if (isToogle3d())
				return "toogle3d";
			else if (isBarType())
				return "barType";
			else if (isStackedBarType())
				return "stackedBarType";
			else if (isPieType())
				return "pieType";
			else if (isLineType())
				return "lineType";
			else if (isEditXLabelValues())
				return "editXLabelValues";
			else if (isEditYLabelValues())
				return "editYLabelValues";
			else if (isEditXAxisContext())
				return "editXAxisContext";
			else if (isEditYAxisContext())
				return "editYAxisContext";
			else
				throw schema.runtime.err.SchemaException.err();
		}

		/// <summary>
		/// Null yields false; otherwise equality is decided by variant, so a clone equals the
		/// constant it was copied from.
		/// </summary>
		public virtual bool eq(ChartAction obj)
		{
			// Without this check, reading obj.variant would throw on null.
			if (obj == null)
				return false;
			return variant == obj.variant;
		}

		public override bool Equals(Object obj)
		{
			// The is test fails for null and for other action types even with the same number,
			// e.g. BarcodeAction create (variant 0) never equals chartIntoGrid (variant 0).
			return obj is ChartAction && eq((ChartAction) obj);
		}

		public override int GetHashCode()
		{
			// Parses as (v*(v-79)+1601) ^ TYPE_HASH. The product is symmetric about 39.5, so v and
			// 79-v give the same value: pieType (37) and editYAxisContext (42) both give -1554,
			// plus 1601 = 47, and likewise 38 with 41 and 39 with 40. Equals still tells these
			// apart, and variants 0 to 36 all hash differently.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

		public virtual Object MemberwiseClone()
		{
			// Passes this instance to ObjectImpl.clone first, then returns the shallow copy from
			// Object.MemberwiseClone; its variant matches, so it compares equal but is a different
			// reference from the shared constant.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
