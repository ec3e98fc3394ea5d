/*
 * Decides whether clipboard data can be inserted as grid columns at a given place in a report.
 * Every positive answer rests on isSame, which compares the source's entity or data item with the
 * item in the first stack entry of the query environment built from the destination grid's data
 * context. Sources come from clipboard content that is a single grid (plus its entity tails), from
 * an entity part, or from a bare EntityRef; the clipboard entry point dispatches to the matching
 * path. Places that are not grid places, and content that is not exactly one grid, produce false
 * or null instead of an error. Unknown variants throw inconsistentSchema.
 * tryGetGridPasteGridTailNames also returns the parameter names used by the pasted grid's base
 * query once the match succeeds.
 */
namespace genrap.manip.impl.data
{
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using DatatypeComparator = genrap.odl.helpers.DatatypeComparator;
	using ContextConverter = genrap.manip.impl.common.ContextConverter;
	using ParamsFindVisitor = genrap.manip.impl.common.visitors.ParamsFindVisitor;
	using VarRefWalker = genrap.manip.impl.common.visitors.VarRefWalker;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	using DataContext = genrap.manip.impl.types.DataContext;
	using RSIterRefArray = genrap.manip.impl.types.RSIterRefArray;
	using StringSet = genrap.manip.impl.types.StringSet;
	using CaretHelper = genrap.manip.impl.helpers.CaretHelper;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	using EnvItem = genrap.odl.intf.types.query.EnvItem;
	using EnvStack = genrap.odl.intf.types.query.EnvStack;
	using ExprDict = genrap.odl.intf.types.query.ExprDict;
	using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
	using DataItem = genrap.odl.intf.types.query.DataItem;
	using EntityRefOption = genrap.odl.intf.types.query.EntityRefOption;
	using EnvIdent = genrap.odl.intf.types.query.EnvIdent;
	using RSQueryParams = genrap.odl.intf.types.query.RSQueryParams;
	using RSQueryValueParams = genrap.odl.intf.types.query.RSQueryValueParams;
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using ContentClipboardExt = genrap.reportschema.clipboard.ContentClipboardExt;
	using EntityPart = genrap.reportschema.clipboard.EntityPart;
	using EntityTails = genrap.reportschema.clipboard.EntityTails;
	using RSClipboard = genrap.reportschema.clipboard.RSClipboard;
	using RSGrid = genrap.reportschema.document.RSGrid;
	using IterRef = genrap.reportschema.document.IterRef;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentElem = genrap.reportschema.document.RSContentElem;
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSCaretPtr = genrap.reportschema.selAndPtrs.RSCaretPtr;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using RSIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge;
	using RSGridEdge = genrap.reportschema.selAndPtrs.RSGridEdge;
	using RSContentElemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge;
	using RSContentEdge = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSGridPlace = genrap.reportschema.selAndPtrs.RSGridPlace;
	using RSPlace = genrap.reportschema.selAndPtrs.RSPlace;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
	
