/*
 * Works out which actions of the UF schema tree component are enabled for the current tree
 * selection and returns them as one UFSActionsEnabled value. createActionsEnabled calls one
 * private predicate per action. Most predicates resolve the selected nodes through
 * UFSTreeFunc.getUFSTreeDatas and then either demand exactly one element or test every element of
 * a non-empty selection. Many also refuse when the schema is read-only, which is checked through a
 * MelvoRoIntfFunc built from the config on each call. The kind checks run through every known
 * UFTreeData, SelEntityKind, Mapping or ReturnType variant and throw Err.errM for an unknown one.
 * All members are static, and no state is kept between calls.
 */
namespace genrap.logic.appliers.helpers
{
	using com.ms.vjsharp.lang;
	using ocean.common;
	using genrap.logic.intf.appliers;
	using genrap.ufn.intf.types;
	using genrap.ufscomp.helpers;
	using genrap.ufscomp.types;
	using genrap.melvoro.factory;
	using genrap.melvoro.intf;
	using genrap.melvoro.types;
	using genrap.odl.intf.types.expr;
	using genrap.odl.intf.types.erschema;
	using genrap.logic.intf.types;

	/// <summary>
	/// Stateless holder of static predicates; nothing here caches a selection, a schema or a
	/// read-only interface between calls.
	/// </summary>
	public class UFSCompActionsFunc
	{
		/// <summary>
		/// Every flag is computed the same way whatever the value of enabled. When enabled is
		/// false, only the two paste flags and the add-UF-expression flag passed to create are
		/// forced to false. Two different properties flags are passed: propertiesEnabled from the
		/// config and ODDL state, and properties from the selection.
		/// </summary>
		public static UFSActionsEnabled createActionsEnabled(TreeViewNodes nodes, MultiSelection selection, ODDLValue oddl, ODDLState state, UFSchema ufs, UFSCompConfig config, bool enabled, RunFlags runFlags, string ufsFilterPattern)
		{
			   // Depends only on whether the schema is read-only and on the ODDL state, not on the
			   // selection, unlike properties below.
			   bool propertiesEnabled = getPropertiesEnabled(config, state);
			
			bool pasteNodeEnabled = isPasteEnabled(nodes, selection.getNodes(), oddl.getSchema(), ufs, config);
			
			bool addUfExprEnabled = isAddUFExprEnabled(config);

			bool addFilterEnt = getAddFilterEntEnabled(nodes, selection.getNodes(), config);
			
			bool addUfExpr = getAddUFExpressionEnabled(nodes, selection.getNodes(), config);
			
			bool addUnion = getAddUnionEnabled(nodes, selection.getNodes());
			
			bool addUserDefRel = getAddUserDefRelEnabled(nodes, selection.getNodes(), config);
			
			bool autoAddUFNames = getAutoAddUFNamesEnabled(nodes, selection.getNodes());
			
			// Auto-naming follows the same rule as adding a user-defined relation: one valid
			// entity or link, or a function returning a table, on a writable schema.
			bool autoNameEnabled = addUserDefRel;
			
			bool editFormat = getEditUFFormatEnabled(nodes, selection.getNodes(), config);
			
			bool editTextueName = getEditUFNameEnabled(nodes, selection.getNodes(), config);
			
			bool moveToFolder = getMoveToFolderEnabled(nodes, selection.getNodes());
			
			bool newFolderEnabled = getNewFolderEnabled(nodes, selection.getNodes(), config);
			
			bool properties = getPropertiesEnabled(nodes, selection.getNodes(), config, runFlags);
			
			bool remove = getRemoveEnabled(nodes, selection.getNodes(), config, runFlags);
			
			bool setPrimaryKeys = getSetPrimaryKeysEnabled(nodes, selection.getNodes(), config, oddl);
			
			// The clipboard paste flag and the node paste flag are the same value here, but create
			// takes them as separate arguments.
			bool pasteClipboard = pasteNodeEnabled;
			
			bool clearFilterText = getClearFilterTextEnabled(ufsFilterPattern);

		   UFSActionsEnabled ret;
		   // A disabled component still reports selection-based actions such as remove or
		   // properties; only the paste and add-UF-expression slots are forced off.
		   if (!enabled)
		   {
			   ret = UFSActionsEnabled.create(addFilterEnt, addUfExpr, addUnion, addUserDefRel, autoAddUFNames, autoNameEnabled, editFormat, editTextueName, moveToFolder, newFolderEnabled, properties, remove, setPrimaryKeys, false, false, propertiesEnabled, false, clearFilterText);
		   }
		   else
		   {	   
		   	ret = UFSActionsEnabled.create(addFilterEnt, addUfExpr, addUnion, addUserDefRel, autoAddUFNames, autoNameEnabled, editFormat, editTextueName, moveToFolder, newFolderEnabled, properties, remove, setPrimaryKeys, pasteClipboard, pasteNodeEnabled, propertiesEnabled, addUfExprEnabled, clearFilterText);
		   }
		   return ret;
		}

		private static bool getClearFilterTextEnabled(string ufsFilterPattern)
		{
			// Any non-empty filter pattern enables clearing it. The pattern must not be null,
			// because Length is read directly.
			return ufsFilterPattern.Length > 0;
		}

