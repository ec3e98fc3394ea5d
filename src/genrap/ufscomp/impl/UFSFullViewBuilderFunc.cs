/*
 * Builds a UFSFullView: a privilege-filtered tree of schema entities, fields, links, user-defined
 * relations, expressions, folders, functions and parameters, each labelled with its user-friendly
 * name where one exists. Each constructor builds lookup indexes once, for folders, parent folders,
 * user-defined links, expressions and functions, and every later step reads from them. The full
 * constructor works from an ODDL schema and its SQL or XML mapping. The lighter one works from an
 * ER schema and names only, and backs the static tryGetEntityNd. The static createMelvoRo
 * constructs the builder, fills in context and parameters, then adds entity nodes in
 * updateEntitiesNds. Every visibility decision goes through melvoRo with privilegeGroupOrNull.
 */
using System;
using genrap.odl.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using genrap.melvoro.factory;
using genrap.melvoro.intf;
using genrap.melvoro.types;
using ocean.common;
using UFAttrNameArray = genrap.ufn.intf.types.UFAttrArray;
using UFExprArr = genrap.ufn.intf.types.UFExprs;
using UFLinkArray = genrap.ufn.intf.types.UFUserDefRelArray;
using UFSNames = genrap.ufn.intf.types.UFNames;
using RFldType = genrap.odl.intf.types.erschema.FieldAttrType;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;


namespace genrap.ufscomp.impl
{

  public class UFSFullViewBuilderFunc
  {
    /// <summary>
    /// Per-entity relationship index; getLinks reads its from-rels and to-rels to build the schema
    /// links.
    /// </summary>
    private readonly EntitiesIndex oddlIndex;
    /// <summary>
    /// Entity part of the SQL mapping. It is null for an XML mapping and in the lighter
    /// constructor, which makes isUserQuery and isUnionEnt return false.
    /// </summary>
    private readonly EntitiesSQLMapping entSqlMappingOrNull;
    /// <summary>
    /// Function tree keyed by tokenized path. It is built only from an SQL function mapping and is
    /// otherwise left empty.
    /// </summary>
    private readonly FuncMap funcMap;
    private readonly UFNames ufn;
    private readonly ERSchema er;
    private readonly UFNIntf ufnIntf;
    private readonly UFUserDefLinkIndex userDefLinkIdx;
    private readonly UFUserDefExprIndex userDefExprIndex;
    private readonly UFFolderIndex folderIdx;
    private readonly UFParentFolderIndex parentFolderIdx;
    /// <summary>
    /// Passed to every melvoRo check. It can be null, since it comes from a try-lookup.
    /// </summary>
    private readonly PrivilegeGroup privilegeGroupOrNull;
    /// <summary>
    /// Null only in the lighter constructor; isEntWithFilter then returns false.
    /// </summary>
    private readonly ODDLSchema oddlOrNull;
    private readonly MelvoRoIntfFunc melvoRo;

    /// <summary>
    /// Joins an entity name and an attribute key into the parentFolderIdx key, for example "Order"
    /// and "amount" give "Order_amount".
    /// </summary>
    private const string KEY_SEPARATOR = "_";

    /// <summary>
    /// Shared field type for UFN-only attributes that have a user-friendly name but no schema
    /// attribute, so no real type is known.
    /// </summary>
    private static readonly RFldType UNKNOWN_FIELD_TYPE = RFldType.create(genrap.odl.intf.types.datatypes.DataType.createError(), true);

    /// <summary>
    /// Full constructor used by createMelvoRo. The function map and SQL mapping are taken from the
    /// schema's mapping, so a mapping that is neither SQL nor XML throws here.
    /// </summary>
    private UFSFullViewBuilderFunc(ODDLSchema oddlSchema, EntitiesIndex oddlIndex, UFSchema ufs, UFSCompConfig config)
    {
      // The order of assignments matters. ufnIntf, ufn and melvoRo must be set before the index
      // builders run, because createFuncMap, createUserDefLinkIdx and createUserDefExprIdx call
      // melvoRo and ufnIntf.
      oddlOrNull = oddlSchema;
      this.oddlIndex = oddlIndex;
      er = oddlSchema.getEr();
      entSqlMappingOrNull = tryGetEntitiesSQLMapping(oddlSchema);
      ufn = UFNHelpers.getEnhancedUFNames(ufs);
      melvoRo = MelvoRoFactoryFunc.createMelvoRoIntf(ufn, er, config);
      ufnIntf = UFNFactory.create();
      privilegeGroupOrNull = tryGetGroup(ufs);
      funcMap = createFuncMap(oddlSchema, er.getFunctions());
      folderIdx = createFolderIdx(ufs.getFolders());
      // Must come before userDefExprIndex, because createUserDefExprIdx calls tryGetParentFolder,
      // which reads this index.
      parentFolderIdx = createParentFolderIdx(ufs.getFolders());
      userDefLinkIdx = createUserDefLinkIdx(ufs.getUserDefRels(), privilegeGroupOrNull, ufnIntf);
      userDefExprIndex = createUserDefExprIdx(ufs.getExprs());
    }

    /// <summary>
    /// Groups folders by the entity name of their parent. Each folder is appended to that entity's
    /// current list, and the list is put back under the same name.
    /// </summary>
    private UFFolderIndex createFolderIdx(UFFolderArray folders)
    {
      var idx = UFFolderIndex.EMPTY;
      for (int i = 0, cnt = folders.size(); i < cnt; i++)
      {
        UFFolder f = folders.get(i);
        var entName = f.getParent().getEntityName();
        var currentfolders = getFolders(idx, entName);
        currentfolders = currentfolders.add(f);
        idx = idx.put(UFFolderIndexElem.create(entName, currentfolders));
      }

      return idx;
    }

    /// <summary>
    /// Maps the key "entityName_childKey" to the folder for every child of every folder, so an
    /// attribute can find its containing folder through tryGetParentFolder.
    /// </summary>
    private UFParentFolderIndex createParentFolderIdx(UFFolderArray folders)
    {
      var idx = UFParentFolderIndex.EMPTY;
      for (int i = 0, cnt = folders.size(); i < cnt; i++)
      {
        UFFolder f = folders.get(i);
        var children = f.getChildren();
        for (int j = 0; j < children.size(); j++)
        {
          var key = createKey(f.getParent(), children.get(j).getKey());
          idx = idx.put(UFParentFolderIndexElem.create(key, f));
        }
      }

      return idx;
    }

