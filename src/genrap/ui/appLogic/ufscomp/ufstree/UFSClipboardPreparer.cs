/*
 * Builds the clipboard payload for an item selected in the schema tree. The public static
 * tryGetClipboard creates a preparer for one call and converts the tree selection into a
 * UFSchemaSelElem. The instance method then dispatches on the selection's kind to an entity,
 * attribute, UF expression, function or value builder. Entity-like payloads combine an EntityTail,
 * which splits the selection's link path into root and role parts, with a list of selected fields,
 * each carrying its link path, UF name and display format. Most builders return null when a
 * function, UF expression or linked entity cannot be resolved, and a field list becomes null as
 * soon as one of its fields fails.
 */
using System;

namespace genrap {
namespace ui {
namespace appLogic {
namespace ufscomp {
namespace ufstree {

public class UFSClipboardPreparer {
   private readonly ufn.intf.types.UFSchema ufs;
   /// <summary>
   /// Enhanced UF names computed from ufs; every field name and format lookup goes through these.
   /// </summary>
   private readonly ufn.intf.types.UFNames ufn;
   private readonly odl.intf.types.erschema.ERSchema er;
   /// <summary>
   /// When false, fields get a plain format with no break symbol, and UF expressions lose their
   /// stored format.
   /// </summary>
   private readonly bool defaultFormat;
   private readonly ui.appLogic.intf.ExpressionIntf func;
   /// <summary>
   /// Resolved once from the schema privileges in the constructor. It may be null and is passed
   /// as-is to the privilege checks applied to default fields.
   /// </summary>
   private readonly odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull;
   private readonly ufn.intf.UFNIntf ufnIntf;
   /// <summary>
   /// Read when default fields are built, and cast to UFSCompConfig at that point.
   /// </summary>
   private readonly ocean.models.Model configM;

   UFSClipboardPreparer( ufn.intf.types.UFSchema ufs, odl.intf.types.erschema.ERSchema er, bool defaultFormat, ui.appLogic.intf.ExpressionIntf func, ocean.models.Model configM ) {
      this.ufs = ufs;
      this.ufn = genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames( ufs );
      this.er = er;
      this.configM = configM;
      this.func = func;
      this.defaultFormat = defaultFormat;
      ufnIntf = genrap.ufn.UFNFactory.create();
      odl.intf.types.erschema.SchemaPrivileges ufsPrivileges = ufs.tryGetPrivileges();
      privilegeGroupOrNull = ufnIntf.tryGetGroup( ufsPrivileges );
   }


   /// <summary>
   /// The parameter named ufn is the UFSchema and becomes the preparer's ufs. When the selection
   /// cannot be converted, null is returned without dispatching.
   /// </summary>
   public static reportschema.clipboard.RSClipboard tryGetClipboard( odl.intf.types.erschema.ERSchema er, ufn.intf.types.UFSchema ufn, ui.appLogic.intf.ExpressionIntf func, bool special, bool defaultFormat, odl.intf.types.erschema.RelationshipDefs relDefs, genrap.ufscomp.types.UFTreeDatas elem, ocean.models.Model configM ) {
      UFSClipboardPreparer gp = new UFSClipboardPreparer( ufn, er, defaultFormat, func, configM );
      genrap.ufscomp.types.UFSchemaSelElem elemOrNull = genrap.ufscomp.helpers.UFSClipboardFunc.tryAsUFSchemaSel( er, ufn, defaultFormat, elem, relDefs );
      return (elemOrNull == null ? (reportschema.clipboard.RSClipboard) null : gp.tryGetClipboard( elemOrNull, special ));
   }


   /// <summary>
   /// The special flag matters only for entity and function selections, where it changes how fields
   /// are picked. An unknown kind throws the error built by Err.errM.
   /// </summary>
   private reportschema.clipboard.RSClipboard tryGetClipboard( genrap.ufscomp.types.UFSchemaSelElem elem, bool special ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      if (elem.isEntity()) {
         genrap.ufscomp.types.ExtSelEntity entity = elem.asEntity();
         return _thisObj.getEntityClipboard( special, entity );
      }
      if (elem.isAttr())
         return _thisObj.tryMkAttrClipboard( elem.asAttr() );
      if (elem.isUfExpr())
         return _thisObj.tryMkUFExprClipboard( elem.asUfExpr() );
      if (elem.isFun()) {
         genrap.ufscomp.types.SelFunction selFun = elem.asFun();
         return _thisObj.tryGetFunClipboard( special, selFun );
      }
      if (elem.isValue())
         return _thisObj.getClipboardForValue( elem.asValue() );
      throw ocean.common.Err.errM( (Object) elem );
   }


