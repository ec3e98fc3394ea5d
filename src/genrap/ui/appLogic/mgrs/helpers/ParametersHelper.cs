/*
 * Supplies default values for parameter prompts. These are the decimal point and default text read
 * from a UI dictionary, plus today's date as year-month-day with two-digit month and day.
 * createDefaults bundles these, getDefaultValue picks one per parameter type, and a private
 * adapter exposes createDefaults through PromptingDefaultsIntf.
 */
using System;
using genrap.odl.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ui;
using genrap.ui.appLogic.mgrs.prompting.dialogs;
using genrap.ui.appLogic.mgrs.prompting.types;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.lang;
using ocean.common;
using genrap.lang.helpers;

namespace genrap.ui.appLogic.mgrs.helpers {

    public class ParametersHelper
    {
      public static PromptingDefaultsIntf getPromptingDefaultsIntf() {
        return new GetPromptingDefaultsIntf();
      }


      /// <summary>
      /// Adapter that only forwards to createDefaults, so callers can receive the defaults through
      /// the interface.
      /// </summary>
      private sealed class GetPromptingDefaultsIntf : PromptingDefaultsIntf {
        public PromptingDefValConst createDefaultVals(Dictionary dictionary) {
          return createDefaults(dictionary);
        }
      }


      public static PromptingDefValConst createDefaults(Dictionary dictionary) {
        // Each dictionary lookup result is cast to String, so the labels stored under these keys
        // must hold strings.
        PromptingDefValConst defVal = PromptingDefValConst.create(
          (String) dictionary.get(OtherDictLabelKeys.getDecimalPoint()).get(),
          getDefaultText(dictionary), getTodayDate());
        return defVal;
      }

      /// <summary>
      /// Numbers default to "0", booleans to "true", text to the dictionary's default text, dates
      /// to today, and entities to an empty string. Any other type throws.
      /// </summary>
      public static String getDefaultValue(OddlParamSimpleType type, Dictionary dictionary){
        String result;
        if      (type.isNumber())
          result = "0";
        else if (type.isBool())
          result = "true";
        else if (type.isText())
          result = getDefaultText(dictionary);
        else if (type.isDate())
          result = getTodayDate();
        else if (type.isEntity())
          result = "";
        else
          throw Err.errM(type);
        
        return result;
      }

      private static String getDefaultText(Dictionary dictionary) {
        return (String) dictionary.get(OtherlabelDictLabelKeys.getDefaultTextParamVal()).get();
      }

      /// <summary>
      /// java.util.Date counts years from 1900 and months from 0, hence the additions. Month index
      /// 2 becomes "03", because the index is at most 8, and day 5 becomes "05". Month index 9
      /// becomes "10" with no padding.
      /// </summary>
      private static String getTodayDate() {
        java.util.Date    d      = new java.util.Date();
        String curYear = "" + (d.getYear() + 1900);
        String curMonth= "" + (d.getMonth() + 1);
        if (d.getMonth() <= 8)
            curMonth = "0" + curMonth;
        String curDay  = "" + d.getDate();
        if (d.getDate() <= 9)
          curDay = "0" + curDay;
        String curDate       = curYear + "-" + curMonth + "-" + curDay;
        return curDate;
      }

    }
}
