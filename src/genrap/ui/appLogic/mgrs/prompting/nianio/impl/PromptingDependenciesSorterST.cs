/*
 * Orders prompt parameters so that each one comes after every parameter it references, using a
 * queue-based topological sort. For each prompt, the constructor records its count of unresolved
 * references. For each referenced key, it records the prompts that reference that key. sort then
 * repeatedly takes a key whose count is zero and lowers the counts of its dependents.
 * getFetchOrder runs these steps in order and then drops keys that are not prompts.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl
{

    
public class PromptingDependenciesSorterST
{
  /// <summary>
  /// Per key: the number of referenced keys not yet emitted, and the prompts that reference this
  /// key.
  /// </summary>
  private  genrap.ui.appLogic.mgrs.prompting.types.ParamDegs degs;
  /// <summary>
  /// Keys whose count has reached zero, waiting to be emitted in first-in, first-out order.
  /// </summary>
  private  genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys queue;
  /// <summary>
  /// Keys in emitted order, including referenced keys that are not prompts.
  /// </summary>
  private  genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys res;


  private  PromptingDependenciesSorterST(genrap.reportschema.document.ParameterPrompts parameterPrompts) {

    this.degs = genrap.ui.appLogic.mgrs.prompting.types.ParamDegs.EMPTY;
    this.queue = genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys.EMPTY;
    this.res = genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys.EMPTY;

    foreach (genrap.reportschema.document.ParamPrompt paramPrompt in parameterPrompts.getAll()) {
      ocean.common.Err.errN(paramPrompt);
      genrap.odl.intf.types.query.ParamKeys depKeys = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.getAllDeps(paramPrompt);
      // The degree is set before the reverse edges are added. setDeg keeps any dependents that
      // earlier prompts already recorded for this name.
      setDeg(paramPrompt.getName(),depKeys.size());
      this.degs = updateDependencies(this.degs,paramPrompt.getName(),depKeys);
    }

    this.initQueue();
  }

    
  /// <summary>
  /// Seeds the queue with prompts that reference nothing and with referenced keys that are not
  /// prompts, since getDeg gives those keys degree 0.
  /// </summary>
  private  void initQueue() {
    foreach (genrap.ui.appLogic.mgrs.prompting.types.ParamDeg deg in this.degs.getAll()) {
      ocean.common.Err.errN(deg);
      if (deg.getDeg() == 0) {
        /*if deg==0*/
        this.queue = this.queue.add(deg.getName());
      }
    }
  }

    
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

    
  private  void setDeg(string name,int degree) {

    genrap.ui.appLogic.mgrs.prompting.types.ParamDeg deg = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.getDeg(this.degs,name);
    deg = deg.setDeg(degree);
    this.degs = this.degs.put(deg);
  }

    
  /// <summary>
  /// For example, with A referencing nothing, B referencing A, and C referencing A and B, the
  /// degrees are A 0, B 1, C 2. A is emitted first, dropping B to 0 and C to 1; then B drops C to
  /// 0, giving A, B, C. Prompts in a reference cycle never reach zero and are left out, as are the
  /// prompts that reference them.
  /// </summary>
  public static  genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys getFetchOrder(genrap.reportschema.document.ParameterPrompts parameterPrompts) {
    genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesSorterST sorter = new genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesSorterST(parameterPrompts);
    sorter.sort();

    return removeOut(parameterPrompts,sorter.res);
  }

    
  /// <summary>
  /// Keeps only the keys that are prompts, in their sorted order.
  /// </summary>
  private static  genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys removeOut(genrap.reportschema.document.ParameterPrompts parameterPrompts,genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys src) {
    genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys res = genrap.ui.appLogic.mgrs.prompting.types.ParameterKeys.EMPTY;
    for (int i=0;(i < src.size());i++) {
      string key = src.get(i);
      if (parameterPrompts.hasKey(key)) {
        /*if key*/
        
        res = res.add(key);
      }
    }

    return res;
  }

    
  private  void sort() {
    while (this.queue.size() > 0) {

      string vertex = this.queue.get(0);
      this.queue = this.queue.remove(0);

      this.res = this.res.add(vertex);

      dec(vertex);
    }
  }

    
  private  void dec(string name) {
    genrap.ui.appLogic.mgrs.prompting.types.ParamDeg deg = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.getDeg(this.degs,name);
    foreach (genrap.odl.intf.types.query.ParamKey depKey in deg.getDeps().getAll()) {
      ocean.common.Err.errN(depKey);
      genrap.ui.appLogic.mgrs.prompting.types.ParamDeg computedDeg = genrap.ui.appLogic.mgrs.prompting.nianio.impl.PromptingDependenciesFunc.getDeg(this.degs,depKey.getKey());
      computedDeg = computedDeg.setDeg(computedDeg.getDeg() - 1);
      // A dependent is queued once, at the moment its count drops to zero, so it is emitted only
      // after all its referenced keys.
      if (computedDeg.getDeg() == 0) {
        /*if deg==0*/
        this.queue = this.queue.add(depKey.getKey());
      }
      this.degs = this.degs.put(computedDeg);
    }

  }


}; /*PromptingDependenciesSorterST*/

}