   /// <summary>
   /// Returns null when the function name is not among the ER schema's functions, or when its
   /// return type is unknown. Otherwise the part carries no argument expressions (null), and its
   /// fields come from tryGetFuncFields.
   /// </summary>
   private reportschema.clipboard.RSClipboard tryGetFunClipboard( bool special, genrap.ufscomp.types.SelFunction selFun ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      odl.intf.types.expr.FunctionRef fname = selFun.getName();
      odl.intf.types.erschema.Function funOrNull = er.getFunctions().tryGet( fname.getFn() );
      if (funOrNull == null)
         return (reportschema.clipboard.RSClipboard) null;
      return (UFSHelpers.isUnknown( funOrNull.getReturnType() ) ? (reportschema.clipboard.RSClipboard) null : reportschema.clipboard.RSClipboard.createEntityPart( reportschema.clipboard.EntityPart.mkFun( fname, (odl.intf.types.expr.ValueExprs) null, _thisObj.tryGetFuncFields( selFun, special ) ) ));
   }


   /// <summary>
   /// The function's name doubles as an entity reference, so its fields are resolved like an
   /// entity's. A single field becomes a one-element list and a table becomes one entry per
   /// attribute. None gives null fields without looking at special.
   /// </summary>
   private reportschema.clipboard.SelectedEntityFieldArray tryGetFuncFields( genrap.ufscomp.types.SelFunction selFun, bool special ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      genrap.ufscomp.types.SelFunctionAttr attr = selFun.getAttr();
      odl.intf.types.expr.EntityRef entity = odl.intf.types.expr.EntityRef.create( selFun.getName().getFn() );
      if (attr.isField())
         return _thisObj.tryGetEntityFields( entity, genrap.ufscomp.types.LinkedAttrRefs.EMPTY.add( asLinked( attr.asField() ) ), special );
      if (attr.isTable())
         return _thisObj.tryGetEntityFields( entity, _thisObj.convert( attr.asTable() ), special );
      if (attr.isNone())
         return (reportschema.clipboard.SelectedEntityFieldArray) null;
      throw ocean.common.Err.errM( (Object) attr );
   }


   /// <summary>
   /// Each attribute is wrapped with an empty link path, so it is read directly on the function's
   /// entity.
   /// </summary>
   private genrap.ufscomp.types.LinkedAttrRefs convert( odl.intf.types.erschema.AttrRefs refs ) {
      genrap.ufscomp.types.LinkedAttrRefs result = genrap.ufscomp.types.LinkedAttrRefs.EMPTY;
      for (int i = 0; i < refs.size(); ++i)
         result = result.add( asLinked( refs.get( i ) ) );
      return result;
   }


   private static genrap.ufscomp.types.LinkedAttrRef asLinked( odl.intf.types.expr.AttrRef @ref ) {
      return genrap.ufscomp.types.LinkedAttrRef.create( genrap.ufn.intf.types.AttrOrExpr.createAttr( @ref ), odl.intf.types.expr.LinkPath.EMPTY );
   }


   /// <summary>
   /// The entity part pairs the tail built from the selected entity with its selected fields, which
   /// may be null.
   /// </summary>
   private reportschema.clipboard.RSClipboard getEntityClipboard( bool special, genrap.ufscomp.types.ExtSelEntity entity ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      reportschema.clipboard.EntityTail tail = _thisObj.getEntytyTail( entity.getEntity() );
      reportschema.clipboard.SelectedEntityFieldArray fields = _thisObj.tryGetEntityFields( entity.getEntity().getEntity(), entity.getSelectedAttrs(), special );
      return reportschema.clipboard.RSClipboard.createEntityPart( reportschema.clipboard.EntityPart.mkEntity( tail, fields ) );
   }