		/// <summary>
		/// Needs one selected element on a writable schema. An entity, or a link taken as its
		/// target, is judged by its SQL entity mapping. A function is judged by whether the SQL
		/// function of the same name returns a table. Any other selection gives false.
		/// </summary>
		private static bool getSetPrimaryKeysEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config, ODDLValue oddl)
		{
			UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);

			UFTreeData data = tryAsSingleElem(selection);
			
			if (data == null)
			{
				return false;
			}
			else if (getMelvoRoIntf(config).isSchemaReadOnly())
			{
				return false;
			}

			bool result;
			// validOnly is true, so an invalid entity or a link to an invalid target yields null
			// here and falls through to the function check, which gives null for those kinds and
			// so false.
			EntityRef entRef = tryAsEntitySel(data, true);
			if (entRef == null)
			{
				UFTFunNdLeaf proc = tryAsFunction(data);
				if (proc == null)
				{
					result = false;
				}
				else
				{
					result = isProcWithEntityReturnType(proc.getName().getFn(), oddl.getSchema().getSchema());
				}
			}
			else
			{
				// An XML mapping gives null, so primary keys are never editable for it.
				SQLMapping mapping = tryGetSqlMapping(oddl);
				if (mapping == null)
				{
					result = false;
				}
				else
				{
					result = canEditPKs(mapping, entRef);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Returns the function leaf for a function node and null for every other listed kind. An
		/// unrecognized kind throws, so a new UFTreeData kind must be added to this list.
		/// </summary>
		private static UFTFunNdLeaf tryAsFunction(UFTreeData elem)
		{
			UFTFunNdLeaf ret;
		
			if (elem.isFun())
			{
				ret = elem.asFun();
			}
			else 
			if (elem.isEntity() || elem.isLink() || elem.isUserLink() || elem.isUserDefRel() || elem.isAttr() || elem.isUfExpr() || elem.isFunField() || elem.isFunPack() || elem.isValueParam() || elem.isStackValue() || elem.isOther() || elem.isFolder())
			{
				ret = null;
			}
			else
			{
				throw Err.errM(elem);
			}
			
			return ret;
		}

		/// <summary>
		/// Reduces a tree element to an entity reference. An entity maps to itself, and a link maps
		/// to its target entity, so selecting a link acts like selecting the entity it points to.
		/// Attributes, UF expressions, user-defined relations and functions give null.
		/// </summary>
		private static EntityRef tryAsEntitySel(UFTreeData treeData, bool validOnly)
		{
			UFSchemaElem ufSelElemRef = tryAsSchemaElem(treeData, validOnly);
			
			EntityRef ret;
		
			if (ufSelElemRef == null)
			{
				ret = null;
			}
			else 
			if (ufSelElemRef.isEntity())
			{
				ret = ufSelElemRef.asEntity();
			}
			else 
			if (ufSelElemRef.isLink())
			{
				ret = ufSelElemRef.asLink().getTarget();
			}
			else 
			if (ufSelElemRef.isAttr() || ufSelElemRef.isUfExpr() || ufSelElemRef.isUserdefRel() || ufSelElemRef.isFun())
			{
				ret = null;
			}
			else
			{
				throw Err.errM(ufSelElemRef);
			}
			
			return ret;
		}

		/// <summary>
		/// Converts a tree element into a UFSchemaElem. When validOnly is set, an invalid entity,
		/// an attribute or UF expression whose attribute or entity is invalid, or a link whose
		/// target is invalid gives null. User links and user-defined relations are converted
		/// without any validity check. Function fields, parameters, stack values, other nodes,
		/// function packs and folders give null.
		/// </summary>
		private static UFSchemaElem tryAsSchemaElem(UFTreeData v, bool validOnly)
		{
		   UFSchemaElem ret;
		   if (v.isEntity())
		   {
		      SelEntity ent = v.asEntity();
		      if (validOnly && !ent.getIsValid())
		      {
		         ret = null;
		      }
		      else
		      {
		      	ret = UFSchemaElem.createEntity(ent.getEntity());
		      }
		   }
		   else
		   if (v.isAttr())
		   {
			   EntityAttrRef attrRef = tryAsEntityAttrRef(v.asAttr(), validOnly);
		   
			   ret = (attrRef != null ? UFSchemaElem.createAttr(attrRef) : null);
		   }
		   else
		   if (v.isLink())
		   {
		   	UFLinkData linkv = v.asLink();
		   	
		   	EntityRef tv = tryAsEntityRef(linkv.getToEnt(), validOnly);
		   	
		   	// Only the link target is checked for validity; the source entity is passed on as it
		   	// stands.
		   	ret = (tv != null ? UFSchemaElem.mkLink(linkv.getRelLink(), linkv.getFromEnt(), tv) : null);
		   }
		   else
		   if (v.isUserLink())
		   {
		   	ret = UFSchemaElem.createUserdefRel(v.asUserLink().getUserDefRelId());
		   }
		   else
		   if (v.isUserDefRel())
		   {
		   	ret = UFSchemaElem.createUserdefRel(v.asUserDefRel().getIdent());
		   }
		   else
		   if (v.isUfExpr())
		   {
			   EntityAttrRef attrRef = tryAsEntityAttrRef(v.asUfExpr().getAttrRef(), validOnly);
		   
			   ret = (attrRef != null ? UFSchemaElem.createUfExpr(attrRef) : null);
		   }
		   else
		   if (v.isFun())
		   {
		   	ret = UFSchemaElem.createFun(v.asFun().getName());
		   }
		   else
		   if (v.isFunField() || v.isValueParam() || v.isStackValue() || v.isOther() || v.isFunPack() || v.isFolder())
		   {
		   	ret = null;
		   }
		   else
		   {
		      throw Err.errM(v);
		   }
		   
		   return ret;
		}

		/// <summary>
		/// Gives null when validOnly is set and either the owning entity or the attribute itself is
		/// invalid. With validOnly false a reference is always built.
		/// </summary>
		private static EntityAttrRef tryAsEntityAttrRef(ExtEntityAttrRef attr, bool validOnly)
		{
			EntityRef entityRef = tryAsEntityRef(attr.getEntity(), validOnly);
			
		   EntityAttrRef ret;
		   if (entityRef == null || (!attr.getIsValid() && validOnly))
		   {
		      	ret = null;
		   }
		   else
		   {
		      ret = EntityAttrRef.create(entityRef, attr.getAttr());
		   }
		   
		   return ret;
		}

		/// <summary>
		/// With validOnly false the entity reference is returned even for an invalid entity.
		/// </summary>
		private static EntityRef tryAsEntityRef(SelEntity entity, bool validOnly)
		{
			EntityRef ret;
		
			if (validOnly && !entity.getIsValid())
		    {
		       ret = null;
		    }
		    else
		    {
		    	ret = entity.getEntity();
		    }
		   
		   return ret;
		}

		/// <summary>
		/// The SQL mapping comes back for SQL schemas and null for XML schemas. Any other mapping
		/// kind throws.
		/// </summary>
		private static SQLMapping tryGetSqlMapping(ODDLValue oddl)
		{
		   Mapping mapping = oddl.getSchema().getSchema().getMapping();
		   
		   SQLMapping ret;
		   if (mapping.isSql())
		   {
		      ret = mapping.asSql();
		   }
		   else
		   if (mapping.isXml())
		   {
		      ret = null;
		   }
		   else
		   {
		      throw Err.errM(mapping);
		   }
		   
		   return ret;
		}

		/// <summary>
		/// The entity must have its own SQL entity mapping. Its keys are editable when it uses
		/// user-defined columns or has no primary-key columns yet. For example, a mapping with two
		/// pk columns and getUserDefCols false gives false, and the same mapping with zero pk
		/// columns gives true.
		/// </summary>
		private static bool canEditPKs(SQLMapping mapping, EntityRef ent)
		{
		   EntitySQLMapping entitySQLMapping = mapping.getEntities().tryGet(ent.getEntityName());
		   bool ret;
		   if (entitySQLMapping == null)
		   {
		      ret = false;
		   }
		   else
		   {
		      ret = entitySQLMapping.getUserDefCols() || entitySQLMapping.getPkCols().size() == 0;
		   }
		   return ret;
		}

		/// <summary>
		/// Looks the function up by name among the SQL mapping's functions. It is true only when
		/// that function exists and its declared return type is a table. XML schemas always give
		/// false.
		/// </summary>
		private static bool isProcWithEntityReturnType(string funcName, ODDLSchema oddlSchema)
		{
		   Mapping mapping = oddlSchema.getMapping();
		   
		   bool ret;
		   if (mapping.isSql())
		   {
		      SQLFunction procM = mapping.asSql().getFunctions().tryGet(funcName);
		      if (procM != null)
		      {
		         ret = isEntityReturnType(procM.getDef().getReturnType());
		      }
		      else
		      {
		         ret = false;
		      }
		   }
		   else
		   if (mapping.isXml())
		   {
		      ret = false;
		   }
		   else
		   {
		      throw Err.errM(mapping);
		   }
		   
		   return ret;
		}

		/// <summary>
		/// Only a table return type counts as an entity. Simple and unknown types do not, and any
		/// other type throws.
		/// </summary>
		private static bool isEntityReturnType(ReturnType type)
		{
		   bool ret;
		   if (type.isSimple())
		   {
		      ret = false;
		   }
		   else
		   if (type.isTable())
		   {
		      ret = true;
		   }
		   else
		   if (type.isUnknown())
		   {
		      ret = false;
		   }
		   else
		   {
		      throw Err.errM(type);
		   }
		   
			return ret;
		}

			/// <summary>
			/// Every selected element must pass, and an empty selection gives false. A
			/// non-parameter on a read-only schema, or a parameter while parameters are read-only,
			/// stops the loop at once. Otherwise the element must still pass isEnable, so one
			/// failing element disables removal for the whole selection.
			/// </summary>
			private static bool getRemoveEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config, RunFlags runFlags)
			{
			   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
			   int i;
	
			   int size = selection.size();
			   if (size == 0)
			   {
			   	return false;
			   }
			   
			   for (i = 0; i < size; i++)
			   {
			      UFTreeData data = selection.get(i);
			      // Parameters skip this read-only schema test, but isEnable below also returns
			      // false on a read-only schema, so they cannot be removed there either.
			      if (!isParam(data) && getMelvoRoIntf(config).isSchemaReadOnly())
			      {
			         return false;
			      }
			      else
			      if (isParam(data) && runFlags.getReadOnlyParamsMode())
			      {
			      	return false;
			      }
			      
				  if (!isEnable(data, config, runFlags))
				  {
				     return false;
				  }
			   }

			   return true;
			}

			/// <summary>
			/// Counts as a parameter when it is an entity whose kind is a parameter, or a value
			/// parameter node. Every other known kind is not a parameter, and an unknown kind
			/// throws.
			/// </summary>
			private static bool isParam(UFTreeData v)
			{
				bool ret;
				if (v.isEntity())
				{
				   ret = tryAsParam(v.asEntity().getKind()) != null;
				}
				else
				if (v.isValueParam())
				{
				   ret = true;
				}
				else
				if (v.isStackValue() || v.isOther() || v.isFolder() || v.isAttr() || v.isLink() 
					|| v.isUserLink() || v.isUserDefRel() || v.isUfExpr() || v.isFun() || v.isFunPack() 
					|| v.isFunField())
				{
				   ret = false;
				}
				else
				{
				   throw Err.errM(v);
				}
				return ret;
			}

	/// <summary>
	/// Per-kind removal rule. User links, user-defined relations, UF expressions and folders are
	/// always removable on a writable schema. Attributes, links, function packs, function fields,
	/// stack values and other nodes never are. Entities defer to isRemovable.
	/// </summary>
	private static bool isEnable(UFTreeData data, UFSCompConfig config, RunFlags runFlags)
	{
		bool readOnlyNotUserParam = true;
	   bool ret;
	   if (getMelvoRoIntf(config).isSchemaReadOnly())
	   {
	      ret = false;
	   }
	   else
	   if (data.isEntity())
	   {
	      ret = isRemovable(data.asEntity(), runFlags);
	   }
	   else
	   if (data.isAttr())
	   {
	      ret = false;
	   }
	   else
	   if (data.isLink())
	   {
	      ret = false;
	   }
	   else
	   if (data.isUserLink())
	   {
	      ret = true;
	   }
	   else
	   if (data.isUserDefRel())
	   {
	      ret = true;
	   }
	   else
	   if (data.isUfExpr())
	   {
	      ret = true;
	   }
	   else
	   if (data.isFun())
	   {
	      // Comparing with true inverts the flag, so functions are removable only when read-only
	      // parameter mode is off.
	      ret = (runFlags.getReadOnlyParamsMode() != readOnlyNotUserParam);
	   }
	   else
	   if (data.isFunPack())
	   {
	      ret = false;
	   }
	   else
	   if (data.isFunField())
	   {
	      ret = false;
	   }
	   else
	   if (data.isValueParam())
	   {
	   	// Value parameters follow the same inverted flag as functions.
	   	ret = (runFlags.getReadOnlyParamsMode() != readOnlyNotUserParam);
	   }
	   else
	   if (data.isStackValue())
	   {
	      ret = false;
	   }
	   else
	   if (data.isOther())
	   {
	      ret = false;
	   }
	   else
	   if (data.isFolder())
	   {
	      ret = true;
	   }
	   else
	   {
	      throw Err.errM(data);
	   }
		
		return ret;
	}

	/// <summary>
	/// In user mode only parameter entities can be removed, and only when parameters are not
	/// read-only. Outside user mode every entity can be removed except a parameter while parameters
	/// are read-only. For example, with user mode on, a non-parameter table gives false; with user
	/// mode off, the same table gives true.
	/// </summary>
	private static bool isRemovable(SelEntity se, RunFlags runFlags)
	{
	   bool isParam = tryAsParam(se.getKind()) != null;
	   bool ret;
	   if (runFlags.getUserMode())
	   {
	      ret = isParam && !runFlags.getReadOnlyParamsMode(); // mozna usuwac wejscia 
	   }
	   else
	   {
	   	ret = !(isParam && runFlags.getReadOnlyParamsMode());
	   }
	   
	   return ret;
	}

	/// <summary>
	/// Returns the parameter string for a parameter kind and null for stack and other kinds.
	/// Callers in this class use only whether the result is null.
	/// </summary>
	private static string tryAsParam(SelEntityKind kind)
	{
	   string ret;
	   if (kind.isStack())
	   {
	      ret = null;
	   }
	   else
	   if (kind.isParam())
	   {
	      ret = kind.asParam();
	   }
	   else
	   if (kind.isOther())
	   {
	      ret = null;
	   }
	   else
	   {
	      throw Err.errM(kind);
	   }
	   
	   return ret;
	}

		/// <summary>
		/// Needs one selected element on a writable schema. User links, user-defined relations, UF
		/// expressions, functions and value parameters always have editable properties. Entities
		/// defer to isEditable, and every other kind gives false.
		/// </summary>
		private static bool getPropertiesEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config, RunFlags runFlags)
		{
		   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
		   UFTreeData data = tryAsSingleElem(selection);
		   if (data == null)
		   {
		   	return false;
		   }
		   else
		   if (getMelvoRoIntf(config).isSchemaReadOnly())
		   {
		      return false;   
		   }
		   else
		   if (data.isEntity())
		   {
		      return isEditable(data.asEntity(), runFlags);
		   }
		   else
		   if (data.isAttr())
		   {
		      return false;
		   }
		   else
		   if (data.isLink())
		   {
		      return false;
		   }
		   else
		   if (data.isUserLink())
		   {
		      return true;
		   }
		   else
		   if (data.isUserDefRel())
		   {
		      return true;
		   }
		   else
		   if (data.isUfExpr())
		   {
		      return true;
		   }
		   else
		   if (data.isFun())
		   {
		      return true;
		   }
		   else
		   if (data.isFunPack())
		   {
		      return false;
		   }
		   else
		   if (data.isFunField())
		   {
		      return false;
		   }
		   else
		   if (data.isValueParam())
		   {
		      return true;
		   }
		   else
		   if (data.isStackValue())
		   {
		      return false;
		   }
		   else
		   if (data.isOther())
		   {
		      return false;
		   }
		   else
		   if (data.isFolder())
		   {
		      return false;
		   }
		   else
		   {
		      throw Err.errM(data);
		   }
		}

