/*
 * Builds derived models over a UF component model: each FilterModel filters the component's
 * UFSCompState, one exposing its menu and the other its selection converted by
 * TypeConverter.toCompLib.
 */
namespace genrap.ui.appLogic.ufscomp.ufstree;

using genrap.logic.intf.appliers;
using genrap.ui.appLogic.helpers;
using ocean.models;

public class UFSMgrHelpers {

 public static Model getTreeMenuModel(Model ufsCompM) {
  Filter filter = new MenuFilter();
  return new FilterModel(ufsCompM, filter);
 }

 public static Model createSelectionM(Model ufsCompM) {
  Filter filter = new SelectionFilter();
  return new FilterModel(ufsCompM, filter);
 }

 public class MenuFilter : Filter {
  public virtual object filter(object o) {
   // Casts to UFSCompState, so the wrapped model must hold that state type.
   return ((UFSCompState)o).getMenu();
  }
 }

 public class SelectionFilter : Filter {
  public virtual object filter(object o) {
   return TypeConverter.toCompLib(((UFSCompState)o).getSelection());
  }
 }
}
