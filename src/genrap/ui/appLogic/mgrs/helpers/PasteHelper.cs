/*
 * Answers questions that come up when pasting: whether a function reference points to a
 * table-returning function, and whether a remapper selection is a single function mapping. It also
 * puts new arguments into a function held on the clipboard.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.helpers {
    public class PasteHelper
    {

      /// <summary>
      /// A name not found in the schema gives false. Simple or unknown return types give false and
      /// table return types give true. Any other return kind throws.
      /// </summary>
      public static bool isTableFun(FunctionRef @ref, ERSchema schema) {
        Function fun = schema.getFunctions().tryGet(@ref.getFn());
        if (fun == null)
          return false;
        else {
          ReturnType retTyp = fun.getReturnType();
          if (retTyp.isSimple() || retTyp.isUnknown())
            return false;
          else if (retTyp.isTable())
            return true;
          else
            throw Err.errM(retTyp);
        }
      }

      /// <summary>
      /// Only a selection of exactly one element can be a function mapping. The listed non-function
      /// actions return false, a function action returns true, and any action kind not covered
      /// throws.
      /// </summary>
      public static bool isFunctionMapping(SelectedRemapperArray sarr) {
        if (sarr.size() != 1)
          return false;
        RemapperAction action = sarr.get(0).getAction();
        if (action.isAddParam()    || action.isAddOptParam()   || action.isLinkTo() 
          || action.isDomainAll()  || action.isIterGroup()     || action.isAddVParam()
          || action.isLinkToValue())
          return false;
        
        if (action.isFunction())
          return true;

        throw Err.errM(action);
      }

      /// <summary>
      /// Only an entity part holding a function is rebuilt, with its arguments replaced by args.
      /// Empty, content, value, attribute and entity clipboards come back unchanged, and any other
      /// kind throws.
      /// </summary>
      public static RSClipboard setFunctionArgs(RSClipboard clip, ValueExprs args) {
        // Not changed for value Exprs

        if (clip.isEmpty() || clip.isContent()) return clip;
        if (clip.isValue())                     return clip;

         if (clip.isEntityPart()) {
           EntityPart ep = clip.asEntityPart();
           if (ep.isFun()) {
             FunctionClipboardExt fun = ep.asFun();
             return RSClipboard.createEntityPart(
               EntityPart.createFun(fun.setArgs(args)));
           }
           else if (ep.isAttr() || ep.isEntity())
             return clip;
           
           throw Err.errM(ep);
         }

        throw Err.errM(clip);
      }
    }
}