    /// <summary>
    /// Returns the empty list when no folder belongs to the entity, so callers never get null.
    /// </summary>
    private UFTFolderNds getFolders(UFFolderIndex index, string entityName)
    {
      var folders = index.tryGet(entityName);
      return folders == null ? UFTFolderNds.EMPTY : folders.getVal();
    }

    /// <summary>
    /// Lighter construction with no ODDL schema. The SQL mapping and oddl are null and the function
    /// map is empty, so every entity it builds has the user-query, filter and union flags false.
    /// Missing user-defined relations or expressions in the names fall back to empty arrays.
    /// </summary>
    private UFSFullViewBuilderFunc(EntitiesIndex oddlIndex, ERSchema er, UFSNames ufn,
      PrivilegeGroup privilegeGroupOrNull, MelvoRoIntfFunc melvoRoIntf)
    {
      oddlOrNull = null;
      this.oddlIndex = oddlIndex;
      this.er = er;
      entSqlMappingOrNull = null;
      funcMap = FuncMap.EMPTY;
      this.ufn = ufn;
      this.ufnIntf = UFNFactory.create();
      this.privilegeGroupOrNull = privilegeGroupOrNull;
      this.melvoRo = melvoRoIntf;
      UFFolderArray folders = ufn.getFolders();
      folderIdx = createFolderIdx(folders);
      parentFolderIdx = createParentFolderIdx(folders);
      UFLinkArray userDefRels = ufn.tryGetUserDefRels();
      if (userDefRels == null)
      {
        userDefRels = UFLinkArray.EMPTY;
      }

      // melvoRo and ufnIntf are already assigned above, which createUserDefLinkIdx needs.
      this.userDefLinkIdx = createUserDefLinkIdx(userDefRels, privilegeGroupOrNull, ufnIntf);
      UFExprArr exprs = ufn.tryGetUfExprs();
      if (exprs == null)
      {
        exprs = UFExprArr.EMPTY;
      }

      this.userDefExprIndex = createUserDefExprIdx(exprs);
    }

    /// <summary>
    /// Any double quote in the name selects quoted tokenizing, in which dots inside quotes stay
    /// part of a segment. Otherwise the name is split on dots.
    /// </summary>
    static UFTFunPath getPath(string funcPath, UFTFunPath path)
    {
      if (funcPath.IndexOf('\"') == -1)
      {
        return getDotTokenized(funcPath, path);
      }
      else
      {
        return getQuotTokenized(funcPath, path);
      }
    }

    /// <summary>
    /// Each quoted segment becomes one token, and text between the quoted segments is ignored. For
    /// example, "s"."f1" gives quotes at 0 and 2, so the first token is "ps"; the next pair at 4
    /// and 7 gives "ff1".
    /// </summary>
    private static UFTFunPath getQuotTokenized(string funcPath, UFTFunPath path)
    {
      int quoteStart = funcPath.IndexOf('\"');
      int quoteEnd = funcPath.IndexOf('\"', quoteStart + 1);
      while ((quoteStart != -1 && quoteEnd != -1))
      {
        string substring = funcPath.Substring(quoteStart + 1, quoteEnd - (quoteStart + 1));
        // A segment gets "p" when another quote follows its closing quote, and "f" when it is the
        // last quoted segment.
        if (funcPath.IndexOf('\"', quoteEnd + 1) != -1)
        {
          path = path.add("p" + substring);
        }
        else
        {
          path = path.add("f" + substring);
        }

        quoteStart = funcPath.IndexOf('\"', quoteEnd + 1);
        quoteEnd = funcPath.IndexOf('\"', quoteStart + 1);
      }

      return path;
    }

    /// <summary>
    /// Segments are taken from the left, as in the quoted form. For example, a.b.c gives pa, pb,
    /// fc: the rightmost segment becomes the "f" token. Without a dot the whole string is the "f"
    /// token.
    /// </summary>
    private static UFTFunPath getDotTokenized(string funcPath, UFTFunPath path)
    {
      int dotIndex = funcPath.IndexOf('.');
      if (dotIndex != -1)
      {
        path = path.add("p" + funcPath.Substring(0, dotIndex));
        funcPath = funcPath.Substring(dotIndex + 1, funcPath.Length - (dotIndex + 1));
        dotIndex = funcPath.IndexOf('.');
        while (dotIndex != -1)
        {
          path = path.add("p" + funcPath.Substring(0, dotIndex));
          funcPath = funcPath.Substring(dotIndex + 1, funcPath.Length - (dotIndex + 1));
          dotIndex = funcPath.IndexOf('.');
        }

        return path.add("f" + funcPath);
      }
      else
      {
        return path.add("f" + funcPath);
      }
    }

    /// <summary>
    /// Produces an empty map when the schema has an XML mapping, since tryGetFunctionMapping
    /// returns null. Null entries in the definitions are skipped.
    /// </summary>
    private FuncMap createFuncMap(ODDLSchema oddlSchema, FunctionDefs funcs)
    {
      FunctionMapping funMap = tryGetFunctionMapping(oddlSchema);
      var ret = FuncMap.EMPTY;
      if (funMap != null)
      {
        // This variable is declared outside the loop and is reset for each entry, so an entry with
        // no mapping entry gets the empty string.
        var uFriendlyFuncName = "";
        FunctionDefs.Entry[] eall = funcs.getAll();
        for (int i = 0; i < eall.Length; i++)
        {
          var path = UFTFunPath.EMPTY;
          uFriendlyFuncName = "";
          var entry = eall[i];
          if (entry == null) continue;

          var key = entry.key;
          var funRef = FunctionRef.create(key);
          var funcMapEntry = funMap.tryGetEntry(key);
          bool isQuery = false;
          if (funcMapEntry != null)
          {
            uFriendlyFuncName = funcMapEntry.value.getName();
            var kind = funcMapEntry.value.getKind();
            // Functions and procedures are marked as non-query and queries as query. Any other
            // kind throws.
            if (kind.isFunc() || kind.isProc())
            {
              isQuery = false;
            }
            else if (kind.isQuery())
            {
              isQuery = true;
            }
            else
              throw Err.errM(kind);
          }

          // A function with no mapping entry has an empty name here, which tokenizes to the single
          // path token "f".
          path = getPath(uFriendlyFuncName, path);
          string ufName = tryGetFunUFName(funRef);
          var leaf = UFTFunNdLeaf.create(funRef, entry.value, ufName, isQuery);
          // The leaf is built for every entry, but it is added to the map only when the privilege
          // check on the function passes.
          if (melvoRo.checkFunction(privilegeGroupOrNull, FunctionRef.create(key)))
            ret = ret.put(FuncMapElem.create(path, key, leaf));
        }
      }

      return ret;
    }

