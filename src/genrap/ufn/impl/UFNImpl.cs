using System;
using com.ms.vjsharp.cor;

namespace genrap.ufn.impl
{
	/// <summary>
	/// This attribute registers UFNIntf as a Java interface for the J# runtime. It has to stay in
	/// step with the base list of the class.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ufn/intf/UFNIntf;")]
	public class UFNImpl : genrap.ufn.intf.UFNIntf
	{
    /// <param name="ufn">Names of the enhanced Ocean schema</param>
    /// <param name="ref">Reference to Ocean's entity name</param>
    /// <returns>Enhanced Ocean name</returns>
    public virtual String getEntityUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef @ref)
		{
			return UFNImplHelpers.getEntityUFName(ufn, @ref);
		}
/// <param name="ufn">User friendly names</param>
/// <param name="ref">Reference to entity</param>
    public virtual genrap.ufn.intf.types.DefaultFields tryGetEntityUFFields(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef @ref)
		{
			// This is the try form of the field lookup. Callers should handle a result that
			// reports no fields for the entity.
			return UFNImplHelpers.tryGetEntityUFFields(ufn, @ref);
		}
		/// <param name="ufn">User friendly names</param>
		/// <param name="attr">Reference to attribute</param>
    public virtual String getAttrUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			return UFNImplHelpers.getAttrUFName(ufn, ent, attr);
		}
		/// <param name="ufn">User friendly names</param>
		/// <param name="ent">Entity name</param>
		/// <returns>Enhanced Ocean name or null</returns>
    public virtual String tryGetEntityUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef ent)
		{
			return UFNImplHelpers.tryGetEntityUFName(ufn, ent);
		}
		/// <param name="ufn">User friendly names</param>
		/// <param name="fun">Function name</param>
		/// <returns>Enhanced Ocean name</returns>
    public virtual String tryGetFunUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.FunctionRef fun)
		{
			return UFNImplHelpers.tryGetFunUFName(ufn, fun);
		}
/// <param name="ufn">User friendly names</param>
/// <param name="entRef">Reference to entity</param>
/// <param name="attrRef">Reference to entity's attribute</param>
/// <returns>Enhanced Ocean name or null</returns>
    public virtual String tryGetAttrUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef entRef, genrap.odl.intf.types.expr.AttrRef attrRef)
		{
			return UFNImplHelpers.tryGetAttrUFName(ufn, entRef, attrRef);
		}
    /// <summary>
    /// The updated schema comes back as the result, and callers should go on with that value.
    /// Keeping only the argument could lose the change if the helper builds a new schema.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFSchema setUFName(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFSchemaElem elem, genrap.ufn.intf.types.UFName name, genrap.ufn.intf.types.ExprFormat exprFormat, genrap.ufn.intf.types.DefaultFields fields)
		{
			return UFNImplHelpers.setUFName(ufs, elem, name, exprFormat, fields);
		}
    /// <summary>
    /// As with setUFName, the updated names come back as the result and should be used in place of
    /// the argument.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFNames setEntityUFFields(genrap.ufn.intf.types.UFNames names, genrap.odl.intf.types.expr.EntityRef ent, genrap.ufn.intf.types.DefaultFields fields)
		{
			return UFNImplHelpers.setEntityUFFields(names, ent, fields);
		}
    public virtual genrap.ufn.intf.types.UFName tryGetUFName(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFSchemaElem elem)
		{
			return UFNImplHelpers.tryGetUFName(ufn, elem);
		}
    /// <summary>
    /// This returns a bool from its helper for callers that only need to know whether an element
    /// has a name. tryGetUFName gives the name itself.
    /// </summary>
    public virtual bool hasUFName(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFSchemaElem elem)
		{
			return UFNImplHelpers.hasUFName(ufn, elem);
		}
    public virtual String getLinkUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.RelRef @ref, bool fwd)
		{
			return UFNImplHelpers.getLinkUFName(ufn, @ref, fwd);
		}
		/// <param name="ufn">User friendly names</param>
		/// <returns>Enhanced Ocean name or null if the relationship doesn't have one</returns>
    public virtual String tryGetLinkUFName(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFUserDefRelArray userDefRels, genrap.odl.intf.types.expr.RelLink link)
		{
			return UFNImplHelpers.tryGetLinkUFName(ufn, userDefRels, link);
		}