   /// <summary>
   /// With no explicitly selected attributes and special false, the entity's default UF fields are
   /// used instead. Example: refs empty, special false, three default fields gives the default
   /// path. Refs empty with special true gives null. Two refs give those two whatever special is.
   /// An empty default list also gives null.
   /// </summary>
   private reportschema.clipboard.SelectedEntityFieldArray tryGetEntityFields( odl.intf.types.expr.EntityRef entity, genrap.ufscomp.types.LinkedAttrRefs refs, bool special ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      if (refs.size() == 0 && !special) {
         ufn.intf.types.DefaultFields df = genrap.ufn.helpers.UFNHelpers.getEntityUFFields( ufn, genrap.ufn.intf.types.UFSchemaElem.createEntity( entity ) );
         return (df.size() > 0 ? _thisObj.tryAsSelectedEntityFieldArray( df, entity ) : (reportschema.clipboard.SelectedEntityFieldArray) null);
      }
      return (refs.size() > 0 ? _thisObj.tryAsSelectedEntityFieldArray( refs, entity ) : (reportschema.clipboard.SelectedEntityFieldArray) null);
   }


   /// <summary>
   /// All or nothing: one attribute whose linked entity cannot be resolved makes the whole array
   /// null, while expressions always produce a field. Entries keep the order of refs.
   /// </summary>
   private reportschema.clipboard.SelectedEntityFieldArray tryAsSelectedEntityFieldArray( genrap.ufscomp.types.LinkedAttrRefs refs, odl.intf.types.expr.EntityRef entRef ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      reportschema.clipboard.SelectedEntityFieldArray result = reportschema.clipboard.SelectedEntityFieldArray.EMPTY;
      int i = 0;
      for (; i < refs.size(); ++i) {
         genrap.ufscomp.types.LinkedAttrRef lar = refs.get( i );
         ufn.intf.types.AttrOrExpr aore = lar.getAttrOrExpr();
         reportschema.clipboard.SelectedEntityField sef = null;
         if (aore.isAttr()) {
            sef = _thisObj.tryGetSelectedField( aore.asAttr(), lar.getLink(), entRef );
            if (sef == null)
               return (reportschema.clipboard.SelectedEntityFieldArray) null;
         } else if (aore.isExpr()) {
            sef = _thisObj.getSelectedField( aore.asExpr(), lar.getLink(), entRef );
         } else
            throw ocean.common.Err.errM( (Object) aore );
         result = result.add( sef );
      }
      return result;
   }


   /// <summary>
   /// Unlike the explicit-ref overload, this one also filters by privilege: an entry is kept only
   /// when checkAttr accepts it for the entity at the end of its link path. Example: three default
   /// fields where the second fails the check give a two-field array. A field whose link path
   /// cannot be resolved makes the result null instead. If every field is filtered out, EMPTY is
   /// returned, not null.
   /// </summary>
   private reportschema.clipboard.SelectedEntityFieldArray tryAsSelectedEntityFieldArray( ufn.intf.types.DefaultFields defaultFields, odl.intf.types.expr.EntityRef entRef ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      reportschema.clipboard.SelectedEntityFieldArray result = reportschema.clipboard.SelectedEntityFieldArray.EMPTY;
      // The checker is built on each call from the config model's current value.
      genrap.melvoro.intf.MelvoRoIntfFunc ufsv = genrap.melvoro.factory.MelvoRoFactoryFunc.createMelvoRoIntf( ufn, er, (genrap.melvoro.types.UFSCompConfig) configM.get() );
      int i = 0;
      for (int n = defaultFields.size(); i < n; ++i) {
         ufn.intf.types.DefaultField field = defaultFields.get( i );
         ufn.intf.types.AttrOrExpr aore = field.getAttrOrExpr();
         // Resolved before the attribute/expression split, so both branches check privileges
         // against the entity the path ends at. The field itself is still built from entRef and
         // the path.
         odl.intf.types.expr.EntityRef pointedEnt = _thisObj.tryGetLastEntityFromPath( field.getLinkPath(), entRef );
         if (pointedEnt == null)
            return (reportschema.clipboard.SelectedEntityFieldArray) null;
         if (aore.isAttr()) {
            odl.intf.types.expr.AttrRef attr = aore.asAttr();
            reportschema.clipboard.SelectedEntityField sef = _thisObj.tryGetSelectedField( attr, field.getLinkPath(), entRef );
            if (sef == null)
               return (reportschema.clipboard.SelectedEntityFieldArray) null;
            if ( ufsv.checkAttr( privilegeGroupOrNull, pointedEnt, attr ) )
               result = result.add( sef );
         } else if (aore.isExpr()) {
            ufn.intf.types.ExprWithName expr = aore.asExpr();
            // Expressions are checked under an attribute ref made from the expression's name.
            odl.intf.types.expr.AttrRef attr = odl.intf.types.expr.AttrRef.create( expr.getName() );
            if ( ufsv.checkAttr( privilegeGroupOrNull, pointedEnt, attr ) )
               result = result.add( _thisObj.getSelectedField( expr, field.getLinkPath(), entRef ) );
         } else
            throw ocean.common.Err.errM( (Object) aore );
      }
      return result;
   }