    /// <summary>
    /// SQL gives its entity mapping and XML gives null. Any other mapping kind throws, which also
    /// aborts the full constructor.
    /// </summary>
    private static EntitiesSQLMapping tryGetEntitiesSQLMapping(ODDLSchema oddlSchema)
    {
      Mapping objMapping = oddlSchema.getMapping();
      EntitiesSQLMapping entitiesSqlMapping;
      if (objMapping.isSql())
      {
        entitiesSqlMapping = objMapping.asSql().getEntities();
      }
      else if (objMapping.isXml())
      {
        entitiesSqlMapping = null;
      }
      else
      {
        throw Err.errM(objMapping);
      }

      return entitiesSqlMapping;
    }

    /// <summary>
    /// Same three-way split as tryGetEntitiesSQLMapping, applied to the function part of the
    /// mapping.
    /// </summary>
    private static FunctionMapping tryGetFunctionMapping(ODDLSchema oddlSchema)
    {
      Mapping objMapping = oddlSchema.getMapping();
      FunctionMapping funMap;
      if (objMapping.isSql())
      {
        funMap = objMapping.asSql().getFunctions();
      }
      else if (objMapping.isXml())
      {
        funMap = null;
      }
      else
      {
        throw Err.errM(objMapping);
      }

      return funMap;
    }

    /// <summary>
    /// Builds the full view in two stages: the constructor builds the indexes, and the instance
    /// createMelvoRo assembles the view from them. The user-defined relations and expressions of
    /// ufs are passed on as well.
    /// </summary>
    public static UFSFullView createMelvoRo(ODDLSchema oddlSchema, EntitiesIndex oddlIndex, UFSchema ufs,
      EntityStack stack,
      RSEntityParams @params, RSQueryValueParams vParams, bool retrieving, UFSCompConfig config, bool cropToUFN)
    {
      UFSFullViewBuilderFunc func = new UFSFullViewBuilderFunc(oddlSchema, oddlIndex, ufs, config);
      UFSFullView ufsFullView = func.createMelvoRo(stack, ufs.getUserDefRels(),
        ufs.getExprs(), @params, vParams, retrieving, cropToUFN);
      return ufsFullView;
    }

    /// <summary>
    /// Keys expressions by their entity name. Expressions that fail melvoRo.checkExpr are left out.
    /// Attribute privileges are not applied here but later, in getExprs, through
    /// extractAllowedExprs.
    /// </summary>
    private UFUserDefExprIndex createUserDefExprIdx(UFExprArr exprs)
    {
      UFUserDefExprIndex ret = UFUserDefExprIndex.EMPTY;
      for (int i = 0, cnt = exprs.size(); i < cnt; i++)
      {
        UFExpr expr = exprs.get(i);
        string exprName = ufnIntf.tryGetAttrUFName(this.ufn, expr.getEntity(), expr.getAttr());
        string key = expr.getEntity().getEntityName();
        if (melvoRo.checkExpr(privilegeGroupOrNull, expr, UFNFactory.createUFExprs()))
        {
          // The unchecked getter is used so the list being built keeps every expression that
          // passed checkExpr; display filtering happens at read time.
          UFExprNds arr = getExprsNoCheck(ret, key).add(
            UFExprNd.create(expr, expr.getAttr(),
              tryGetParentFolder(expr.getEntity(), expr.getAttr().getKey()), exprName));
          ret = ret.put(UFUserDefExprIndexElem.create(key, arr));
        }
      }

      return ret;
    }

    private PrivilegeGroup tryGetGroup(UFSchema ufs)
    {
      SchemaPrivileges privileges = ufs.tryGetPrivileges();
      return ufnIntf.tryGetGroup(privileges);
    }

    /// <summary>
    /// A relation that passes checkAccess is indexed twice: under its source entity as forward and
    /// under its target as backward. For example, Customer to Order appears under Customer forward
    /// and under Order backward.
    /// </summary>
    private UFUserDefLinkIndex createUserDefLinkIdx(UFUserDefRelArray userDefRels,
      PrivilegeGroup privilegeGroupOrNull, UFNIntf ufnIntf)
    {
      UFUserDefLinkIndex ret = UFUserDefLinkIndex.EMPTY;
      for (int i = 0, cnt = userDefRels.size(); i < cnt; i++)
      {
        UFUserDefRel userDefRel = userDefRels.get(i);
        Relationship rel = userDefRel.getRel().getRel();
        if (checkAccess(userDefRel.getRel(), privilegeGroupOrNull, ufnIntf))
        {
          ret = updateIndex(ret, rel.getEntFrom(), userDefRel, true);
          ret = updateIndex(ret, rel.getEntTo(), userDefRel, false);
        }
      }

      return ret;
    }

    /// <summary>
    /// Every equality condition must pass: col1 is checked against the source entity and col2
    /// against the target. The first failure returns false, and a relation with no conditions
    /// passes.
    /// </summary>
    private bool checkAccess(UserDefRel rel, PrivilegeGroup privilegeGroupOrNull, UFNIntf ufnIntf)
    {
      EntityRef entFrom = rel.getRel().getEntFrom();
      EntityRef entTo = rel.getRel().getEntTo();
      EqConds conds = rel.getEqConds();
      for (int i = 0; i < conds.size(); i++)
      {
        EqCond cond = conds.get(i);
        bool val = checkAttr(cond.getCol1(), entFrom, privilegeGroupOrNull);
        if (!val)
          return false;
        val = checkAttr(cond.getCol2(), entTo, privilegeGroupOrNull);
        if (!val)
          return false;
      }

      return true;
    }

