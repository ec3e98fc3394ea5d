/*
 * Builds a paste command that drops one entity and its chosen attributes as a simple grid.
 * createSimpleGridToPaste pairs two independently built parts: a clipboard holding one entity
 * part, and a remapper array with a single entry. Both read only the given entity, so their order
 * does not matter. UFNames supplies the display names stored in the clipboard.
 */
using System;

namespace genrap.logic.appliers.helpers
{
	
	public class SimpleGridPasteHelper
	{
		public SimpleGridPasteHelper()
		{
		}
		
		
		public static genrap.logic.intf.appliers.PasteCmd createSimpleGridToPaste(genrap.logic.intf.appliers.EntityWithAttrs entity, genrap.ufn.intf.types.UFNames ufn)
		{
			genrap.reportschema.clipboard.RSClipboard clip = createGridClipboard(entity, ufn);
			genrap.reportschema.SelectedRemapperArray remap = createEmptySelectRemapperArray(entity);
			return genrap.logic.intf.appliers.PasteCmd.create(genrap.convertschema.ClipboardDataToPaste.createOwn(clip), remap);
		}
		
		private static genrap.reportschema.SelectedRemapperArray createEmptySelectRemapperArray(genrap.logic.intf.appliers.EntityWithAttrs entity)
		{
			genrap.reportschema.RemapperAction action;
			System.String paramName = entity.tryGetParamName();
			// With no param name the action is domain-all; otherwise it is add-param, carrying
			// that name and a fresh empty LinkPath.
			if (paramName == null)
			{
				action = genrap.reportschema.RemapperAction.createDomainAll(genrap.odl.intf.types.expr.EntityRef.create(entity.getEntity()));
			}
			else
			{
				action = genrap.reportschema.RemapperAction.mkAddParam(genrap.odl.intf.types.expr.EntityRef.create(entity.getEntity()), paramName, new genrap.odl.intf.types.expr.LinkPath());
			}
			
			// Both branches use the entity's param EnvRef as the key, so the array always holds
			// exactly one remapper.
			genrap.odl.intf.types.expr.EnvRef envRef = genrap.odl.intf.types.expr.EnvRef.createParam(entity.getEntity());
			genrap.reportschema.SelectedRemapper remap = genrap.reportschema.SelectedRemapper.create(genrap.reportschema.RemapperKey.createEnvRef(envRef), action);
			return new genrap.reportschema.SelectedRemapperArray().add(remap);
		}
		
		private static genrap.reportschema.clipboard.RSClipboard createGridClipboard(genrap.logic.intf.appliers.EntityWithAttrs entity, genrap.ufn.intf.types.UFNames ufn)
		{
			genrap.odl.intf.types.expr.EntityRef entityRef = genrap.odl.intf.types.expr.EntityRef.create(entity.getEntity());
			
			genrap.ufn.intf.UFNIntf ufnIntf = genrap.ufn.UFNFactory.create();
			System.String entityUfnName = ufnIntf.getEntityUFName(ufn, entityRef);
			// The tail is a stack with no ident, empty link paths, many quantity and the flag set
			// to true, labelled with the entity's UFName.
			genrap.reportschema.clipboard.EntityTail tails = genrap.reportschema.clipboard.EntityTail.create(genrap.reportschema.clipboard.TailKind.createStack(), genrap.reportschema.clipboard.TailIdent.createNone(), entityRef, genrap.odl.intf.types.expr.LinkPath.EMPTY, genrap.odl.intf.types.expr.LinkPath.EMPTY, genrap.reportschema.clipboard.Qty.createMany(), true, entityUfnName);
			genrap.reportschema.clipboard.SelectedEntityFieldArray fields = new genrap.reportschema.clipboard.SelectedEntityFieldArray();
			// Adds one field per attribute in list order; with no attributes the entity part has
			// no fields.
			for (System.Int32 i = 0; i < entity.getAttrs().size(); i++)
			{
				genrap.odl.intf.types.expr.AttrRef attrRef = genrap.odl.intf.types.expr.AttrRef.create(entity.getAttrs().get(i));
				genrap.reportschema.document.ExprFormat format = genrap.reportschema.document.ExprFormat.create(genrap.reportschema.document.ExprFormatKind.createPlain(), genrap.reportschema.document.BreakSymbolFormat.createNone());
				System.String attrUFName = ufnIntf.getAttrUFName(ufn, entityRef, attrRef);
				// The return value of add is assigned back, so the loop keeps working with the
				// array that add hands back.
				fields = fields.add(genrap.reportschema.clipboard.SelectedEntityField.create(genrap.reportschema.clipboard.SelectedAttrOrExpr.createAttr(attrRef), genrap.odl.intf.types.query.ScalarLinkPath.createSimple(genrap.odl.intf.types.expr.LinkPath.EMPTY), attrUFName, format));
			}
			
			return genrap.reportschema.clipboard.RSClipboard.createEntityPart(genrap.reportschema.clipboard.EntityPart.mkEntity(tails, fields));
		}
	}
}