   /// <summary>
   /// Wraps a plain link path as a simple scalar path.
   /// </summary>
   private reportschema.clipboard.SelectedEntityField tryGetSelectedField( odl.intf.types.expr.AttrRef attr, odl.intf.types.expr.LinkPath path, odl.intf.types.expr.EntityRef ent ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      return _thisObj.tryGetSelectedField( attr, odl.intf.types.query.ScalarLinkPath.createSimple( path ), ent );
   }


   private reportschema.clipboard.SelectedEntityField getSelectedField( ufn.intf.types.ExprWithName expr, odl.intf.types.expr.LinkPath path, odl.intf.types.expr.EntityRef ent ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      return _thisObj.getSelectedField( expr, odl.intf.types.query.ScalarLinkPath.createSimple( path ), ent );
   }


   /// <summary>
   /// The UF name and format are looked up on the entity the path ends at, not on ent; with an
   /// empty path the two are the same.
   /// </summary>
   private reportschema.clipboard.SelectedEntityField tryGetSelectedField( odl.intf.types.expr.AttrRef attr, odl.intf.types.query.ScalarLinkPath spath, odl.intf.types.expr.EntityRef ent ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      odl.intf.types.expr.EntityRef pointedEnt = _thisObj.tryGetLastEntityFromPath( spath, ent );
      if (pointedEnt == null)
         return (reportschema.clipboard.SelectedEntityField) null;
      ufn.intf.UFNIntf ufnService = genrap.ufn.UFNFactory.create();
      return reportschema.clipboard.SelectedEntityField.create( reportschema.clipboard.SelectedAttrOrExpr.createAttr( attr ), spath, ufnService.getAttrUFName( _thisObj.ufn, pointedEnt, attr ), _thisObj.getFormating( attr, pointedEnt ) );
   }


   /// <summary>
   /// An empty path means the field sits on ent itself. Otherwise only the last link decides the
   /// entity, resolved through the ER relationships.
   /// </summary>
   private odl.intf.types.expr.EntityRef tryGetLastEntityFromPath( odl.intf.types.query.ScalarLinkPath spath, odl.intf.types.expr.EntityRef ent ) {
      odl.intf.types.expr.LinkPath path = extractPath( spath );
      return (path.size() == 0 ? ent : tryGetLastEntity( path, er.getRels() ));
   }


   /// <summary>
   /// An aggregated path contributes the link path it aggregates over. Any kind other than
   /// aggregated or simple throws.
   /// </summary>
   private static odl.intf.types.expr.LinkPath extractPath( odl.intf.types.query.ScalarLinkPath spath ) {
      if (spath.isAggr())
         return spath.asAggr().getLinkPath();
      if (spath.isSimple())
         return spath.asSimple();
      throw ocean.common.Err.errM( (Object) spath );
   }


   /// <summary>
   /// Unlike the attribute overload, the path is not resolved here. The UF name and format are
   /// looked up on ent, with the expression's name used as the attribute name.
   /// </summary>
   private reportschema.clipboard.SelectedEntityField getSelectedField( ufn.intf.types.ExprWithName expr, odl.intf.types.query.ScalarLinkPath spath, odl.intf.types.expr.EntityRef ent ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      ufn.intf.UFNIntf ufnService = genrap.ufn.UFNFactory.create();
      return reportschema.clipboard.SelectedEntityField.create( reportschema.clipboard.SelectedAttrOrExpr.createExpr( expr.getExpr() ), spath, ufnService.getAttrUFName( _thisObj.ufn, ent, odl.intf.types.expr.AttrRef.create( expr.getName() ) ), _thisObj.getFormating( expr, ent ) );
   }


   /// <summary>
   /// Kind and ident come from the value's kind by the same rules as for entities, and the tail's
   /// link path is empty.
   /// </summary>
   private reportschema.clipboard.RSClipboard getClipboardForValue( genrap.ufscomp.types.SelValue value ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      reportschema.clipboard.ValueTail tail = reportschema.clipboard.ValueTail.create( _thisObj.getTailKind( value.getKind() ), _thisObj.getTailIdent( value.getKind() ), odl.intf.types.expr.EntityRef.create( "" ), value.getType(), value.getIsList(), odl.intf.types.expr.LinkPath.EMPTY );
      return reportschema.clipboard.RSClipboard.mkValue( tail );
   }