	/// <summary>check if a clipboard contents can be inseted in grid columns on specific place</summary>
	public class GridPasteChecker
	{
		/// <summary>returns true if source can be inserted as grid columns after destGrid, false otherwise</summary>
		public static bool canInsertContentAsGridCols(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid srcGrid, RSGrid destGrid, EntityTails tails)
		{
			// The result depends only on base entity equality; destGrid is passed along but does
			// not itself affect the comparison.
			bool rv = equalBaseRefs(schema, report, place, destGrid, srcGrid, tails);
			//
			return rv;
		}
		private static bool equalBaseRefs(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid destGrid, RSGrid sourceGrid, EntityTails tails)
		{
			// The source environment is built from the clipboard's tails, not from the report,
			// since the pasted grid is not yet in it.
			EnvItem sourceEntity = getSourceGridEntity(schema, sourceGrid, tails);
			EnvItem destEntity = getDestGridEntity(schema, report, place, destGrid);
			bool rv = isSame(sourceEntity, destEntity);
			//
			return rv;
		}
		/// <summary>
		/// Kinds must agree first: an entity never matches a value, and vice versa. A source that
		/// is neither kind throws, while a destination of a third kind simply yields false.
		/// </summary>
		private static bool isSame(EnvItem sourceEntity, EnvItem destEntity)
		{
			bool rv;
			if (sourceEntity.isEntity())
			{
				if (destEntity.isEntity())
				{
					rv = isSame(sourceEntity.asEntity(), destEntity.asEntity());
				}
				else
				{
					rv = false;
				}
			}
			else if (sourceEntity.isValue())
			{
				if (destEntity.isValue())
				{
					rv = isSame(sourceEntity.asValue(), destEntity.asValue());
				}
				else
				{
					rv = false;
				}
			}
			else
			{
				// inconsistency
				throw ManipErrors.inconsistentSchema();
			}
			return rv;
		}
		private static bool isSame(EntityRefOption sourceEntity, EntityRefOption destEntity)
		{
			// Entity options are compared with their own eq, with no type coercion.
			bool rv = sourceEntity.eq(destEntity);
			//
			return rv;
		}
		private static bool isSame(DataItem sourceItem, DataItem destItem)
		{
			int same;
			// Both checks must pass. For example, two items with matching datatypes but different
			// detail types give false.
			if (!sourceItem.getDetailType().eq(destItem.getDetailType()) || !DatatypeComparator.isMatchingType(sourceItem.getType(), destItem.getType()))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			// same holds only 0 or 1, so this converts it directly to the result.
			bool rv = same != 0;
			//
			return rv;
		}
		/// <summary>
		/// Takes the destination entity from the grid's data context at the place's grid pointer,
		/// and reads the item from the first stack entry.
		/// </summary>
		private static EnvItem getDestGridEntity(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid destGrid)
		{
			// the schema must lead to this point
			DataContext context = DataContextUtil.getGridDataContext(report, place.getGridPtr());
			QueryEnv env = DataContextUtil.createInitialEnv(schema, context);
			return env.getStack().get(0).getItem();
		}
		private static EnvItem getSourceGridEntity(ERSchema schema, RSGrid sourceGrid, EntityTails tails)
		{
			// create context
			IterRef baseRef = sourceGrid.getBaseRef();
			//
			// create new env
			DataContext context = DataContext.create(ContextConverter.toEntityParams(tails), RSQueryValueParams.EMPTY, RSIterRefArray.EMPTY.add(baseRef));
			// The context uses the tails converted to entity params, no value params and the
			// source grid's base ref as its only iter ref, so the first stack entry reflects that
			// base.
			QueryEnv env = DataContextUtil.createInitialEnv(schema, context);
			//
			EnvItem rv = env.getStack().get(0).getItem();
			//
			return rv;
		}
		/// <summary>returns true if content can be inserted in grid cols in selected place, false otherwise</summary>
		public static bool canInsertContentAsGridCols(ERSchema schema, RSPlace place, ReportSchema report, EntityRef entity)
		{
			// Non-grid places give false here rather than an error.
			RSGridPlace gPlace = tryGetGridPlace(place);
			bool rv;
			if (gPlace == null)
			{
				rv = false;
			}
			else
			{
				RSGrid destGrid = getDestGrid(gPlace, report);
				rv = canInsertContentAsGridCols(schema, report, gPlace, destGrid, entity);
			}
			return rv;
		}
		/// <summary>
		/// Resolves the element at the place's grid pointer; an element of another known kind
		/// throws wrongData rather than inconsistentSchema.
		/// </summary>
		private static RSGrid getDestGrid(RSGridPlace place, ReportSchema report)
		{
			RSContent content = ReportManip.getContent(report, place.getGridPtr().getContent());
			RSContentElem elem = content.getElems().get(place.getGridPtr().getPos());
			RSGrid rv;
			if (elem.isGrid())
			{
				rv = elem.asGrid();
			}
			else if (elem.isPageBr() || elem.isPar() || elem.isTable() || elem.isChart())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			//
			return rv;
		}
		private static bool canInsertContentAsGridCols(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid destGrid, EntityRef entity)
		{
			bool rv = equalBaseRefs(schema, report, place, destGrid, entity);
			//
			return rv;
		}
		private static bool equalBaseRefs(ERSchema schema, ReportSchema report, RSGridPlace place, RSGrid destGrid, EntityRef entity)
		{
			// Wraps the bare entity as an entity EnvItem so it goes through the same isSame path;
			// a destination whose item is a value therefore always yields false.
			EnvItem sourceEntity = EnvItem.createEntity(genrap.odl.intf.types.query.EntityRefOption.createEntity(entity));
			EnvItem destEntity = getDestGridEntity(schema, report, place, destGrid);
			bool rv = isSame(sourceEntity, destEntity);
			//
			return rv;
		}
		/// <summary>
		/// Returns the set of tail names in grid if grid tails are valid and can be pasted after the place, otherwise returns null
		/// 
		/// More precisely: given some (tail, name) tails, returns {name | indexOf tail == 0}
		/// </summary>
		public static StringSet tryGetGridPasteGridTailNames(ERSchema schema, RSPlace place, ReportSchema report, RSContent insertContent, EntityTails @params)
		{
			// Null has two meanings here: the place is not a grid place, or the content cannot be
			// pasted there.
			RSGridPlace gPlace = tryGetGridPlace(place);
			StringSet rv;
			if (gPlace == null)
			{
				rv = null;
			}
			else
			{
				rv = tryGetGridPasteGridTailNames(schema, gPlace, report, insertContent, @params);
			}
			return rv;
		}
		/// <summary>
		/// Caret, table cross, table vertical line and chart places yield null, which callers treat
		/// as refusal; any other non-grid kind is an inconsistency.
		/// </summary>
		private static RSGridPlace tryGetGridPlace(RSPlace place)
		{
			RSGridPlace rv;
			if (place.isCaret() || place.isTableCross() || place.isTableVLine() || place.isChart())
			{
				rv = null;
			}
			else if (place.isGridPlace())
			{
				rv = place.asGridPlace();
			}
			else
			{
				// inconsistency
				throw ManipErrors.inconsistentSchema();
			}
			return rv;
		}
		private static StringSet tryGetGridPasteGridTailNames(ERSchema schema, RSGridPlace place, ReportSchema report, RSContent insertContent, EntityTails tails)
		{
			RSGrid destGrid = getDestGrid(place, report);
			RSGrid gr = tryGetGrid(insertContent);
			StringSet rv;
			// Short-circuit keeps equalBaseRefs from running when the content is not a single
			// grid.
			if (gr != null && equalBaseRefs(schema, report, place, destGrid, gr, tails))
			{
				rv = getGridTailNames(schema, gr);
			}
			else
			{
				rv = null;
			}
			return rv;
		}
		/// <summary>
		/// Only content holding exactly one element that is a grid qualifies; empty content,
		/// several elements, or one non-grid element all give null.
		/// </summary>
		private static RSGrid tryGetGrid(RSContent insertContent)
		{
			RSGrid rv;
			if (insertContent.getElems().size() == 0)
			{
				rv = null;
			}
			else if (insertContent.getElems().size() != 1)
			{
				rv = null;
			}
			else
			{
				RSContentElem elem = insertContent.getElems().get(0);
				if (elem.isTable() || elem.isPageBr() || elem.isPar() || elem.isChart())
				{
					rv = null;
				}
				else if (elem.isGrid())
				{
					rv = elem.asGrid();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			//
			return rv;
		}
		private static StringSet getGridTailNames(ERSchema schema, RSGrid gr)
		{
			// walk grid context
			ParamsFindVisitor paramsVisitor = new ParamsFindVisitor();
			// An empty expression dictionary is used, so only the grid's own base query is
			// searched.
			VarRefWalker walker = new VarRefWalker(ExprDict.EMPTY, paramsVisitor, schema);
			// Walks the iterator of the base ref's query with an empty env stack and empty params,
			// identified by the base ref's ident; the ParamsFindVisitor accumulates the names it
			// finds.
			walker.walk(gr.getBaseRef().getQuery().getExpr().getIter(), QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), EnvIdent.createIdent(gr.getBaseRef().getIdent()));
			//
			StringSet rv = paramsVisitor.getResult();
			//
			return rv;
		}
		/// <summary>returns true if content can be inserted in grid cols in selected place, false otherwise</summary>
		public static bool canInsertContentAsGridCols(ERSchema schema, ReportSchema report, RSPlace place, RSClipboard clipboard)
		{
			bool rv;
			// Empty and value clipboards are refused without looking at the place.
			if (clipboard.isEmpty() || clipboard.isValue())
			{
				rv = false;
			}
			else if (clipboard.isContent())
			{
				ContentClipboardExt content = clipboard.asContent();
				// Any non-null set, even an empty one, means paste is allowed; only null means
				// refusal.
				rv = tryGetGridPasteGridTailNames(schema, place, report, content.getContent(), content.getContext().getParams()) == null?false:true;
			}
			else if (clipboard.isEntityPart())
			{
				EntityPart entPart = clipboard.asEntityPart();
				rv = canInsertContentAsGridCols(schema, report, place, entPart);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return rv;
		}
		/// <summary>
		/// Reduces the entity part to an EntityRef and then runs the same place check as for a bare
		/// entity.
		/// </summary>
		private static bool canInsertContentAsGridCols(ERSchema schema, ReportSchema report, RSPlace place, EntityPart entPart)
		{
			EntityRef entity;
			if (entPart.isEntity())
			{
				// Entity and attribute parts both use the type of their tail.
				entity = entPart.asEntity().getTail().getTailType();
			}
			else if (entPart.isAttr())
			{
				entity = entPart.asAttr().getTail().getTailType();
			}
			else if (entPart.isFun())
			{
				// A function part has no tail, so its function reference's fn is wrapped into an
				// EntityRef instead.
				entity = EntityRef.create(entPart.asFun().getRef().getFn());
			}
			else
			{
				// kind of inconsistency
				throw ManipErrors.inconsistentSchema();
			}
			//
			return canInsertContentAsGridCols(schema, place, report, entity);
		}
	}
}
