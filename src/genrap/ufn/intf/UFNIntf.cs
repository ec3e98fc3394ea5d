/*
 * Manages UF names for entities, attributes, functions and relationship links: it looks them up,
 * sets and removes them, reads their formats and default fields, and maps names back to
 * references. It also edits UFSchema content such as user-defined entities, folders and favorites,
 * converts between UFSchema and UFSchemaCompact, and merges UF information into an ODDLSchema.
 * Lookup methods take a UFNames value, while editing methods take and return a UFSchema or
 * UFNames, so results can chain from one call to the next.
 */
using System;
namespace genrap.ufn.intf
{
	using com.ms.vjsharp.cor;
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using AttrRef = genrap.odl.intf.types.expr.AttrRef;
	using FunctionRef = genrap.odl.intf.types.expr.FunctionRef;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using RelationshipDefs = genrap.odl.intf.types.erschema.RelationshipDefs;
	using SchemaPrivileges = genrap.odl.intf.types.erschema.SchemaPrivileges;
	using PrivilegeGroup = genrap.odl.intf.types.erschema.PrivilegeGroup;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
	using RelLinks = genrap.odl.intf.types.query.RelLinks;
	using EntityStack = genrap.odl.intf.types.query.EntityStack;
	using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
	using RelLink = genrap.odl.intf.types.expr.RelLink;
	using RelRef = genrap.odl.intf.types.expr.RelRef;
	using UserDefRel = genrap.odl.intf.types.expr.UserDefRel;
	using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
	using UFDefKey = genrap.ufn.intf.types.UFDefKey;
	using ExprFormat = genrap.ufn.intf.types.ExprFormat;
	using UFFolderArray = genrap.ufn.intf.types.UFFolderArray;
	using DefaultFields = genrap.ufn.intf.types.DefaultFields;
	using UFName = genrap.ufn.intf.types.UFName;
	using UFNames = genrap.ufn.intf.types.UFNames;
	using UFPropertyArray = genrap.ufn.intf.types.UFPropertyArray;
	using UFUserDefEnt = genrap.ufn.intf.types.UFUserDefEnt;
	using UFUserDefEntArray = genrap.ufn.intf.types.UFUserDefEntArray;
	using UFUserDefRelArray = genrap.ufn.intf.types.UFUserDefRelArray;
	using UFPotExpr = genrap.ufn.intf.types.UFPotExpr;
	using UFSchema = genrap.ufn.intf.types.UFSchema;
	using UFSchemaCompact = genrap.ufn.intf.types.UFSchemaCompact;
	using UFSchemaElem = genrap.ufn.intf.types.UFSchemaElem;
	
	[JavaInterface]
	public interface UFNIntf
	{
		System.String getEntityUFName(UFNames ufn, EntityRef @ref);

		DefaultFields tryGetEntityUFFields(UFNames ufn, EntityRef @ref);

		/// <summary>
		/// tryGetAttrUFName and getAttrUFName take the same arguments and both return a string, and
		/// the same get and tryGet pairing appears for entities and links.
		/// </summary>
		System.String tryGetAttrUFName(UFNames ufn, EntityRef entRef, AttrRef attrRef);

		System.String getAttrUFName(UFNames ufn, EntityRef ent, AttrRef attr);

		UFSchema setUFName(UFSchema ufs, UFSchemaElem elem, UFName name, ExprFormat exprFormat, DefaultFields fields);

		UFNames setEntityUFFields(UFNames names, EntityRef ent, DefaultFields fields);

		UFName tryGetUFName(UFNames ufn, UFSchemaElem elem);
		
		bool hasUFName(UFNames ufn, UFSchemaElem elem);

		System.String getLinkUFName(UFNames ufn, RelRef @ref, bool fwd);

		/// <summary>
		/// tryGetLinkUFName has two overloads: this one resolves a RelLink through the user-defined
		/// relationship array, and the other takes a RelRef with a direction flag, like
		/// getLinkUFName.
		/// </summary>
		System.String tryGetLinkUFName(UFNames ufn, UFUserDefRelArray userDefRels, RelLink link);

		System.String tryGetLinkUFName(UFNames ufn, RelRef @ref, bool fwd);

		UserDefRel tryGetUserDefRelForUFName(UFUserDefRelArray userDefRels, System.String ufName);

		System.String tryGetEntityUFName(UFNames ufn, EntityRef ent);

		System.String tryGetFunUFName(UFNames ufn, FunctionRef fun);

		UFNames removeUFName(UFNames names, UFSchemaElem elem);

		ExprFormat getUFFormat(UFNames ufn, UFSchemaElem elem);

		/// <summary>
		/// compactify and uncompactify convert between UFSchema and UFSchemaCompact in opposite
		/// directions.
		/// </summary>
		UFSchemaCompact compactify(UFSchema ufs);

		UFSchema uncompactify(UFSchemaCompact ufc);

		UFPotExpr tryExtractWithStringType(ERSchema er, ValueExpr expr, QueryEnv env, EntityStack entityStack);

		RelLinks tryGetLinksFromUFName(System.String linkName, UFNames ufn);

		PrivilegeGroup tryGetGroup(SchemaPrivileges privilegesOrNull);

		UFNames getEnhancedUFNames(UFSchema ufs);

		UFFolderArray getFolders(UFSchema ufs);

		UFSchema removeUserDefEnt(UFSchema ufs, System.String name);

		UFSchema removeUserDefEnts(UFSchema ufs, genrap.odl.intf.types.expr.EntityRefs names);

		/// <summary>
		/// Takes every part of a user-defined entity in one call: flags for copying properties and
		/// relationships, its fields, relationships, base name, folders, expressions and a
		/// UFDefKey.
		/// </summary>
		UFSchema putUserDefEntExt(UFSchema ufs, UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, DefaultFields fields, UFUserDefRelArray rels, System.String baseName, UFFolderArray folders, genrap.ufn.intf.types.UFExprs exprs, UFDefKey defKeyOrNull);

		ODDLSchema addUFSInfo(ODDLSchema sch, UFSchema ufSchema, bool redefineEnts);

		System.String getFunctionUFName(UFNames ufn, FunctionRef @ref);

		ExprFormat getAttrUFFormat(UFNames ufn, EntityRef entRef, AttrRef attrRef);

		UFPropertyArray getProperties(UFNames ufn);

		UFSchema convertPropertiesFromOldOptimaFormat(UFSchema ufSchema, ODDLSchema sch);

		UFSchema updateUFSchema(UFSchema ufSchema, ODDLSchema sch);

		/// <summary>
		/// getRefForUFName is overloaded: an entity name alone gives an EntityRef, and an attribute
		/// name with its entity name gives an AttrRef.
		/// </summary>
		EntityRef getRefForUFName(System.String entName, UFNames ufn);

		AttrRef getRefForUFName(System.String attr, System.String entName, UFNames ufn);

		UFSchema updateFavoritesForUserDefEnt(UFSchema ufs, UFUserDefEnt userDefEnt, RelationshipDefs relDefs);

		UFUserDefEntArray editUnionEnt(UFUserDefEntArray userDefEnts, genrap.odl.intf.types.erschema.UnionEnt unionEnt);

		/// <summary>
		/// Combines a base UFSchema with a second one, appUfs, and returns a single schema.
		/// </summary>
		UFSchema appendUserDefEnts(UFSchema baseUfs, UFSchema appUfs);
	}
}