    private bool checkAttr(AttrRef attr, EntityRef entRef, PrivilegeGroup privilegeGroupOrNull)
    {
      return melvoRo.checkAttrWithoutUFOnlyAndPropertiesCheck(privilegeGroupOrNull, entRef, attr);
    }

    /// <summary>
    /// Reads the entity's current links without the display filter, appends the new one, and puts
    /// the list back under the entity name.
    /// </summary>
    private UFUserDefLinkIndex updateIndex(UFUserDefLinkIndex index, EntityRef entityRef, UFUserDefRel userDefRel,
      bool isForward)
    {
      String entityName = entityRef.getEntityName();
      UFTUserLinkNds links = getLinksNoCheck(index, entityName);
      links = links.add(UFTUserLinkNd.create(userDefRel, isForward));
      return index.put(UFUserDefLinkIndexElem.create(entityName, links));
    }

    /// <summary>
    /// Read-time view of the link index. It applies the display and function filters that were
    /// skipped while the index was built.
    /// </summary>
    private UFTUserLinkNds getLinks(UFUserDefLinkIndex index, string entityName)
    {
      UFUserDefLinkIndexElem elem = index.tryGet(entityName);
      if (elem == null)
      {
        return UFTUserLinkNds.EMPTY;
      }

      return extractAllowedLinks(elem.getVal());
    }

    private UFTUserLinkNds getLinksNoCheck(UFUserDefLinkIndex index, string entityName)
    {
      UFUserDefLinkIndexElem elem = index.tryGet(entityName);
      if (elem == null)
      {
        return UFTUserLinkNds.EMPTY;
      }

      return elem.getVal();
    }

    /// <summary>
    /// Keeps a link only when melvoRo allows its relation in that direction and its far end is not
    /// a function.
    /// </summary>
    private UFTUserLinkNds extractAllowedLinks(UFTUserLinkNds links)
    {
      var result = UFTUserLinkNds.EMPTY;

      for (int i = 0; i < links.size(); i++)
      {
        var link = links.get(i);
        if (melvoRo.canDisplayUserRel(link.getRel().getIdent(), link.getForward()) && !isToFuncRel(link))
          result = result.add(link);
      }

      return result;
    }

    /// <summary>
    /// The far end depends on direction: the target for a forward link, the source for a backward
    /// one.
    /// </summary>
    private bool isToFuncRel(UFTUserLinkNd link)
    {
      bool isToFunc;
      if (link.getForward())
      {
        isToFunc = isFuncKey(link.getRel().getRel().getRel().getEntTo().getEntityName());
      }
      else
      {
        isToFunc = isFuncKey(link.getRel().getRel().getRel().getEntFrom().getEntityName());
      }

      return isToFunc;
    }

    private UFExprNds getExprs(UFUserDefExprIndex index, string key)
    {
      UFUserDefExprIndexElem elem = index.tryGet(key);
      return elem == null ? UFExprNds.EMPTY : extractAllowedExprs(elem.getVal());
    }

    private UFExprNds getExprsNoCheck(UFUserDefExprIndex index, string key)
    {
      UFUserDefExprIndexElem elem = index.tryGet(key);
      return elem == null ? UFExprNds.EMPTY : elem.getVal();
    }

    /// <summary>
    /// Keeps an expression only when its entity and attribute pass melvoRo.checkAttr.
    /// </summary>
    private UFExprNds extractAllowedExprs(UFExprNds exprs)
    {
      UFExprNds nds = UFExprNds.EMPTY;
      for (int i = 0; i < exprs.size(); i++)
      {
        UFExprNd expr = exprs.get(i);
        UFExpr ufExpr = expr.getExpr();
        if (melvoRo.checkAttr(privilegeGroupOrNull, ufExpr.getEntity(), ufExpr.getAttr()))
        {
          nds = nds.add(expr);
        }
      }

      return nds;
    }

    /// <summary>
    /// Creates the view with empty entity and procedure-entity collections, then fills both in
    /// updateEntitiesNds. The function map and user-defined relations are set up front. These
    /// relations are not privilege-filtered, unlike those in userDefLinkIdx.
    /// </summary>
    private UFSFullView createMelvoRo(
      EntityStack stack,
      UFUserDefRelArray userDefRels,
      UFExprs exprs,
      RSEntityParams @params, RSQueryValueParams vParams, bool retrieving, bool cropToUFN)
    {
      UFTCtx ctx = getContext(stack);
      UFTParams uftParams = getParams(@params, vParams);
      var emptyUfEnts = UFTEntityNds.EMPTY;

      UFSFullView result = UFSFullView.create(ctx, uftParams, emptyUfEnts, emptyUfEnts, this.funcMap,
        createUFTUserDefRels(userDefRels), retrieving, createMelvoRoEmptyInfo());

      UFSFullView ret1 = updateEntitiesNds(result, cropToUFN);

      return ret1;
    }

    /// <summary>
    /// The cases are checked in order: when melvoRo.showOther() is false, the result is only-UFN,
    /// whatever the schema holds. The empty-schema case is tested only after that.
    /// </summary>
    private MelvoRoEmptyInfo createMelvoRoEmptyInfo()
    {
      MelvoRoEmptyInfo info;
      if (!melvoRo.showOther())
      {
        info = MelvoRoEmptyInfo.createOnlyUFN();
      }
      else if (isSchemaEmptyAndUFNNotEmpty())
      {
        info = MelvoRoEmptyInfo.createUfnAndEmptySchema();
      }
      else
      {
        info = MelvoRoEmptyInfo.createNone();
      }

      return info;
    }

    /// <summary>
    /// True when the ER schema has zero entities and zero functions but at least one user-friendly
    /// attribute, entity or function name. For example, 0 entities, 0 functions and 2 attribute
    /// names give true.
    /// </summary>
    private bool isSchemaEmptyAndUFNNotEmpty()
    {
      var ret = 0 == er.getEntities().size() && 0 == er.getFunctions().size()
                                             && (0 < ufn.getAttr().getArr().size()
                                                 || 0 < ufn.getEnt().getArr().size()
                                                 || 0 < ufn.getFun().getArr().size())
          ? 1
          : 0;
      return ret != 0;
    }