   /// <summary>
   /// Splits the selection's root path between the tail's root and role paths. For stack and
   /// parameter selections the whole root path becomes the role path. For other selections only the
   /// last link moves: root [A→B, B→C] gives root [A→B] and role [B→C]. In that case the UF name of
   /// the moved link, in its direction, replaces the entity's UF name when one exists. An empty
   /// root path leaves both paths empty. Quantity is always many.
   /// </summary>
   private reportschema.clipboard.EntityTail getEntytyTail( genrap.ufscomp.types.SelEntity selEntity ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      odl.intf.types.expr.LinkPath rootPath = selEntity.getRootPath();
      odl.intf.types.expr.LinkPath rolePath = odl.intf.types.expr.LinkPath.EMPTY;
      odl.intf.types.expr.EntityRef ent = selEntity.getEntity();
      reportschema.clipboard.TailKind tailKind = _thisObj.getTailKind( selEntity.getKind() );
      reportschema.clipboard.TailIdent tailIdent = _thisObj.getTailIdent( selEntity.getKind() );
      genrap.ufscomp.types.SelEntityKind kind = selEntity.getKind();
      String ufnName = selEntity.tryGetUfnName();
      if (kind.isStack() || kind.isParam()) {
            rolePath = rootPath;
            rootPath = odl.intf.types.expr.LinkPath.EMPTY;
      } else if (kind.isOther()) {
         int sz = rootPath.size();
         if (sz > 0) {
            odl.intf.types.expr.RelLink rl = rootPath.get( sz - 1 );
            rootPath = rootPath.remove( sz - 1 );
            rolePath = rolePath.add( rl );
            String rolename = ufnIntf.tryGetLinkUFName( ufn, rl.getRelRef(), rl.getForward() );
            if (rolename != null)
               ufnName = rolename;
         }
      } else
         throw ocean.common.Err.errM( (Object) kind );
      return reportschema.clipboard.EntityTail.create( tailKind, tailIdent, ent, rolePath, rootPath, reportschema.clipboard.Qty.createMany(), true, ufnName );
   }


   /// <summary>
   /// Stack selections keep their ident and item index, parameters use their ident with index 0,
   /// and other selections get no ident.
   /// </summary>
   private reportschema.clipboard.TailIdent getTailIdent( genrap.ufscomp.types.SelEntityKind kind ) {
      if (kind.isStack())
         return reportschema.clipboard.TailIdent.mkIdent( kind.asStack().getIdent(), kind.asStack().getItemIx() );
      if (kind.isParam())
         return reportschema.clipboard.TailIdent.mkIdent( kind.asParam(), 0 );
      if (kind.isOther())
         return reportschema.clipboard.TailIdent.createNone();
      throw ocean.common.Err.errM( (Object) kind );
   }


   /// <summary>
   /// Stack selections that are grouping details map to an iteration group. Other stacks and other
   /// selections map to a stack, and parameters to a parameter.
   /// </summary>
   private reportschema.clipboard.TailKind getTailKind( genrap.ufscomp.types.SelEntityKind kind ) {
      if (kind.isStack())
         return (kind.asStack().getIsGroupingDetails() ? reportschema.clipboard.TailKind.createIterGroup() : reportschema.clipboard.TailKind.createStack());
      if (kind.isParam())
         return reportschema.clipboard.TailKind.createParam();
      if (kind.isOther())
         return reportschema.clipboard.TailKind.createStack();
      throw ocean.common.Err.errM( (Object) kind );
   }


   /// <summary>
   /// Returns null when the schema has no UF expression for this entity and attribute. Without
   /// default formatting, the expression's own format is cleared before func builds the clipboard
   /// from the expression and tail.
   /// </summary>
   private reportschema.clipboard.RSClipboard tryMkUFExprClipboard( genrap.ufscomp.types.ExtEntityAttrRef @ref ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      ufn.intf.types.UFExpr expr = genrap.ufn.UFNFactory.createUFExprs().tryGetUFExpr( ufs.getExprs(), @ref.getEntity().getEntity(), @ref.getAttr() );
      if (expr == null)
         return (reportschema.clipboard.RSClipboard) null;
      reportschema.clipboard.EntityTail entityTail = _thisObj.getEntytyTail( @ref.getEntity() );
      if (!defaultFormat)
         expr = expr.setFormat( (ufn.intf.types.ExprFormat) null );
      return _thisObj.func.tryGetUFExprClipboard( expr, entityTail );
   }


