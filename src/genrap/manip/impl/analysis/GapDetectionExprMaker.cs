/*
 * Builds the expression trees that detect gaps in a report query's detected field and format them
 * for display. Each static entry point wraps the gap description and base iteration reference in a
 * new instance and calls one private builder, so no state outlives a call. For integer, decimal
 * and datetime fields the gap value pairs the field with a Min aggregate of the same field over
 * the base query's iteration, narrowed by an added Gt filter; the gap filter then checks that
 * value against the configured gap. Boolean, string and error fields have no distance: their gap
 * value is constant FALSE and their filter tests the field for null. Unsupported kinds throw an
 * inconsistent-schema error.
 */
using System;

using com.ms.vjsharp.cor;

using genrap;
using genrap.manip.impl.err;
using genrap.odl.intf.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
using genrap.reportschema.document;

namespace genrap.manip.impl.analysis
{
	public class GapDetectionExprMaker
	{
		/// <summary>
		/// Supplies the field, its data type, the gap size and the null-as-gap option read by every
		/// builder.
		/// </summary>
		private readonly GapDetectionDesc desc;
		/// <summary>
		/// Its query's iteration is the one copied, with an extra filter, into the Min aggregation.
		/// </summary>
		private readonly IterRef baseRef;
		#region constructor
		public GapDetectionExprMaker(GapDetectionDesc desc, IterRef baseRef) 
		{
			this.desc = desc;
			this.baseRef = baseRef;
		}
		#endregion
		#region public methods
		/// <summary>
		/// The result is the value that createGapExprSelect, createGapExprFilter and createGapValue
		/// expect as gapValueExpr.
		/// </summary>
		public static ValueExpr createGapExpr(GapDetectionDesc desc, IterRef baseRef) 
		{
			GapDetectionExprMaker gapExprCreator = new GapDetectionExprMaker(desc, baseRef);
			return gapExprCreator.createGapValueExpr();
		}
		/// <summary>
		/// Formats the gap condition itself, not the gap size, as a selectable column under the
		/// given id.
		/// </summary>
		public static FormatExpr createGapExprSelect(GapDetectionDesc desc, ValueExpr gapValueExpr, IterRef baseRef, String id) 
		{
			GapDetectionExprMaker gapExprCreator = new GapDetectionExprMaker(desc, baseRef);
			return gapExprCreator.createGapExprSel(gapValueExpr, id);
		}
		/// <summary>
		/// Merges the gap condition into an existing filter option; a filter option that is neither
		/// none nor a filter throws.
		/// </summary>
		public static ValueExpr createGapExprFilter(GapDetectionDesc desc, ValueExpr gapValueExpr, IterRef baseRef, FilterExprOption oldFilter) 
		{
            GapDetectionExprMaker gapExprCreator = new GapDetectionExprMaker(desc, baseRef);
            return gapExprCreator.createGapValueExprFilter(gapValueExpr, oldFilter);
		}
		public static FormatExpr createGapValue(GapDetectionDesc desc, ValueExpr gapValueExpr, IterRef baseRef, String id) 
		{
			GapDetectionExprMaker gapExprCreator = new GapDetectionExprMaker(desc, baseRef);
			return gapExprCreator.createGapValue(gapValueExpr, id);
		}
		/// <summary>
		/// Sorting uses the raw field expression, the same one the range's left value shows.
		/// </summary>
		public static ValueExpr createSortOrderExpr(GapDetectionDesc desc, IterRef baseRef) 
		{
			GapDetectionExprMaker gapExprCreator = new GapDetectionExprMaker(desc, baseRef);
			ValueExpr  gapValueExpr = gapExprCreator.createValueExprFromData();
			return gapValueExpr;
		}
		/// <summary>
		/// Left, inside and right values are meant to be shown side by side: field value, the " - "
		/// text, then the Min aggregate built by createLeftSide.
		/// </summary>
		public static FormatExpr createGapRangeLeftValue(
			GapDetectionDesc desc, 
			IterRef baseRef,
            String id) 
		{
			GapDetectionExprMaker gapExprCreator = new GapDetectionExprMaker(desc, baseRef);
			return gapExprCreator.createGapRangeLeftValue(id);
		}
		/// <summary>
		/// Needs no description or base reference, because its text is constant.
		/// </summary>
		public static FormatExpr createGapRangeInsideValue(
            String id) 
		{
            FormatExpr ret =  AnalysisHelper.createFormatExpr(createInsideRangeStr(), id);
			return ret;
		}
		public static FormatExpr createGapRangeRightValue(
			GapDetectionDesc desc, 
			IterRef baseRef,
            String id) 
		{
			GapDetectionExprMaker gapExprCreator = new GapDetectionExprMaker(desc, baseRef);
			return gapExprCreator.createGapRangeRightValue(id);
		}
		#endregion
		#region creating helper expression
        private ValueExpr createGapValueExprFilter(
                ValueExpr gapValueExpr, 
            FilterExprOption oldFilter) 
        {
            ValueExpr ret;
            if (oldFilter.isNone()) 
            {
                ret = createGapExprFilter(gapValueExpr);
            } 
            else if (oldFilter.isFilter()) 
            {
            // The old filter stays the left operand, and the gap condition is joined to it with
            // And.
            ret = ValueExpr.createBinaryExpr(
                    BinaryValueExpr.create(
                        oldFilter.asFilter(), 
                        createGapExprFilter(gapValueExpr), 
                        BinaryExprKind.createAnd()));
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();
            }
            return ret;
        }
        private FormatExpr createGapExprSel(
            ValueExpr gapValueExpr, 
            String id) 
		{
            FormatExpr ret = AnalysisHelper.createFormatExpr(
                createGapExprFilter(gapValueExpr),
                id);
			return ret;
		}
		private FormatExpr createGapValue(
            ValueExpr gapValueExpr, 
            String id) 
		{
			return AnalysisHelper.createFormatExpr(gapValueExpr, id);
		}
		private FormatExpr createGapRangeLeftValue(
            String id) 
		{
			return  AnalysisHelper.createFormatExpr(createValueExprFromData(), id);
		}
		private FormatExpr createGapRangeRightValue(
            String id) 
		{
			FormatExpr ret =  AnalysisHelper.createFormatExpr(
                createLeftSide(createValueExprFromData()), id);
			return ret;
		}
		#endregion
		private static ValueExpr createInsideRangeStr() 
		{
			ValueExpr ret = createStr(
				ValueExpr.createConstVal(
				TypedValue.create(
					" - ", 
					DataType.createString())));
			return ret;
		}
		private static ValueExpr createStr(ValueExpr str) 
		{
			ValueExpr ret = ValueExpr.createUnary(UnaryValueExpr.create(
				str ,
				UnaryExprKind.createToString()));
			return ret;
		}
		/// <summary>
		/// Only integer, decimal and datetime get a computed distance; the other supported types
		/// get a constant FALSE.
		/// </summary>
		private ValueExpr createGapValueExpr() 
		{
			DataTypeExt type = desc.getDataType();
			ValueExpr ret;
			if (type.isInteger()) 
			{
				ret= createGapLeftSideNr();
			}
			else if (type.isBoolean()) 
			{
				ret = ValueExpr.createConstVal(TypedValue.create("FALSE" ,DataType.createBoolean()));
			}
			else if (type.isDecimal()) 
			{
				ret = createGapLeftSideNr();
			}
			else if (type.isString()) 
			{
				ret = ValueExpr.createConstVal(TypedValue.create("FALSE" ,DataType.createBoolean()));
			}
			else if (type.isDatetime()) 
			{
				// The datetime type's date part picks the unit of the DateDiff.
				ret = createGapValueExprDate(type.asDatetime());
			}
			else if (type.isError()) 
			{
				ret = ValueExpr.createConstVal(TypedValue.create("FALSE", DataType.createBoolean()));
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		private ValueExpr createGapExprFilter(ValueExpr gapValueExpr) 
		{
			DataTypeExt type = desc.getDataType();
			ValueExpr ret;
			if (type.isInteger()) 
			{
				// With the option on, a null field also counts as a gap; the same choice repeats
				// for decimal and datetime.
				if (desc.getAdditionalOptions().getTreatNullAsGap()) 
				{
					ret = createGapValueExprWithNull(gapValueExpr);
				}
				else 
				{
					ret = createGapValueExprWithoutNull(gapValueExpr);
				}
			}
			else if (type.isBoolean()) 
			{
				// Types without a distance are filtered only by whether the field is null.
				ret = createIsNullExpr();
			}
			else if (type.isDecimal()) 
			{
				if (desc.getAdditionalOptions().getTreatNullAsGap()) 
				{
					ret = createGapValueExprWithNull(gapValueExpr);
				}
				else 
				{
					ret = createGapValueExprWithoutNull(gapValueExpr);
				}
			}
			else if (type.isString()) 
			{
				ret = createIsNullExpr();
			}
			else if (type.isDatetime()) 
			{
				if (desc.getAdditionalOptions().getTreatNullAsGap()) 
				{
					ret = createGapValueExprWithNull(gapValueExpr);
				}
				else 
				{
					ret = createGapValueExprWithoutNull(gapValueExpr);
				}
			}
			else if (type.isError()) 
			{
				ret = createIsNullExpr();
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
			return ret;

		}
		private ValueExpr createGapValueExprWithNull(ValueExpr gapValueExpr) 
		{
			ValueExpr isNullExpr = createIsNullExpr();
			ValueExpr gapValueExprWithoutNull = createGapValueExprWithoutNull(gapValueExpr);
			// Either the distance test or the null test makes the row pass.
			ValueExpr ret =  ValueExpr.createBinaryExpr(BinaryValueExpr.create (
				gapValueExprWithoutNull,
				isNullExpr,
				BinaryExprKind.createOr()));
			return ret;
		}
		private ValueExpr createIsNullExpr() 
		{
			return ValueExpr.createUnary(UnaryValueExpr.create(createValueExprFromData() , UnaryExprKind.createIsNull()));
		}
		private ValueExpr createGapValueExprWithoutNull(ValueExpr gapValueExpr) 
		{
			// The comparison is strict: with a gap of 3, a gap value of 5 passes and a gap value
			// of 3 does not.
			ValueExpr gapRightSide = createGapRightSide(desc.getGap());
			ValueExpr ret =  ValueExpr.createBinaryExpr(BinaryValueExpr.create (
				gapValueExpr,
				gapRightSide,
				BinaryExprKind.createCmp(CmpExprKind.createGt())));
			return ret;
		}
		private ValueExpr createGapValueExprDate(DatePart part) 
		{
			ValueExpr valueExprFromData = createValueExprFromData();
			ValueExpr leftSideExpr = createLeftSide(valueExprFromData);
			// Operands are field first, aggregate second, the reverse of the numeric Sub below.
			ValueExpr ret = ValueExpr.createBinaryExpr(BinaryValueExpr.create (
				valueExprFromData,
				leftSideExpr,
				BinaryExprKind.createDateDiff(part)));
			return ret;
		}
		
		private ValueExpr createGapLeftSideNr() 
		{
			ValueExpr valueExprFromData = createValueExprFromData();
			ValueExpr leftSideExpr = createLeftSide(valueExprFromData);
			// The aggregate is the left operand and the field the right operand of Sub.
			ValueExpr ret = ValueExpr.createBinaryExpr(BinaryValueExpr.create (
				leftSideExpr,
				valueExprFromData,
				BinaryExprKind.createSub()));
			return ret;
		}

		/// <summary>
		/// Aggregates the given expression with Min over a copy of the base iteration whose filter
		/// createSideForAggr extends.
		/// </summary>
		private ValueExpr createLeftSide(ValueExpr expr) 
		{
			ForExprVal forRef = createSideForAggr(expr);
			ValueExpr ret = ValueExpr.createAggregationWithRef(AggregationWithRefExpr.create(
				forRef, 
				expr,
				AggrFunction.createMin()));
			return ret;
		}
		private ForExprVal createSideForAggr(ValueExpr leftSide) 
		{
			// The extra filter is added only for entity, group-by and iter-group iterations; join
			// and error iterations are used unchanged.
			ForExpr iter = baseRef.getQuery().getExpr().getIter();
			ForExprVal ret;
			if (iter.isForEntity()) 
			{
				// The iteration's current filter is rebuilt as that filter And the Gt comparison,
				// then wrapped back into a for-expression.
				ret = ForExprVal.createForExpr(ForExpr.createForEntity(iter.asForEntity().setFilter(createAggrFilter(iter.asForEntity().getFilter(), leftSide))));
			}
			else if (iter.isForJoin()) 
			{
				ret = ForExprVal.createForExpr(iter);
			}
			else if (iter.isGroupBy()) 
			{
				ret = ForExprVal.createForExpr(ForExpr.createGroupBy(iter.asGroupBy().setFilter(createAggrFilter(iter.asGroupBy().getFilter(), leftSide))));
			}
			else if (iter.isIterGroup()) 
			{
				ret = ForExprVal.createForExpr(ForExpr.createIterGroup(iter.asIterGroup().setFilter(createAggrFilter(iter.asIterGroup().getFilter(), leftSide))));
            }
            else if (iter.isError())
            {
                ret = ForExprVal.createForExpr(iter);
            }
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		private ValueExpr createAggrFilter(ValueExpr currentFilter, ValueExpr leftSide) 
		{	
			// The existing filter comes first, so the rows it already excludes stay excluded from
			// the aggregate.
			ValueExpr ret = ValueExpr.createBinaryExpr(BinaryValueExpr.create (
				currentFilter,
				createAggrFilter(leftSide),
				BinaryExprKind.createAnd()));
			return ret;
		}
		private ValueExpr createAggrFilter(ValueExpr leftSide) 
		{
			ValueExpr rightAggrFilter = createRightAggrFilter(leftSide);
			// Compares the aggregated expression, Gt, against the reference built by
			// createRightAggrFilter, so Min only sees rows passing that comparison.
			ValueExpr ret = ValueExpr.createBinaryExpr(BinaryValueExpr.create (
				leftSide,
				rightAggrFilter,
				BinaryExprKind.createCmp(CmpExprKind.createGt())));
			return ret;
		}
		private ValueExpr createRightAggrFilter(ValueExpr leftSide) 
		{
			DetectionType detectionType = desc.getField();
			ValueExpr ret;
			if (detectionType.isExpr()) 
			{
				// For an expression-type field the comparison uses the mapped expression, not the
				// expression returned by createValueExprFromData.
				ret = detectionType.asExpr().getMapedExpr();
			}
			else if (detectionType.isField()) 
			{
				ret = createRightAggrFilter(leftSide, detectionType.asField());
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		/// <summary>
		/// Only an attribute expression is rewritten; every other supported kind, and any parameter
		/// reference, is returned unchanged.
		/// </summary>
		private ValueExpr createRightAggrFilter(ValueExpr leftSide, AttrRefExpr expr) 
		{
			ValueExpr ret = leftSide;
			if (leftSide.isUnary()) 
			{
			}
			else if (leftSide.isBinaryExpr()) 
			{
			}
			else if (leftSide.isMultiExpr()) 
			{
			}
			else if (leftSide.isConstVal()) 
			{
			}
			else if (leftSide.isParentheses()) 
			{
			}
			else if (leftSide.isAttribute()) 
			{
				AttrValueExpr attr = leftSide.asAttribute();
				EnvRef envRef = attr.getEnvRef();
				if (envRef.isParam()) 
				{
					ret = leftSide;	
				}
				else if (envRef.isLocal()) 
				{
					LocalEnvRef localRef = envRef.asLocal();	
					// Raises the stack index by one and keeps the item index, so (0, 3) becomes
					// (1, 3); the attribute then names the same item one stack level further out
					// than the aggregated expression.
					localRef = LocalEnvRef.create(localRef.getStackIx()+1, localRef.getItemIx());
					ret = ValueExpr.createAttribute(attr.setEnvRef(EnvRef.createLocal(localRef)));
				}
				else 
				{
					// An environment reference that is neither parameter nor local cannot be
					// shifted.
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if (leftSide.isExprRef()) 
			{
			}
			else if (leftSide.isValueRef()) 
			{
			}
			else if (leftSide.isValueParam()) 
			{
			}
			else if (leftSide.isAggregationWithRef()) 
			{
			}
			else if (leftSide.isExistsWithRef()) 
			{
			}
			else if (leftSide.isCountWithRef()) 
			{
			}
			else if (leftSide.isSpecialSql()) 
			{
			}
			else if (leftSide.isEmpty()) 
			{
			}
            else if (leftSide.isError())
            {
            }
            else 
            {
                throw ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		private ValueExpr createValueExprFromData() 
		{
			// Every range, sort and gap builder starts from this expression, so a field it rejects
			// makes all of them throw.
			DetectionType field = desc.getField();
			ValueExpr ret;
			if (field.isExpr()) 
			{
				ExprData maped = field.asExpr();
				ret = maped.getExpr();
			}
			else if (field.isField()) 
			{
				// A field must carry a plain attribute value; a user expression or any other
				// attribute form throws.
				AttrExpr attrExpr = field.asField().getAttrExpr();
				if (attrExpr.isAttrValueExpr()) 
				{
					ret = ValueExpr.createAttribute(attrExpr.asAttrValueExpr());
				}
				else if (attrExpr.isUserExpr()) 
				{
					throw ManipErrors.inconsistentSchema();
				}
				else 
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
			return ret;
		}
		private  ValueExpr createGapRightSide(int gap) 
		{
			// Concatenating onto an empty string renders the gap as decimal text, for example 5 as
			// "5", which is then stored as an integer-typed constant.
			String gapString = "" + gap;
			ValueExpr ret = ValueExpr.createConstVal(TypedValue.create(
				gapString, 
				DataType.createInteger()));
			return ret;
		}
	}
}