    /// <summary>
    /// Wraps every user-defined relation with the user-friendly names of both ends and of its
    /// condition columns. Those names may be null when none is defined.
    /// </summary>
    private UFTUserDefRelArray createUFTUserDefRels(UFUserDefRelArray userDefRels)
    {
      var ret = UFTUserDefRelArray.EMPTY;
      for (int i = 0, cnt = userDefRels.size(); i < cnt; i++)
      {
        UFUserDefRel userDefRel = userDefRels.get(i);
        Relationship rel = userDefRel.getRel().getRel();
        EqConds conds = userDefRel.getRel().getEqConds();
        EntityRef entFrom = rel.getEntFrom();
        EntityRef entTo = rel.getEntTo();
        ret = ret.add(UFTUserDefRel.create(userDefRel, tryGetEntityUfn(entFrom), tryGetEntityUfn(entTo),
          getCondsUFNames(entFrom, entTo, conds)));
      }

      return ret;
    }

    /// <summary>
    /// col1 is named in the context of the source entity and col2 in the context of the target,
    /// matching how checkAccess pairs them.
    /// </summary>
    private EqCondsUFNames getCondsUFNames(EntityRef entFrom, EntityRef entTo, EqConds conds)
    {
      EqCondsUFNames ret = EqCondsUFNames.EMPTY;
      for (int i = 0, cnt = conds.size(); i < cnt; i++)
      {
        EqCond cond = conds.get(i);
        string col1 = tryGetAttrUFName(entFrom, cond.getCol1());
        string col2 = tryGetAttrUFName(entTo, cond.getCol2());
        ret = ret.add(EqCondsUFName.create(col1, col2));
      }

      return ret;
    }

    private UFTParams getParams(RSEntityParams @params, RSQueryValueParams valueParams)
    {
      UFTParams ret = UFTParams.create(createEntityParams(@params),
        createValueParams(valueParams));
      return ret;
    }

    /// <summary>
    /// A null entry throws. Each parameter becomes a selectable value with its simple type and list
    /// flag, and its kind is a parameter named after its key.
    /// </summary>
    private UFTValueParamNds createValueParams(RSQueryValueParams valueParams)
    {
      var ret = UFTValueParamNds.EMPTY;
      RSQueryValueParams.Entry[] ents = valueParams.getAll();
      foreach (RSQueryValueParams.Entry entry in ents)
      {
        if (entry == null)
          throw Err.err();

        string paramName = entry.key;
        ParamDataType dataType = entry.value;
        ret = ret.add(UFTValueParamNd.create(paramName,
          SelValue.create(dataType.getSimpleType(), dataType.getList(), SelEntityKind.createParam(paramName))));
      }

      return ret;
    }

    /// <summary>
    /// A null entry throws. Parameters whose entity fails the privilege check are dropped.
    /// </summary>
    private UFTParamNds createEntityParams(RSEntityParams @params)
    {
      var ret = UFTParamNds.EMPTY;
      RSEntityParams.Entry[] ents = @params.getAll();

      foreach (RSEntityParams.Entry entry in ents)
      {
        if (entry == null)
          throw Err.err();

        string name = entry.key;
        RSEntityParam param = entry.value;
        EntityRef entRef = param.getRef();

        if (melvoRo.checkEntityWithoutUFOnlyAndPropertiesCheck(privilegeGroupOrNull, entRef))
        {
          ret = ret.add(UFTParamNd.create(name, param.getTitle(), entRef.getEntityName()));
        }
      }

      return ret;
    }

    /// <summary>
    /// Adds one context group per environment stack item, in stack order.
    /// </summary>
    private UFTCtx getContext(EntityStack stack)
    {
      UFTCtx ret = UFTCtx.EMPTY;
      EnvStack envStack = stack.getEnvStack();
      for (int i = 0, cnt = envStack.size(); i < cnt; i++)
      {
        EnvStackItem item = envStack.get(i);
        ret = ret.add(getContext(getItems(item), item.getIdent(), item.tryGetGroup()));
      }

      return ret;
    }

    /// <summary>
    /// Puts the item's main entry at index 0, ahead of its other items, so it gets position 0 in
    /// getUFTCtxElem.
    /// </summary>
    private EnvItems getItems(EnvStackItem item)
    {
      return item.getItems().insert(0, item.getItem());
    }

    /// <summary>
    /// Each element records its position in items. Without a group environment the group info is
    /// no-group; otherwise it carries details for the group's entity.
    /// </summary>
    private UFTCtxElems getContext(EnvItems items, EnvIdent ident, GroupEnv groupEnvOrNull)
    {
      UFTCtxElemArray arr = UFTCtxElemArray.EMPTY;
      for (int i = 0, cnt = items.size(); i < cnt; i++)
      {
        arr = arr.add(getUFTCtxElem(items.get(i), ident, i));
      }

      GroupInfo info = GroupInfo.createNogroup();
      if (groupEnvOrNull != null)
      {
        info = GroupInfo.createGroup(getEntityOption(groupEnvOrNull.getEntity()));
      }

      return UFTCtxElems.create(getString(ident), info, arr);
    }

    /// <summary>
    /// A null oddl gives false. For SQL, a missing key or entry gives false, a table name, query or
    /// union entity gives false, and a filter entity gives true; any other table kind throws. A
    /// mapping that is neither SQL nor XML throws.
    /// </summary>
    public virtual bool isEntWithFilter(string key)
    {
      var oddl = oddlOrNull;
      if (oddl == null) return false;

      var mapping = oddl.getMapping();
      if (mapping.isSql())
      {
        var entities = mapping.asSql().getEntities();
        if (!entities.hasKey(key)) return false;
        var entry = entities.tryGetEntry(key);
        if (entry == null) return false;
        var sqlTableDef = entry.value.getSqlTable();
        if (sqlTableDef.isSqlTableName() || sqlTableDef.isSqlQuery() || sqlTableDef.isUnionEnt())
          return false;

        if (sqlTableDef.isEntWithFilter()) return true;
        throw Err.errM(sqlTableDef);
      }
      else if (mapping.isXml())
      {
        var entities = mapping.asXml().getEntities();
        if (!entities.hasKey(key)) return false;
        var table = entities.tryGet(key);
        if (table == null) return false;
        // The entity has filter when the filter is defined.
        return table.tryGetFilter() != null;
      }

      throw Err.errM(mapping);
    }

