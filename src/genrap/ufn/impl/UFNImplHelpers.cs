/*
 * Reads and updates the UF naming layer that sits over an ER schema, and keeps that layer in step
 * with the ER schema and its SQL or XML mapping. Lookups resolve entities, attributes, functions
 * and relationship links to UF names, falling back to the model's own names when no UF entry
 * exists, and they also map UF names back to model references. In this code, UFSchema, UFNames and
 * ODDLSchema values change only by reassigning what their set, put, add and remove calls return,
 * so each helper takes the current value and hands back the new one. Larger flows chain these
 * helpers: removeUserDefEnts strips user-defined entities from a UFSchema, putUserDefEntExt adds
 * one and copies names to it, and updateUFSchema and addUFSInfo carry user-defined entities and
 * keys between the UFSchema and the ODDLSchema.
 */
namespace genrap.ufn.impl
{
	/// <summary>
	/// Holds no state: every member is static, and callers must pass in the names or schema and
	/// keep the returned value.
	/// </summary>
	public class UFNImplHelpers
	{
		/// <summary>
		/// Returns the UF name recorded for the entity, or the entity's own name when UFNames has
		/// no entry for it. For example, entity "Cust" with UF entry "Customer" yields "Customer";
		/// with no entry it yields "Cust".
		/// </summary>
		public static string getEntityUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef @ref)
		{
			genrap.ufn.intf.types.UFEntityName entityName = tryGetUFEntityName(ufn, @ref);
			if ((object) entityName != null)
			{
				return entityName.getName();
			}
			return @ref.getEntityName();
		}

