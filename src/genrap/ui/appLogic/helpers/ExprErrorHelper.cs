/*
 * Turns error values from expression parsing, query fixing, SQL execution, server setup, XML data
 * and local evaluation into user-facing strings. Each entry point tests one variant after another
 * with is…/as… pairs and passes the payload to a narrower private method. That chain ends in a
 * dictionary lookup by label key. Most results take one of three forms: a bare looked-up label, a
 * label joined to a detail by cnt as "label: detail", or a template filled with ConstModel
 * arguments. Display names for entities, attributes, functions and links come from the UFNames
 * table through UFNHelpers. The only field is a static readonly value, so calls share no changing
 * state and can be made in any order.
 */
using System;
using genrap.logic.intf.types;
using ocean.common;
using ocean.models;
using genrap.ui.lang;
using genrap.odl.intf.types.fixer;
using genrap.ui.appLogic.intf;
using genrap.ufn.helpers;
namespace genrap.ui.appLogic.helpers {
  /// <summary>
  /// Maps error variants from the parser, query fixer, SQL, XML and local evaluation to localized
  /// text. Every dispatcher here handles a closed set of variants and throws through Err.errM on
  /// any other. A new variant therefore needs a branch in the matching method, or formatting it
  /// will throw.
  /// </summary>
  public class ExprErrorHelper {
    /// <summary>
    /// Created once, when the class is initialized, through createInternalError, and shared as a
    /// single static instance.
    /// </summary>
    public static readonly ExprErrorType INTERNAL_ERROR = ExprErrorType.createInternalError();
    
    // Parser error descr
    public static string tryGetErrorDescr ( ExprCorrectOption option, Dictionary dict ) {
      // An option that parsed correctly yields null, so a caller can test the result for null to
      // see whether there is any text to show. An option that is neither ok nor an error falls
      // through to the throw.
      if ( option.isOk () )
      return null;
      else
      if ( option.isError () ) {
        // The error descriptor carries the expression text, the error index and the error type.
        // getErrorExtDescr combines all three into one multi-line text.
        ExprErrorDescr error = option.asError ();
        return getErrorExtDescr ( error, dict );
      }
      else
      throw Err.errM ( option );
    }
    