/// <param name="ufn">User friendly names</param>
/// <param name="ref">Reference to a relationship</param>
/// <param name="fwd">true for forward, false for reverse</param>
/// <returns>Enhanced Ocean name or null if the relationship doesn't have one</returns>
    public virtual String tryGetLinkUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.RelRef @ref, bool fwd)
		{
			return UFNImplHelpers.tryGetLinkUFName(ufn, @ref, fwd);
		}
    public virtual genrap.odl.intf.types.expr.UserDefRel tryGetUserDefRelForUFName(genrap.ufn.intf.types.UFUserDefRelArray userDefRels, String ufName)
		{
			return UFNImplHelpers.tryGetUserDefRelForUFName(userDefRels, ufName);
		}
    /// <summary>
    /// The names without the element come back as the result. The argument should not be relied on
    /// to reflect the removal.
    /// </summary>
    public virtual genrap.ufn.intf.types.UFNames removeUFName(genrap.ufn.intf.types.UFNames names, genrap.ufn.intf.types.UFSchemaElem elem)
		{
			return UFNImplHelpers.removeUFName(names, elem);
		}
    public virtual genrap.ufn.intf.types.ExprFormat getUFFormat(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFSchemaElem elem)
		{
			return UFNImplHelpers.getUFFormat(ufn, elem);
		}
		/// <param name="ufs">Non-compact schema</param>
		/// <returns>Compact schema</returns>
    public virtual genrap.ufn.intf.types.UFSchemaCompact compactify(genrap.ufn.intf.types.UFSchema ufs)
		{
			// This is the inverse of uncompactify. Both go through UFNCollections rather than
			// UFNImplHelpers, so any change to the compact form must be made on both sides.
			return UFNCollections.compactify(ufs);
		}
		/// <param name="ufc">Compact schema</param>
		/// <returns>Non-compact schema</returns>
    public virtual genrap.ufn.intf.types.UFSchema uncompactify(genrap.ufn.intf.types.UFSchemaCompact ufc)
		{
			// This restores the full schema from the form that compactify produces.
			return UFNCollections.uncompactify(ufc);
		}
    public virtual genrap.ufn.intf.types.UFPotExpr tryExtractWithStringType(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EntityStack entityStack)
		{
			// A new extractor is built from the given ER schema on every call and is never cached,
			// so each request sees the schema it was passed and no state carries over between
			// calls.
			UFPotExprExtractor pee = new UFPotExprExtractor(er);
			// The extraction uses the entity stack together with the query environment, so the
			// same expression can give a different result depending on the entities currently on
			// the stack.
			return pee.tryExtractFromStackWithStringType(expr, env, entityStack);
		}
/// <param name="linkName">User-friendly name of the link</param>
/// <param name="ufn">User-friendly names</param>
/// <returns>Null if name is not recognized, else collection of links</returns>
    public virtual genrap.odl.intf.types.query.RelLinks tryGetLinksFromUFName(String linkName, genrap.ufn.intf.types.UFNames ufn)
		{
			return UFNImplHelpers.tryGetLinksFromUFName(linkName, ufn);
		}
/// <param name="privilegesOrNull">The privilege groups from the schema</param>
/// <returns>Null if there's a problem with the privilege group schema</returns>
    public virtual genrap.odl.intf.types.erschema.PrivilegeGroup tryGetGroup(genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			return UFNImplHelpers.tryGetGroup(privilegesOrNull);
		}
    public virtual genrap.ufn.intf.types.UFNames getEnhancedUFNames(genrap.ufn.intf.types.UFSchema ufs)
		{
			return UFNImplHelpers.getEnhancedUFNames(ufs);
		}
    public virtual genrap.ufn.intf.types.UFFolderArray getFolders(genrap.ufn.intf.types.UFSchema ufs)
		{
			// Folders are read straight from the schema instead of going through the helpers, so
			// no lookup or filtering is applied here.
			return ufs.getFolders();
		}
/// <param name="ufs">Specification</param>
/// <param name="name">Name of user-defined entity</param>
/// <returns>The specification with the entity removed</returns>
    public virtual genrap.ufn.intf.types.UFSchema removeUserDefEnt(genrap.ufn.intf.types.UFSchema ufs, String name)
		{
			// A single name is wrapped into a one-element EntityRefs built from EMPTY, so single
			// and bulk removal both go through removeUserDefEnts and share the same behaviour.
			return UFNImplHelpers.removeUserDefEnts(ufs, genrap.odl.intf.types.expr.EntityRefs.EMPTY.add(genrap.odl.intf.types.expr.EntityRef.create(name)));
		}
/// <param name="ufs">Specification</param>
/// <param name="names">Names of user-defined entities</param>
/// <returns>The specification with the entities removed</returns>
    public virtual genrap.ufn.intf.types.UFSchema removeUserDefEnts(genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.expr.EntityRefs names)
		{
			return UFNImplHelpers.removeUserDefEnts(ufs, names);
		}
    public virtual genrap.odl.intf.types.erschema.ODDLSchema addUFSInfo(genrap.odl.intf.types.erschema.ODDLSchema sch, genrap.ufn.intf.types.UFSchema ufSchema, bool redefineEnts)
		{
			// redefineEnts goes through unchanged to the helper. This method does not decide how
			// entities are redefined.
			return UFNImplHelpers.addUFSInfo(sch, ufSchema, redefineEnts);
		}
		/// <param name="ufn">User friendly names</param>
		/// <param name="ref">Reference to function</param>
		/// <returns>Enhanced Ocean name</returns>
    public virtual String getFunctionUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.FunctionRef @ref)
		{
			// This passes to getFunUFName, unlike tryGetFunUFName, which passes to its own try
			// variant. Keep the two apart when changing what happens for names that are not found.
			return UFNImplHelpers.getFunUFName(ufn, @ref);
		}