		/// <summary>
		/// Same fallback rule as getEntityUFName, applied to functions: the UF entry's name if one
		/// exists, otherwise the raw function name from getFn.
		/// </summary>
		public static string getFunUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.FunctionRef @ref)
		{
			genrap.ufn.intf.types.UFFunName funName = tryGetUFFunName(ufn, @ref);
			if ((object) funName != null)
			{
				return funName.getName();
			}
			return @ref.getFn();
		}

		/// <summary>
		/// Returns null when the entity has no UF entry at all. When the entry still carries the
		/// deprecated plain list of attribute names, that list takes precedence over getDefFields
		/// and is converted into DefaultFields. Otherwise the entry's current default fields are
		/// returned.
		/// </summary>
		public static genrap.ufn.intf.types.DefaultFields tryGetEntityUFFields(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef @ref)
		{
			genrap.ufn.intf.types.UFEntityName entityName = tryGetUFEntityName(ufn, @ref);
			if ((object) entityName == null)
			{
				return null;
			}

			genrap.ufn.intf.types.DefaultFieldsOld oldFields = entityName.tryGetDeprecated_fields();
			if ((object) oldFields != null)
			{
				return convert(oldFields);
			}
			return entityName.getDefFields();
		}

		/// <summary>
		/// Turns each old attribute name into a DefaultField on an attribute with an empty link
		/// path, keeping list order. For example, the old list ["a", "b"] becomes two fields:
		/// attribute a and attribute b, both reached directly from the entity itself.
		/// </summary>
		private static genrap.ufn.intf.types.DefaultFields convert(genrap.ufn.intf.types.DefaultFieldsOld oldFields)
		{
			genrap.ufn.intf.types.DefaultFields fields = genrap.ufn.intf.types.DefaultFields.EMPTY;
			// One empty path object is built once and shared by every converted field, since none
			// of the old names reach through a relationship.
			genrap.odl.intf.types.query.ScalarLinkPath emptyPath = genrap.odl.intf.types.query.ScalarLinkPath.createSimple(genrap.odl.intf.types.expr.LinkPath.EMPTY);
			for (int i = 0; i < oldFields.size(); i++)
			{
				string attrName = oldFields.get(i);
				fields = fields.add(genrap.ufn.intf.types.DefaultField.create(genrap.ufn.intf.types.AttrOrExpr.createAttr(genrap.odl.intf.types.expr.AttrRef.create(attrName)), emptyPath));
			}
			return fields;
		}

		/// <summary>
		/// Entity UF entries are keyed only by the entity name string, so two EntityRef values with
		/// the same name find the same entry. A missing entry gives null.
		/// </summary>
		private static genrap.ufn.intf.types.UFEntityName tryGetUFEntityName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef @ref)
		{
			return ufn.getEnt().getByEnt().tryGet(@ref.getEntityName());
		}

		/// <summary>
		/// The function dictionary stores wrapper elements rather than UFFunName values, so the
		/// wrapper is unwrapped here. A missing key gives null, not an empty name.
		/// </summary>
		private static genrap.ufn.intf.types.UFFunName tryGetUFFunName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.FunctionRef @ref)
		{
			genrap.ufn.intf.types.UFFunDictElem elem = ufn.getFun().getByFun().tryGet(@ref.getFn());
			return (object) elem != null ? elem.getVal() : null;
		}

		/// <summary>
		/// Falls back to the attribute's own key when neither the entity nor the attribute has a UF
		/// entry.
		/// </summary>
		public static string getAttrUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			genrap.ufn.intf.types.UFAttrName attrName = tryGetUFAttrName(ufn, ent, attr);
			if ((object) attrName == null)
			{
				return attr.getKey();
			}
			return attrName.getName();
		}

		/// <summary>
		/// Two-level lookup: first by entity name to get that entity's attribute dictionary, then
		/// by attribute key. If the entity has no dictionary, the result is null without touching
		/// the attribute key.
		/// </summary>
		private static genrap.ufn.intf.types.UFAttrName tryGetUFAttrName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			genrap.ufn.intf.types.UFAttrDict attrDict = ufn.getAttr().getByEntAttr().tryGet(ent.getEntityName());
			if ((object) attrDict == null)
			{
				return null;
			}
			return attrDict.tryGet(attr.getKey());
		}

		/// <summary>
		/// Public entry point for writing a UF name. A Normal name first records the expression
		/// format, which only matters for UF expressions, and then writes the name and fields. A
		/// Rel name writes both relationship directions. The names are written into the enhanced
		/// UFNames, which carry the schema's user-defined relations and expressions, and that
		/// enhanced value is stored back with setNames. Any other name kind throws.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema setUFName(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFSchemaElem elem, genrap.ufn.intf.types.UFName name, genrap.ufn.intf.types.ExprFormat exprFormat, genrap.ufn.intf.types.DefaultFields fields)
		{
			if (name.isNormal())
			{
				// The format update must run before getEnhancedUFNames. Otherwise the expressions
				// attached to the names would still carry the old format.
				ufs = updateUFExprFormat(ufs, elem, exprFormat);
				return ufs.setNames(setUFName(getEnhancedUFNames(ufs), elem, name.asNormal(), exprFormat, fields));
			}
			if (name.isRel())
			{
				// A Rel name is only meaningful for a link element; asLink throws for every other
				// element kind.
				return ufs.setNames(setUFName(getEnhancedUFNames(ufs), asLink(elem), name.asRel()));
			}
			throw ocean.common.Err.err();
		}

		/// <summary>
		/// Only UF expression elements store a format in the schema's expression list. Attribute,
		/// entity, link, user-defined relation and function elements pass through unchanged, and
		/// any other element kind throws.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema updateUFExprFormat(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFSchemaElem elem, genrap.ufn.intf.types.ExprFormat exprFormat)
		{
			if (elem.isUfExpr())
			{
				ufs = UFExpressions.setUFExprFormat(ufs, elem.asUfExpr(), exprFormat);
			}
			else if (!elem.isAttr() && !elem.isEntity() && !elem.isLink() && !elem.isUserdefRel() && !elem.isFun())
			{
				throw ocean.common.Err.err();
			}
			return ufs;
		}

		/// <summary>
		/// Narrows an element to a link, throwing for any other kind, so Rel names cannot be set on
		/// entities or attributes.
		/// </summary>
		private static genrap.ufn.intf.types.UFRelLink asLink(genrap.ufn.intf.types.UFSchemaElem elem)
		{
			if (elem.isLink())
			{
				return elem.asLink();
			}
			throw ocean.common.Err.err();
		}

		/// <summary>
		/// Replaces only the entity's default fields. The name written back is the current UF name,
		/// or the entity's own name when it has none, so the visible name does not change.
		/// </summary>
		public static genrap.ufn.intf.types.UFNames setEntityUFFields(genrap.ufn.intf.types.UFNames names, genrap.odl.intf.types.expr.EntityRef ent, genrap.ufn.intf.types.DefaultFields fields)
		{
			string entityName = getEntityUFName(names, ent);
			return names.setEnt(UFNCollections.setEntUFName(names.getEnt(), ent, entityName, fields));
		}

		/// <summary>
		/// Dispatches a Normal name write by element kind. Attributes and UF expressions both go
		/// through setAttrName into the same attribute collection. User-defined relations are
		/// returned unchanged, and unknown kinds throw.
		/// </summary>
		private static genrap.ufn.intf.types.UFNames setUFName(genrap.ufn.intf.types.UFNames names, genrap.ufn.intf.types.UFSchemaElem elem, string name, genrap.ufn.intf.types.ExprFormat exprFormat, genrap.ufn.intf.types.DefaultFields fields)
		{
			if (elem.isEntity())
			{
				return names.setEnt(UFNCollections.setEntUFName(names.getEnt(), elem.asEntity(), name, fields));
			}
			if (elem.isAttr())
			{
				return setAttrName(names, elem.asAttr(), name, exprFormat);
			}
			if (elem.isUfExpr())
			{
				return setAttrName(names, elem.asUfExpr(), name, exprFormat);
			}
			// For a link, the new name replaces only the direction being edited, and the name
			// already stored for the opposite direction is carried over where one exists.
			if (elem.isLink())
			{
				genrap.odl.intf.types.expr.RelRef rel = elem.asLink().getRelLink().getRelRef();
				bool forward = elem.asLink().getRelLink().getForward();
				genrap.ufn.intf.types.UFRelName relName = tryGetUFRelName(names, rel);
				// With no existing entry, only the edited direction gets a name and the other is
				// passed as null.
				if ((object) relName == null)
				{
					if (forward)
					{
						return setRelUFName(names, rel, name, null);
					}
					return setRelUFName(names, rel, null, name);
				}

				genrap.ufn.intf.types.RelNames relNames = relName.getName();
				// When the existing entry is one-way, the stored direction is kept only if it
				// differs from the direction being edited.
				if (relNames.isOneWay())
				{
					genrap.ufn.intf.types.OneWayRelName oneWay = relNames.asOneWay();
					if (oneWay.isForward())
					{
						// For example, if the stored name is forward "owns" and a backward name
						// "ownedBy" is being set, the result is ("owns", "ownedBy"). Setting
						// forward "has" instead gives ("has", null), which replaces the old
						// forward name.
						return forward ? setRelUFName(names, rel, name, null) : setRelUFName(names, rel, oneWay.asForward(), name);
					}
					if (oneWay.isBackward())
					{
						// Mirror case: if the stored name is backward "ownedBy" and forward "owns"
						// is being set, the result is ("owns", "ownedBy"). Setting a new backward
						// name drops the old one and leaves forward null.
						return forward ? setRelUFName(names, rel, name, oneWay.asBackward()) : setRelUFName(names, rel, null, name);
					}
					throw ocean.common.Err.errM(oneWay);
				}
				if (relNames.isTwoWay())
				{
					// For a two-way entry, the untouched direction is copied from the stored pair.
					// For example, with stored ("owns", "ownedBy"), setting forward "has" yields
					// ("has", "ownedBy").
					return forward ? setRelUFName(names, rel, name, relNames.asTwoWay().getNameBkw()) : setRelUFName(names, rel, relNames.asTwoWay().getNameFwd(), name);
				}
				throw ocean.common.Err.errM(relNames);
			}
			if (elem.isUserdefRel())
			{
				return names;
			}
			if (elem.isFun())
			{
				return names.setFun(UFNCollections.setFunUFName(names.getFun(), elem.asFun(), name));
			}
			throw ocean.common.Err.err();
		}

		/// <summary>
		/// Writes a complete RelNames value as given, without merging with any stored entry. A
		/// one-way value sets one direction and passes null for the other, and a two-way value sets
		/// both.
		/// </summary>
		private static genrap.ufn.intf.types.UFNames setUFName(genrap.ufn.intf.types.UFNames names, genrap.ufn.intf.types.UFRelLink link, genrap.ufn.intf.types.RelNames relNames)
		{
			if (relNames.isOneWay())
			{
				genrap.ufn.intf.types.OneWayRelName oneWay = relNames.asOneWay();
				if (oneWay.isForward())
				{
					return setRelUFName(names, link.getRelLink().getRelRef(), oneWay.asForward(), null);
				}
				if (oneWay.isBackward())
				{
					return setRelUFName(names, link.getRelLink().getRelRef(), null, oneWay.asBackward());
				}
				throw ocean.common.Err.errM(oneWay);
			}
			if (relNames.isTwoWay())
			{
				return setRelUFName(names, link.getRelLink().getRelRef(), relNames.asTwoWay().getNameFwd(), relNames.asTwoWay().getNameBkw());
			}
			throw ocean.common.Err.errM(relNames);
		}

		/// <summary>
		/// Null for either direction is handed straight to UFNCollections.setRelUFName, which
		/// decides how a missing direction is stored.
		/// </summary>
		private static genrap.ufn.intf.types.UFNames setRelUFName(genrap.ufn.intf.types.UFNames names, genrap.odl.intf.types.expr.RelRef rel, string nameFwdOrNull, string nameBkwOrNull)
		{
			return names.setRel(UFNCollections.setRelUFName(names.getRel(), rel, nameFwdOrNull, nameBkwOrNull));
		}

		/// <summary>
		/// Attribute and UF expression names share one collection keyed by entity and attribute,
		/// and the format is stored alongside the name.
		/// </summary>
		public static genrap.ufn.intf.types.UFNames setAttrName(genrap.ufn.intf.types.UFNames names, genrap.odl.intf.types.erschema.EntityAttrRef entityAttr, string name, genrap.ufn.intf.types.ExprFormat exprFormat)
		{
			return names.setAttr(UFNCollections.setAttrUFName(names.getAttr(), entityAttr.getEntity(), entityAttr.getAttr(), name, exprFormat));
		}

		/// <summary>
		/// Reads the UF name for any element kind, using the same fallbacks as the get*UFName
		/// helpers. Entities, attributes, UF expressions and functions give a Normal name, links
		/// give their RelNames, user-defined relations give null, and any other kind throws.
		/// </summary>
		public static genrap.ufn.intf.types.UFName tryGetUFName(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFSchemaElem elem)
		{
			if (elem.isEntity())
			{
				return genrap.ufn.intf.types.UFName.createNormal(getEntityUFName(ufn, elem.asEntity()));
			}
			if (elem.isAttr())
			{
				genrap.odl.intf.types.erschema.EntityAttrRef attrRef = elem.asAttr();
				return genrap.ufn.intf.types.UFName.createNormal(getAttrUFName(ufn, attrRef.getEntity(), attrRef.getAttr()));
			}
			if (elem.isUfExpr())
			{
				genrap.odl.intf.types.erschema.EntityAttrRef exprRef = elem.asUfExpr();
				return genrap.ufn.intf.types.UFName.createNormal(getAttrUFName(ufn, exprRef.getEntity(), exprRef.getAttr()));
			}
			if (elem.isLink())
			{
				return genrap.ufn.intf.types.UFName.createRel(getRelUFName(ufn, elem.asLink()));
			}
			if (elem.isFun())
			{
				return genrap.ufn.intf.types.UFName.createNormal(getFunUFName(ufn, elem.asFun()));
			}
			if (elem.isUserdefRel())
			{
				return null;
			}
			throw ocean.common.Err.err();
		}

		/// <summary>
		/// With no stored entry, a two-way default is built using the relation name for both
		/// directions. For example, relation "Orders" becomes ("Orders", "Orders").
		/// </summary>
		private static genrap.ufn.intf.types.RelNames getRelUFName(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFRelLink link)
		{
			genrap.odl.intf.types.expr.RelRef rel = link.getRelLink().getRelRef();
			genrap.ufn.intf.types.UFRelName relName = tryGetUFRelName(ufn, rel);
			if ((object) relName == null)
			{
				string defaultName = rel.getRelName();
				return genrap.ufn.intf.types.RelNames.createTwoWay(genrap.ufn.intf.types.TwoWayRelName.create(defaultName, defaultName));
			}
			return relName.getName();
		}

		/// <summary>
		/// Reports whether an explicit UF entry exists, unlike tryGetUFName, which applies
		/// fallbacks. User-defined relations always report false, and unknown kinds throw.
		/// </summary>
		public static bool hasUFName(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFSchemaElem elem)
		{
			if (elem.isAttr())
			{
				return hasUFAttr(ufn, elem.asAttr());
			}
			if (elem.isEntity())
			{
				return (object) tryGetUFEntityName(ufn, elem.asEntity()) != null;
			}
			if (elem.isLink())
			{
				return (object) tryGetUFRelName(ufn, elem.asLink().getRelLink().getRelRef()) != null;
			}
			if (elem.isUfExpr())
			{
				return hasUFAttr(ufn, elem.asUfExpr());
			}
			if (elem.isUserdefRel())
			{
				return false;
			}
			if (elem.isFun())
			{
				return (object) tryGetUFFunName(ufn, elem.asFun()) != null;
			}
			throw ocean.common.Err.err();
		}

		/// <summary>
		/// UF expressions are checked with this same helper because they live in the attribute
		/// collection.
		/// </summary>
		private static bool hasUFAttr(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.EntityAttrRef attr)
		{
			return (object) tryGetUFAttrName(ufn, attr.getEntity(), attr.getAttr()) != null;
		}

		/// <summary>
		/// Returns the stored UF name for one direction of the relation, or the relation name when
		/// that direction has none.
		/// </summary>
		public static string getLinkUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.RelRef @ref, bool fwd)
		{
			string linkName = tryGetLinkUFName(ufn, @ref, fwd);
			return linkName != null ? linkName : @ref.getRelName();
		}

		/// <summary>
		/// Resolves a link's UF name in one direction. Plain links use the relation's UF entry.
		/// Links carrying a user-defined relation are matched against the supplied array instead,
		/// and that array's names are used.
		/// </summary>
		public static string tryGetLinkUFName(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFUserDefRelArray userDefRels, genrap.odl.intf.types.expr.RelLink link)
		{
			genrap.odl.intf.types.expr.UserDefRel userDefRel = link.tryGetUserDefRel();
			if ((object) userDefRel == null)
			{
				return tryGetLinkUFName(ufn, link.getRelRef(), link.getForward());
			}

			// A user-defined relation that is absent from the array gives null; there is no
			// fallback to the relation name here.
			genrap.ufn.intf.types.UFUserDefRel found = tryFind(userDefRels, userDefRel);
			if ((object) found != null)
			{
				// A forward link takes the user-defined relation's main name, and a backward link
				// takes its backward name.
				return !link.getForward() ? found.getNameBkw() : found.getName();
			}
			return null;
		}

		/// <summary>
		/// Linear scan that returns the first entry whose relation equals the given one by eq.
		/// Later duplicates are never reached.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefRel tryFind(genrap.ufn.intf.types.UFUserDefRelArray array, genrap.odl.intf.types.expr.UserDefRel rel)
		{
			for (int i = 0; i < array.size(); i++)
			{
				if (array.get(i).getRel().eq(rel))
				{
					return array.get(i);
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null when there is no entry, or when a one-way entry names only the other
		/// direction. For example, a stored forward-only "owns" gives "owns" for fwd=true and null
		/// for fwd=false. A two-way entry gives the name for the requested side.
		/// </summary>
		public static string tryGetLinkUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.RelRef @ref, bool fwd)
		{
			genrap.ufn.intf.types.UFRelName relName = tryGetUFRelName(ufn, @ref);
			if ((object) relName == null)
			{
				return null;
			}

			genrap.ufn.intf.types.RelNames relNames = relName.getName();
			if (relNames.isOneWay())
			{
				genrap.ufn.intf.types.OneWayRelName oneWay = relNames.asOneWay();
				if (oneWay.isForward())
				{
					return fwd ? oneWay.asForward() : null;
				}
				if (oneWay.isBackward())
				{
					return fwd ? null : oneWay.asBackward();
				}
				throw ocean.common.Err.errM(oneWay);
			}
			if (relNames.isTwoWay())
			{
				if (fwd)
				{
					return relNames.asTwoWay().getNameFwd();
				}
				return relNames.asTwoWay().getNameBkw();
			}
			throw ocean.common.Err.errM(relNames);
		}

		/// <summary>
		/// Matches only the forward name (getName) of each user-defined relation, exactly and in
		/// array order, and returns the first hit's relation. A name that appears only as a
		/// backward name is not found.
		/// </summary>
		public static genrap.odl.intf.types.expr.UserDefRel tryGetUserDefRelForUFName(genrap.ufn.intf.types.UFUserDefRelArray userDefRels, string ufName)
		{
			for (int i = 0; i < userDefRels.size(); i++)
			{
				genrap.ufn.intf.types.UFUserDefRel userDefRel = userDefRels.get(i);
				if (com.ms.vjsharp.lang.StringImpl.equals(userDefRel.getName(), ufName))
				{
					return userDefRel.getRel();
				}
			}
			return null;
		}

		/// <summary>
		/// Relation UF entries are keyed by the relation name string alone.
		/// </summary>
		private static genrap.ufn.intf.types.UFRelName tryGetUFRelName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.RelRef @ref)
		{
			return ufn.getRel().getByRel().tryGet(@ref.getRelName());
		}

		/// <summary>
		/// Mirrors the write dispatch. Attributes and UF expressions are removed from the same
		/// collection, and the boolean passed to remove tells the two apart (false for attribute,
		/// true for expression). User-defined relations are returned unchanged, and unknown kinds
		/// throw.
		/// </summary>
		public static genrap.ufn.intf.types.UFNames removeUFName(genrap.ufn.intf.types.UFNames names, genrap.ufn.intf.types.UFSchemaElem elem)
		{
			if (elem.isAttr())
			{
				return names.setAttr(UFNCollections.remove(names.getAttr(), elem.asAttr(), false));
			}
			if (elem.isEntity())
			{
				return names.setEnt(UFNCollections.remove(names.getEnt(), elem.asEntity()));
			}
			if (elem.isLink())
			{
				return names.setRel(UFNCollections.remove(names.getRel(), elem.asLink().getRelLink().getRelRef()));
			}
			if (elem.isUfExpr())
			{
				return names.setAttr(UFNCollections.remove(names.getAttr(), elem.asUfExpr(), true));
			}
			if (elem.isUserdefRel())
			{
				return names;
			}
			if (elem.isFun())
			{
				return names.setFun(UFNCollections.remove(names.getFun(), elem.asFun()));
			}
			throw ocean.common.Err.err();
		}

		/// <summary>
		/// Only attributes and UF expressions carry a stored format. Every other element kind gets
		/// the plain format with no break symbol.
		/// </summary>
		public static genrap.ufn.intf.types.ExprFormat getUFFormat(genrap.ufn.intf.types.UFNames ufn, genrap.ufn.intf.types.UFSchemaElem elem)
		{
			if (elem.isAttr())
			{
				genrap.odl.intf.types.erschema.EntityAttrRef attrRef = elem.asAttr();
				return getAttrUFFormat(ufn, attrRef.getEntity(), attrRef.getAttr());
			}
			if (elem.isUfExpr())
			{
				genrap.odl.intf.types.erschema.EntityAttrRef exprRef = elem.asUfExpr();
				return getAttrUFFormat(ufn, exprRef.getEntity(), exprRef.getAttr());
			}
			return genrap.ufn.intf.types.ExprFormat.create(genrap.ufn.intf.types.ExprFormatKind.createPlain(), genrap.ufn.intf.types.BreakSymbolFormat.createNone());
		}

		/// <summary>
		/// The stored format is used only when the attribute has both an entry and a non-null
		/// format. Otherwise the same plain, no-break default as in getUFFormat is returned.
		/// </summary>
		public static genrap.ufn.intf.types.ExprFormat getAttrUFFormat(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			genrap.ufn.intf.types.UFAttrName attrName = tryGetUFAttrName(ufn, ent, attr);
			if ((object) attrName != null && (object) attrName.tryGetFormat() != null)
			{
				return attrName.tryGetFormat();
			}
			return genrap.ufn.intf.types.ExprFormat.create(genrap.ufn.intf.types.ExprFormatKind.createPlain(), genrap.ufn.intf.types.BreakSymbolFormat.createNone());
		}

		/// <summary>
		/// Reverse lookup from a UF link name to every link that carries it. Plain relations are
		/// collected first, forward matches before backward ones, and user-defined relations follow
		/// when the names carry any. For example, if "owner" is R1's forward name and R2's backward
		/// name, the result is [R1 forward, R2 backward].
		/// </summary>
		public static genrap.odl.intf.types.query.RelLinks tryGetLinksFromUFName(string linkName, genrap.ufn.intf.types.UFNames ufn)
		{
			genrap.odl.intf.types.query.RelLinks links = genrap.odl.intf.types.query.RelLinks.EMPTY;
			// iterate is true when the name ends with "*". The name is still matched exactly as
			// given, star included.
			bool iterate = com.ms.vjsharp.lang.StringImpl.endsWith(linkName, "*");
			links = links.concat(findRelLinks(linkName, ufn.getRel(), iterate));
			genrap.ufn.intf.types.UFUserDefRelArray userDefRels = ufn.tryGetUserDefRels();
			if ((object) userDefRels != null)
			{
				links = links.concat(findUserRelLinks(linkName, userDefRels, iterate));
			}

			// An empty result is reported as null, so callers test for null rather than for size
			// zero.
			if (links.size() == 0)
			{
				return null;
			}
			return links;
		}

		/// <summary>
		/// Forward-name matches come before backward-name matches in the result.
		/// </summary>
		private static genrap.odl.intf.types.query.RelLinks findUserRelLinks(string linkName, genrap.ufn.intf.types.UFUserDefRelArray userdefRels, bool iterate)
		{
			genrap.odl.intf.types.query.RelLinks links = genrap.odl.intf.types.query.RelLinks.EMPTY;
			links = links.concat(findUserdefRels(linkName, userdefRels, true, iterate));
			links = links.concat(findUserdefRels(linkName, userdefRels, false, iterate));
			return links;
		}

		/// <summary>
		/// Compares linkName with the main name when forward and with the backward name otherwise.
		/// Each match produces a link whose RelRef has an empty name, and the relation is carried
		/// by the attached UserDefRel.
		/// </summary>
		private static genrap.odl.intf.types.query.RelLinks findUserdefRels(string linkName, genrap.ufn.intf.types.UFUserDefRelArray userdefRels, bool forward, bool iterate)
		{
			genrap.odl.intf.types.query.RelLinks links = genrap.odl.intf.types.query.RelLinks.EMPTY;
			for (int i = 0; i < userdefRels.size(); i++)
			{
				genrap.ufn.intf.types.UFUserDefRel userDefRel = userdefRels.get(i);
				string name = !forward ? userDefRel.getNameBkw() : userDefRel.getName();
				if (com.ms.vjsharp.lang.StringImpl.equals(name, linkName))
				{
					links = links.add(genrap.odl.intf.types.expr.RelLink.create(genrap.odl.intf.types.expr.RelRef.create(""), forward, userDefRel.getRel()));
				}
			}
			return links;
		}

		/// <summary>
		/// Looks up each direction separately. A direction with no matching names adds nothing, so
		/// the result may be empty but is never null.
		/// </summary>
		private static genrap.odl.intf.types.query.RelLinks findRelLinks(string linkName, genrap.ufn.intf.types.UFRelCol rel, bool iterate)
		{
			genrap.odl.intf.types.query.RelLinks links = genrap.odl.intf.types.query.RelLinks.EMPTY;
			genrap.ufn.impl.types.RelNameArray fwdNames = tryFindRelNames(linkName, rel, true);
			genrap.odl.intf.types.query.RelLinks fwdLinks = tryGetlinks(fwdNames, true, iterate);
			if ((object) fwdLinks != null)
			{
				links = links.concat(fwdLinks);
			}

			genrap.ufn.impl.types.RelNameArray bkwNames = tryFindRelNames(linkName, rel, false);
			genrap.odl.intf.types.query.RelLinks bkwLinks = tryGetlinks(bkwNames, false, iterate);
			if ((object) bkwLinks != null)
			{
				links = links.concat(bkwLinks);
			}
			return links;
		}

		/// <summary>
		/// A null name list gives null. Otherwise each relation name becomes a plain link in the
		/// given direction with no user-defined relation attached.
		/// </summary>
		private static genrap.odl.intf.types.query.RelLinks tryGetlinks(genrap.ufn.impl.types.RelNameArray keysOrNull, bool forward, bool iterate)
		{
			if ((object) keysOrNull == null)
			{
				return null;
			}

			genrap.odl.intf.types.query.RelLinks links = genrap.odl.intf.types.query.RelLinks.EMPTY;
			int count = keysOrNull.size();
			for (int i = 0; i < count; i++)
			{
				string relName = keysOrNull.get(i);
				links = links.add(genrap.odl.intf.types.expr.RelLink.create(genrap.odl.intf.types.expr.RelRef.create(relName), forward, (genrap.odl.intf.types.expr.UserDefRel) null));
			}
			return links;
		}

		/// <summary>
		/// The relation collection keeps a separate index from UF name to entries for each
		/// direction. Several relations may share one UF name, so the index holds an array. A
		/// missing key and an empty array are both reported as null.
		/// </summary>
		private static genrap.ufn.impl.types.RelNameArray tryFindRelNames(string name, genrap.ufn.intf.types.UFRelCol col, bool fwd)
		{
			genrap.ufn.intf.types.UFRelArrayDict dict = !fwd ? col.getByNameBkw() : col.getByNameFwd();
			genrap.ufn.intf.types.UFRelArray relNames = dict.tryGet(name);
			if ((object) relNames == null || relNames.size() == 0)
			{
				return null;
			}

			int count = relNames.size();
			genrap.ufn.impl.types.RelNameArray result = genrap.ufn.impl.types.RelNameArray.EMPTY;
			for (int i = 0; i < count; i++)
			{
				genrap.ufn.intf.types.UFRelName relName = relNames.get(i);
				result = result.add(relName.getRel().getRelName());
			}
			return result;
		}

		/// <summary>
		/// Unlike getEntityUFName, returns null when no entry exists instead of falling back to the
		/// entity name.
		/// </summary>
		public static string tryGetEntityUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef ent)
		{
			genrap.ufn.intf.types.UFEntityName entityName = tryGetUFEntityName(ufn, ent);
			return (object) entityName != null ? entityName.getName() : null;
		}

		/// <summary>
		/// Null when the function has no UF entry; no fallback to the raw function name.
		/// </summary>
		public static string tryGetFunUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.FunctionRef fun)
		{
			genrap.ufn.intf.types.UFFunName funName = tryGetUFFunName(ufn, fun);
			return (object) funName != null ? funName.getName() : null;
		}

		/// <summary>
		/// Null when the entity or the attribute has no UF entry. Callers that copy names use this
		/// to skip attributes without one.
		/// </summary>
		public static string tryGetAttrUFName(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			genrap.ufn.intf.types.UFAttrName attrName = tryGetUFAttrName(ufn, ent, attr);
			return (object) attrName != null ? attrName.getName() : null;
		}

		/// <summary>
		/// Null privileges or a None current group give null. A named group is looked up by name,
		/// and a name missing from the groups also gives null. Any other option kind throws.
		/// </summary>
		public static genrap.odl.intf.types.erschema.PrivilegeGroup tryGetGroup(genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull)
		{
			if ((object) privilegesOrNull == null)
			{
				return null;
			}

			genrap.odl.intf.types.erschema.GroupOption currGroup = privilegesOrNull.getCurrGroup();
			if (currGroup.isNone())
			{
				return null;
			}
			if (currGroup.isGroup())
			{
				string groupName = currGroup.asGroup().getGroupName();
				return privilegesOrNull.getPrivilegeGroups().tryGet(groupName);
			}
			throw ocean.common.Err.err();
		}

		/// <summary>
		/// Returns the schema's names with its user-defined relations and expressions attached, so
		/// name writes and link lookups can see them. Writers store this enhanced value back
		/// through setNames.
		/// </summary>
		public static genrap.ufn.intf.types.UFNames getEnhancedUFNames(genrap.ufn.intf.types.UFSchema ufs)
		{
			genrap.ufn.intf.types.UFNames names = ufs.getNames();
			names = names.setUserDefRels(ufs.getUserDefRels()).setUfExprs(ufs.getExprs());
			return names;
		}

		/// <summary>
		/// Strips the listed entities from the user-defined entity list, from user-defined
		/// relations touching them, and from expressions, all matched through one name set. Then,
		/// for each name, it removes its UF attribute and entity names and its entity privileges.
		/// User-defined keys are removed last. Each step takes the schema produced by the step
		/// before it.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema removeUserDefEnts(genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.expr.EntityRefs names)
		{
			genrap.ufn.impl.types.EntitiesDict entsDict = createEntsDict(names);
			ufs = removeEnt(ufs, entsDict);
			ufs = removeEntRels(ufs, entsDict);
			ufs = removeFromExprs(ufs, entsDict);
			for (int i = 0; i < names.size(); i++)
			{
				string entName = names.get(i).getEntityName();
				ufs = removeFromUFN(ufs, entName);
				ufs = removeFromPrivileges(ufs, entName);
			}

			ufs = removeFromDefKeys(ufs, entsDict);
			return ufs;
		}

		/// <summary>
		/// Builds a set of entity names so every removal step can test membership with hasKey
		/// instead of rescanning the list.
		/// </summary>
		private static genrap.ufn.impl.types.EntitiesDict createEntsDict(genrap.odl.intf.types.expr.EntityRefs names)
		{
			genrap.ufn.impl.types.EntitiesDict entsDict = genrap.ufn.impl.types.EntitiesDict.EMPTY;
			for (int i = 0; i < names.size(); i++)
			{
				entsDict = entsDict.put(genrap.ufn.impl.types.EntitiesDictElem.create(names.get(i).getEntityName()));
			}
			return entsDict;
		}

		/// <summary>
		/// Adds or replaces a user-defined entity. When copyProps is set, it also copies default
		/// fields, the UF names and formats of matching columns and expressions from baseName,
		/// folders and an optional key. When copyRels is set, it appends the given relations.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema putUserDefEntExt(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFUserDefEnt userDefEnt, bool copyProps, bool copyRels, genrap.ufn.intf.types.DefaultFields fields, genrap.ufn.intf.types.UFUserDefRelArray rels, string baseName, genrap.ufn.intf.types.UFFolderArray folders, genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFDefKey defKeyOrNull)
		{
			// An entity with the same name replaces the existing entry in place; otherwise the
			// entity is appended.
			ufs = ufs.setUserDefEnts(addEnt(ufs.getUserDefEnts(), userDefEnt));
			if (copyProps)
			{
				// Default fields are written first, so the entity has a UF entry named after
				// itself before the column and expression names are copied from the base.
				ufs = addDefaultFields(ufs, userDefEnt.getName(), fields);
				ufs = addUFFields(ufs, userDefEnt.getEnt().getCols(), userDefEnt.getName(), baseName);
				ufs = addExprs(ufs, exprs, userDefEnt.getName(), baseName);
				ufs = addFolders(ufs, folders);
				ufs = addDefKey(ufs, defKeyOrNull);
			}

			if (copyRels)
			{
				// The relations are appended as given, after the existing ones.
				genrap.ufn.intf.types.UFUserDefRelArray userDefRels = ufs.getUserDefRels();
				ufs = ufs.setUserDefRels(userDefRels.concat(rels));
			}
			return ufs;
		}

		/// <summary>
		/// Replaces the schema's user-defined keys with only those whose entity is not being
		/// removed.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema removeFromDefKeys(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.impl.types.EntitiesDict entsDict)
		{
			genrap.ufn.intf.types.UFUserDefKeysArray keys = ufs.getUserDefKeys();
			keys = removeFromDefKeys(keys, entsDict);
			ufs = ufs.setUserDefKeys(keys);
			return ufs;
		}

		/// <summary>
		/// A key is kept only when its entity name is not in the removal set. The loop runs from
		/// the last key to the first.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefKeysArray removeFromDefKeys(genrap.ufn.intf.types.UFUserDefKeysArray keys, genrap.ufn.impl.types.EntitiesDict entsDict)
		{
			genrap.ufn.intf.types.UFUserDefKeysArray result = genrap.ufn.intf.types.UFUserDefKeysArray.EMPTY;
			for (int i = keys.size() - 1; i >= 0; i--)
			{
				genrap.ufn.intf.types.UFDefKey key = keys.get(i);
				if (!entsDict.hasKey(key.getEntName()))
				{
					result = result.add(key);
				}
			}
			return result;
		}

		/// <summary>
		/// A schema without privileges is returned as it is.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema removeFromPrivileges(genrap.ufn.intf.types.UFSchema ufs, string entName)
		{
			genrap.odl.intf.types.erschema.SchemaPrivileges privileges = ufs.tryGetPrivileges();
			if ((object) privileges == null)
			{
				return ufs;
			}

			genrap.odl.intf.types.erschema.PrivilegeGroups groups = privileges.getPrivilegeGroups();
			groups = removeFromPrivileges(groups, entName);
			privileges = privileges.setPrivilegeGroups(groups);
			ufs = ufs.setPrivileges(privileges);
			return ufs;
		}

		/// <summary>
		/// For each privilege group, strips the entity from the negative privilege list and, for
		/// positive groups, from the positive list. Each group is then stored back with put.
		/// </summary>
		private static genrap.odl.intf.types.erschema.PrivilegeGroups removeFromPrivileges(genrap.odl.intf.types.erschema.PrivilegeGroups pgs, string entName)
		{
			genrap.odl.intf.types.erschema.PrivilegeGroup[] groups = pgs.getAll();
			for (int i = groups.Length - 1; i >= 0; i--)
			{
				genrap.odl.intf.types.erschema.PrivilegeGroup group = groups[i];
				ocean.common.Err.errN(group);
				genrap.odl.intf.types.erschema.Privileges negative = group.getNegativeP();
				negative = removeFromPrivileges(negative, entName);
				group = group.setNegativeP(negative);
				genrap.odl.intf.types.erschema.PrivilegeKind kind = group.getPrivilegeKind();
				kind = removeFromPrivileges(kind, entName);
				group = group.setPrivilegeKind(kind);
				pgs = pgs.put(group);
			}
			return pgs;
		}

		/// <summary>
		/// Only a positive kind holds its own privilege list to strip. A negative kind is returned
		/// as it is, because its list is handled through getNegativeP by the caller. Any other kind
		/// throws.
		/// </summary>
		private static genrap.odl.intf.types.erschema.PrivilegeKind removeFromPrivileges(genrap.odl.intf.types.erschema.PrivilegeKind kind, string entName)
		{
			if (kind.isPositive())
			{
				genrap.odl.intf.types.erschema.Privileges positive = kind.asPositive();
				positive = removeFromPrivileges(positive, entName);
				return genrap.odl.intf.types.erschema.PrivilegeKind.createPositive(positive);
			}
			if (kind.isNegative())
			{
				return kind;
			}
			throw ocean.common.Err.errM(kind);
		}

		/// <summary>
		/// Rebuilds the privilege set with the entity removed from its entity list.
		/// </summary>
		private static genrap.odl.intf.types.erschema.Privileges removeFromPrivileges(genrap.odl.intf.types.erschema.Privileges privs, string entName)
		{
			genrap.odl.intf.types.erschema.Entities entities = privs.getEntities();
			entities = removeFromPrivileges(entities, entName);
			privs = privs.setEntities(entities);
			return privs;
		}

		/// <summary>
		/// Scans from the end for an entity privilege with this name and removes it once one is
		/// found. If no privilege matches, the list is returned unchanged.
		/// </summary>
		private static genrap.odl.intf.types.erschema.Entities removeFromPrivileges(genrap.odl.intf.types.erschema.Entities ents, string entName)
		{
			genrap.odl.intf.types.erschema.EntityPrivilege[] all = ents.getAll();
			for (int i = all.Length - 1; i >= 0; i--)
			{
				genrap.odl.intf.types.erschema.EntityPrivilege privilege = all[i];
				ocean.common.Err.errN(privilege);
				if (com.ms.vjsharp.lang.StringImpl.equals(entName, privilege.getEntityName()))
				{
					return ents.remove(entName);
				}
			}
			return ents;
		}

		/// <summary>
		/// Keeps only expressions whose entity is not in the removal set.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema removeFromExprs(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.impl.types.EntitiesDict entsDict)
		{
			genrap.ufn.intf.types.UFExprs exprs = ufs.getExprs();
			exprs = removeFromExprs(exprs, entsDict);
			ufs = ufs.setExprs(exprs);
			return ufs;
		}

		/// <summary>
		/// Removes every attribute and expression UF name of the entity first, then its entity UF
		/// name.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema removeFromUFN(genrap.ufn.intf.types.UFSchema ufs, string entName)
		{
			genrap.ufn.intf.types.UFNames names = ufs.getNames();
			names = removeAttrsFromUFN(names, entName);
			names = removeEntFromUFN(names, entName);
			ufs = ufs.setNames(names);
			return ufs;
		}

		private static genrap.ufn.intf.types.UFNames removeEntFromUFN(genrap.ufn.intf.types.UFNames ufn, string entName)
		{
			genrap.ufn.intf.types.UFSchemaElem elem = genrap.ufn.intf.types.UFSchemaElem.createEntity(genrap.odl.intf.types.expr.EntityRef.create(entName));
			ufn = removeUFName(ufn, elem);
			return ufn;
		}

		/// <summary>
		/// Each attribute entry is removed twice, once as a UF expression and once as a plain
		/// attribute, because both kinds share this dictionary and the remove flag decides which
		/// stored form is dropped.
		/// </summary>
		private static genrap.ufn.intf.types.UFNames removeAttrsFromUFN(genrap.ufn.intf.types.UFNames ufn, string entName)
		{
			genrap.ufn.intf.types.UFAttrDict attrDict = ufn.getAttr().getByEntAttr().tryGet(entName);
			if ((object) attrDict == null)
			{
				return ufn;
			}

			foreach (genrap.ufn.intf.types.UFAttrDict.Entry entry in attrDict.getAll())
			{
				ocean.common.Err.errN(entry);
				genrap.ufn.intf.types.UFSchemaElem elem = genrap.ufn.intf.types.UFSchemaElem.createUfExpr(genrap.odl.intf.types.erschema.EntityAttrRef.create(entry.value.getEnt(), entry.value.getAttr()));
				ufn = removeUFName(ufn, elem);
				elem = genrap.ufn.intf.types.UFSchemaElem.createAttr(genrap.odl.intf.types.erschema.EntityAttrRef.create(entry.value.getEnt(), entry.value.getAttr()));
				ufn = removeUFName(ufn, elem);
			}
			return ufn;
		}

		/// <summary>
		/// A user-defined relation is kept only if neither its from-entity nor its to-entity is
		/// being removed. The loop runs from the last relation to the first.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema removeEntRels(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.impl.types.EntitiesDict entsDict)
		{
			genrap.ufn.intf.types.UFUserDefRelArray userDefRels = ufs.getUserDefRels();
			genrap.ufn.intf.types.UFUserDefRelArray kept = genrap.ufn.intf.types.UFUserDefRelArray.EMPTY;
			genrap.ufn.intf.types.UFNames names = ufs.getNames();
			for (int i = userDefRels.size() - 1; i >= 0; i--)
			{
				genrap.odl.intf.types.expr.Relationship rel = userDefRels.get(i).getRel().getRel();
				if (!entsDict.hasKey(rel.getEntFrom().getEntityName()) && !entsDict.hasKey(rel.getEntTo().getEntityName()))
				{
					kept = kept.add(userDefRels.get(i));
				}
				else
				{
					// removeUFName returns names unchanged for user-defined relation elements, so
					// this branch leaves the names as they were.
					genrap.ufn.intf.types.UFSchemaElem elem = genrap.ufn.intf.types.UFSchemaElem.createUserdefRel(userDefRels.get(i).getIdent());
					names = removeUFName(names, elem);
				}
			}

			ufs = ufs.setNames(names);
			ufs = ufs.setUserDefRels(kept);
			return ufs;
		}

		/// <summary>
		/// Replaces the schema's user-defined entity list with the entries that survive removal.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema removeEnt(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.impl.types.EntitiesDict entsDict)
		{
			genrap.ufn.intf.types.UFUserDefEntArray userDefEnts = ufs.getUserDefEnts();
			userDefEnts = removeEnt(userDefEnts, entsDict);
			ufs = ufs.setUserDefEnts(userDefEnts);
			return ufs;
		}

		/// <summary>
		/// Keeps, in their original order, the entities whose name is not in the removal set.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefEntArray removeEnt(genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, genrap.ufn.impl.types.EntitiesDict entsDict)
		{
			genrap.ufn.intf.types.UFUserDefEntArray kept = genrap.ufn.intf.types.UFUserDefEntArray.EMPTY;
			for (int i = 0; i < userDefEnts.size(); i++)
			{
				if (!entsDict.hasKey(userDefEnts.get(i).getName()))
				{
					kept = kept.add(userDefEnts.get(i));
				}
			}
			return kept;
		}

		/// <summary>
		/// Keeps the expressions whose entity name is not in the removal set. The loop runs from
		/// the last expression to the first.
		/// </summary>
		private static genrap.ufn.intf.types.UFExprs removeFromExprs(genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.impl.types.EntitiesDict entsDict)
		{
			genrap.ufn.intf.types.UFExprs kept = genrap.ufn.intf.types.UFExprs.EMPTY;
			for (int i = exprs.size() - 1; i >= 0; i--)
			{
				genrap.ufn.intf.types.UFExpr expr = exprs.get(i);
				if (!entsDict.hasKey(expr.getEntity().getEntityName()))
				{
					kept = kept.add(expr);
				}
			}
			return kept;
		}

		/// <summary>
		/// Rebuilds the user-defined keys and entities from the ODDLSchema mapping. For SQL, it
		/// refreshes the existing keys against the mapping, appends keys for every entity mapping
		/// with user-defined columns, and replaces the entity list with one built from the mapping.
		/// For XML, it clears the keys and rebuilds the entities from filtered XML mappings. Any
		/// other mapping kind throws.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema updateUFSchema(genrap.ufn.intf.types.UFSchema ufSchema, genrap.odl.intf.types.erschema.ODDLSchema sch)
		{
			genrap.odl.intf.types.erschema.Mapping mapping = sch.getMapping();
			if (mapping.isSql())
			{
				genrap.odl.intf.types.erschema.SQLMapping sqlMapping = mapping.asSql();
				genrap.ufn.intf.types.UFUserDefKeysArray updatedKeys = updateUserDefKeys(ufSchema.getUserDefKeys(), sqlMapping);
				genrap.ufn.intf.types.UFUserDefKeysArray mappedKeys = getUserDefKeys(sqlMapping);
				genrap.ufn.intf.types.UFUserDefKeysArray allKeys = updatedKeys.concat(mappedKeys);
				ufSchema = ufSchema.setUserDefKeys(allKeys);
				// The entity list is replaced outright, not merged, so a user-defined entity with
				// no SQL mapping does not survive this call.
				genrap.ufn.intf.types.UFUserDefEntArray sqlEnts = createUserDefEnts(sqlMapping, sch.getEr().getEntities());
				ufSchema = ufSchema.setUserDefEnts(sqlEnts);
			}
			else if (mapping.isXml())
			{
				genrap.odl.intf.types.erschema.XMLMapping xmlMapping = mapping.asXml();
				ufSchema = ufSchema.setUserDefKeys(genrap.ufn.intf.types.UFUserDefKeysArray.EMPTY);
				genrap.ufn.intf.types.UFUserDefEntArray xmlEnts = createUserDefEnts(xmlMapping, sch.getEr().getEntities());
				ufSchema = ufSchema.setUserDefEnts(xmlEnts);
			}
			else
			{
				throw ocean.common.Err.errM(mapping);
			}
			return ufSchema;
		}

		/// <summary>
		/// Only XML entity mappings that have a filter and a matching entity definition produce a
		/// user-defined entity. That entity is a base-entity filter with the default driver, no
		/// parameters, and columns derived from the definition's attributes.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefEntArray createUserDefEnts(genrap.odl.intf.types.erschema.XMLMapping map, genrap.odl.intf.types.erschema.EntityDefs edefs)
		{
			genrap.ufn.intf.types.UFUserDefEntArray userDefEnts = genrap.ufn.intf.types.UFUserDefEntArray.EMPTY;
			genrap.odl.intf.types.erschema.EntitiesXMLMapping entities = map.getEntities();
			foreach (genrap.odl.intf.types.erschema.EntityXMLMapping entityMapping in entities.getAll())
			{
				ocean.common.Err.errN(entityMapping);
				string entName = entityMapping.getEntityName();
				genrap.odl.intf.types.erschema.BaseEntFilter filter = entityMapping.tryGetFilter();
				genrap.odl.intf.types.erschema.Entity entity = edefs.tryGet(entName);
				if ((object) filter != null && (object) entity != null)
				{
					genrap.ufn.intf.types.UFUserDefEnt userDefEnt = genrap.ufn.intf.types.UFUserDefEnt.create(entName, genrap.odl.intf.types.erschema.SPResultDef.create(getSPResultColArray(entity.getAttr())), genrap.ufn.intf.types.EntKind.createBaseEntFilter(filter), genrap.odl.intf.types.erschema.SQLTableDriver.createDefault(), (genrap.odl.intf.types.erschema.FunctionParams) null);
					userDefEnts = userDefEnts.add(userDefEnt);
				}
			}
			return userDefEnts;
		}

		/// <summary>
		/// Converts one SQL entity mapping into a user-defined entity according to its table kind.
		/// A plain table name yields a stored-procedure entity, and only when the definition is a
		/// return entity. A query, a filtered entity or a union yields the matching kind, each with
		/// its columns, SQL types and key flags. Any other table kind throws.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefEntArray addUserDefEnt(genrap.ufn.intf.types.UFUserDefEntArray uents, genrap.odl.intf.types.erschema.Entity edef, genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry entry)
		{
			string entName = entry.key;
			genrap.odl.intf.types.erschema.EntitySQLMapping entityMapping = entry.value;
			genrap.odl.intf.types.erschema.AttrsSQLMapping attrs = entityMapping.getAttrs();
			genrap.odl.intf.types.erschema.SQLTableDef table = entityMapping.getSqlTable();
			genrap.odl.intf.types.erschema.PKColumns pkCols = entityMapping.getPkCols();
			// A table-name mapping whose entity is not a return entity is skipped and adds
			// nothing.
			if (table.isSqlTableName())
			{
				if (edef.getIsReturnEntity())
				{
					genrap.ufn.intf.types.UFUserDefEnt procEnt = genrap.ufn.intf.types.UFUserDefEnt.create(entName, genrap.odl.intf.types.erschema.SPResultDef.create(getSQLSPResultColArray(attrs, edef.getAttr(), pkCols)), genrap.ufn.intf.types.EntKind.createStProc(), entityMapping.getDriver(), (genrap.odl.intf.types.erschema.FunctionParams) null);
					uents = uents.add(procEnt);
				}
			}
			else if (table.isSqlQuery())
			{
				genrap.ufn.intf.types.UFUserDefEnt queryEnt = genrap.ufn.intf.types.UFUserDefEnt.create(entName, genrap.odl.intf.types.erschema.SPResultDef.create(getSQLSPResultColArray(attrs, edef.getAttr(), pkCols)), genrap.ufn.intf.types.EntKind.createUserQuery(table.asSqlQuery()), entityMapping.getDriver(), (genrap.odl.intf.types.erschema.FunctionParams) null);
				uents = uents.add(queryEnt);
			}
			else if (table.isEntWithFilter())
			{
				genrap.odl.intf.types.erschema.EntWithFilter entWithFilter = table.asEntWithFilter();
				genrap.ufn.intf.types.UFUserDefEnt filterEnt = genrap.ufn.intf.types.UFUserDefEnt.create(entName, genrap.odl.intf.types.erschema.SPResultDef.create(getSQLSPResultColArray(attrs, edef.getAttr(), pkCols)), genrap.ufn.intf.types.EntKind.createBaseEntFilter(entWithFilter.getBaseEntFilter()), entityMapping.getDriver(), (genrap.odl.intf.types.erschema.FunctionParams) null);
				uents = uents.add(filterEnt);
			}
			else if (table.isUnionEnt())
			{
				genrap.odl.intf.types.erschema.UnionEnt unionEnt = table.asUnionEnt();
				genrap.ufn.intf.types.UFUserDefEnt unionUserDefEnt = genrap.ufn.intf.types.UFUserDefEnt.create(entName, genrap.odl.intf.types.erschema.SPResultDef.create(getSQLSPResultColArray(attrs, edef.getAttr(), pkCols)), genrap.ufn.intf.types.EntKind.createUnionEnt(unionEnt), entityMapping.getDriver(), (genrap.odl.intf.types.erschema.FunctionParams) null);
				uents = uents.add(unionUserDefEnt);
			}
			else
			{
				throw ocean.common.Err.errM(table);
			}
			return uents;
		}

		/// <summary>
		/// Mapping entries whose entity has no definition in the ER entity list are skipped.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefEntArray createUserDefEnts(genrap.odl.intf.types.erschema.SQLMapping map, genrap.odl.intf.types.erschema.EntityDefs edefs)
		{
			genrap.ufn.intf.types.UFUserDefEntArray userDefEnts = genrap.ufn.intf.types.UFUserDefEntArray.EMPTY;
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = map.getEntities();
			foreach (genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry entry in entities.getAll())
			{
				ocean.common.Err.errN(entry);
				genrap.odl.intf.types.erschema.Entity entity = edefs.tryGet(entry.key);
				if ((object) entity != null)
				{
					userDefEnts = addUserDefEnt(userDefEnts, entity, entry);
				}
			}
			return userDefEnts;
		}

		/// <summary>
		/// Every column is marked as a key column, and its SQL type is derived from the data type,
		/// because XML mappings carry no SQL types.
		/// </summary>
		private static genrap.odl.intf.types.erschema.SPResultColArray getSPResultColArray(genrap.odl.intf.types.erschema.RecAttrType recCols)
		{
			genrap.odl.intf.types.erschema.SPResultColArray cols = genrap.odl.intf.types.erschema.SPResultColArray.EMPTY;
			foreach (genrap.odl.intf.types.erschema.RecAttrType.Entry entry in recCols.getAll())
			{
				ocean.common.Err.errN(entry);
				cols = cols.add(genrap.odl.intf.types.erschema.SPResultCol.create(entry.key, entry.value, getSqlColumnTypeForXMLMapping(entry.value.getType()), true));
			}
			return cols;
		}

		/// <summary>
		/// Orders the mapped attributes by the ordinal positions recorded in createOrderedArray,
		/// using OrderedStringArraySorter. Each attribute then gets its ER type, its mapped SQL
		/// type and a key flag set when it appears among the primary-key columns. The ER type and
		/// the mapping are both looked up for every attribute, and both go through Err.errN.
		/// </summary>
		private static genrap.odl.intf.types.erschema.SPResultColArray getSQLSPResultColArray(genrap.odl.intf.types.erschema.AttrsSQLMapping attrs, genrap.odl.intf.types.erschema.RecAttrType recCols, genrap.odl.intf.types.erschema.PKColumns pkCols)
		{
			genrap.odl.intf.types.erschema.SPResultColArray cols = genrap.odl.intf.types.erschema.SPResultColArray.EMPTY;
			genrap.ufn.intf.types.OrderedStringArray ordered = createOrderedArray(attrs);
			ordered = OrderedStringArraySorter.sort(ordered);
			genrap.ufn.intf.types.PKColumnsDict pkDict = createPKColsDict(pkCols);
			for (int i = 0; i < ordered.size(); i++)
			{
				genrap.ufn.intf.types.OrderedString item = ordered.get(i);
				string attrName = item.getValue();
				genrap.odl.intf.types.erschema.FieldAttrType attrType = recCols.tryGet(attrName);
				ocean.common.Err.errN(attrType);
				genrap.odl.intf.types.erschema.AttrSQLMapping attrMapping = attrs.tryGet(attrName);
				ocean.common.Err.errN(attrMapping);
				cols = cols.add(genrap.odl.intf.types.erschema.SPResultCol.create(attrName, attrType, attrMapping.getSqlType(), pkDict.hasKey(attrName)));
			}
			return cols;
		}

		/// <summary>
		/// Pairs each attribute name with its ordinal position. An attribute without one gets 0.
		/// </summary>
		private static genrap.ufn.intf.types.OrderedStringArray createOrderedArray(genrap.odl.intf.types.erschema.AttrsSQLMapping attrs)
		{
			genrap.ufn.intf.types.OrderedStringArray ordered = genrap.ufn.intf.types.OrderedStringArray.EMPTY;
			foreach (genrap.odl.intf.types.erschema.AttrsSQLMapping.Entry entry in attrs.getAll())
			{
				ocean.common.Err.errN(entry);
				java.lang.Integer ordinalPos = entry.value.tryGetOrdinalPos();
				ordered = ordered.add(genrap.ufn.intf.types.OrderedString.create(entry.key, (object) ordinalPos != null ? ordinalPos.intValue() : 0));
			}
			return ordered;
		}

		/// <summary>
		/// Builds a lookup set of primary-key attribute keys for the key-flag test in
		/// getSQLSPResultColArray.
		/// </summary>
		private static genrap.ufn.intf.types.PKColumnsDict createPKColsDict(genrap.odl.intf.types.erschema.PKColumns pkCols)
		{
			genrap.ufn.intf.types.PKColumnsDict pkDict = genrap.ufn.intf.types.PKColumnsDict.EMPTY;
			for (int i = 0; i < pkCols.size(); i++)
			{
				pkDict = pkDict.put(genrap.ufn.intf.types.PKColumnDictElem.create(pkCols.get(i).getAttrRef().getKey()));
			}
			return pkDict;
		}

		/// <summary>
		/// A key is produced only for entity mappings flagged as having user-defined columns, and
		/// it holds that mapping's primary-key columns.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefKeysArray getUserDefKeys(genrap.odl.intf.types.erschema.SQLMapping map)
		{
			genrap.ufn.intf.types.UFUserDefKeysArray keys = genrap.ufn.intf.types.UFUserDefKeysArray.EMPTY;
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = map.getEntities();
			foreach (genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry entry in entities.getAll())
			{
				ocean.common.Err.errN(entry);
				genrap.odl.intf.types.erschema.EntitySQLMapping entityMapping = entry.value;
				if (entityMapping.getUserDefCols())
				{
					genrap.ufn.intf.types.UFDefKey key = genrap.ufn.intf.types.UFDefKey.create(entry.key, entityMapping.getPkCols());
					keys = keys.add(key);
				}
			}
			return keys;
		}

		/// <summary>
		/// Drops keys whose entity no longer has an SQL mapping, or whose mapping now has no
		/// primary-key columns. The remaining keys take the mapping's current primary-key columns.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefKeysArray updateUserDefKeys(genrap.ufn.intf.types.UFUserDefKeysArray keys, genrap.odl.intf.types.erschema.SQLMapping map)
		{
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = map.getEntities();
			// Walking from the last index down means removing entry i never shifts an entry that
			// is still to be visited.
			for (int i = keys.size() - 1; i >= 0; i--)
			{
				genrap.ufn.intf.types.UFDefKey key = keys.get(i);
				genrap.odl.intf.types.erschema.EntitySQLMapping entityMapping = entities.tryGet(key.getEntName());
				if ((object) entityMapping == null)
				{
					keys = keys.remove(i);
				}
				else
				{
					genrap.odl.intf.types.erschema.PKColumns pkCols = entityMapping.getPkCols();
					if (pkCols.size() == 0)
					{
						keys = keys.remove(i);
					}
					else
					{
						keys = keys.put(i, key.setCols(pkCols));
					}
				}
			}
			return keys;
		}

		/// <summary>
		/// Pushes the user-defined entities and keys into the ODDLSchema in a fixed order:
		/// procedure return types, user queries, keys, filtered entities, then unions. Each stage
		/// reads the schema returned by the one before, so a filtered or union entity can find
		/// mappings that an earlier stage added.
		/// </summary>
		public static genrap.odl.intf.types.erschema.ODDLSchema addUFSInfo(genrap.odl.intf.types.erschema.ODDLSchema sch, genrap.ufn.intf.types.UFSchema ufSchema, bool redefineEnts)
		{
			genrap.ufn.intf.types.UFUserDefEntArray userDefEnts = ufSchema.getUserDefEnts();
			sch = addProcRetTypes(sch, userDefEnts, redefineEnts);
			sch = addUserQueries(sch, userDefEnts, redefineEnts);
			sch = addUserDefKeys(sch, ufSchema.getUserDefKeys(), redefineEnts);
			sch = addFilterEnts(sch, userDefEnts, redefineEnts);
			sch = addUnionEnts(sch, userDefEnts, redefineEnts);
			return sch;
		}

		/// <summary>
		/// Only an SQL mapping stores keys, so an XML mapping is returned unchanged and any other
		/// kind throws.
		/// </summary>
		public static genrap.odl.intf.types.erschema.ODDLSchema addUserDefKeys(genrap.odl.intf.types.erschema.ODDLSchema sch, genrap.ufn.intf.types.UFUserDefKeysArray userDefKeys, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.Mapping mapping = sch.getMapping();
			if (mapping.isSql())
			{
				genrap.odl.intf.types.erschema.SQLMapping sqlMapping = updateMapping(mapping.asSql(), userDefKeys, redefineEnts);
				return sch.setMapping(genrap.odl.intf.types.erschema.Mapping.createSql(sqlMapping));
			}
			if (mapping.isXml())
			{
				return sch;
			}
			throw ocean.common.Err.errM(mapping);
		}

		/// <summary>
		/// A key overwrites an entity mapping's primary key when the mapping already uses
		/// user-defined columns, has no primary-key columns, or redefineEnts is set. For example, a
		/// mapping with database key [id] and userDefCols false keeps [id] unless redefineEnts is
		/// true. Written mappings are then flagged as user-defined, and keys for unmapped entities
		/// are ignored.
		/// </summary>
		private static genrap.odl.intf.types.erschema.SQLMapping updateMapping(genrap.odl.intf.types.erschema.SQLMapping mapping, genrap.ufn.intf.types.UFUserDefKeysArray userDefKeys, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = mapping.getEntities();
			int count = userDefKeys.size();
			for (int i = 0; i < count; i++)
			{
				genrap.ufn.intf.types.UFDefKey key = userDefKeys.get(i);
				genrap.odl.intf.types.erschema.EntitySQLMapping entityMapping = entities.tryGet(key.getEntName());
				if ((object) entityMapping != null)
				{
					if (entityMapping.getUserDefCols() || entityMapping.getPkCols().size() == 0 || redefineEnts)
					{
						entityMapping = entityMapping.setPkCols(key.getCols());
						entityMapping = entityMapping.setUserDefCols(true);
						entities = entities.put(key.getEntName(), entityMapping);
					}
				}
			}
			return mapping.setEntities(entities);
		}

		/// <summary>
		/// Only stored-procedure entities are processed here. Query, filter and union kinds are
		/// left to the later stages, and any other kind throws.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addProcRetTypes(genrap.odl.intf.types.erschema.ODDLSchema sch, genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, bool redefineEnts)
		{
			int count = userDefEnts.size();
			for (int i = 0; i < count; i++)
			{
				genrap.ufn.intf.types.UFUserDefEnt userDefEnt = userDefEnts.get(i);
				genrap.ufn.intf.types.EntKind kind = userDefEnt.getEntKind();
				if (kind.isStProc())
				{
					sch = updateProcRetType(sch, userDefEnt.getEnt().getCols(), userDefEnt.getName(), redefineEnts);
				}
				else if (!kind.isUserQuery() && !kind.isBaseEntFilter() && !kind.isUnionEnt())
				{
					throw ocean.common.Err.errM(kind);
				}
			}
			return sch;
		}

		/// <summary>
		/// Gives a stored procedure a table return type whose row is an entity named after the
		/// procedure. An XML mapping, a missing procedure and a simple return type all leave the
		/// schema unchanged.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema updateProcRetType(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.erschema.SPResultColArray retColumns, string procName, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.Mapping mapping = schema.getMapping();
			if (!mapping.isSql())
			{
				if (mapping.isXml())
				{
					return schema;
				}
				throw ocean.common.Err.errM(mapping);
			}

			genrap.odl.intf.types.erschema.ERSchema er = schema.getEr();
			genrap.odl.intf.types.erschema.Function proc = er.getFunctions().tryGet(procName);
			if ((object) proc == null)
			{
				return schema;
			}

			genrap.odl.intf.types.erschema.FunctionDefs functions = er.getFunctions();
			genrap.odl.intf.types.erschema.ReturnType returnType = proc.getReturnType();
			if (returnType.isSimple())
			{
				return schema;
			}
			// An unknown return type is always converted. An existing table return type is
			// converted again only when redefineEnts is set, and any other return type throws.
			if (!returnType.isUnknown())
			{
				if (returnType.isTable())
				{
					if (!redefineEnts)
					{
						return schema;
					}
				}
				else
				{
					throw ocean.common.Err.errM(returnType);
				}
			}

			// The procedure, the entity that describes its rows and the entity's SQL mapping are
			// all written under procName. The second Entity.create argument is true here.
			proc = proc.setReturnType(genrap.odl.intf.types.erschema.ReturnType.createTable());
			functions = functions.put(procName, proc);
			genrap.odl.intf.types.erschema.EntityDefs entities = er.getEntities();
			genrap.odl.intf.types.erschema.RecAttrType recAttrType = getRecAttrType(retColumns);
			entities = entities.put(procName, genrap.odl.intf.types.erschema.Entity.create(recAttrType, true));
			er = er.setFunctions(functions);
			er = er.setEntities(entities);
			genrap.odl.intf.types.erschema.SQLMapping sqlMapping = getSqlMapping(mapping);
			sqlMapping = setProcSqlMapping(sqlMapping, proc, procName, retColumns);
			return genrap.odl.intf.types.erschema.ODDLSchema.create(er, genrap.odl.intf.types.erschema.Mapping.createSql(sqlMapping));
		}

		/// <summary>
		/// Used only on paths already checked to be SQL, so an XML mapping throws here, as does any
		/// other kind.
		/// </summary>
		private static genrap.odl.intf.types.erschema.SQLMapping getSqlMapping(genrap.odl.intf.types.erschema.Mapping mapping)
		{
			if (mapping.isSql())
			{
				return mapping.asSql();
			}
			if (mapping.isXml())
			{
				throw ocean.common.Err.err();
			}
			throw ocean.common.Err.errM(mapping);
		}

		/// <summary>
		/// Builds the ER attribute record from result columns by name and type. A later column with
		/// the same name is put over an earlier one.
		/// </summary>
		private static genrap.odl.intf.types.erschema.RecAttrType getRecAttrType(genrap.odl.intf.types.erschema.SPResultColArray retColumns)
		{
			genrap.odl.intf.types.erschema.RecAttrType recAttrType = genrap.odl.intf.types.erschema.RecAttrType.EMPTY;
			int count = retColumns.size();
			for (int i = 0; i < count; i++)
			{
				genrap.odl.intf.types.erschema.SPResultCol col = retColumns.get(i);
				recAttrType = recAttrType.put(col.getName(), col.getType());
			}
			return recAttrType;
		}

		/// <summary>
		/// Each column maps to a quoted SQL column name and its SQL type, and its ordinal position
		/// is its index in retColumns, starting at 0.
		/// </summary>
		private static genrap.odl.intf.types.erschema.AttrsSQLMapping getAttrsSQLMapping(genrap.odl.intf.types.erschema.SPResultColArray retColumns)
		{
			genrap.odl.intf.types.erschema.AttrsSQLMapping attrs = genrap.odl.intf.types.erschema.AttrsSQLMapping.EMPTY;
			int count = retColumns.size();
			for (int i = 0; i < count; i++)
			{
				genrap.odl.intf.types.erschema.SPResultCol col = retColumns.get(i);
				attrs = attrs.put(col.getName(), genrap.odl.intf.types.erschema.AttrSQLMapping.create(getAttrSqlName(col.getName()), col.getSqlType(), new java.lang.Integer(i)));
			}
			return attrs;
		}

		/// <summary>
		/// Quotes a name as an SQL identifier, doubling each embedded double quote. For example,
		/// a"b becomes "a""b".
		/// </summary>
		private static string getAttrSqlName(string name)
		{
			string escaped = name != null ? name.Replace("\"", "\"\"") : name;
			return new java.lang.StringBuffer().append("\"").append(escaped).append("\"").ToString();
		}

		/// <summary>
		/// Only columns flagged as key columns become primary-key columns, each with its attribute
		/// name, data type and SQL type.
		/// </summary>
		private static genrap.odl.intf.types.erschema.PKColumns getPKColumns(genrap.odl.intf.types.erschema.SPResultColArray retColumns)
		{
			genrap.odl.intf.types.erschema.PKColumns pkCols = genrap.odl.intf.types.erschema.PKColumns.EMPTY;
			int count = retColumns.size();
			for (int i = 0; i < count; i++)
			{
				genrap.odl.intf.types.erschema.SPResultCol col = retColumns.get(i);
				if (col.getIsKeyCol())
				{
					pkCols = pkCols.add(genrap.odl.intf.types.erschema.PKColumn.create(genrap.odl.intf.types.expr.AttrRef.create(col.getName()), col.getType().getType(), col.getSqlType()));
				}
			}
			return pkCols;
		}

		/// <summary>
		/// Integer and decimal map to numeric, boolean and string map to varchar, and datetime maps
		/// to datetime. An error type throws, as does any other type.
		/// </summary>
		private static string getSqlColumnTypeForXMLMapping(genrap.odl.intf.types.datatypes.DataType type)
		{
			if (type.isInteger())
			{
				return "numeric";
			}
			if (type.isBoolean())
			{
				return "varchar";
			}
			if (type.isDecimal())
			{
				return "numeric";
			}
			if (type.isString())
			{
				return "varchar";
			}
			if (type.isDatetime())
			{
				return "datetime";
			}
			if (type.isError())
			{
				throw ocean.common.Err.err();
			}
			throw ocean.common.Err.errM(type);
		}

		/// <summary>
		/// Requires that the SQL mapping already has a function under procName, which Err.ensure
		/// checks. The function's definition is replaced, and an entity mapping is added that reads
		/// the function by its SQL name, with columns, keys, user-defined columns set and the
		/// default driver.
		/// </summary>
		private static genrap.odl.intf.types.erschema.SQLMapping setProcSqlMapping(genrap.odl.intf.types.erschema.SQLMapping sqlMapping, genrap.odl.intf.types.erschema.Function proc, string procName, genrap.odl.intf.types.erschema.SPResultColArray retColumns)
		{
			genrap.odl.intf.types.erschema.FunctionMapping functions = sqlMapping.getFunctions();
			genrap.odl.intf.types.erschema.SQLFunction sqlFunction = functions.tryGet(procName);
			ocean.common.Err.ensure((object) sqlFunction != null);
			sqlFunction = sqlFunction.setDef(proc);
			functions = functions.put(procName, sqlFunction);
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = sqlMapping.getEntities();
			entities = entities.put(procName, genrap.odl.intf.types.erschema.EntitySQLMapping.create(genrap.odl.intf.types.erschema.SQLTableDef.createSqlTableName(sqlFunction.getName()), getAttrsSQLMapping(retColumns), getPKColumns(retColumns), true, genrap.odl.intf.types.erschema.SQLTableDriver.createDefault()));
			sqlMapping = sqlMapping.setFunctions(functions);
			sqlMapping = sqlMapping.setEntities(entities);
			return sqlMapping;
		}

		/// <summary>
		/// Only user-query entities carry query text. Procedures, filters and unions give null, and
		/// other kinds throw.
		/// </summary>
		private static string tryGetQueryText(genrap.ufn.intf.types.EntKind k)
		{
			if (k.isStProc())
			{
				return null;
			}
			if (k.isUserQuery())
			{
				return k.asUserQuery();
			}
			if (k.isBaseEntFilter() || k.isUnionEnt())
			{
				return null;
			}
			throw ocean.common.Err.errM(k);
		}

		/// <summary>
		/// Adds each user-query entity to the schema. Entities of other kinds are skipped because
		/// tryGetQueryText returns null for them.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addUserQueries(genrap.odl.intf.types.erschema.ODDLSchema sch, genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, bool redefineEnts)
		{
			int count = userDefEnts.size();
			for (int i = 0; i < count; i++)
			{
				genrap.ufn.intf.types.UFUserDefEnt userDefEnt = userDefEnts.get(i);
				string queryText = tryGetQueryText(userDefEnt.getEntKind());
				if (queryText != null)
				{
					sch = addUserQueries(sch, userDefEnt.getEnt().getCols(), userDefEnt.getName(), queryText, userDefEnt.getDriver(), userDefEnt.tryGetParams(), redefineEnts);
				}
			}
			return sch;
		}

		/// <summary>
		/// For SQL mappings, adds or replaces the query entity and its query-based mapping. An
		/// existing entity is kept unless redefineEnts is set. When parameters are given, the
		/// entity is created with true as its second argument, and a table-returning function is
		/// registered under the same name. Without parameters the second argument is false. XML
		/// mappings are returned unchanged, and other kinds throw.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addUserQueries(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.erschema.SPResultColArray cols, string queryName, string queryText, genrap.odl.intf.types.erschema.SQLTableDriver driver, genrap.odl.intf.types.erschema.FunctionParams paramsOrNull, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.Mapping mapping = schema.getMapping();
			if (mapping.isSql())
			{
				genrap.odl.intf.types.erschema.ERSchema er = schema.getEr();
				genrap.odl.intf.types.erschema.EntityDefs entities = er.getEntities();
				if ((object) entities.tryGet(queryName) != null && !redefineEnts)
				{
					return schema;
				}

				genrap.odl.intf.types.erschema.RecAttrType recAttrType = getRecAttrType(cols);
				genrap.odl.intf.types.erschema.Entity entity;
				if ((object) paramsOrNull != null)
				{
					entity = genrap.odl.intf.types.erschema.Entity.create(recAttrType, true);
					genrap.odl.intf.types.erschema.FunctionDefs functions = er.getFunctions();
					genrap.odl.intf.types.erschema.Function function = getFunction(paramsOrNull);
					functions = functions.put(queryName, function);
					er = er.setFunctions(functions);
				}
				else
				{
					entity = genrap.odl.intf.types.erschema.Entity.create(recAttrType, false);
				}

				entities = entities.put(queryName, entity);
				er = er.setEntities(entities);
				genrap.odl.intf.types.erschema.SQLMapping sqlMapping = getSqlMapping(mapping);
				sqlMapping = setSqlMapping(sqlMapping, queryName, cols, queryText, driver, paramsOrNull);
				return genrap.odl.intf.types.erschema.ODDLSchema.create(er, genrap.odl.intf.types.erschema.Mapping.createSql(sqlMapping));
			}
			if (mapping.isXml())
			{
				return schema;
			}
			throw ocean.common.Err.errM(mapping);
		}

		/// <summary>
		/// Only filter entities yield a base filter. The other known kinds give null, and an
		/// unknown kind throws.
		/// </summary>
		private static genrap.odl.intf.types.erschema.BaseEntFilter tryGetBaseEntFilter(genrap.ufn.intf.types.EntKind k)
		{
			if (k.isStProc())
			{
				return null;
			}
			if (k.isUserQuery())
			{
				return null;
			}
			if (k.isBaseEntFilter())
			{
				return k.asBaseEntFilter();
			}
			if (k.isUnionEnt())
			{
				return null;
			}
			throw ocean.common.Err.errM(k);
		}

		/// <summary>
		/// Adds each filter entity to the schema, skipping every entity whose kind has no base
		/// filter.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addFilterEnts(genrap.odl.intf.types.erschema.ODDLSchema sch, genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, bool redefineEnts)
		{
			int count = userDefEnts.size();
			for (int i = 0; i < count; i++)
			{
				genrap.ufn.intf.types.UFUserDefEnt userDefEnt = userDefEnts.get(i);
				genrap.odl.intf.types.erschema.BaseEntFilter filter = tryGetBaseEntFilter(userDefEnt.getEntKind());
				if ((object) filter != null)
				{
					sch = addFilterEnt(sch, userDefEnt.getEnt().getCols(), userDefEnt.getName(), filter, redefineEnts);
				}
			}
			return sch;
		}

		/// <summary>
		/// Picks the SQL or XML overload. Unlike unions and queries, filtered entities are
		/// supported for both mapping kinds.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addFilterEnt(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.erschema.SPResultColArray cols, string name, genrap.odl.intf.types.erschema.BaseEntFilter bef, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.Mapping mapping = schema.getMapping();
			if (mapping.isSql())
			{
				return addFilterEnt(schema, cols, name, bef, mapping.asSql(), redefineEnts);
			}
			if (mapping.isXml())
			{
				return addFilterEnt(schema, cols, name, bef, mapping.asXml(), redefineEnts);
			}
			throw ocean.common.Err.errM(mapping);
		}

		/// <summary>
		/// Skipped when the entity exists and redefineEnts is false, or when the base entity has no
		/// XML mapping. Otherwise it adds the entity and an XML mapping that reuses the base
		/// mapping's primary-key columns together with the filter.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addFilterEnt(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.erschema.SPResultColArray cols, string name, genrap.odl.intf.types.erschema.BaseEntFilter bef, genrap.odl.intf.types.erschema.XMLMapping xmlMapping, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.ERSchema er = schema.getEr();
			genrap.odl.intf.types.erschema.EntityDefs entities = er.getEntities();
			if ((object) entities.tryGet(name) != null && !redefineEnts)
			{
				return schema;
			}

			genrap.odl.intf.types.erschema.RecAttrType recAttrType = getRecAttrType(cols);
			genrap.odl.intf.types.erschema.EntitiesXMLMapping entityMappings = xmlMapping.getEntities();
			string baseName = bef.getBaseName();
			genrap.odl.intf.types.erschema.EntityXMLMapping baseMapping = entityMappings.tryGet(baseName);
			if ((object) baseMapping == null)
			{
				return schema;
			}

			entities = entities.put(name, genrap.odl.intf.types.erschema.Entity.create(recAttrType, false));
			er = er.setEntities(entities);
			genrap.odl.intf.types.erschema.EntityXMLMapping newMapping = genrap.odl.intf.types.erschema.EntityXMLMapping.create(name, baseMapping.getPkCols(), bef);
			entityMappings = entityMappings.put(newMapping);
			xmlMapping = xmlMapping.setEntities(entityMappings);
			return genrap.odl.intf.types.erschema.ODDLSchema.create(er, genrap.odl.intf.types.erschema.Mapping.createXml(xmlMapping));
		}

		/// <summary>
		/// Same skip rules as the XML overload. The new SQL mapping reads through the filter over
		/// the base entity, builds its attributes from the columns, and takes its primary key,
		/// user-defined-columns flag and driver from the base mapping.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addFilterEnt(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.erschema.SPResultColArray cols, string name, genrap.odl.intf.types.erschema.BaseEntFilter bef, genrap.odl.intf.types.erschema.SQLMapping sqlMapping, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.ERSchema er = schema.getEr();
			genrap.odl.intf.types.erschema.EntityDefs entities = er.getEntities();
			if ((object) entities.tryGet(name) != null && !redefineEnts)
			{
				return schema;
			}

			genrap.odl.intf.types.erschema.RecAttrType recAttrType = getRecAttrType(cols);
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entityMappings = sqlMapping.getEntities();
			string baseName = bef.getBaseName();
			genrap.odl.intf.types.erschema.EntitySQLMapping baseMapping = entityMappings.tryGet(baseName);
			if ((object) baseMapping == null)
			{
				return schema;
			}

			bool userDefCols = baseMapping.getUserDefCols();
			entities = entities.put(name, genrap.odl.intf.types.erschema.Entity.create(recAttrType, false));
			er = er.setEntities(entities);
			genrap.odl.intf.types.erschema.EntWithFilter entWithFilter = genrap.odl.intf.types.erschema.EntWithFilter.create(name, bef);
			genrap.odl.intf.types.erschema.EntitySQLMapping newMapping = genrap.odl.intf.types.erschema.EntitySQLMapping.create(genrap.odl.intf.types.erschema.SQLTableDef.createEntWithFilter(entWithFilter), getAttrsSQLMapping(cols), baseMapping.getPkCols(), userDefCols, baseMapping.getDriver());
			entityMappings = entityMappings.put(name, newMapping);
			sqlMapping = sqlMapping.setEntities(entityMappings);
			return genrap.odl.intf.types.erschema.ODDLSchema.create(er, genrap.odl.intf.types.erschema.Mapping.createSql(sqlMapping));
		}

		/// <summary>
		/// Only union entities yield a UnionEnt. The other known kinds give null, and an unknown
		/// kind throws.
		/// </summary>
		private static genrap.odl.intf.types.erschema.UnionEnt tryGetUnionEnt(genrap.ufn.intf.types.EntKind k)
		{
			if (k.isStProc())
			{
				return null;
			}
			if (k.isUserQuery())
			{
				return null;
			}
			if (k.isBaseEntFilter())
			{
				return null;
			}
			if (k.isUnionEnt())
			{
				return k.asUnionEnt();
			}
			throw ocean.common.Err.errM(k);
		}

		/// <summary>
		/// Adds each union entity to the schema, skipping entities of every other kind.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addUnionEnts(genrap.odl.intf.types.erschema.ODDLSchema sch, genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, bool redefineEnts)
		{
			int count = userDefEnts.size();
			for (int i = 0; i < count; i++)
			{
				genrap.ufn.intf.types.UFUserDefEnt userDefEnt = userDefEnts.get(i);
				genrap.odl.intf.types.erschema.UnionEnt unionEnt = tryGetUnionEnt(userDefEnt.getEntKind());
				if ((object) unionEnt != null)
				{
					sch = addUnionEnt(sch, userDefEnt.getEnt().getCols(), userDefEnt.getName(), userDefEnt.getDriver(), unionEnt, redefineEnts);
				}
			}
			return sch;
		}

		/// <summary>
		/// Unions are stored only in SQL mappings. An XML mapping is returned unchanged, and other
		/// kinds throw.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addUnionEnt(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.erschema.SPResultColArray cols, string name, genrap.odl.intf.types.erschema.SQLTableDriver driver, genrap.odl.intf.types.erschema.UnionEnt ue, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.Mapping mapping = schema.getMapping();
			if (mapping.isSql())
			{
				return addUnionEnt(schema, cols, name, driver, ue, mapping.asSql(), redefineEnts);
			}
			if (mapping.isXml())
			{
				return schema;
			}
			throw ocean.common.Err.errM(mapping);
		}

		/// <summary>
		/// Skipped when the entity exists and redefineEnts is false. Otherwise the entity and a
		/// union mapping are written, with keys taken from the key-flagged columns, userDefCols
		/// set, and the entity's own driver.
		/// </summary>
		private static genrap.odl.intf.types.erschema.ODDLSchema addUnionEnt(genrap.odl.intf.types.erschema.ODDLSchema schema, genrap.odl.intf.types.erschema.SPResultColArray cols, string name, genrap.odl.intf.types.erschema.SQLTableDriver driver, genrap.odl.intf.types.erschema.UnionEnt ue, genrap.odl.intf.types.erschema.SQLMapping sqlMapping, bool redefineEnts)
		{
			genrap.odl.intf.types.erschema.ERSchema er = schema.getEr();
			genrap.odl.intf.types.erschema.EntityDefs entities = er.getEntities();
			if ((object) entities.tryGet(name) != null && !redefineEnts)
			{
				return schema;
			}

			genrap.odl.intf.types.erschema.RecAttrType recAttrType = getRecAttrType(cols);
			entities = entities.put(name, genrap.odl.intf.types.erschema.Entity.create(recAttrType, false));
			er = er.setEntities(entities);
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entityMappings = sqlMapping.getEntities();
			genrap.odl.intf.types.erschema.EntitySQLMapping newMapping = genrap.odl.intf.types.erschema.EntitySQLMapping.create(genrap.odl.intf.types.erschema.SQLTableDef.createUnionEnt(ue), getAttrsSQLMapping(cols), getPKColumns(cols), true, driver);
			entityMappings = entityMappings.put(name, newMapping);
			sqlMapping = sqlMapping.setEntities(entityMappings);
			return genrap.odl.intf.types.erschema.ODDLSchema.create(er, genrap.odl.intf.types.erschema.Mapping.createSql(sqlMapping));
		}

		/// <summary>
		/// Every function built here takes the given parameters and returns a table.
		/// </summary>
		private static genrap.odl.intf.types.erschema.Function getFunction(genrap.odl.intf.types.erschema.FunctionParams @params)
		{
			return genrap.odl.intf.types.erschema.Function.create(@params, genrap.odl.intf.types.erschema.ReturnType.createTable());
		}

		/// <summary>
		/// Maps the query entity to its query text, with attributes and keys derived from the
		/// columns. When parameters exist, it also registers an SQL query function under the same
		/// name.
		/// </summary>
		private static genrap.odl.intf.types.erschema.SQLMapping setSqlMapping(genrap.odl.intf.types.erschema.SQLMapping sqlMapping, string queryName, genrap.odl.intf.types.erschema.SPResultColArray cols, string queryText, genrap.odl.intf.types.erschema.SQLTableDriver driver, genrap.odl.intf.types.erschema.FunctionParams paramsOrNull)
		{
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = sqlMapping.getEntities();
			genrap.odl.intf.types.erschema.EntitySQLMapping entityMapping = genrap.odl.intf.types.erschema.EntitySQLMapping.create(genrap.odl.intf.types.erschema.SQLTableDef.createSqlQuery(queryText), getAttrsSQLMapping(cols), getPKColumns(cols), true, driver);
			entities = entities.put(queryName, entityMapping);
			sqlMapping = sqlMapping.setEntities(entities);
			if ((object) paramsOrNull != null)
			{
				genrap.odl.intf.types.erschema.FunctionMapping functions = sqlMapping.getFunctions();
				functions = functions.put(queryName, genrap.odl.intf.types.erschema.SQLFunction.create(queryText, getFunction(paramsOrNull), genrap.odl.intf.types.erschema.FunctKind.createQuery()));
				sqlMapping = sqlMapping.setFunctions(functions);
			}
			return sqlMapping;
		}

		/// <summary>
		/// Matches by exact name. The first entry with the same name is replaced in place, and with
		/// no match the entity is appended.
		/// </summary>
		private static genrap.ufn.intf.types.UFUserDefEntArray addEnt(genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, genrap.ufn.intf.types.UFUserDefEnt userDefEnt)
		{
			string name = userDefEnt.getName();
			for (int i = 0; i < userDefEnts.size(); i++)
			{
				if (com.ms.vjsharp.lang.StringImpl.equals(userDefEnts.get(i).getName(), name))
				{
					return userDefEnts.put(i, userDefEnt);
				}
			}
			return userDefEnts.add(userDefEnt);
		}

		/// <summary>
		/// Appends the new expressions and then copies UF names for those the base entity had
		/// named.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema addExprs(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFExprs newExprs, string name, string baseName)
		{
			genrap.ufn.intf.types.UFExprs exprs = ufs.getExprs();
			exprs = exprs.concat(newExprs);
			ufs = ufs.setExprs(exprs);
			ufs = addUFExprs(ufs, newExprs, name, baseName);
			return ufs;
		}

		/// <summary>
		/// The new folders are appended after the existing ones.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema addFolders(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFFolderArray newFolders)
		{
			genrap.ufn.intf.types.UFFolderArray folders = ufs.getFolders();
			folders = folders.concat(newFolders);
			return ufs.setFolders(folders);
		}

		/// <summary>
		/// Copies, for each expression, the base entity's UF name and format onto the same
		/// attribute key under the new entity. Expressions the base entity has not named are
		/// skipped. For example, base "Orders" naming expression total as "Total" gives the new
		/// entity's total the name "Total".
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema addUFExprs(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFExprs exprs, string name, string baseName)
		{
			genrap.ufn.intf.types.UFNames names = ufs.getNames();
			genrap.odl.intf.types.expr.EntityRef baseRef = genrap.odl.intf.types.expr.EntityRef.create(baseName);
			genrap.odl.intf.types.expr.EntityRef newRef = genrap.odl.intf.types.expr.EntityRef.create(name);
			for (int i = 0; i < exprs.size(); i++)
			{
				genrap.ufn.intf.types.UFExpr expr = exprs.get(i);
				genrap.odl.intf.types.expr.AttrRef attrRef = expr.getAttr();
				// Lookups use the names read once before the loop, so copies are always taken from
				// the base entity's original entries.
				string ufName = tryGetAttrUFName(names, baseRef, attrRef);
				if (ufName != null)
				{
					ufs = addUFExpr(ufs, names, baseRef, newRef, attrRef, ufName);
				}
			}
			return ufs;
		}

		/// <summary>
		/// Reads the format from the base entity's expression element, then writes the same name
		/// and format for the new entity as a UF expression.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema addUFExpr(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef baseRef, genrap.odl.intf.types.expr.EntityRef @ref, genrap.odl.intf.types.expr.AttrRef attrRef, string ufName)
		{
			genrap.ufn.intf.types.UFSchemaElem baseElem = genrap.ufn.intf.types.UFSchemaElem.createUfExpr(genrap.odl.intf.types.erschema.EntityAttrRef.create(baseRef, attrRef));
			genrap.ufn.intf.types.ExprFormat format = getUFFormat(ufn, baseElem);
			return setUFName(ufs, genrap.ufn.intf.types.UFSchemaElem.createUfExpr(genrap.odl.intf.types.erschema.EntityAttrRef.create(@ref, attrRef)), genrap.ufn.intf.types.UFName.createNormal(ufName), format, genrap.ufn.intf.types.DefaultFields.EMPTY);
		}

		/// <summary>
		/// A null key leaves the keys unchanged. Otherwise the key is appended.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema addDefKey(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFDefKey defKeyOrNull)
		{
			if ((object) defKeyOrNull == null)
			{
				return ufs;
			}

			genrap.ufn.intf.types.UFUserDefKeysArray keys = ufs.getUserDefKeys();
			keys = keys.add(defKeyOrNull);
			return ufs.setUserDefKeys(keys);
		}

		/// <summary>
		/// Same copy rule as addUFExprs, applied to the new entity's result columns: a column gets
		/// a UF name only if the base entity has one for an attribute with the same name.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema addUFFields(genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.erschema.SPResultColArray cols, string name, string baseName)
		{
			genrap.ufn.intf.types.UFNames names = ufs.getNames();
			genrap.odl.intf.types.expr.EntityRef baseRef = genrap.odl.intf.types.expr.EntityRef.create(baseName);
			genrap.odl.intf.types.expr.EntityRef newRef = genrap.odl.intf.types.expr.EntityRef.create(name);
			for (int i = 0; i < cols.size(); i++)
			{
				genrap.odl.intf.types.erschema.SPResultCol col = cols.get(i);
				genrap.odl.intf.types.expr.AttrRef attrRef = genrap.odl.intf.types.expr.AttrRef.create(col.getName());
				string ufName = tryGetAttrUFName(names, baseRef, attrRef);
				if (ufName != null)
				{
					ufs = addUFField(ufs, names, baseRef, newRef, attrRef, ufName);
				}
			}
			return ufs;
		}

		/// <summary>
		/// Like addUFExpr, but copies onto a plain attribute element rather than a UF expression.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema addUFField(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.expr.EntityRef baseRef, genrap.odl.intf.types.expr.EntityRef @ref, genrap.odl.intf.types.expr.AttrRef attrRef, string ufName)
		{
			genrap.ufn.intf.types.UFSchemaElem baseElem = genrap.ufn.intf.types.UFSchemaElem.createAttr(genrap.odl.intf.types.erschema.EntityAttrRef.create(baseRef, attrRef));
			genrap.ufn.intf.types.ExprFormat format = getUFFormat(ufn, baseElem);
			return setUFName(ufs, genrap.ufn.intf.types.UFSchemaElem.createAttr(genrap.odl.intf.types.erschema.EntityAttrRef.create(@ref, attrRef)), genrap.ufn.intf.types.UFName.createNormal(ufName), format, genrap.ufn.intf.types.DefaultFields.EMPTY);
		}

		/// <summary>
		/// An empty field list changes nothing. Otherwise the entity's UF entry is set to the
		/// entity's own name, with the plain format and the given fields.
		/// </summary>
		private static genrap.ufn.intf.types.UFSchema addDefaultFields(genrap.ufn.intf.types.UFSchema ufs, string name, genrap.ufn.intf.types.DefaultFields fields)
		{
			if (fields.size() == 0)
			{
				return ufs;
			}
			return setUFName(ufs, genrap.ufn.intf.types.UFSchemaElem.createEntity(genrap.odl.intf.types.expr.EntityRef.create(name)), genrap.ufn.intf.types.UFName.createNormal(name), genrap.ufn.intf.types.ExprFormat.create(genrap.ufn.intf.types.ExprFormatKind.createPlain(), genrap.ufn.intf.types.BreakSymbolFormat.createNone()), fields);
		}

		public static genrap.ufn.intf.types.UFPropertyArray getProperties(genrap.ufn.intf.types.UFNames ufn)
		{
			return ufn.getProperties();
		}

		/// <summary>
		/// Delegates to PropertiesConverter, passing the ER schema and mapping separately.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema convertPropertiesFromOldOptimaFormat(genrap.ufn.intf.types.UFSchema ufSchema, genrap.odl.intf.types.erschema.ODDLSchema sch)
		{
			return PropertiesConverter.convertPropertiesFromOldOptimaFormat(ufSchema, sch.getEr(), sch.getMapping());
		}

		/// <summary>
		/// Maps a UF entity name back to an entity reference. Several entities can share one UF
		/// name, and the first one listed wins. With no match, the input is treated as the entity's
		/// own name.
		/// </summary>
		public static genrap.odl.intf.types.expr.EntityRef getRefForUFName(string entName, genrap.ufn.intf.types.UFNames ufn)
		{
			genrap.ufn.intf.types.UFEntityCol entCol = ufn.getEnt();
			genrap.ufn.intf.types.UFEntityArrayDict byName = entCol.getByName();
			genrap.ufn.intf.types.UFEntityArray found = byName.tryGet(entName);
			if ((object) found == null || found.size() == 0)
			{
				return genrap.odl.intf.types.expr.EntityRef.create(entName);
			}
			return genrap.odl.intf.types.expr.EntityRef.create(found.get(0).getEnt().getEntityName());
		}

		/// <summary>
		/// Scans the entity's attribute entries for one whose UF name equals attr and returns its
		/// attribute key. With no entity entry or no match, attr is used as the key itself.
		/// </summary>
		public static genrap.odl.intf.types.expr.AttrRef getRefForUFName(string attr, string entName, genrap.ufn.intf.types.UFNames ufn)
		{
			genrap.ufn.intf.types.UFAttrCol attrCol = ufn.getAttr();
			genrap.ufn.intf.types.UFAttrDictDict byEntAttr = attrCol.getByEntAttr();
			genrap.ufn.intf.types.UFAttrDict attrDict = byEntAttr.tryGet(entName);
			if ((object) attrDict != null)
			{
				foreach (genrap.ufn.intf.types.UFAttrDict.Entry entry in attrDict.getAll())
				{
					ocean.common.Err.errN(entry);
					genrap.ufn.intf.types.UFAttrName attrName = entry.value;
					if (com.ms.vjsharp.lang.StringImpl.equals(attrName.getName(), attr))
					{
						return genrap.odl.intf.types.expr.AttrRef.create(attrName.getAttr().getKey());
					}
				}
			}
			return genrap.odl.intf.types.expr.AttrRef.create(attr);
		}

		/// <summary>
		/// After a user-defined entity's columns change, drops every default field of every entity
		/// whose path ends at that entity and names an attribute that is no longer a column. The
		/// names are updated once per changed entity, and the schema is updated each time.
		/// </summary>
		public static genrap.ufn.intf.types.UFSchema updateFavoritesForUserDefEnt(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFUserDefEnt userDefEnt, genrap.odl.intf.types.erschema.RelationshipDefs relDefs)
		{
			genrap.odl.intf.types.erschema.SPResultColArray newCols = userDefEnt.getEnt().getCols();
			genrap.ufn.intf.types.UFNames names = getEnhancedUFNames(ufs);
			genrap.ufn.intf.types.UFEntityArray entityNames = names.getEnt().getArr();
			for (int i = 0; i < entityNames.size(); i++)
			{
				genrap.ufn.intf.types.UFEntityName entityName = entityNames.get(i);
				genrap.ufn.intf.types.DefaultFields fields = entityName.getDefFields();
				genrap.ufn.intf.types.DefaultFields keptFields = genrap.ufn.intf.types.DefaultFields.EMPTY;
				// Tracks whether any field was dropped, so entities whose fields all survive are
				// not rewritten.
				bool changed = false;
				for (int j = 0; j < fields.size(); j++)
				{
					if (keepFavoriteColumn(fields.get(j), newCols, entityName.getEnt(), userDefEnt.getName(), relDefs))
					{
						keptFields = keptFields.add(fields.get(j));
					}
					else
					{
						changed = true;
					}
				}

				if (changed)
				{
					names = setEntityUFFields(names, entityName.getEnt(), keptFields);
					ufs = ufs.setNames(names);
				}
			}
			return ufs;
		}

		/// <summary>
		/// A field whose path does not end at the user-defined entity is kept. One that does end
		/// there is kept only if its attribute is still among the new columns. Aggregate and simple
		/// paths are both followed to their end, and any other path kind throws.
		/// </summary>
		private static bool keepFavoriteColumn(genrap.ufn.intf.types.DefaultField field, genrap.odl.intf.types.erschema.SPResultColArray newColsOfUserDefEnt, genrap.odl.intf.types.expr.EntityRef entToUpdate, string userDefEnt, genrap.odl.intf.types.erschema.RelationshipDefs relDefs)
		{
			genrap.ufn.intf.types.AttrOrExpr attrOrExpr = field.getAttrOrExpr();
			genrap.odl.intf.types.query.ScalarLinkPath scalarPath = field.getLinkPath();
			genrap.odl.intf.types.expr.LinkPath path;
			if (scalarPath.isAggr())
			{
				path = scalarPath.asAggr().getLinkPath();
			}
			else if (scalarPath.isSimple())
			{
				path = scalarPath.asSimple();
			}
			else
			{
				throw ocean.common.Err.errM(scalarPath);
			}

			string targetName = resolveTargetName(relDefs, entToUpdate, path);
			if (com.ms.vjsharp.lang.StringImpl.equals(targetName, userDefEnt))
			{
				return isAttrAmongNewUserDefEntColumns(newColsOfUserDefEnt, attrOrExpr);
			}
			return true;
		}

		/// <summary>
		/// Attribute fields need an exact name match among the columns. Expression fields are
		/// always kept, and any other kind throws.
		/// </summary>
		private static bool isAttrAmongNewUserDefEntColumns(genrap.odl.intf.types.erschema.SPResultColArray newColsOfUserDefEnt, genrap.ufn.intf.types.AttrOrExpr attrOrExpr)
		{
			if (attrOrExpr.isAttr())
			{
				for (int i = 0; i < newColsOfUserDefEnt.size(); i++)
				{
					if (com.ms.vjsharp.lang.StringImpl.equals(newColsOfUserDefEnt.get(i).getName(), attrOrExpr.asAttr().getKey()))
					{
						return true;
					}
				}
				return false;
			}
			if (attrOrExpr.isExpr())
			{
				return true;
			}
			throw ocean.common.Err.errM(attrOrExpr);
		}

		/// <summary>
		/// Follows only the last link of the path. A forward link ends at the relation's to-entity
		/// and a backward link at its from-entity. An empty path, or a relation that cannot be
		/// found, resolves to the start entity.
		/// </summary>
		private static string resolveTargetName(genrap.odl.intf.types.erschema.RelationshipDefs rels, genrap.odl.intf.types.expr.EntityRef start, genrap.odl.intf.types.expr.LinkPath path)
		{
			if (path.size() == 0)
			{
				return start.getEntityName();
			}

			genrap.odl.intf.types.expr.RelLink lastLink = path.get(path.size() - 1);
			genrap.odl.intf.types.expr.Relationship rel = tryGetRelationship(lastLink, rels);
			if ((object) rel == null)
			{
				return start.getEntityName();
			}

			genrap.odl.intf.types.expr.EntityRef target = !lastLink.getForward() ? rel.getEntFrom() : rel.getEntTo();
			return target.getEntityName();
		}

		/// <summary>
		/// A user-defined relation attached to the link takes precedence. Otherwise the relation is
		/// looked up by name and may be null.
		/// </summary>
		private static genrap.odl.intf.types.expr.Relationship tryGetRelationship(genrap.odl.intf.types.expr.RelLink relLink, genrap.odl.intf.types.erschema.RelationshipDefs rels)
		{
			genrap.odl.intf.types.expr.UserDefRel userDefRel = relLink.tryGetUserDefRel();
			if ((object) userDefRel != null)
			{
				return userDefRel.getRel();
			}
			return rels.tryGet(relLink.getRelRef().getRelName());
		}

		/// <summary>
		/// Updates the stored union with the same entity name, taking its distinct flag and member
		/// list from unionEnt. An entity with that name but a different kind, or no entity with
		/// that name, leaves the array unchanged. An unknown kind throws.
		/// </summary>
		public static genrap.ufn.intf.types.UFUserDefEntArray editUnionEnt(genrap.ufn.intf.types.UFUserDefEntArray userDefEnts, genrap.odl.intf.types.erschema.UnionEnt unionEnt)
		{
			for (int i = 0; i < userDefEnts.size(); i++)
			{
				genrap.ufn.intf.types.UFUserDefEnt userDefEnt = userDefEnts.get(i);
				if (com.ms.vjsharp.lang.StringImpl.equals(userDefEnt.getName(), unionEnt.getEntName()))
				{
					genrap.ufn.intf.types.EntKind kind = userDefEnt.getEntKind();
					if (kind.isStProc() || kind.isUserQuery() || kind.isBaseEntFilter())
					{
						return userDefEnts;
					}
					if (kind.isUnionEnt())
					{
						genrap.odl.intf.types.erschema.UnionEnt existing = kind.asUnionEnt();
						existing = existing.setDistinct(unionEnt.getDistinct());
						existing = existing.setUnionEnts(unionEnt.getUnionEnts());
						userDefEnt = userDefEnt.setEntKind(genrap.ufn.intf.types.EntKind.createUnionEnt(existing));
						return userDefEnts.put(i, userDefEnt);
					}
					throw ocean.common.Err.errM(kind);
				}
			}
			return userDefEnts;
		}

		/// <summary>
		/// Every member of this class is static, so an instance holds nothing.
		/// </summary>
		public UFNImplHelpers()
		{
		}
	}
}