    /// <summary>
    /// Reads only the SQL entity mapping, so for an XML mapping, the lighter constructor or an
    /// unmapped key it returns false.
    /// </summary>
    bool isUserQuery(string key)
    {
      EntitiesSQLMapping entSqlMapping = entSqlMappingOrNull;
      if (entSqlMapping == null)
        return false;
      if (!entSqlMapping.hasKey(key))
        return false;
      var entry = entSqlMapping.tryGetEntry(key);
      if (entry == null)
        return false;

      return isUserQuery(entry.value.getSqlTable());
    }

    /// <summary>
    /// Only an SQL query table counts. The other three known kinds give false and an unknown kind
    /// throws.
    /// </summary>
    bool isUserQuery(SQLTableDef sqlTableDef)
    {
      if (sqlTableDef.isSqlTableName() || sqlTableDef.isEntWithFilter() || sqlTableDef.isUnionEnt())
        return false;
      if (sqlTableDef.isSqlQuery())
        return true;
      throw Err.errM(sqlTableDef);
    }

    bool isUnionEnt(string key)
    {
      EntitiesSQLMapping entSqlMapping = entSqlMappingOrNull;
      if (entSqlMapping == null)
        return false;
      if (!entSqlMapping.hasKey(key))
        return false;
      var entry = entSqlMapping.tryGetEntry(key);
      if (entry == null)
        return false;

      return isUnionEnt(entry.value.getSqlTable());
    }

    /// <summary>
    /// Only a union entity counts. The other three known kinds give false and an unknown kind
    /// throws.
    /// </summary>
    bool isUnionEnt(SQLTableDef sqlTableDef)
    {
      if (sqlTableDef.isSqlTableName() || sqlTableDef.isSqlQuery() || sqlTableDef.isEntWithFilter())
        return false;
      if (sqlTableDef.isUnionEnt())
        return true;
      throw Err.errM(sqlTableDef);
    }

    /// <summary>
    /// Walks every ER entity; a null entry throws and entities failing checkEntity are skipped.
    /// Return entities go into the procedure collection with all three table flags false. The rest
    /// go into the main collection with flags from the mapping. UFN-only entities and attributes
    /// are then added, to the main collection only.
    /// </summary>
    private UFSFullView updateEntitiesNds(UFSFullView fv, bool cropToUFN)
    {
      var arr = er.getEntities().getAll();
      var ret = fv.getEnts();
      var entProcs = fv.getProcEnts();
      for (int i = 0, cnt = arr.Length; i < cnt; i++)
      {
        var entries = arr[i];
        if (entries == null) throw Err.err();

        var ent = entries.value;
        var key = entries.key;
        EntityRef entRef = EntityRef.create(key);
        if (melvoRo.checkEntity(privilegeGroupOrNull, entRef))
        {
          if (ent.getIsReturnEntity())
          {
            var uftent = createUFTEntityNd(ent, key, false, false, false, cropToUFN);
            entProcs = entProcs.put(UFTEntityNdsElem.create(key, uftent));
          }
          else
          {
            var uftent = createUFTEntityNd(ent, key, isUserQuery(key), isEntWithFilter(key), isUnionEnt(key), cropToUFN);
            ret = ret.put(UFTEntityNdsElem.create(key, uftent));
          }
        }
      }

      ret = addUFNOnlyEnts(ret, er.getEntities(), this.ufn, userDefExprIndex, privilegeGroupOrNull);

      return fv.setEnts(ret).setProcEnts(entProcs);
    }

    /// <summary>
    /// Entities are added before attributes. That way a UFN-only entity gets its user-friendly
    /// name, and the attribute pass then finds it and appends to it, instead of creating a node
    /// named by the entity key.
    /// </summary>
    private UFTEntityNds addUFNOnlyEnts(UFTEntityNds ents, EntityDefs entities, UFNames ufn,
      UFUserDefExprIndex userDefExprIndex, PrivilegeGroup privilegeGroupOrNull)
    {
      UFEntityArray arr = ufn.getEnt().getArr();
      ents = doAddUFNOnlyEnts(ents, entities, arr, privilegeGroupOrNull);
      ents = doAddUFNOnlyAttrs(ents, entities, ufn.getAttr().getArr(), userDefExprIndex, privilegeGroupOrNull);
      return ents;
    }

    /// <summary>
    /// A name is skipped when its entity exists in the schema and either has the attribute or has a
    /// user-defined expression for it. It is also skipped when melvoRo.checkAttr fails. Otherwise a
    /// UFN-only field with the unknown type is appended to the existing entity node, or to a new
    /// UFN-only node.
    /// </summary>
    private UFTEntityNds doAddUFNOnlyAttrs(UFTEntityNds ents, EntityDefs entities, UFAttrNameArray arr,
      UFUserDefExprIndex userDefExprIndex, PrivilegeGroup privilegeGroupOrNull)
    {
      for (int i = 0, cnt = arr.size(); i < cnt; i++)
      {
        UFAttrName name = arr.get(i);
        string entName = name.getEnt().getEntityName();
        Entity ent = entities.tryGet(entName);
        AttrRef attr = name.getAttr();
        if (ent != null && (ent.getAttr().hasKey(attr.getKey()) || hasUFExpr(userDefExprIndex, entName, attr)))
        {
          continue;
        }

        if (!melvoRo.checkAttr(privilegeGroupOrNull, name.getEnt(), name.getAttr()))
        {
          continue;
        }

        UFTEntityNdsElem ufTEntityNds = ents.tryGet(entName);
        UFTEntityNd nd;
        if (ufTEntityNds != null)
        {
          nd = ufTEntityNds.getVal();
        }
        else
        {
          nd = createUFNOnlyEnt(name.getEnt(), entName);
        }

        nd = addField(nd,
          UFTFieldNd.create(name.getAttr(), name.getName(), UNKNOWN_FIELD_TYPE, true,
            tryGetParentFolder(name.getEnt(), name.getAttr().getKey())));
        ents = ents.put(UFTEntityNdsElem.create(entName, nd));
      }

      return ents;
    }

    /// <summary>
    /// Returns null when the attribute is not a child of any folder.
    /// </summary>
    private UFFolder tryGetParentFolder(EntityRef ent, string attr)
    {
      var key = createKey(ent, attr);
      var res = parentFolderIdx.tryGet(key);
      return res != null ? res.getVal() : null;
    }

    private string createKey(EntityRef ent, string attr)
    {
      return ent.getEntityName() + KEY_SEPARATOR + attr;
    }