    // Parser error descr
    private static string getErrorExtDescr ( ExprErrorDescr error, Dictionary dict ) {
      // Builds three lines: the expression with a marker, then the kind label with the position
      // label and index, then the specific description. For expression "a+*b" with an error at
      // index 2, the result is "a+<->*b", a newline, "<kind> <position label> 2.", a newline, and
      // "<description>.".
      string desc = getErrorDesc ( error, dict );
      string point = getErrorPoint ( error );
      // The kind uses the expression-specific label keys, while the description line uses the keys
      // in getErrorDesc. An internal error therefore shows two different labels in one message.
      string kind = getErrorKind ( error.getErrType (), dict );
      // Label placed between the kind and the numeric index in the second line.
      string positionInExpr = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExpressionPoint ()));
      // The raw index goes into the message as a number, the same index used to place the marker
      // in the first line.
      string res = point + "\n" + kind + " " + positionInExpr + " " +
      error.getIx () + ".\n" + desc + ".";
      return res;
    }
    
    // Parser error kind descr
    private static string getErrorKind ( ExprErrorType type, Dictionary dict ) {
      // Handles the same three top-level variants as getErrorDesc. A variant added there also
      // needs a branch here, or getErrorExtDescr throws before it can build any text.
      string res;
      if ( type.isInternalError () ) {
        res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExpressionInternal ()));
      }
      else if ( type.isSyntaxError () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExpressionSyntatic ()));
      else if ( type.isParseError () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExpressionParse ()));
      else
      throw Err.errM ( type );
      return res;
    }
    
    // Str
    private static string str ( Model strModel ) {
      // The cast requires the model's value to be a string or null. Any other value type throws
      // InvalidCastException. A null value passes through as null and concatenates as empty text.
      return (string) strModel.get ();
    }
    
    // Parser error point descr
    private static string getErrorPoint ( ExprErrorDescr error ) {
      // Inserts "<->" at the error index. For "a+*b", index 0 gives "<->a+*b", index 2 gives
      // "a+<->*b" and index 4 gives "a+*b<->". The index must lie between 0 and the expression
      // length inclusive, because outside that range Substring throws ArgumentOutOfRangeException.
      string res = "";
      string expr = error.getExpr ();
      // An index of 0 has no text before the marker, so the leading Substring is skipped.
      if ( error.getIx () > 0 ) {
        res += expr.Substring ( 0, error.getIx () );
      }
      // The marker is always written, even for an empty expression with index 0, which yields just
      // "<->".
      res += "<->";
      // At the end of the expression there is nothing after the marker, so the trailing Substring
      // is skipped.
      if ( error.getIx () < expr.Length ) {
        res += expr.Substring ( error.getIx () );
      }
      return res;
    }
    
    // Parser error main
    public static string getErrorDesc ( ExprErrorDescr error, Dictionary dict ) {
      // Uses only the error type, so the expression text and the index in the descriptor have no
      // effect on the description line.
      return getErrorDesc ( error.getErrType (), dict );
    }
    
    // Parser error main
    public static string getErrorDesc ( ExprErrorType type, Dictionary dict ) {
      // Returns the description line that getErrorExtDescr places last. An internal error gets one
      // generic label. Syntax and parse errors are narrowed and passed to their own dispatchers,
      // each of which throws on a variant it does not list.
      string result;
      if ( type.isInternalError () ) {
        result = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getInternal ()));
      }
      else
      if ( type.isSyntaxError () ) {
        // Narrowing with asSyntaxError is valid only after isSyntaxError has returned true, which
        // is why the test comes first.
        ExprSyntaxErrorType sntxErrType = type.asSyntaxError ();
        result = getSyntaxErrorDesc ( sntxErrType, dict );
      }
      else
      if ( type.isParseError () ) {
        ExprParseErrorType parseErrType = type.asParseError ();
        result = getParseErrorDesc ( parseErrType, dict );
      }
      else
      throw Err.errM ( type ) ;
      return result;
    }
    
    // Parser syntax error
    private static string getSyntaxErrorDesc ( ExprSyntaxErrorType type, Dictionary dict ) {
      string res;
      // Each branch maps one syntax variant to one label with no argument. The message therefore
      // carries no offending character or date of its own, and the location comes only from the
      // marker and index added by getErrorExtDescr.
      if ( type.isIncorrectChar () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSntxErrIncorrChar ()));
      else if ( type.isIncorrectEscape () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSntxErrIncorrEscape ()));
      else if ( type.isUnexpectedEnd () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSntxErrUnexpectEnd ()));
      else if ( type.isBadVarRef () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSntxErrBadVarRef ()));
      else if ( type.isExprRefCycle () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExprRefCycle ()));
      else if ( type.isIncorrectDate () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSntxErrIncorrDate ()));
      else
      throw Err.errM ( type ) ;
      return res;
    }
    
    // Parser error parse
    private static string getParseErrorDesc ( ExprParseErrorType type, Dictionary dict ) {
      string res;
      // The first test that returns true wins. Most variants map to a fixed label. The
      // expect-params variant is the only one that adds its payload: its ToString text goes after
      // a colon, so a payload printing as "3" gives "<label>: 3".
      if ( type.isUnknownDatePart () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrUnknownDatePart ()));
      else if ( type.isEmptyVarRef () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrEmptyVarRef ()));
      else if ( type.isEmptyExprRef () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getEmptyExprRef ()));
      else if ( type.isUnknownFunction () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrUnknownFunction ()));
      else if ( type.isUnknownLocalRef () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrUnknownLocalRef ()));
      else if ( type.isUnknownFolioKind () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrUnknownFolioKind ()));
      else if ( type.isExpectExact1Par () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectExact1Par ()));
      else if ( type.isExpectExact2Pars () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectExact2Pars ()));
      else if ( type.isExpectExact1Or2Pars () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectExact1Or2Pars ()));
      else if ( type.isExpectExact3Pars () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectExact3Pars ()));
      else if ( type.isExpectExact4Pars () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectExact4Pars ()));
      else if ( type.isExpectLeast1Par () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectAtLeast1Par ()));
      else if ( type.isExpectLeast2Pars () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectAtLeast2Pars ()));
      else if ( type.isExpectConst1Par () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectConst1Par ()));
      else if ( type.isExpectConst2Par () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectConst2Par ()));
      else if ( type.isExpectConst3Par () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectConst3Par ()));
      else if ( type.isExpectConst4Par () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectConst4Par ()));
      else if ( type.isExpectConst5Par () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectConst5Par ()));
      else if ( type.isExpectParams () )
      res = cnt ( str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectParams ())), 
      type.asExpectParams ().ToString () );
      else if ( type.isExpectDomainExpr () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectDomainExpr ()));
      else if ( type.isNotExpectDomainExpr () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectDomainExpr ()));
      else if ( type.isUnknownLang () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrUnknownLang ()));
      else if ( type.isErrorInExprRef () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getErrorInExprRef ()));
      else if ( type.isExpectEnvRef () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectEnvRef ()));
      else if ( type.isExpectLocal () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectLocal ()));
      else if ( type.isExpectString () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectString ()));
      else if ( type.isExpectForExpr () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectForExpr ()));
      else if ( type.isExpectGroupByForExpr () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectGroupByForExpr ()));
      else if ( type.isExpectGroupItem () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectGroupItem ()));
      else if ( type.isExpectTableName () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectTableName ()));
      else if ( type.isUnexpectedEnd () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrUnexpectEnd ()));
      else if ( type.isOperLostArgs () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrOperLostArgs ()));
      else if ( type.isExprBadNumberOfElem () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExprBadNumberOfElems ()));
      else if ( type.isExpectRPar () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectRpar ()));
      else if ( type.isExpectLPar () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectLpar ()));
      else if ( type.isExpectVarRef () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectVarRef ()));
      else if ( type.isExpectLParOrColon () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectLparOrColon ()));
      else if ( type.isExpectComma () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectComma ()));
      else if ( type.isExpectRParOrComma () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectRparOrComma ()));
      else if ( type.isExpectEnd () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectEnd ()));
      else if ( type.isExpectBegExpr () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectBegExpr ()));
      else if ( type.isExpectOper () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectOper ()));
      else if ( type.isExpectNoParams () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrExpectExact0Pars ()));
      else if ( type.isUnknownFormat () )
      res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseErrUnknownFormat ()));
      else
      throw Err.errM ( type ) ;
      return res;
    }
    /// <summary>
    /// Top-level entry that maps a data error to one message. A Parser error gets only a generic
    /// label here. The detailed parser text comes from tryGetErrorDescr.
    /// </summary>
    public static string getDescr ( odl.intf.types.datatypes.DataErrorInfo dataerr, 
    ExprTextIntf exprTextFunc, ufn.intf.types.UFNames ufn, Dictionary dict ) {
      // Each data-error variant goes to one formatter. Unknown and Parser become a single fixed
      // label each. Fixer, Sql, Xml and Local are formatted from their payloads, and any other
      // variant throws.
      string message;
      if ( dataerr.isUnknown () ) {
        message = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExprErrorUnknown ()));
      }
      else
      if ( dataerr.isFixer () ) {
        // A fixer error carries two separate parts, where it arose and what went wrong. They are
        // formatted on their own and then joined, so each part can change without touching the
        // other.
        FixerErrorInfo info = dataerr.asFixer ();
        // An expression location maps to "", so nothing is prefixed. Sort and filter locations get
        // their label followed by ". " before the fixer text.
        string locationDescr = getLocation ( info.getLocation (), dict );
        // The separator is added only when there is a location text, so the message never starts
        // with a stray ". ".
        if ( locationDescr.Length > 0 ) {
          locationDescr += ". ";
        }
        // The fixer text is appended after the optional location prefix. A filter location gives
        // "<filter label>. <fixer text>", and an expression location gives only "<fixer text>".
        message = locationDescr + getFixerDescr ( info.getMsg (), 
        exprTextFunc, ufn, dict );
      }
      else
      if ( dataerr.isParser () ) {
        // This is only a generic label. It does not include the marker or index that
        // tryGetErrorDescr produces from an ExprCorrectOption.
        message = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getParseExpr ()));
      }
      else
      if ( dataerr.isSql () ) {
        // SQL errors go through the public getSqlDescr, which applies its own location prefix to
        // query errors.
        message = getSqlDescr ( dataerr.asSql (), dict );
      }
      else
      if ( dataerr.isXml () ) {
        // Apart from fixer errors, this is the only branch that needs ufn. It uses it to show
        // entity display names in the no-data variants.
        message = getXmlDescr ( dataerr.asXml (), ufn, dict );
      }
      else
      if ( dataerr.isLocal () ) {
        // Local errors need neither ufn nor exprTextFunc. Their payloads are plain values or a
        // barcode description.
        message = getLocalDescr ( dataerr.asLocal (), dict );
      }
      else
      throw Err.errM ( dataerr ) ;
      return message;
    }
    
    // Fixer error container
    private static string getLocation ( odl.intf.types.fixer.FixerErrorLocation location, Dictionary dict ) {
      // An expression location gives an empty string rather than a label, and getDescr tests this
      // with Length to leave out the separator. The ErrorLocation overload further down does the
      // same mapping for SQL query errors.
      string res;
      if ( location.isSortOrder () ) {
        res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExprErrorSort ()));
      }
      else if ( location.isFilter () ) {
        res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExprErrorFilter ()));
      }
      else if ( location.isExpression () ) {
        res = "";
      }
      else
      throw Err.errM ( location );
      return res;
    }
    
    // Fixer error container
    private static string getFixerDescr ( QueryFixerMsg msg, ExprTextIntf exprTextFunc, 
    ufn.intf.types.UFNames ufn, Dictionary dict ) {
      // exprTextFunc is used only by the functions and stack branches, and ufn only by the
      // privileges, relationships, attributes and stack branches. Both are still passed in for
      // every fixer message.
      string message;
      if ( msg.isParameters () ) {
        message = getParamDescr ( msg.asParameters (), dict );
      }
      else
      if ( msg.isPrivileges () ) {
        message = getPrivilegesDescr ( msg.asPrivileges (), 
        ufn, dict );
      }
      else
      if ( msg.isFunctions () ) {
        message = getFunctionsDescr ( msg.asFunctions (), 
        exprTextFunc, dict );
      }
      else
      if ( msg.isEntities () ) {
        message = getEntitiesDescr ( msg.asEntities (), 
        dict );
      }
      else
      if ( msg.isRelationships () ) {
        message = getRelationshipsDescr ( msg.asRelationships (), 
        ufn, dict );
      }
      else
      if ( msg.isAttributes () ) {
        message = getAttributesDescr ( msg.asAttributes (), 
        ufn, dict );
      }
      else
      if ( msg.isStack () ) {
        message = getStackDescr ( msg.asStack (), exprTextFunc, 
        ufn, dict );
      }
      else
      if ( msg.isExpressions () ) {
        message = getExpressionDescr ( msg.asExpressions (), 
        dict );
      }
      else
      if ( msg.isTypes () ) {
        message = getTypeDescr ( msg.asTypes (), dict );
      }
      else
      throw Err.errM ( msg ) ;
      return message;
    }
    
    // Fixer error param
    private static string getParamDescr ( ParamFixerMsg msg, Dictionary dict ) {
      // Every variant appends the parameter name after a colon. For an unknown entity, the
      // entity's raw name, not resolved through ufn, is also passed as the template argument,
      // giving "<template filled with entity>: <param>".
      string param = msg.getParam ();
      ParamFixerMsgType type = msg.getType ();
      string res;
      if ( type.isUnknownEntity () ) {
        Model entityM = mdl ( type.asUnknownEntity () );
        string entityD = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerParamUnknownEntity (), entityM));
        res = cnt ( entityD, param );
      }
      else
      if ( type.isUnknownValueParam () ) {
        res = cnt ( str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerParamUnknownValueParam ())), 
        param );
      }
      else
      if ( type.isUnknownEntityParam () ) {
        res = cnt ( str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerParamUnknownEntityParam ())), 
        param );
      }
      else
      throw Err.errM ( type ) ;
      return res;
    }
    
    // Fixer error priv
    private static string getPrivilegesDescr ( PrivilegesFixerMsgType type, 
    ufn.intf.types.UFNames ufn, Dictionary dict ) {
      // The two SQL-access variants have no payload and give a bare label. The function and entity
      // variants resolve names through ufn before appending them. The group variant appends its
      // group text as given.
      string message;
      if ( type.isNoSQLAccess () ) {
        message = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerPriviNoSqlAccess ()));
      }
      else
      if ( type.isNoSQLWhereAccess () ) {
        message = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerPriviNoSqlWhereAccess ()));
      }
      else
      if ( type.isNoFuncAccess () ) {
        // Shows the function's display name from the name table, not the raw function identifier.
        string funDescr = getFuncDescr ( type.asNoFuncAccess (), ufn );
        message = cnt ( str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerPriviNoFuncAccess ())), 
        funDescr );
      }
      else
      if ( type.isNoEntityAccess () ) {
        string entityDescr = getEntityDescr ( type.asNoEntityAccess (), 
        ufn );
        message = cnt ( str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerPriviNoEntityAccess ())), 
        entityDescr );
      }
      else
      if ( type.isNoAttrAccess () ) {
        // The attribute's display name fills the template argument, and the entity's display name
        // follows after the colon. Both names are resolved through the user-facing name table.
        AttributeFixerMsg attrPathDescr = type.asNoAttrAccess ();
        string entityDescr = getEntityDescr ( attrPathDescr.getEntity (), ufn );
        // The attribute is resolved within its entity, so the same attribute name can show
        // different display names under different entities.
        string attrDescr = getAttrDescr ( attrPathDescr.getEntity (), 
        attrPathDescr.getAttribute (), ufn ) ;
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerPriviNoAttrAccess (), mdl ( attrDescr ))
        ), 
        entityDescr );
      }
      else
      if ( type.isNoGroupDefinition () ) {
        // The group text is appended as given, with no lookup in the name table.
        string group = type.asNoGroupDefinition ();
        message = cnt ( str (dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerPriviNoGroupDefinition ())), group );
      }
      else
      throw Err.errM ( type ) ;
      return message;
    }
    
    // Fixer error func
    private static string getFunctionsDescr ( FunctionsFixerMsgType type, 
    ExprTextIntf exprTextFunc, Dictionary dict ) {
      // NoFunction appends the raw function name. The argument-count variant instead renders the
      // function value through exprTextFunc.prettyPrintFunction, so these two texts can name the
      // same function differently.
      string message;
      if ( type.isNoFunction () ) {
        string function = type.asNoFunction ();
        message = cnt ( str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerFunctionsNoFunction ())), 
        function );
      }
      else
      if ( type.isIncorrectNumberOfArguments () ) {
        string funDescr = getFunction ( type.asIncorrectNumberOfArguments (), 
        exprTextFunc );
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerFunctionsIncorrectNumberOfArguments ())), 
        funDescr );
      }
      else
      throw Err.errM ( type ) ;
      return message;
    }
    
    // Fixer error entity
    private static string getEntitiesDescr ( EntitiesFixerMsgType type, Dictionary dict ) {
      // This method receives no name table, so entity and reference names are appended raw rather
      // than as display names.
      string message;
      if ( type.isNoEntity () ) {
        string entity = type.asNoEntity ();
        message = cnt ( str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerEntitiesNoEntity ())), 
        entity );
      }
      else
      if ( type.isNoReference () ) {
        string @ref = type.asNoReference ();
        message = cnt ( str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerEntitiesNoReference ())), 
        @ref );
      }
      else
      if ( type.isEntityExpressionNotAllowed () ) {
        message = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerEntitiesEntityExpressionNotAllowed ()));
      }
      else
      if ( type.isCyclicReference () ) {
        // The cyclic-reference payload is appended unchanged after the colon, in the same way as
        // the no-reference case above.
        message = cnt ( str (dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerEntitiesCyclicReference ())), type.asCyclicReference () );
      }
      else
      if ( type.isIncorrectBaseEntity () ) {
        // The template arguments are ordered base entity first, then filter entity. Placeholder
        // order in the dictionary entry must match this.
        IncorrectBaseEntityMsg msg = type.asIncorrectBaseEntity ();
        // Raw entity names, not display names, are passed as the two template arguments.
        Model[] entityArgs = {
            mdl ( msg.getBaseEntity () ),
            mdl ( msg.getFilterEntity () )
        };
        message = str (dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerEntitiesIncorrectBaseName (), entityArgs));
      }
      else
      throw Err.errM ( type ) ;
      return message;
    }
    
    // Fixer error rel
    private static string getRelationshipsDescr ( RelationshipsFixerMsgType type, 
    ufn.intf.types.UFNames ufn, Dictionary dict ) {
      // An unknown relationship is described by its entity and link. A join-type mismatch is
      // described by the two attributes on either side of the join.
      string message;
      if ( type.isUnkRelationship () ) {
        message = getUnknownRelationship ( type.asUnkRelationship (), 
        ufn, dict );
      }
      else
      if ( type.isIncorrectJoinColumnsType () ) {
        JoinFixerMsg jfm = type.asIncorrectJoinColumnsType ();
        message = getRelationshipIncorrectJoinColumnsTypeDescr ( jfm, 
        ufn, dict );
      }
      else
      throw Err.errM ( type ) ;
      return message;
    }
    
    // Fixer error rel
    private static string getUnknownRelationship ( RelationshipFixerMsg msg, ufn.intf.types.UFNames ufn, Dictionary dict ) {
      // The forward flag chooses between two things: the forward or backward template, and, for
      // system links, the direction used to look up the link's display name.
      Model entity = mdl ( getEntityDescr ( msg.getEntity (), ufn ) );
      // Both templates receive the entity's display name as their only argument. The relationship
      // description is appended after a colon further down.
      Model kindOfRelationship;
      if ( msg.getForward () )
      kindOfRelationship = 
      dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerRelationshipsUnkFrwRelationsip (), entity );
      else
      kindOfRelationship = 
      dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerRelationshipsUnkBkwRelationsip (), entity );
      string relDescr;
      // A relationship type that is neither user nor system throws before any text is joined.
      odl.intf.types.fixer.RelationshipType relType = msg.getRelationship ();
      // User relationships use one fixed label. System relationships are named through their link.
      if ( relType.isUser () ) {
        relDescr = str (dict.get (
        genrap.lang.helpers.MessageDictLabelKeys.getQueryFixerRelationshipsUserRelationsip ()));
      }
      else
      if ( relType.isSystem () ) {
        relDescr = getLinkDescr ( relType.asSystem (), 
        msg.getForward (), ufn );
      }
      else
      throw Err.errM ( relType ) ;
      // A forward system link, for example, yields "<forward template filled with entity>: <link
      // display name in the forward direction>".
      string message = cnt ( str (kindOfRelationship), 
      relDescr );
      return message;
    }
    
    // Fixer error rel
    private static string getRelationshipIncorrectJoinColumnsTypeDescr ( JoinFixerMsg jfm, 
    ufn.intf.types.UFNames ufn, Dictionary dict ) {
      // Each side is resolved within its own entity, so the two attributes may belong to different
      // entities. The pair is passed to the template as attr1, then attr2.
      AttributeFixerMsg attr1 = jfm.getAttr1 ();
      string attr1Str = getAttrDescr ( attr1.getEntity (), 
      attr1.getAttribute (), ufn );
      AttributeFixerMsg attr2 = jfm.getAttr2 ();
      string attr2Str = getAttrDescr ( attr2.getEntity (), attr2.getAttribute (), ufn );
      Model[] attrArgs = cntMdls ( mdl ( attr1Str ), mdl ( attr2Str ) );
      string message = str ( 
      dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerRelationshipsIncorrectJoinColumnsType (), 
      attrArgs ) );
      return message;
    }
    
    // Fixer error attr
    private static string getAttributesDescr ( AttributesFixerMsgType type, ufn.intf.types.UFNames ufn, 
    Dictionary dict ) {
      string message;
      // The entity's display name fills the template, while the attribute is appended as its raw
      // name, not its display name.
      if ( type.isNoAttribute () ) {
        AttributeFixerMsg msg = type.asNoAttribute ();
        string entity = getEntityDescr ( msg.getEntity (), ufn );
        // Unlike the entity, the attribute is not looked up in the name table and appears exactly
        // as it was named in the query.
        string attr = msg.getAttribute ();
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerAttributesNoAttribute (), 
        mdl ( entity ))
        ), attr );
      }
      else
      if ( type.isNoSingularLink () ) {
        // The link text is passed raw as the template argument. This label comes from the message
        // dictionary keys rather than the error keys.
        string noSingRel = type.asNoSingularLink ();
        message = str (
        dict.get (genrap.lang.helpers.MessageDictLabelKeys.getQueryFixerAttributesNoSingularLink (), 
        mdl ( noSingRel )));
      }
      else
      throw Err.errM ( type ) ;
      return message;
    }
    
    // Fixer error stack
    private static string getStackDescr ( StackFixerMsgType type, ExprTextIntf exprTextFunc, 
    ufn.intf.types.UFNames ufn, Dictionary dict ) {
      // Every branch fills one template with a rendered position. Relationship positions become a
      // relative path such as "./../2/". Value references become a "valueref(...)" call, and group
      // positions become a pretty-printed iteration-group call.
      string resultPattern;
      if ( type.isPosOutsideStack () ) {
        // Rendered as a relative path. With stack index 2 and no item, for example, the result is
        // "./../../".
        Model relationDesc = getRelationDescMdl ( type.asPosOutsideStack () );
        resultPattern = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackPosOutsideStack (), relationDesc ));
      }
      else
      if ( type.isPosOutsideItems () ) {
        Model relationDesc = getRelationDescMdl ( type.asPosOutsideItems () );
        resultPattern = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackPosOutsideItems (), 
        relationDesc ));
      }
      else
      if ( type.isNoGroupAtPos () ) {
        // The index here is an iteration-group position, rendered as a function call rather than a
        // relative path.
        int ix = type.asNoGroupAtPos ();
        // With a pretty-printed name F, index 3 becomes "F(3)" and index 0 becomes "F()".
        Model groupDesc = mdl ( iterGroupDesc ( ix, 
        exprTextFunc ) );
        resultPattern = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackRefNoGroup (), 
        groupDesc ));
      }
      else
      if ( type.isNoEntityItemAtPos () ) {
        Model relationDesc = getRelationDescMdl ( type.asNoEntityItemAtPos () );
        resultPattern = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackNoEntityItemAtPos (), 
        relationDesc ));
      }
      else
      if ( type.isNoPkEntityItemAtPos () ) {
        // Arguments are ordered position path first, then the entity display name.
        EntityItemPosFixerMsg msg = type.asNoPkEntityItemAtPos ();
        // The entity is shown by its display name from ufn. The position path goes first in the
        // argument pair.
        string entityDesc = getEntityDescr ( msg.getEntity (), ufn );
        Model posDescM = getRelationDescMdl ( msg.getPos () );
        resultPattern = str ( dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackNoPkEntityItemAtPos (), 
        cntMdls ( posDescM, mdl ( entityDesc ) ) ) );
      }
      else
      if ( type.isUnkEntityItemAtPos () ) {
        Model relationDesc = getRelationDescMdl ( type.asUnkEntityItemAtPos () );
        resultPattern = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackUnkEntityAtPos (), 
        relationDesc ));
      }
      else
      if ( type.isVRNoValueItemAtPos () ) {
        // The full stack and item pair is rendered, so a positive item index shows after the stack
        // index.
        Model valRefDesc = getVRDescMdl ( type.asVRNoValueItemAtPos () );
        resultPattern = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackVrNoValueItemAtPos (), 
        valRefDesc ));
      }
      else
      if ( type.isVRPosOutsideStack () ) {
        // Only the stack index is relevant here, so item 0 is passed and the rendering omits the
        // item part.
        Model valRefDesc = getVRDescMdl ( type.asVRPosOutsideStack (), 
        0 );
        resultPattern = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackVrPosOutsideStack (), 
        valRefDesc ));
      }
      else
      if ( type.isVRPosOutsideItems () ) {
        // Stack 1 with item 2 renders as "valueref(1, 2)", and stack 1 with item 0 as
        // "valueref(1)".
        Model valRefDesc = getVRDescMdl ( type.asVRPosOutsideItems () );
        resultPattern = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerStackVrPosOutsideItems (), 
        valRefDesc ));
      }
      else
      throw Err.errM ( type ) ;
      return resultPattern;
    }
    
    // Fixer error pos
    private static Model getVRDescMdl ( ItemPosFixerMsg msg ) {
      // Splits the message into stack and item indices and renders them through the int overload
      // below.
      Model resultMdl = getVRDescMdl ( msg.getStack (), 
      msg.getItem () );
      return resultMdl;
    }
    
    // Fixer error pos
    private static Model getVRDescMdl ( int stackIx, int itemIx ) {
      // Builds a call-shaped text. Stack 1 with item 2 gives "valueref(1, 2)". An item of 0 or
      // below is left out, giving "valueref(1)". The stack index is written as given, even when
      // negative.
      java.lang.StringBuffer valueRefBuffer = new java.lang.StringBuffer ();
      valueRefBuffer.append ("valueref(");
      valueRefBuffer.append (stackIx);
      if ( itemIx > 0 ) {
        valueRefBuffer.append (", ");
        valueRefBuffer.append (itemIx);
      }
      valueRefBuffer.append (")");
      return mdl ( valueRefBuffer.ToString () );
    }
    
    // Fixer error pos
    private static Model getRelationDescMdl ( ItemPosFixerMsg msg ) {
      // Splits the message into stack and item indices and renders them through the two-int
      // overload.
      Model resultMdl = getRelationDescMdl ( msg.getStack (), 
      msg.getItem () );
      return resultMdl;
    }
    
    // Fixer error pos
    private static Model getRelationDescMdl ( int stackIx ) {
      // The stack-only form, identical to item 0, so the path ends after the "../" segments.
      return getRelationDescMdl ( stackIx, 0 );
    }
    
    // Fixer error pos
    private static Model getRelationDescMdl ( int stackIx, int itemIx ) {
      // Starts at "./", adds one "../" per stack level and then the item number as its own
      // segment. Stack 2 with item 3 gives "./../../3/", and stack 0 with item 0 gives "./". A
      // stack index of 0 or below adds no "../".
      java.lang.StringBuffer relationDescBuffer = new java.lang.StringBuffer ();
      relationDescBuffer.append ("./");
      for ( int i = 0; i < stackIx; i++ ) {
        relationDescBuffer.append ("../");
      }
      // Item index 0 means no item, so no item segment is written.
      if ( itemIx > 0 ) {
        relationDescBuffer.append (itemIx + "/");
      }
      return mdl ( relationDescBuffer.ToString () );
    }
    
    // Fixer error kind
    private static string getExpressionDescr ( ExpressionsFixerMsgType type, Dictionary dict ) {
      // Each of the three variants appends its payload unchanged after its own label and a colon.
      string message;
      if ( type.isNoReference () ) {
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerExpressionsNoRefrence ())), 
        type.asNoReference () );
      }
      else
      if ( type.isCyclicReference () ) {
        message = cnt ( str (dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerExpressionsCyclicReference ())), 
        type.asCyclicReference () );
      }
      else
      if ( type.isIllegalReference () ) {
        message = cnt ( str (dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerExpressionsIllegalReference ())), 
        type.asIllegalReference () );
      }
      else
      throw Err.errM ( type ) ;
      return message;
    }
    
    // Fixer error other
    private static string getTypeDescr ( TypesFixerMsgType type, Dictionary dict ) {
      string message;
      // Only the incorrect-type variant is handled, and any other variant throws.
      if ( type.isIncorrect () ) {
        message = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getQueryFixerTypesIncorrect ()));
      }
      else
      throw Err.errM ( type ) ;
      return message;
    }
    
    // Sql error info
    public static string getSqlDescr ( odl.intf.types.datatypes.SqlErrorInfo info, 
    Dictionary dict ) {
      // Three variants build composite text from a payload: untyped text, a query error and a
      // set-server error. The others map to fixed labels with no argument.
      string message;
      if ( info.isUntyped () ) {
        string descr = info.asUntyped ();
        // A blank or whitespace-only SQL text is replaced with the "no info" label, so the colon
        // is never followed by nothing.
        if ( descr.Trim ().Length == 0 ) {
          descr = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getNoInfoAbout ()));
        }
        // Text "syntax near FROM", for example, gives "<untyped label>: syntax near FROM".
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorUntyped ())), 
        descr );
      }
      else
      if ( info.isSqlQueryError () ) {
        odl.intf.types.datatypes.SqlQueryErrorInfo idsqeInfo 
        = info.asSqlQueryError ();
        // Uses the same location prefix rule as fixer errors: a ". " separator follows only a
        // non-empty location label.
        string locationDescr = getLocation ( idsqeInfo.getLoc (), dict );
        // A sort-order location, for example, gives "<sort label>. <query template filled with
        // error and SQL>".
        if ( locationDescr.Length > 0 ) {
          locationDescr += ". ";
        }
        // The template receives two arguments in this order: the error text, then the SQL text.
        message = locationDescr + str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlQuery (), 
        cntMdls ( mdl ( idsqeInfo.getErr () ), mdl ( idsqeInfo.getSql () ) )
        ) );
      }
      else
      if ( info.isNoRowsetWithMetaData () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorMetadataExtract ()));
      }
      else
      if ( info.isManyRowsetsWithMetaData () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorMetadataExtract ()));
      }
      else
      if ( info.isDiffRowAndColSize () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorQueryExtract ()));
      }
      else
      if ( info.isNoSqlQueryProduced () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorNoQueryProduced ()));
      }
      else
      if ( info.isUnsupportedClientSideQuery () ) {
        message = str ( 
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorUnsupportedClientSideQuery ()));
      }
      else
      if ( info.isWrongConstant () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorWrongConstant ()));
      }
      else
      if ( info.isWrongSubqueryResSize () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorWrongSubqueryResSize ()));
      }
      else
      if ( info.isInternalError () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getSqlErrorInternal ()));
      }
      else
      if ( info.isSetServerError () ) {
        // A set-server error has its own dispatcher, whose result can be empty or the server's
        // unlocalized text.
        message = getSetServerDescr ( info.asSetServerError (), 
        dict );
      }
      else
      throw Err.errM ( info ) ;
      return message;
    }
    
    // Sql error info, set server
    private static string getSetServerDescr ( odl.intf.types.datatypes.SetServerErrorInfo error, Dictionary dict ) {
      // Invalid server and invalid result set yield an empty string, so the caller receives no
      // text for them. The other variants give a label, the server's own text, or a filled
      // template.
      string message;
      if ( error.isInvalidServer () ) {
        message = "";
      }
      else
      if ( error.isConnErr () ) {
        message = getConnErrDescr ( error.asConnErr (), 
        dict );
      }
      else
      if ( error.isOther () ) {
        // The server's own text is returned as given, not localized. Only blank or whitespace-only
        // text falls back to the "no info" label.
        string other = error.asOther ();
        // Trim removes leading and trailing whitespace, so text such as "  " counts as blank here.
        if ( other.Trim ().Length == 0 ) {
          message = str (
          dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getNoInfoAbout ()));
        }
        else {
          message = other;
        }
      }
      else
      if ( error.isInvalidResultSet () ) {
        message = "";
      }
      else
      if ( error.isInvalidXml () ) {
        // Fixed label with no detail from the error payload.
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getInvalidXmlOrXsd ()));
      }
      else
      if ( error.isUnsupportedDataSource () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getErrorUnsupportedDatasource ()));
      }
      else
      if ( error.isInvalidDSName () ) {
        // The data-source name is passed as the template argument rather than appended after a
        // colon.
        message = str (dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getErrorInvalidDsName (), 
        new ConstModel ( error.asInvalidDSName () ) ));
      }
      else
      if ( error.isInvalidLotus () ) {
        // The two Lotus variants each map to their own fixed label with no argument.
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getInvalidLotus ()));
      }
      else
      if ( error.isInvalidLotusLibrary () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getInvalidLotusLibrary ()));
      }
      else
      throw Err.errM ( error ) ;
      return message;
    }
    
    // Sql error info, set server, conn error
    private static string getConnErrDescr ( odl.intf.types.datatypes.ConnectionError error, 
    Dictionary dict ) {
      // A plain connection error returns the driver's text unchanged. A driver-retrieval failure
      // is wrapped in a localized template with its value as the argument.
      string result;
      if ( error.isError () ) {
        result = error.asError ();
      }
      else
      if ( error.isRetrieveDriverErr () ) {
        // The retrieval value fills the template instead of being appended after a colon, so where
        // it appears depends on the dictionary entry.
        result = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getRetrieveDriver (), 
        new ConstModel ( error.asRetrieveDriverErr () ) ));
      }
      else
      throw Err.errM ( error ) ;
      return result;
    }
    
    // Xml error info
    private static string getXmlDescr ( odl.intf.types.datatypes.XmlErrorInfo info, 
    ufn.intf.types.UFNames ufn, Dictionary dict ) {
      // Entity names are resolved through ufn before they are appended. The integer, decimal,
      // expression and date-argument payloads are appended as given.
      string message;
      if ( info.isDataKindMismatch () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorDatakindMismatch ()));
      }
      else
      if ( info.isNoDataForRelationshipToEntity () ) {
        // Uses the entity's display name, so a missing relationship target is shown by its
        // user-facing name.
        string entity = getEntityDescr ( info.asNoDataForRelationshipToEntity (), 
        ufn );
        message = cnt ( str (
        dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorNoDataForRelationshipToEntity ())
        ), entity );
      }
      else
      if ( info.isNoDataForEntity () ) {
        string entity = getEntityDescr ( info.asNoDataForEntity (), ufn );
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorNoDataForEntity ())
        ), entity );
      }
      else
      if ( info.isNoDataForIter () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorNoDataForIter ()));
      }
      else
      if ( info.isIncorrectUserRelation () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorIncorrectUserRelation ()));
      }
      else
      if ( info.isIncorrectInteger () ) {
        // The number text that failed is shown verbatim, so "12a" gives "<label>: 12a".
        string num = info.asIncorrectInteger ();
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorIncorrectInteger ())), 
        num );
      }
      else
      if ( info.isIncorrectDecimal () ) {
        string dec = info.asIncorrectDecimal ();
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorIncorrectDecimal ())), 
        dec );
      }
      else
      if ( info.isDivByZero () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorDivByZero ()));
      }
      else
      if ( info.isNullArgument () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorNullArgument ()));
      }
      else
      if ( info.isUserFunctionNotAllowed () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorUserFunctionNotAllowed ()));
      }
      else
      if ( info.isUnsupportedExpression () ) {
        // The unsupported expression payload is appended after a colon without further formatting.
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorUnsupportedExpression ())), 
        info.asUnsupportedExpression () );
      }
      else
      if ( info.isIncorrectArgForDate () ) {
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorIncorrectArgForDate ())), 
        info.asIncorrectArgForDate () );
      }
      else
      if ( info.isUnsupportedWhereFunction () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getXmlErrorUnsupportedWhereFunction ()));
      }
      else
      throw Err.errM ( info ) ;
      return message;
    }
    
    // Local error info
    private static string getLocalDescr ( odl.intf.types.datatypes.LocalErrorInfo info, 
    Dictionary dict ) {
      // Wordy and folio values are appended after a colon. Barcode format errors are built from
      // type, length and the checksum flag. The remaining variants are fixed labels.
      string message;
      if ( info.isWordyValueTooBig () ) {
        string wordyValue = info.asWordyValueTooBig ();
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorWordyValueTooBig ())), 
        wordyValue );
      }
      else
      if ( info.isWordyExpectNumber () ) {
        string wordyValue = info.asWordyExpectNumber ();
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorWordyExpectNumber ())), 
        wordyValue );
      }
      else
      if ( info.isFolioExpectNumber () ) {
        string folioValue = info.asFolioExpectNumber ();
        message = cnt ( str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorFolioExpectNumber ())), 
        folioValue );
      }
      else
      if ( info.isFolioOnlyInsidePageHF () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorFolioOnlyInsidePageHF ()));
      }
      else
      if ( info.isFolioBeforePageOnlyInsidePageH () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorFolioBeforePageOnlyInsidePageH ()));
      }
      else
      if ( info.isFolioOnlyForNumberExpr () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorFolioOnlyForNumberExpr ()));
      }
      else
      if ( info.isRowOnlyInsideGrid () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorRowOnlyInsideGrid ()));
      }
      else
      if ( info.isBarcodeIncorrectFormat () ) {
        // The format variant carries a structured payload and is formatted separately. The
        // checksum variant below is a bare label.
        message = getBarcodeDescr ( info.asBarcodeIncorrectFormat (), 
        dict );
      }
      else
      if ( info.isBarcodeBadChecksum () ) {
        message = str (
        dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorBarcodeBadChecksum ()));
      }
      else
      throw Err.errM ( info ) ;
      return message;
    }
    
    // Local error info
    private static string getBarcodeDescr ( odl.intf.types.datatypes.BarcodeIncorrectFormatInfo info, 
    Dictionary dict ) {
      // Both templates receive the same two arguments, barcode type label first and length second.
      // Only the checksum flag decides which template is used.
      odl.intf.types.datatypes.BarcodeType type = info.getType ();
      // The length is passed as text, e.g. 13 becomes "13".
      int length = info.getLength ();
      bool withChecksum = info.getOptChecksum ();
      // The type argument is the Model that the dictionary returns, passed without going through
      // str.
      Model[] barcodeArgs = {
          getBarcodeTypeM ( type, dict ),
          new ConstModel ( length.ToString () )
      };
      string message;
      if ( withChecksum ) {
        message = str (dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorBarcodeIncorrectFormatWithChecksum (), 
        barcodeArgs));
      }
      else {
        message = str (dict.get (
        genrap.lang.helpers.ErrorDictLabelKeys.getLocalErrorBarcodeIncorrectFormat (), 
        barcodeArgs));
      }
      return message;
    }
    
    // Local error info
    private static Model getBarcodeTypeM ( odl.intf.types.datatypes.BarcodeType type, 
    Dictionary dict ) {
      // Only EAN-8 and EAN-13 are handled, and any other barcode type throws. These labels come
      // from the other-label keys, not the error keys.
      Model message;
      if ( type.isEan8 () ) {
        message = dict.get (genrap.lang.helpers.OtherlabelDictLabelKeys.getBarcodeTypeEan8 ());
      }
      else
      if ( type.isEan13 () ) {
        message = dict.get (genrap.lang.helpers.OtherlabelDictLabelKeys.getBarcodeTypeEan13 ());
      }
      else
      throw Err.errM ( type ) ;
      return message;
    }
    
    // Utils
    private static string cnt ( string s1, string s2 ) {
      // Joins a label and a detail with a colon and a space, so cnt("Unknown function", "foo")
      // gives "Unknown function: foo". A null part concatenates as empty text.
      return s1 + ": " + s2;
    }
    
    // Utils
    private static Model mdl ( string s ) {
      // Wraps a string in a ConstModel so it can be passed as a dictionary template argument.
      return new ConstModel ( s );
    }
    
    // Utils
    private static Model mdl ( int i ) {
      // Integer form: formats the number with ToString first, so 5 becomes the argument "5".
      return new ConstModel ( i.ToString () );
    }
    
    // Utils, Fixer error container
    private static string getEntityDescr ( string entity, ufn.intf.types.UFNames ufn) {
      // Looks up an entity's display name in the name table by its raw name.
      return UFNHelpers.getEntityUFName ( ufn, entity );
    }
    
    // Utils
    private static string getAttrDescr ( string entity, string attr, ufn.intf.types.UFNames ufn) {
      // Attribute names are looked up per entity, so the entity is needed together with the
      // attribute.
      return UFNHelpers.getAttrUFName ( ufn, entity, attr );
    }
    
    // Utils, Fixer error rel
    private static string getLinkDescr ( string link, bool forward, ufn.intf.types.UFNames ufn) {
      // Builds a link reference from the raw link name and the direction, with null as the third
      // argument, and asks the name table for its display name. The direction is part of the
      // lookup, so forward and backward requests are looked up separately.
      string resultDescr = UFNHelpers.getLinkUFName ( ufn, odl.intf.types.expr.RelLink.create (
      odl.intf.types.expr.RelRef.create ( link ), 
      forward, 
      null ) );
      return resultDescr;
    }
    
    // Utils
    private static string getFuncDescr ( string function, ufn.intf.types.UFNames ufn) {
      // Looks up a function's display name by its raw name in the name table.
      return UFNHelpers.getFunctionUFName ( ufn, function );
    }
    
    // Utils
    private static Model[] cntMdls ( Model mdl1, Model mdl2 ) {
      // Keeps the two models in the order given, which is the order the templates receive them.
      Model[] result = { mdl1, mdl2 };
      return result;
    }
    
    // Utils
    private static string getLocation ( odl.intf.types.fixer.ErrorLocation location, 
    Dictionary dict ) {
      // Same mapping as the FixerErrorLocation overload, but for the location type that SQL query
      // errors carry. getSqlDescr relies on the empty string for expressions to leave out the
      // separator.
      string res;
      if ( location.isSortOrder () ) {
        res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExprErrorSort ()));
      }
      else if ( location.isFilter () ) {
        res = str (dict.get (genrap.lang.helpers.ErrorDictLabelKeys.getExprErrorFilter ()));
      }
      else if ( location.isExpression () ) {
        res = "";
      }
      else
      throw Err.errM ( location );
      return res;
    }
    
    // Utils
    private static string getFunction ( odl.intf.types.fixer.Functions function, ExprTextIntf exprTextFunc ) {
      // The function text comes entirely from the supplied pretty-printer. A null exprTextFunc
      // therefore fails here, and only on the branches that call this method.
      return exprTextFunc.prettyPrintFunction ( function );
    }
    
    // Utils
    private static string iterGroupDesc ( int ix, ExprTextIntf exprTextFunc) {
      // Renders the iteration-group function through the pretty-printer and adds the index in
      // parentheses. With a printed name F, index 3 gives "F(3)", while index 0 or below gives
      // "F()" because only a positive index is written.
      java.lang.StringBuffer groupDescBfr = new java.lang.StringBuffer ();
      string funStr = getFunction ( odl.intf.types.fixer.Functions.createIterGroup (), 
      exprTextFunc );
      groupDescBfr.append ( funStr );
      groupDescBfr.append ("(");
      if ( ix > 0 ) {
        groupDescBfr.append (ix.ToString ());
      }
      groupDescBfr.append (")");
      return groupDescBfr.ToString ();
    }
  }
}
