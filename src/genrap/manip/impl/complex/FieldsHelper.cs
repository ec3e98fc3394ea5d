/*
 * Builds the field rows for an expression reference, either from its group items or, when it has
 * none, from the default fields of the referenced entity. getField chooses the path. Entity-based
 * fields go through tryGetDefFields, which takes the leading attributes of an entity, and then
 * through tryCreateEfFromDf, which turns each default field into an AdvExprEntityField with a name
 * and a converted format. Default fields given as expressions are matched against the UFSchema's
 * expressions by trySerachForExpr and dropped if no match or format is found.
 */
using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.intf.types;

namespace genrap.manip.impl.complex
{
	
	public class FieldsHelper
	{
		/// <summary>
		/// Cap on how many leading attributes tryGetDefFields takes; an entity with 5 attributes
		/// yields 3, one with 2 yields 2.
		/// </summary>
		private const int NR_DEFAULT_FIELDS = 3;

		public virtual genrap.manip.impl.types.AdvExprEntityFieldsArray getField(ReportSchema report, ERSchema erschema, UFSchema ufs, RSSel sel, genrap.manip.impl.types.AdvExprRef @ref)
		{
			FieldsHelper o = this;
			genrap.manip.impl.types.AdvExprEntityFieldsArray res = genrap.manip.impl.types.AdvExprEntityFieldsArray.EMPTY;
			// Null group items means a plain entity reference; otherwise every item is flattened
			// into a single combined row.
			genrap.odl.intf.types.expr.GroupItems items = @ref.tryGetGrItems();
			if (items == null)
			{
				genrap.odl.intf.types.expr.EntityRef entityRef = @ref.getRef();
				// An empty link path is used because the fields belong to the referenced entity
				// itself; null is returned only when ufs is null, and res then stays EMPTY.
				genrap.ufn.intf.types.DefaultFields defFields = tryGetDefFields(ufs, erschema, entityRef, genrap.odl.intf.types.expr.LinkPath.EMPTY);
				if (defFields != null)
				{
					genrap.odl.intf.types.erschema.Entity e = erschema.getEntities().tryGet(entityRef.getEntityName());
					genrap.ufn.intf.UFNIntf helper = genrap.ufn.UFNFactory.create();
					for (int i = 0; i < defFields.size(); ++i)
					{
						// Each default field becomes its own one-field row in res, so three
						// defaults give three rows, unlike the grouped branch, which yields one
						// row.
						genrap.manip.impl.types.AdvExprEntityField ef = o.tryCreateEfFromDf(erschema, ufs, helper, e, entityRef, defFields.get(i));
						if (ef != null)
							res = res.add(genrap.manip.impl.types.AdvExprEntityFields.EMPTY.add(ef));
					}
				}
			}
			else
			{
				genrap.manip.impl.types.AdvExprEntityFields entityFields = genrap.manip.impl.types.AdvExprEntityFields.EMPTY;
				for (int iItem = 0; iItem < items.size(); ++iItem)
				{
					genrap.odl.intf.types.expr.GroupItem item = items.get(iItem);
					if (item.isExpr())
					{
						genrap.odl.intf.types.expr.ValueExpr expr = item.asExpr();
						// Expression items are kept only if their type resolves in the current
						// environment of sel; unresolvable ones are skipped without error.
						genrap.odl.intf.types.datatypes.DataType et = genrap.odl.ODLFactory.create().tryResolveType(expr, BaseRefManip.getCurrentExprEnv(erschema, report, sel, false), erschema);
						// The kept field points at the item by position through LocalEnvRef(0,
						// iItem) instead of holding the expression, and gets an empty name and a
						// plain format with the default break symbol.
						if (et != null)
							entityFields = entityFields.add(genrap.manip.impl.types.AdvExprEntityField.create(genrap.manip.impl.types.EntityFieldAttrOrExpr.createExpr(genrap.odl.intf.types.expr.ValueExpr.createValueRef(genrap.odl.intf.types.expr.LocalEnvRef.create(0, iItem))), genrap.odl.intf.types.query.ScalarLinkPath.createSimple(genrap.odl.intf.types.expr.LinkPath.EMPTY), "", genrap.reportschema.document.ExprFormat.create(genrap.reportschema.document.ExprFormatKind.createPlain(), genrap.reportschema.document.BreakSymbolFormat.createDefault())));
					}
					else if (item.isEntity())
					{
						// Entity items append the default fields of the entity they lead to into
						// the same row.
						entityFields = o.getFieldsFromLinkPath(erschema, ufs, entityFields, @ref, item.asEntity());
					}
					else
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
				res = res.add(entityFields);
			}
			return res;
		}

		private genrap.manip.impl.types.AdvExprEntityFields getFieldsFromLinkPath(ERSchema erschema, UFSchema ufs, genrap.manip.impl.types.AdvExprEntityFields col, genrap.manip.impl.types.AdvExprRef @ref, genrap.odl.intf.types.expr.LinkPath link)
		{
			FieldsHelper o = this;
			genrap.odl.intf.types.query.EntityRefOption entityOpt = null;
			genrap.ufn.intf.types.DefaultFields defFields = null;
			genrap.odl.intf.types.expr.EntityRef entityRef = null;
			genrap.odl.intf.types.expr.EntityRef curEntity = @ref.getRef();
			// Resolves the entity at the end of link, starting from the reference's entity; a null
			// or unknown result leaves defFields null, so col is returned unchanged.
			entityOpt = genrap.manip.impl.common.helpers.DataEnvManip.tryGetEntityFromPath(erschema, curEntity.getEntityName(), link);
			if (entityOpt != null)
			{
				if (entityOpt.isEntity())
				{
					// The link is passed on so each default field's ScalarLinkPath reaches the
					// related entity.
					defFields = tryGetDefFields(ufs, erschema, entityOpt.asEntity(), link);
					entityRef = entityOpt.asEntity();
				}
				else if (entityOpt.isUnknown())
				{
					defFields = null;
					entityRef = null;
				}
				else
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();  // Unexpected type of the entity reference.
			}
			genrap.ufn.intf.UFNIntf helper = genrap.ufn.UFNFactory.create();
			if (defFields != null)
			{
					for (int i = 0, n = defFields.size(); i < n; ++i)
					{
						genrap.manip.impl.types.AdvExprEntityField ef = o.tryCreateEfFromDf(erschema, ufs, helper, erschema.getEntities().tryGet(entityRef.getEntityName()), entityRef, defFields.get(i));
						if (ef != null)
						{
								// Fields reached through a link path get their names cleared.
								col = col.add(ef.setName(""));
						}
					}
			}
			return col;
		}

		/// <summary>
		/// Returns null when an expression default field has no matching UFExpr, or that UFExpr has
		/// no format, so callers skip it; attribute fields are named by the attribute key.
		/// </summary>
		private genrap.manip.impl.types.AdvExprEntityField tryCreateEfFromDf(ERSchema erschema, UFSchema ufs, genrap.ufn.intf.UFNIntf helper, genrap.odl.intf.types.erschema.Entity entityOrNull, genrap.odl.intf.types.expr.EntityRef @ref, genrap.ufn.intf.types.DefaultField defField)
		{
			FieldsHelper o = this;
			genrap.ufn.intf.types.AttrOrExpr ao = defField.getAttrOrExpr();
			genrap.manip.impl.types.EntityFieldAttrOrExpr attrOrExpr;
			string name;
			genrap.ufn.intf.types.ExprFormat uffmt;
			if (ao.isAttr())
			{
				attrOrExpr = genrap.manip.impl.types.EntityFieldAttrOrExpr.createAttr(ao.asAttr());
				name = ao.asAttr().getKey();
				uffmt = helper.getAttrUFFormat(ufs.getNames(), @ref, ao.asAttr());
			}
			else if (ao.isExpr())
			{
				genrap.ufn.intf.types.ExprWithName exprWithName = ao.asExpr();
				genrap.ufn.intf.types.UFExpr ufe = o.trySerachForExpr(ufs.getExprs(), exprWithName, @ref);
				if (ufe == null)
					return null;
				attrOrExpr = genrap.manip.impl.types.EntityFieldAttrOrExpr.createExpr(exprWithName.getExpr());
				name = exprWithName.getName();
				uffmt = ufe.tryGetFormat();
				if (uffmt == null)
					return null;
			}
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema(); // AttrOrExpr type is not supported

			return genrap.manip.impl.types.AdvExprEntityField.create(attrOrExpr, defField.getLinkPath(), name, genrap.manip.impl.expr.ExprFormatConverter.convert(uffmt));
		}

		private genrap.ufn.intf.types.UFExpr trySerachForExpr(genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.ExprWithName exprWithName, genrap.odl.intf.types.expr.EntityRef @ref)
		{
			for (int i = 0, n = exprs.size(); i < n; ++i)
			{
				genrap.ufn.intf.types.UFExpr ufExpr = exprs.get(i);
				// First match wins: the UFExpr's attribute key must equal the field name under an
				// ordinal, case-sensitive comparison, and its entity must equal ref.
				if (string.CompareOrdinal(ufExpr.getAttr().getKey(), exprWithName.getName()) == 0 && ufExpr.getEntity().eq(@ref))
					return ufExpr;
			}
			return null;
		}

		private static genrap.ufn.intf.types.DefaultFields tryGetDefFields(UFSchema ufsOrNull, ERSchema erschema, genrap.odl.intf.types.expr.EntityRef @ref, genrap.odl.intf.types.expr.LinkPath link)
		{
			genrap.ufn.intf.types.DefaultFields ret = null;
			// Without a UFSchema there are no default fields, and both callers then add nothing.
			if (ufsOrNull == null)
				return null;
			if (ret == null)
			{
				ret = genrap.ufn.intf.types.DefaultFields.EMPTY;
				genrap.odl.intf.types.erschema.Entity e = erschema.getEntities().tryGet(@ref.getEntityName());
				// An entity missing from the ER schema yields an empty list, not null.
				if (e == null)
					return ret;
				genrap.odl.intf.types.erschema.RecAttrType.Entry[] entries = e.getAttr().getAll();
				int len = entries.Length;
				// The loop bound is min(len, NR_DEFAULT_FIELDS); null entries among the first
				// three slots are skipped and not replaced by later attributes.
				for (int i = 0; i < (len < NR_DEFAULT_FIELDS ? len : NR_DEFAULT_FIELDS); ++i)
				{
					genrap.odl.intf.types.erschema.RecAttrType.Entry entry = entries[i];
					if (entry != null)
						ret = ret.add(genrap.ufn.intf.types.DefaultField.create(genrap.ufn.intf.types.AttrOrExpr.createAttr(genrap.odl.intf.types.expr.AttrRef.create(entry.key)), genrap.odl.intf.types.query.ScalarLinkPath.createSimple(link)));
				}
			}
			return ret;
		}

		/// <summary>
		/// Unwraps a ScalarLinkPath to its plain LinkPath, taking the inner path of an aggregate;
		/// any other kind throws.
		/// </summary>
		private genrap.odl.intf.types.expr.LinkPath getLinkPath(genrap.odl.intf.types.query.ScalarLinkPath scalarLinkPath)
		{
	
			if (scalarLinkPath.isAggr())
				return scalarLinkPath.asAggr().getLinkPath();
			else if (scalarLinkPath.isSimple())
				return scalarLinkPath.asSimple();
			else
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();  // Unknown scalar path type.  
		}
	}
}