/// <param name="ufn">User friendly names</param>
/// <param name="entRef">Reference to entity</param>
/// <param name="attrRef">Reference to entity's attribute</param>
    public virtual genrap.ufn.intf.types.ExprFormat getAttrUFFormat(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef entRef, genrap.odl.intf.types.expr.AttrRef attrRef)
		{
			return UFNImplHelpers.getAttrUFFormat(ufn, entRef, attrRef);
		}
    public virtual genrap.ufn.intf.types.UFPropertyArray getProperties(genrap.ufn.intf.types.UFNames ufn)
		{
			return UFNImplHelpers.getProperties(ufn);
		}
    public virtual genrap.ufn.intf.types.UFSchema convertPropertiesFromOldOptimaFormat(genrap.ufn.intf.types.UFSchema ufSchema, genrap.odl.intf.types.erschema.ODDLSchema sch)
		{
			return UFNImplHelpers.convertPropertiesFromOldOptimaFormat(ufSchema, sch);
		}
/// <param name="copyProps">Copy entity's properties (including namespaces and entity name + visibility)</param>
/// <param name="copyRels">Copy entity's relationships (which have the reverse link defined as well as the relationship name)</param>
/// <param name="fields">Copy entity's fields</param>
/// <param name="rels">Required if copyRels is true</param>
/// <param name="folders">Required is copyProps is true</param>
/// <param name="defKeyOrNull">If non-null, and there is a name conflict, corresponding name will be replaced with default text</param>
/// <returns>The UF Model are modified.</returns>
    public virtual genrap.ufn.intf.types.UFSchema putUserDefEntExt(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, genrap.ufn.intf.types.DefaultFields fields, genrap.ufn.intf.types.UFUserDefRelArray rels, String baseName, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFDefKey defKeyOrNull)
		{
			// All ten arguments go through unchanged. Any checks that rels and folders are present
			// when copyRels or copyProps is set must be done in the helper.
			return UFNImplHelpers.putUserDefEntExt(ufs, userDefEnt, copyProps, copyRels, fields, rels, baseName, folders, exprs, defKeyOrNull);
		}
/// <param name="ufSchema">UF Schema to update</param>
/// <param name="sch">Ocean schema</param>
/// <returns>Updated UF Model</returns>
    public virtual genrap.ufn.intf.types.UFSchema updateUFSchema(genrap.ufn.intf.types.UFSchema ufSchema, genrap.odl.intf.types.erschema.ODDLSchema sch)
		{
			return UFNImplHelpers.updateUFSchema(ufSchema, sch);
		}
    /// <summary>
    /// This overload maps an entity name to a reference. The three-argument overload below also
    /// resolves an attribute inside that entity, and both use the same names.
    /// </summary>
    public virtual genrap.odl.intf.types.expr.EntityRef getRefForUFName(String entName, genrap.ufn.intf.types.UFNames ufn)
		{
			return UFNImplHelpers.getRefForUFName(entName, ufn);
		}
    public virtual genrap.odl.intf.types.expr.AttrRef getRefForUFName(String attr, String entName, genrap.ufn.intf.types.UFNames ufn)
		{
			return UFNImplHelpers.getRefForUFName(attr, entName, ufn);
		}
/// <param name="ufs">UF Schema</param>
/// <param name="userDefEnt">The user defined entity</param>
/// <param name="relDefs">All relationship defenitions</param>
/// <returns>updated UF Schema</returns>
    public virtual genrap.ufn.intf.types.UFSchema updateFavoritesForUserDefEnt(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFUserDefEnt userDefEnt, genrap.odl.intf.types.erschema.RelationshipDefs relDefs)
		{
			return UFNImplHelpers.updateFavoritesForUserDefEnt(ufs, userDefEnt, relDefs);
		}
    public virtual genrap.ufn.intf.types.UFUserDefEntArray editUnionEnt(genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, genrap.odl.intf.types.erschema.UnionEnt unionEnt)
		{
			return UFNImplHelpers.editUnionEnt(userDefEnts, unionEnt);
		}
		/// <returns>A clone of the baseUfs with the user defined entities appended.</returns>
    public virtual genrap.ufn.intf.types.UFSchema appendUserDefEnts(genrap.ufn.intf.types.UFSchema baseUfs, genrap.ufn.intf.types.UFSchema appUfs)
		{
			// Appending goes through UFUserDefEntsAppender rather than UFNImplHelpers.
			return UFUserDefEntsAppender.append(baseUfs, appUfs);
		}
    public UFNImpl()
		{
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual Object MemberwiseClone()
		{
			// The runtime clone routine runs before the memberwise copy and its return value is
			// discarded. If it throws the CloneNotSupportedException declared above, no copy is
			// made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The shallow copy is returned, so fields that hold references are shared between the
			// original and the copy.
			return base.MemberwiseClone();
		}
		[JavaFlags(0x408001)]
		public override String ToString()
		{
			// The Java-style string form comes from the J# runtime rather than from the default
			// .NET ToString.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
} // end of namespace genrap.ufn.impl
