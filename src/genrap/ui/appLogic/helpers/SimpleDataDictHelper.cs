/*
 * Builds a SimpleDataDict from the UI dictionary's texts for the data, no-data and area-too-small
 * labels, casting each looked-up value to a string.
 */
using java.lang;
namespace genrap.ui.appLogic.helpers {
  using genrap.lang.helpers;
  using genrap.ui.lang;
  using genrap.reportschema;
  
  
  public class SimpleDataDictHelper {
    
    public static genrap.reportschema.SimpleDataDict getSimpleDataDict(genrap.ui.lang.Dictionary dictionary) {
      return SimpleDataDict.create(((System.String)(dictionary.get(ErrorDictLabelKeys.getData()).get())), ((System.String)(dictionary.get(ErrorDictLabelKeys.getNoData()).get())), ((System.String)(dictionary.get(ErrorDictLabelKeys.getAreaTooSmall()).get())));
    }
  }
}