    /// <summary>
    /// Linear scan of the entity's expressions in the unfiltered index. It matches the attribute
    /// with eq.
    /// </summary>
    private bool hasUFExpr(UFUserDefExprIndex userDefExprIndex, string entKey, AttrRef attrRef)
    {
      UFUserDefExprIndexElem exprIndexElem = userDefExprIndex.tryGet(entKey);
      if (exprIndexElem == null)
        return false;

      UFExprNds arr = exprIndexElem.getVal();
      for (int i = 0, cnt = arr.size(); i < cnt; i++)
      {
        UFExprNd exprNd = arr.get(i);
        var currentAttr = exprNd.getExpr().getAttr();
        if (currentAttr.eq(attrRef))
          return true;
      }

      return false;
    }

    private UFTEntityNd addField(UFTEntityNd uftEnt, UFTFieldNd nd)
    {
      return uftEnt.setFields(uftEnt.getFields().add(nd));
    }

    /// <summary>
    /// An entity is skipped when the schema defines it, even if that entity failed the privilege
    /// check. It is also skipped when it is already present or fails checkEntity. Otherwise a node
    /// with no fields, links, expressions or folders is added under its user-friendly name.
    /// </summary>
    private UFTEntityNds doAddUFNOnlyEnts(UFTEntityNds ents, EntityDefs entities, UFEntityArray arr,
      PrivilegeGroup privilegeGroupOrNull)
    {
      for (int i = 0, cnt = arr.size(); i < cnt; i++)
      {
        UFEntityName entity = arr.get(i);
        var entRef = entity.getEnt();
        var key = entRef.getEntityName();
        if (entities.hasKey(key) || ents.hasKey(key))
          continue;

        if (!melvoRo.checkEntity(privilegeGroupOrNull, entRef))
          continue;

        var ufName = entity.getName();

        ents = ents.put(UFTEntityNdsElem.create(key, createUFNOnlyEnt(entRef, ufName)));
      }

      return ents;
    }

    private UFTEntityNd createUFNOnlyEnt(EntityRef entRef, string ufName)
    {
      // The final flag is true here, whereas createUFTEntityNd passes false.
      var ret = UFTEntityNd.create(entRef, ufName, UFTFieldNds.EMPTY, UFTLinkNds.EMPTY, UFTUserLinkNds.EMPTY,
        UFExprNds.EMPTY, UFTFolderNds.EMPTY,
        false, false, false, true);
      return ret;
    }

    /// <summary>
    /// When cropToUFN is set, fields and links without a user-friendly name are dropped, and
    /// folders are kept only if they have a child displayable in user mode. User-defined links and
    /// expressions are not cropped.
    /// </summary>
    private UFTEntityNd createUFTEntityNd(Entity ent, string name, bool isUserDefTable, bool isFilterEntTable,
      bool isUnionTable, bool cropToUFN)
    {
      var entRef = EntityRef.create(name);
      var ufName = tryGetEntityUfn(entRef);
      var fields = getFields(entRef, ent.getAttr(), cropToUFN);
      var userDefLinks = getUserDefLinks(name);
      var links = getLinks(name, cropToUFN);
      var exprs = getUserDefExprs(name);
      var folders = !cropToUFN ? getFolders(name) : getNotEmptyFolders(name);

      UFTEntityNd ret = UFTEntityNd.create(entRef, ufName, fields, links, userDefLinks, exprs, folders, isUserDefTable,
        isFilterEntTable, isUnionTable, false);
      return ret;
    }

    private UFTFolderNds getNotEmptyFolders(string name)
    {
      var folders = getFolders(name);
      var nonEmptyFolders = UFTFolderNds.EMPTY;

      for (int i = 0; i < folders.size(); i++)
      {
        var folder = folders.get(i);
        if (melvoRo.hasChildDisplayableInUserMode(privilegeGroupOrNull, folder, this.ufn))
          nonEmptyFolders = nonEmptyFolders.add(folder);
      }

      return nonEmptyFolders;
    }

    private UFTFolderNds getFolders(string name)
    {
      return getFolders(folderIdx, name);
    }

    private UFExprNds getUserDefExprs(string name)
    {
      return getExprs(userDefExprIndex, name);
    }

    private UFTUserLinkNds getUserDefLinks(string name)
    {
      return getLinks(userDefLinkIdx, name);
    }

    /// <summary>
    /// An entity missing from oddlIndex has no schema links. Otherwise outgoing relationships are
    /// added as forward links and incoming ones as backward links.
    /// </summary>
    private UFTLinkNds getLinks(string entRef, bool cropToUFN)
    {
      UFTLinkNds ret = UFTLinkNds.EMPTY;
      EntityIndex index = oddlIndex.tryGet(entRef);
      if (index == null)
        return ret;

      RelationshipDefs rels = er.getRels();
      ret = addLinks(entRef, ret, rels, index.getFromRels(), true, cropToUFN);
      ret = addLinks(entRef, ret, rels, index.getToRels(), false, cropToUFN);

      return ret;
    }