   /// <summary>
   /// With an empty link path the pointed entity is the selected entity itself, so the UF name and
   /// format are taken from it.
   /// </summary>
   private reportschema.clipboard.RSClipboard tryMkAttrClipboard( genrap.ufscomp.types.ExtEntityAttrRef @ref ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      reportschema.clipboard.EntityTail tail = _thisObj.getEntytyTail( @ref.getEntity() );
      reportschema.clipboard.SelectedEntityField field = _thisObj.tryGetSelectedField( @ref.getAttr(), odl.intf.types.expr.LinkPath.EMPTY, @ref.getEntity().getEntity() );
      return (field == null ? (reportschema.clipboard.RSClipboard) null : reportschema.clipboard.RSClipboard.createEntityPart( reportschema.clipboard.EntityPart.mkAttr( tail, field ) ));
   }


   /// <summary>
   /// With default formatting off, every attribute gets the plain format with no break symbol.
   /// Otherwise the attribute's UF format is mapped to the report format.
   /// </summary>
   private reportschema.document.ExprFormat getFormating( odl.intf.types.expr.AttrRef attr, odl.intf.types.expr.EntityRef entity ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      return (!defaultFormat ? reportschema.document.ExprFormat.create( reportschema.document.ExprFormatKind.createPlain(), reportschema.document.BreakSymbolFormat.createNone() ) : _thisObj.getUFFormat( attr, entity ));
   }


   private reportschema.document.ExprFormat getUFFormat( odl.intf.types.expr.AttrRef attr, odl.intf.types.expr.EntityRef entity ) {
      ufn.intf.UFNIntf ufnService = genrap.ufn.UFNFactory.create();
      return ui.appLogic.helpers.ExprFormatUFNToRSMapper.convert( ufnService.getUFFormat( this.ufn, genrap.ufn.intf.types.UFSchemaElem.createAttr( odl.intf.types.erschema.EntityAttrRef.create( entity, attr ) ) ) );
   }


   /// <summary>
   /// Same rule for expressions, except that the UF format is looked up under the expression's name
   /// as a UF-expression element.
   /// </summary>
   private reportschema.document.ExprFormat getFormating( ufn.intf.types.ExprWithName expr, odl.intf.types.expr.EntityRef entity ) {
      UFSClipboardPreparer _thisObj /* UFSClipboardPreparer */ = this;
      return (!defaultFormat ? reportschema.document.ExprFormat.create( reportschema.document.ExprFormatKind.createPlain(), reportschema.document.BreakSymbolFormat.createNone() ) : _thisObj.getUFFormat( expr, entity ));
   }


   private reportschema.document.ExprFormat getUFFormat( ufn.intf.types.ExprWithName expr, odl.intf.types.expr.EntityRef entity ) {
      ufn.intf.UFNIntf ufnService = genrap.ufn.UFNFactory.create();
      return ui.appLogic.helpers.ExprFormatUFNToRSMapper.convert( ufnService.getUFFormat( this.ufn, genrap.ufn.intf.types.UFSchemaElem.createUfExpr( odl.intf.types.erschema.EntityAttrRef.create( entity, odl.intf.types.expr.AttrRef.create( expr.getName() ) ) ) ) );
   }


   /// <summary>
   /// Callers must pass a non-empty path, which Err.ensure checks; only the last link is used.
   /// </summary>
   private static odl.intf.types.expr.EntityRef tryGetLastEntity( odl.intf.types.expr.LinkPath path, odl.intf.types.erschema.RelationshipDefs relDefs ) {
      ocean.common.Err.ensure( path.size() > 0 );
      odl.intf.types.expr.RelLink lastLk = path.get( path.size() - 1 );
      return tryGetPointedEntity( lastLk, relDefs );
   }


   /// <summary>
   /// A forward link points to the relationship's target entity and a backward one to its source.
   /// Returns null when the link's relationship is not found in relDefs.
   /// </summary>
   public static odl.intf.types.expr.EntityRef tryGetPointedEntity( odl.intf.types.expr.RelLink link, odl.intf.types.erschema.RelationshipDefs relDefs ) {
      odl.intf.types.expr.Relationship relOrNull = odl.helpers.RelLinkHelper.tryGetRelationship( link, relDefs );
      return (relOrNull == null ? (odl.intf.types.expr.EntityRef) null : (link.getForward() ? relOrNull.getEntTo() : relOrNull.getEntFrom()));
   }
}
}
}
}
}
}
