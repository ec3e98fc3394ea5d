/*
 * Works out how prompt parameters depend on each other by collecting the parameter keys referenced
 * by each prompt's display condition, read-only condition, type settings and defaults. getAllDeps
 * gives the direct keys for one prompt through getDeps and the per-kind helpers. These helpers ask
 * the ODL library for the keys in each expression and merge the results with concat.
 * getFullDepsFromThis inverts these edges, so that each key maps to the prompts that reference it.
 * It then runs a depth-first search to gather every prompt reached from a starting key, directly
 * or through a chain. Maps and key sets are passed through the calls as returned values and
 * reassigned after each put.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{

    
public class PromptingDependenciesFunc
{

    
  /// <summary>
  /// Degree a ParamDeg gets when getDeg first creates it; in the search it means not yet visited.
  /// </summary>
  private const  int INIT_DEG = 0;

    
  /// <summary>
  /// Degree that searchDeps stores to mark a key as visited, which keeps the key from being
  /// expanded twice and ends cycles.
  /// </summary>
  private const  int VISITED = 1;

    
  /// <summary>
  /// Returns the stored entry for name, or a new entry with degree INIT_DEG and no dependents when
  /// none is stored. The new entry is not stored, so callers must put it back themselves.
  /// </summary>
  public static  genrap.ui.appLogic.mgrs.prompting.types.ParamDeg getDeg(genrap.ui.appLogic.mgrs.prompting.types.ParamDegs degs,string name) {

    genrap.ui.appLogic.mgrs.prompting.types.ParamDeg deg = degs.tryGet(name);
    if (deg == null) {
      /*if deg*/
      
      return genrap.ui.appLogic.mgrs.prompting.types.ParamDeg.create(name,genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.INIT_DEG,genrap.odl.intf.types.query.ParamKeys.EMPTY);
    }
     else  {
      
      return deg;
    }
  }

    
  /// <summary>
  /// Returns paramKey together with every prompt that depends on it, directly or through a chain.
  /// For example, if B's settings reference A and C's reference B, the map holds A→{B} and B→{C}.
  /// The search from A adds B, then from B adds C, and C has no entry, so the result holds B, C and
  /// A.
  /// </summary>
  public static  genrap.odl.intf.types.query.ParamKeys getFullDepsFromThis(genrap.reportschema.document.ParameterPrompts promptingSettings,string paramKey) {

    genrap.odl.intf.types.query.ParamKeys ret = genrap.odl.intf.types.query.ParamKeys.EMPTY;

    // The map is rebuilt on every call, so all degrees start at INIT_DEG and no visit marks remain
    // from earlier calls.
    genrap.ui.appLogic.mgrs.prompting.types.ParamDegs degs = initDegsFromThis(promptingSettings);

    // paramKey is added after the search, so it is present even when nothing depends on it and the
    // search returned an empty set.
    return genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.searchDeps(ret,degs,paramKey).getDeps().put(genrap.odl.intf.types.query.ParamKey.create(paramKey));
  }

    
  /// <summary>
  /// Records reverse edges: for each key in depends, name is added to that key's dependents, and
  /// the key's entry is created if needed. Degrees are left unchanged.
  /// </summary>
  private static  genrap.ui.appLogic.mgrs.prompting.types.ParamDegs updateDependencies(genrap.ui.appLogic.mgrs.prompting.types.ParamDegs degs,string name,genrap.odl.intf.types.query.ParamKeys depends) {

    genrap.odl.intf.types.query.ParamKey key = genrap.odl.intf.types.query.ParamKey.create(name);

    foreach (genrap.odl.intf.types.query.ParamKey depKey in depends.getAll()) {
      ocean.common.Err.errN(depKey);
      genrap.ui.appLogic.mgrs.prompting.types.ParamDeg deg = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.getDeg(degs,depKey.getKey());
      deg = deg.setDeps(deg.getDeps().put(key));
      degs = degs.put(deg);
    }

    return degs;
  }

    
  /// <summary>
  /// Depth-first search over the dependents map. The collected keys and the map with its visit
  /// marks are returned together. Marks made inside one branch therefore stop later branches from
  /// revisiting the same key.
  /// </summary>
  private static  genrap.ui.appLogic.mgrs.prompting.types.ParamDepsRes searchDeps(genrap.odl.intf.types.query.ParamKeys ret,genrap.ui.appLogic.mgrs.prompting.types.ParamDegs degs,string paramKey) {

    genrap.ui.appLogic.mgrs.prompting.types.ParamDeg deg = degs.tryGet(paramKey);
    // A key with no entry has no dependents. A key already marked VISITED was expanded before,
    // which also ends a cycle such as A→B→A.
    if (deg == null || deg.getDeg() == 1) {
      /*if deg*/
      
      return genrap.ui.appLogic.mgrs.prompting.types.ParamDepsRes.create(ret,degs);
    }
     else  {
      
      // The key is marked before its dependents are visited, so a recursion that leads back to it
      // stops at once.
      degs = degs.put(deg.setDeg(genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.VISITED));
      foreach (genrap.odl.intf.types.query.ParamKey depKey in deg.getDeps().getAll()) {
        ocean.common.Err.errN(depKey);
        ret = ret.put(depKey);
        // The returned map replaces degs so that later siblings see the marks made in this branch.
        genrap.ui.appLogic.mgrs.prompting.types.ParamDepsRes res = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.searchDeps(ret,degs,depKey.getKey());
        ret = res.getDeps();
        degs = res.getDeg();
      }

      return genrap.ui.appLogic.mgrs.prompting.types.ParamDepsRes.create(ret,degs);
    }
  }

    
  /// <summary>
  /// Builds the dependents map for all prompts; only keys that some prompt references get an entry.
  /// </summary>
  private static  genrap.ui.appLogic.mgrs.prompting.types.ParamDegs initDegsFromThis(genrap.reportschema.document.ParameterPrompts promptingSettings) {

    genrap.ui.appLogic.mgrs.prompting.types.ParamDegs degs = genrap.ui.appLogic.mgrs.prompting.types.ParamDegs.EMPTY;
    genrap.reportschema.document.ParamPrompt[] prompts = promptingSettings.getAll();
    for (int i=0;(i < prompts.Length);i++) {
      genrap.reportschema.document.ParamPrompt prompt = prompts[i];
      ocean.common.Err.errN(prompt);
      degs = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.updateDependencies(degs,prompt.getName(),genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.getAllDeps(prompt));
    };

    return degs;
  }

    
  public static  genrap.odl.intf.types.query.ParamKeys getAllDeps(genrap.reportschema.document.ParamPrompt paramPrompt) {

    genrap.odl.intf.types.query.RSQueryParamKeys deps = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.getDeps(paramPrompt);

    // Merges the entity and value keys into one set of the keys this prompt references.
    return genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(deps.getEntity(),deps.getValue());
  }

    
  /// <summary>
  /// Starts from empty entity and value sets and adds the keys of the display condition, then those
  /// of the read-only condition, then those of the type-specific settings.
  /// </summary>
  public static  genrap.odl.intf.types.query.RSQueryParamKeys getDeps(genrap.reportschema.document.ParamPrompt paramPrompt) {

    genrap.odl.intf.types.query.RSQueryParamKeys res = genrap.odl.intf.types.query.RSQueryParamKeys.create(genrap.odl.intf.types.query.ParamKeys.EMPTY,genrap.odl.intf.types.query.ParamKeys.EMPTY);

    res = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.conditionDependsOn(res,paramPrompt.getDisplayCondition());
    res = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.conditionDependsOn(res,paramPrompt.getReadOnly());
    res = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.typeDependsOn(res,paramPrompt.getParamType());

    return res;
  }

    
  /// <summary>
  /// Entity, single-value and value-list prompts are handled; any other type throws.
  /// </summary>
  private static  genrap.odl.intf.types.query.RSQueryParamKeys typeDependsOn(genrap.odl.intf.types.query.RSQueryParamKeys res,genrap.reportschema.document.ParamPromptType paramType) {

    if (paramType.isEntity()) {
      /*is entity*/
      genrap.reportschema.document.EntityParamPrompt prompt = paramType.asEntity();

      return genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.entityDependsOn(res,prompt);
    }
     else if ( paramType.isSingleValue()) {
      /*is single value*/
      genrap.reportschema.document.SingleValueParamPrompt prompt = paramType.asSingleValue();

      return genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.singleDependsOn(res,prompt);
    }
     else if ( paramType.isValueList()) {
      /*is value list*/
      genrap.reportschema.document.ListValueParamPrompt prompt = paramType.asValueList();

      return genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.listDependsOn(res,prompt);
    }
     else  {
      throw ocean.common.Err.errM(paramType);
    }
  }

    
  /// <summary>
  /// The display expression and the display value filter are both optional, and each one present
  /// adds its keys.
  /// </summary>
  private static  genrap.odl.intf.types.query.RSQueryParamKeys entityDependsOn(genrap.odl.intf.types.query.RSQueryParamKeys res,genrap.reportschema.document.EntityParamPrompt prompt) {
    genrap.odl.intf.types.expr.ValueExpr displayExpr = prompt.tryGetDisplayExpr();
    genrap.odl.intf.types.expr.ValueExpr displayValueFilter = prompt.tryGetDisplayValueFilter();
    if (displayExpr != null) {
      /*is get*/
      
      res = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(res,genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.get(displayExpr));
    }
    if (displayValueFilter != null) {
      /*is get*/
      
      res = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(res,genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.get(displayValueFilter));
    }

    return res;
  }

    
  /// <summary>
  /// Adds keys from the optional list of choices and from an expression default. A literal, none or
  /// not-set default adds nothing, and any other default kind throws.
  /// </summary>
  private static  genrap.odl.intf.types.query.RSQueryParamKeys singleDependsOn(genrap.odl.intf.types.query.RSQueryParamKeys ret,genrap.reportschema.document.SingleValueParamPrompt prompt) {

    genrap.reportschema.document.ValueFromList list = prompt.tryGetFromList();
    if (list != null) {
      /*if list*/
      
      ret = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.listDependsOn(ret,list);
    }
    genrap.reportschema.document.SingleValueParamDefault def = prompt.getDefaultValue();
    if (def.isExpr()) {
      /*is fillByExpr*/
      
      ret = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(ret,genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.get(def.asExpr()));
    }
     else if ( (def.isVal() || def.isNone() || def.isNotSet())) {
      
    }
     else  {
      throw ocean.common.Err.errM(def);
    }

    return ret;
  }

    
  /// <summary>
  /// Adds keys from a value default and from an expression default for new fields. Only an editable
  /// input kind is accepted. Any other kind throws after the keys are gathered, so nothing is
  /// returned for such a prompt.
  /// </summary>
  private static  genrap.odl.intf.types.query.RSQueryParamKeys listDependsOn(genrap.odl.intf.types.query.RSQueryParamKeys ret,genrap.reportschema.document.ListValueParamPrompt prompt) {

    genrap.reportschema.document.ListValueParamDefault def = prompt.getDefaultValue();
    if (def.isVal()) {
      /*is fillByValue*/
      
      ret = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.listDependsOn(ret,def.asVal());
    }
     else if ( (def.isNone() || def.isNotSet())) {
      
    }
     else  {
      throw ocean.common.Err.errM(def);
    }
    genrap.reportschema.document.NewListValueDefault defOfNew = prompt.getDefaultValueForNewField();
    if (defOfNew.isExpr()) {
      /*is fillByNewExpr*/
      
      ret = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(ret,genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.get(defOfNew.asExpr()));
    }
     else if ( (defOfNew.isVal() || defOfNew.isNotSet())) {
      
    }
     else  {
      throw ocean.common.Err.errM(defOfNew);
    }
    genrap.reportschema.document.ListValueParamInKind inKind = prompt.getInputKind();
    if (inKind.isEditable()) {
      /*is editable*/
    }
     else  {
      throw ocean.common.Err.errM(inKind);
    }

    return ret;
  }

    
  /// <summary>
  /// A static list references no parameters. A dynamic list adds the keys of both its column
  /// expression and its iteration expression.
  /// </summary>
  private static  genrap.odl.intf.types.query.RSQueryParamKeys listDependsOn(genrap.odl.intf.types.query.RSQueryParamKeys ret,genrap.reportschema.document.ValueFromList list) {

    if (list.isStatic()) {
      /*is static*/
    }
     else if ( list.isDynamic()) {
      /*is dynamic*/
      genrap.reportschema.document.DynamicValueList dynList = list.asDynamic();
      ret = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(ret,genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.get(dynList.getColumn()));
      ret = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(ret,genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.get(dynList.getForExpr()));
    }
     else  {
      throw ocean.common.Err.errM(list);
    }

    return ret;
  }

    
  /// <summary>
  /// Only a whenTrue condition references parameters. Never and always add nothing, and any other
  /// kind throws.
  /// </summary>
  private static  genrap.odl.intf.types.query.RSQueryParamKeys conditionDependsOn(genrap.odl.intf.types.query.RSQueryParamKeys res,genrap.reportschema.document.ParamPromptCondition displayCondition) {

    if (displayCondition.isNever()) {
      /*is never*/
    }
     else if ( displayCondition.isAllways()) {
      /*is allways*/
    }
     else if ( displayCondition.isWhenTrue()) {
      /*is whenTrue*/
      res = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(res,genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.get(displayCondition.asWhenTrue()));
    }
     else  {
      throw ocean.common.Err.errM(displayCondition);
    }

    return res;
  }

    
  /// <summary>
  /// Merges the value sets and the entity sets of the two results, each with its counterpart.
  /// </summary>
  private static  genrap.odl.intf.types.query.RSQueryParamKeys concat(genrap.odl.intf.types.query.RSQueryParamKeys x,genrap.odl.intf.types.query.RSQueryParamKeys y) {

    return genrap.odl.intf.types.query.RSQueryParamKeys.create(genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(x.getValue(),y.getValue()),genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.concat(x.getEntity(),y.getEntity()));
  }

    
  /// <summary>
  /// Adds each key of y to x with put and returns the resulting x.
  /// </summary>
  private static  genrap.odl.intf.types.query.ParamKeys concat(genrap.odl.intf.types.query.ParamKeys x,genrap.odl.intf.types.query.ParamKeys y) {

    foreach (genrap.odl.intf.types.query.ParamKey key in y.getAll()) {
      ocean.common.Err.errN(key);
      x = x.put(key);
    }

    return x;
  }

    
  /// <summary>
  /// Creates an ODL factory and asks it for the parameter keys the expression refers to; the
  /// ValueExpr overload below does the same.
  /// </summary>
  private static  genrap.odl.intf.types.query.RSQueryParamKeys get(genrap.odl.intf.types.expr.ForExpr expr) {

    return genrap.odl.ODLFactory.create().getRSQueryParamKeys(expr);
  }

    
  private static  genrap.odl.intf.types.query.RSQueryParamKeys get(genrap.odl.intf.types.expr.ValueExpr expr) {

    return genrap.odl.ODLFactory.create().getRSQueryParamKeys(expr);
  }


}; /*PromptingDependenciesFunc*/

}