    /// <summary>
    /// A relationship name not found in the ER schema is skipped. A link must pass checkLink,
    /// survive cropping and be displayable in its direction.
    /// </summary>
    private UFTLinkNds addLinks(string entRef, UFTLinkNds ret, RelationshipDefs rels, RelRefs relRefs, bool forward,
      bool cropToUFN)
    {
      for (int i = 0, cnt = relRefs.size(); i < cnt; i++)
      {
        RelRef relRef = relRefs.get(i);
        Relationship rel = rels.tryGet(relRef.getRelName());
        if (rel != null && checkLink(forward, rel))
        {
          var ufName = tryGetLinkUFName(relRef, forward);
          if (!isToCrop(ufName, cropToUFN) && melvoRo.canDisplayRel(relRef.getRelName(), forward))
          {
            ret = ret.add(UFTLinkNd.create(relRef, rel, forward, ufName));
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// Checks the far end: the target for forward, the source for backward. A function key or a
    /// failed entity check excludes the link.
    /// </summary>
    private bool checkLink(bool forward, Relationship rel)
    {
      EntityRef ent = forward ? rel.getEntTo() : rel.getEntFrom();
      return !isFuncKey(ent.getEntityName()) && melvoRo.checkEntity(privilegeGroupOrNull, ent);
    }

    /// <summary>
    /// A null entry throws. A field is kept when it is not cropped and melvoRo.checkAttr passes,
    /// and it is marked as a schema field, not UFN-only.
    /// </summary>
    private UFTFieldNds getFields(EntityRef entRef, RecAttrType attr, bool cropToUFN)
    {
      UFTFieldNds ret = UFTFieldNds.EMPTY;
      RecAttrType.Entry[] arr = attr.getAll();
      for (int i = 0, cnt = arr.Length; i < cnt; i++)
      {
        RecAttrType.Entry entry = arr[i];
        if (entry == null)
          throw Err.err();

        AttrRef attrRef = AttrRef.create(entry.key);
        RFldType attrType = entry.value;
        string attrUFName = tryGetAttrUFName(entRef, attrRef);
        if (!isToCrop(attrUFName, cropToUFN) && melvoRo.checkAttr(privilegeGroupOrNull, entRef, attrRef))
        {
          ret = ret.add(
            UFTFieldNd.create(attrRef, attrUFName, attrType, false, tryGetParentFolder(entRef, entry.key)));
        }
      }

      return ret;
    }

    /// <summary>
    /// May return null when no user-friendly name is defined; isToCrop relies on that null.
    /// </summary>
    private string tryGetAttrUFName(EntityRef entRef, AttrRef attrRef)
    {
      return ufnIntf.tryGetAttrUFName(this.ufn, entRef, attrRef);
    }

    private string tryGetEntityUfn(EntityRef entRef)
    {
      return ufnIntf.tryGetEntityUFName(this.ufn, entRef);
    }

    private string tryGetFunUFName(FunctionRef funRef)
    {
      return ufnIntf.tryGetFunUFName(this.ufn, funRef);
    }

    private string tryGetLinkUFName(RelRef relRef, bool forward)
    {
      return ufnIntf.tryGetLinkUFName(this.ufn, relRef, forward);
    }

    /// <summary>
    /// getString runs before the kind is checked, so an identifier that is neither known nor
    /// unknown throws even for entity items. A name present among the ER functions becomes a
    /// function element, and an unresolved entity becomes an unknown-entity element.
    /// </summary>
    private UFTCtxElem getUFTCtxElem(EnvItem item, EnvIdent envIdent, int itemIx)
    {
      var val = getString(envIdent);
      if (item.isEntity())
      {
        var entOpt = item.asEntity();
        var entName = tryGetEntityName(entOpt);
        if (entName == null) return UFTCtxElem.create(itemIx, UFTCtxElemKind.createUnknownEntity());
        if (!isFuncKey(entName))
          return UFTCtxElem.create(itemIx, UFTCtxElemKind.createEntity(entName));
        else
          return UFTCtxElem.create(itemIx, UFTCtxElemKind.createFun(entName));
      }
      else if (item.isValue())
      {
        return UFTCtxElem.create(itemIx,
          UFTCtxElemKind.mkValue(SelValue.create(item.asValue().getType(), item.asValue().getIsList(),
            SelEntityKind.mkStack(val, itemIx, false))));
      }

      throw Err.errM(item);
    }

    /// <summary>
    /// Builds the detail node uncropped. An unknown option or an entity not in the ER schema gives
    /// DetailsInfo with null and false.
    /// </summary>
    private DetailsInfo getEntityOption(EntityRefOption detailType)
    {
      var entityName = tryAsEntityName(detailType);
      var ret = (entityName != null ? tryGetEntityNd(entityName, false) : null);
      return ret != null ? DetailsInfo.create(ret, true) : DetailsInfo.create(null, false);
    }

    /// <summary>
    /// An entity option gives its name and an unknown option gives null. Any other kind throws.
    /// </summary>
    private string tryAsEntityName(EntityRefOption detailType)
    {
      if (detailType.isEntity())
      {
        return detailType.asEntity().getEntityName();
      }
      else if (detailType.isUnknown())
      {
        return null;
      }
      else throw Err.errM(detailType);
    }

    private string tryGetEntityName(EntityRefOption entOpt)
    {
      var entOrNull = EntityRefHelpers.tryGetEntity(entOpt);
      if (entOrNull == null) return null;
      return entOrNull.getEntityName();
    }

    /// <summary>
    /// An unknown identifier is shown as the literal "#UNKNOWN#".
    /// </summary>
    private static string getString(EnvIdent ident)
    {
      if (ident.isIdent())
      {
        return ident.asIdent();
      }
      else if (ident.isUnknown())
      {
        return "#UNKNOWN#";
      }

      throw Err.errM(ident);
    }

    /// <summary>
    /// Any name defined among the ER functions counts, so entity names that match a function key
    /// are treated as functions in links and context.
    /// </summary>
    private bool isFuncKey(string key)
    {
      var tryGet = er.getFunctions().tryGet(key);
      return tryGet != null;
    }

    /// <summary>
    /// Uses the lighter constructor, so the node's user-query, filter and union flags are false.
    /// </summary>
    public static UFTEntityNd tryGetEntityNd(EntitiesIndex oddlIndex, ERSchema er, UFNames ufn, string key,
      PrivilegeGroup privilegeGroupOrNull, bool cropToUFN, MelvoRoIntfFunc melvoRoIntf)
    {
      var obj = new UFSFullViewBuilderFunc(oddlIndex, er, ufn, privilegeGroupOrNull, melvoRoIntf);
      return obj.tryGetEntityNd(key, cropToUFN);
    }

    /// <summary>
    /// Null when the key is not an ER entity. Unlike updateEntitiesNds, no entity-level checkEntity
    /// call is made, but fields, links and expressions are still filtered.
    /// </summary>
    private UFTEntityNd tryGetEntityNd(string key, bool cropToUFN)
    {
      var entry = er.getEntities().tryGetEntry(key);
      if (entry == null) return null;
      var ent = entry.value;
      return createUFTEntityNd(ent, key, false, false, false, cropToUFN);
    }

    /// <summary>
    /// True only when cropping is on and no user-friendly name exists. With a name or with cropping
    /// off, the item is kept.
    /// </summary>
    static bool isToCrop(String ufNameOrNull, bool cropToUFN)
    {
      var o = (cropToUFN && ufNameOrNull == null) ? 1 : 0;
      return o != 0;
    }
  }
}