	/// <summary>
	/// A parameter entity is editable whenever parameters are not read-only, even in user mode.
	/// Otherwise user mode blocks editing. Outside user mode only user-defined, filter-entity or
	/// union-entity tables are editable.
	/// </summary>
	private static bool isEditable(SelEntity se, RunFlags runFlags)
	{
	   bool readOnlyNotUserParam = true;
	   bool ret;
	   if (tryAsParam(se.getKind()) != null)
	   {
	      // Comparing with true inverts the flag, so the result is simply the negation of
	      // read-only parameter mode.
	      ret = (runFlags.getReadOnlyParamsMode() != readOnlyNotUserParam);
	   }
	   else
	   if (runFlags.getUserMode())
	   {
	      ret = false;
	   }
	   else
	   {
	      ret = se.getIsUserDefTable() || se.getIsFilterEntTable() || se.getIsUnionEntTable();
	   }
	   
	   return ret;
	}

		/// <summary>
		/// Needs one element on a writable schema that is a valid entity or a link to a valid
		/// entity.
		/// </summary>
		private static bool getNewFolderEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config)
		{
		   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
		   UFTreeData data = tryAsSingleElem(selection);
		   if (data == null)
		   {
		   	return false;
		   }
		   else
		   if (getMelvoRoIntf(config).isSchemaReadOnly())
		   {
		      return false;
		   }
		   else
		   {
		      return (tryAsEntitySel(data, true) != null);
		   }
		}

	/// <summary>
	/// Needs a non-empty selection made only of attributes and UF expressions that all belong to
	/// the same entity. The read-only schema state is not consulted.
	/// </summary>
	private static bool getMoveToFolderEnabled(TreeViewNodes nodes, TreeNodesPtr ptr)
	{
	   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
	   if (areAttrs(selection) && haveSameEntityAsFather(selection)) 
	   {
	      return true;
	   }
	   else
	   {
	      return false;   
	   }
	}

	/// <summary>
	/// Compares each element's owning entity with that of the element before it. The first element
	/// always passes, because there is no previous entity yet. An element without an owning entity
	/// fails at once.
	/// </summary>
	private static bool haveSameEntityAsFather(UFTreeDatas datas)
	{
	   int n = datas.size();
	   if (n == 0)
	   {
	   	return false;
	   }
	   EntityRef lastFather = null;
	   for (int i = 0; i < n; i++)
	   {
	      UFTreeData data = datas.get(i);
	      EntityRef fatherEntityOrNull = tryGetFatherEntity(data);
	      if (fatherEntityOrNull == null)
	      {
	      	return false;
	      }
		  // isCorrectFather returns true when the owning entity differs from the previous one, so
		  // true here ends the check with false.
		  if (isCorrectFather(lastFather, fatherEntityOrNull))
		  {
		     return false;
		  }
		  lastFather = fatherEntityOrNull;
	   }

	   return true;
	}

	/// <summary>
	/// True only when a previous entity exists and is not eq to the current one.
	/// </summary>
	private static bool isCorrectFather(EntityRef lastFatherOrNull, EntityRef father)
	{
	   return lastFatherOrNull != null && !lastFatherOrNull.eq(father);
	}

	/// <summary>
	/// A UF expression reaches its entity through its attribute reference, and an attribute names
	/// its entity directly. No validity check is made. All other known kinds give null.
	/// </summary>
	private static EntityRef tryGetFatherEntity(UFTreeData r)
	{
	   EntityRef ret;
	   if (r.isUfExpr())
	   {
	      ret = r.asUfExpr().getAttrRef().getEntity().getEntity();
	   }
	   else
	   if (r.isAttr())
	   {
	      ret = r.asAttr().getEntity().getEntity();
	   }
	   else
	   if (r.isEntity() || r.isLink() || r.isUserLink() || r.isUserDefRel() || r.isFun() 
		   || r.isFunField() || r.isValueParam() || r.isStackValue() || r.isOther() || r.isFolder() 
		   || r.isFunPack())
	   {
	      ret = null;
	   }
	   else
	   {
	      throw Err.errM(r);
	   }
	
	   return ret;
	}

	/// <summary>
	/// UF expressions count as attributes here, so they can be moved together with plain
	/// attributes.
	/// </summary>
	private static bool getIsAttr(UFTreeData r)
	{
	   bool ret;
	   if (r.isAttr() || r.isUfExpr())
	   {
	      ret = true;
	   }
	   else
	   if (r.isEntity() || r.isUserLink() || r.isUserDefRel() 
		|| r.isFunField() || r.isValueParam() || r.isStackValue() || r.isLink() || r.isFun() || r.isOther() || r.isFolder() || r.isFunPack()) 
	   {
	      ret = false;
	   }
	   else
	   {
	      throw Err.errM(r);
	   }
	
	   return ret;
	}

	/// <summary>
	/// An empty selection gives false. Otherwise every element must be an attribute or a UF
	/// expression.
	/// </summary>
	private static bool areAttrs(UFTreeDatas datas)
	{
	   bool ret = true;
	   int n = datas.size();
	   if (n == 0)
	   {
	   	return false;
	   }
	   for (int i = 0; i < n; i++)
	   {
	      UFTreeData data = datas.get(i);
	      if (!getIsAttr(data))
	      {
	         return false;
	      }
	   }
	   return ret;
	}

		/// <summary>
		/// Needs one element on a writable schema whose kind carries an editable UF name, as
		/// decided by isUFElem.
		/// </summary>
		private static bool getEditUFNameEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config)
		{
		   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
		   UFTreeData data = tryAsSingleElem(selection);
		   if (data == null)
		   {
		   	return false;
		   }
		   else
		   if (getMelvoRoIntf(config).isSchemaReadOnly())
		   {
		      return false;   
		   }
		   else
		   {
		      return isUFElem(data);
		   }
		}

          /// <summary>
          /// Attributes, links, UF expressions, folders and functions are named elements. An entity
          /// counts only when it is not a parameter, that is when no parameter key can be built for
          /// it.
          /// </summary>
          private static bool isUFElem(UFTreeData elem)
		  {
		     bool ret;
		     if (elem.isAttr() || elem.isLink() || elem.isUfExpr() || elem.isFolder() || elem.isFun())
		     {
		        ret = true;
		     }
		     else
		     if (elem.isEntity())
		     {
		     	ret = tryAsEntityParamKey(elem.asEntity()) == null;
		     }
		     else
		     if (elem.isUserLink() || elem.isUserDefRel() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() || elem.isOther() || elem.isFunPack())
		     {
		        ret = false;
		     }
		     else
		     {
		        throw Err.errM(elem);
		     }

		return ret;
		}

              /// <summary>
              /// Builds a parameter key only for a parameter kind. Stack and other kinds give null,
              /// and any other kind throws.
              /// </summary>
              private static ODDLParamKey tryAsEntityParamKey(SelEntity entity)
              {
              	SelEntityKind kind = entity.getKind();
              	ODDLParamKey ret;
              	if (kind.isStack() || kind.isOther())
              	{
              		ret = null;
              	}
              	else
              	if (kind.isParam())
              	{
              		ret = ODDLParamKey.createEntity(kind.asParam());
              	}
              	else
              	{
              		throw Err.errM(kind);
              	}
              	
              	return ret;
              }

		/// <summary>
		/// Needs one attribute or UF expression on a writable schema; only those kinds carry a
		/// format.
		/// </summary>
		private static bool getEditUFFormatEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config)
		{
		   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
		   UFTreeData data = tryAsSingleElem(selection);
		   if (data == null)
		   {
		   	return false;
		   }
		   else if (getMelvoRoIntf(config).isSchemaReadOnly())
		   {
		      return false;   
		   }
		   else
		   {
		      return isElemWithFormat(data);
		   }
		}

          private static bool isElemWithFormat(UFTreeData elem)
		  {
		     bool ret;
		     if (elem.isAttr() || elem.isUfExpr())
		     {
		        ret = true;
		     }
		     else
		     if (elem.isEntity() || elem.isLink() || elem.isUserLink() || elem.isUserDefRel() || elem.isFun() 
		        || elem.isFunPack() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() 
		        || elem.isOther() || elem.isFolder())
		     {
		        ret = false;
		     }
		     else
		     {
		        throw Err.errM(elem);
		     }

		return ret;
		}

		/// <summary>
		/// Needs a non-empty selection where every element can be auto-named. The read-only schema
		/// state is not consulted.
		/// </summary>
		private static bool getAutoAddUFNamesEnabled(TreeViewNodes nodes, TreeNodesPtr ptr)
		{
		   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
		   
		   if (areNameable(selection))
		   {
		   	return true;
		   }
		   else
		   {
		   	return false;
		   }
		}

          /// <summary>
          /// An empty selection gives false, and the first element that cannot be auto-named ends
          /// the loop with false.
          /// </summary>
          private static bool areNameable(UFTreeDatas datas)
          {
             bool ret = true;
             int size = datas.size();
             if (size == 0)
              {
            	return false;
              }
             for (int i = 0; i < size; i++)
              {
                 UFTreeData data = datas.get(i);
                 if (!getIsAutoNameable(data))
                 {
                    return false;
                 }
              }
             return ret;
          }

          /// <summary>
          /// Only entities, attributes, links and functions can be auto-named, and only while they
          /// have no UF name. Comparing with hasNoUFName set to true inverts hasUFName. For
          /// example, an attribute that already has a UF name gives false and disables the action
          /// for the whole selection.
          /// </summary>
          private static bool getIsAutoNameable(UFTreeData r)
		  {
		  	 bool hasNoUFName = true;
		  	 bool ret;
		  	 if (r.isEntity() || r.isAttr() || r.isLink() || r.isFun())
		  	 {
		  	    ret = hasUFName(r) != hasNoUFName;
		  	 }
		  	 else
		  	 if (r.isUserLink() || r.isUserDefRel() || r.isUfExpr() 
		  	    || r.isFunField() || r.isValueParam() || r.isStackValue() || r.isOther() 
		  	    || r.isFunPack() || r.isFolder())
		  	 {
		  	    ret = false;
		  	 }
		  	 else
		  	 {
		  	    throw Err.errM(r);
		  	 }

		  	 return ret;
		  }

		  /// <summary>
		  /// Tests whether the element already carries a UF name. Function packs and the remaining
		  /// known kinds never have one, and an unknown kind throws.
		  /// </summary>
		  private static bool hasUFName(UFTreeData elem)
		  {
		  	 bool ret;
		  	 
		     if (elem.isEntity())
		     {
		        ret = elem.asEntity().tryGetUfnName() != null;
		     }
		     else
		     if (elem.isAttr())
		     {
		     	ret = elem.asAttr().tryGetUfnName() != null;
		     }
		     else
		     if (elem.isLink())
		     {
		        ret = elem.asLink().tryGetUfName() != null;
		     }
		     else
		     if (elem.isUfExpr())
		     {
		        ret = elem.asUfExpr().getAttrRef().tryGetUfnName() != null;
		     }
		     else
		     if (elem.isFun())
		     {
		        ret = elem.asFun().tryGetUfnName() != null;
		     }
		     else
		     if (elem.isFunPack())
		     {
		        ret = false;
		     }
		     else
		     if (elem.isUserLink() || elem.isUserDefRel() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() || elem.isOther() || elem.isFolder())
		     {
		        ret = false;
		     }
		     else
		     {
		        throw Err.errM(elem);
		     }
	
		return ret;
		}

		/// <summary>
		/// Needs one element on a writable schema that resolves to an entity reference through
		/// tryAsEntityOrFunRef.
		/// </summary>
		private static bool getAddUserDefRelEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config)
		{
		   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
		   UFTreeData data = tryAsSingleElem(selection);
		   if (data == null)
		   {
		   	return false;
		   }
		   else
		   if (getMelvoRoIntf(config).isSchemaReadOnly())
		   {
		      return false;   
		   }
		   else
		   {
		      return (tryAsEntityOrFunRef(data, true) != null);
		   }
		}

		/// <summary>
		/// A valid entity or link target is used first. Otherwise a function whose tree definition
		/// returns a table is turned into an EntityRef built from the function's name. Any other
		/// case gives null.
		/// </summary>
		private static EntityRef tryAsEntityOrFunRef(UFTreeData v, bool validOnly)
		{
			EntityRef ret;
			
			EntityRef entitySel = tryAsEntitySel(v, validOnly);
			
			if (entitySel != null)
			{
				ret = entitySel;
			}
			else
			{
				UFTFunNdLeaf fun = tryAsFunction(v);
	
				if (fun == null || !isTable(fun.getFunction().getReturnType()))
				{
					ret = null;
				}
				else
				{
					ret = EntityRef.create(fun.getName().getFn());
				}
			}
			
			return ret;
		}

		/// <summary>
		/// Same classification as isEntityReturnType, but applied to the function definition held
		/// in the tree rather than to the SQL mapping.
		/// </summary>
		private static bool isTable(ReturnType returnType)
		{
			bool ret;
			if (returnType.isSimple() || returnType.isUnknown())
			{
				ret = false;
			}
			else if (returnType.isTable())
			{
				ret = true;
			}
			else
			{
				throw Err.errM(returnType);
			}
			
			return ret;
		}

		/// <summary>
		/// Needs a non-empty selection that passes UFSTreeFunc.hasValidOnly and contains only
		/// entities and links. Any number of elements is allowed, and the read-only schema state is
		/// not consulted.
		/// </summary>
		private static bool getAddUnionEnabled(TreeViewNodes nodes, TreeNodesPtr ptr)
		{
		   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
		   if (selection.size() > 0 && UFSTreeFunc.hasValidOnly(selection))
		   {
		      for (int i = 0; i < selection.size(); i++)
		      {
		      	if (!isProperType(selection.get(i)))
		      	{
		      		return false;
		      	}
		      }
		      return true;
		   }
		   else
		   {
		      return false;   
		   }
		}

		/// <summary>
		/// Only entities and links can be joined into a union. Any other known kind gives false,
		/// and an unknown kind throws.
		/// </summary>
		private static bool isProperType(UFTreeData selElem)
		{
			bool ret;
			if (selElem.isEntity() || selElem.isLink())
			{
				ret = true;
			}
			else
			if (selElem.isAttr() || selElem.isUserLink() || selElem.isUserDefRel() 
				|| selElem.isUfExpr() || selElem.isFun() || selElem.isFunPack() || selElem.isFunField()
				|| selElem.isValueParam() || selElem.isStackValue() || selElem.isOther() || selElem.isFolder())
			{
				ret = false;
			}
			else
			{
				throw Err.errM(selElem);
			}
			return ret;
		}

	/// <summary>
	/// Uses the same rule as a new folder: one valid entity, or a link to a valid entity, on a
	/// writable schema.
	/// </summary>
	private static bool getAddUFExpressionEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config)
	{
	   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
	   UFTreeData data = tryAsSingleElem(selection);
	   if (data == null)
	   {
	   	return false;
	   }
	   else
	   if (getMelvoRoIntf(config).isSchemaReadOnly())
	   {
	      return false;   
	   }
	   else
	   {
	      return (tryAsEntitySel(data, true) != null);
	   }
	}

		/// <summary>
		/// Only a single valid entity qualifies. Links are rejected here, unlike in tryAsEntitySel.
		/// </summary>
		private static bool getAddFilterEntEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, UFSCompConfig config)
		{
		   UFTreeDatas selection = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
		   UFTreeData data = tryAsSingleElem(selection);
		   if (data == null)
		   {
		   	return false;
		   }
		   else
		   if (getMelvoRoIntf(config).isSchemaReadOnly())
		   {
		      return false;   
		   }
		   else
		   if (data.isEntity())
		   {
		      return data.asEntity().getIsValid();
		   }
		   else
		   if (data.isAttr() || data.isLink() || data.isUserLink() || data.isUserDefRel() || data.isUfExpr() 
		   || data.isFun() || data.isFunPack() || data.isFunField() || data.isValueParam() || data.isStackValue()
		   || data.isOther() || data.isFolder())
		   {
		      return false;
		   }
		   else
		   {
		      throw Err.errM(data);
		   }
		}

       /// <summary>
       /// Builds a new read-only interface from the config on every call, without a properties
       /// check, so predicates never share one instance.
       /// </summary>
       private static MelvoRoIntfFunc getMelvoRoIntf(UFSCompConfig config)
       {
       	  MelvoRoIntfFunc ret = MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(config);

          return ret;
       }

		/// <summary>
		/// Returns the element only when exactly one is selected; both an empty selection and a
		/// multiple selection give null.
		/// </summary>
		private static UFTreeData tryAsSingleElem(UFTreeDatas s)
		{
		   if (s.size() == 1)
		   {
		      return s.get(0);
		   }
		   else
		   {
		      return null;   
		   }
		}

	/// <summary>
	/// Comparing with true inverts the read-only flag, so adding UF expressions is allowed exactly
	/// when the schema is writable. The selection plays no part here.
	/// </summary>
	private static bool isAddUFExprEnabled(UFSCompConfig config)
	{
	   bool shouldReadOnlySchemaNotExist = true;
	   MelvoRoIntfFunc melvoRo = MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(config);
	   bool ret = (melvoRo.isSchemaReadOnly() != shouldReadOnlySchemaNotExist);
	   
	   return ret;
	}

	/// <summary>
	/// A writable schema enables properties while the data source is online or offline. Having no
	/// data source, or still retrieving, gives false, and an unknown state throws.
	/// </summary>
	private static bool getPropertiesEnabled(UFSCompConfig config, ODDLState state)
	{
	   MelvoRoIntfFunc melvoRo = MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(config);
	   bool ret;
	   if (melvoRo.isSchemaReadOnly())
	   {
	      ret = false;
	   }
	   else
	   if (state.isOnline())
	   {
	      ret = true;
	   }
	   else
	   if (state.isOffline())
	   {
	      ret = true;
	   }
	   else
	   if (state.isNoDataSource())
	   {
	      ret = false;
	   }
	   else
	   if (state.isRetrieving())
	   {
	      ret = false;
	   }
	   else
	   {
	      throw Err.errM(state);
	   }
	   
	   return ret;
	}

	private static bool isPasteEnabled(TreeViewNodes nodes, TreeNodesPtr ptr, AppODDLSchema schema, UFSchema ufs, UFSCompConfig config)
	{
	   UFTreeDatas sel = UFSTreeFunc.getUFSTreeDatas(nodes, ptr);
	   return isPasteSelection(sel, schema, ufs, config);
	}

	/// <summary>
	/// Paste needs every selected element to be valid and the clipboard helper to turn the
	/// selection into a UF schema selection using the ER schema, its relations and the default
	/// expression format. A null result disables pasting. The read-only flag itself is not
	/// consulted here.
	/// </summary>
	private static bool isPasteSelection(UFTreeDatas sel, AppODDLSchema schema, UFSchema ufs, UFSCompConfig config)
	{
	   ERSchema ufSchemaElemER = schema.getSchema().getEr();
	   // The validity test runs before the read-only interface is built and before any conversion
	   // is attempted.
	   if (!UFSTreeFunc.hasValidOnly(sel))
	   {
	      return false;
	   }
	   MelvoRoIntfFunc melvoRoIntf = MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(config);
	   UFSchemaSelElem elemsList = UFSClipboardFunc.tryAsUFSchemaSel(ufSchemaElemER, ufs, 
	      melvoRoIntf.getUseDefaultExprFormat(), sel, ufSchemaElemER.getRels());
	   return (elemsList != null); 
	}
}
}
