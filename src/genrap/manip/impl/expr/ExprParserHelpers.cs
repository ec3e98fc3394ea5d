/*
 * Converts a parsed expression into an Expr together with an updated expression dictionary. Both
 * public toExpr overloads go through convertToExpr. It first reserves a fresh id with a
 * placeholder entry and then picks the expression kind. Normal expressions become global query
 * references, while loop and erroneous expressions become error kinds that carry the original
 * text. Local expressions go through toLocalExpr, and the wordy case reserves three more ids. Each
 * step passes the grown dictionary on, so the returned dictionary holds every reservation.
 */
using ocean.common;
using genrap.manip.impl.types;
using genrap.manip.impl.common.helpers;
using genrap;
using genrap.reportschema.document;
using genrap.odl.intf.types.query;

namespace genrap.manip.impl.expr {

public class ExprParserHelpers {
  public static ExprConvertRes 
  toExpr(ParsedExpr parsedExpr, ExprDict exprs, string baseText, string baseId) {
    return convertToExpr(parsedExpr, exprs, baseText, baseId);
  }

  public static ExprConvertRes 
  toExpr(ParsedExpr parsedExpr, ExprDict exprs, string baseText) {
    return convertToExpr(parsedExpr, exprs, baseText, null);
  }

  private static ExprConvertRes 
  convertToExpr(
    ParsedExpr         parsedExpr, 
    ExprDict           exprs, 
    string             baseText, 
    string             baseIdOrNull
  ) {
    // A null base id is replaced here, so IdentGenerator is never called with null.
    if (baseIdOrNull == null) {
      baseIdOrNull = "";
    }
    // The id is generated and its placeholder is put before branching. Later ids in the local path
    // are therefore generated against a dictionary that already contains this one.
    string exprId = IdentGenerator.getIdent(baseIdOrNull, exprs);
    exprs = exprs.put(
      NamedExpr.create(
        exprId, NamedExprKind.createUnsupported(), 
        EnvStack.EMPTY, ExprOrigin.createOther()
      )
    );
    LocalExprConvertRes convLocal;
    ExprConvertRes      r;
    if (parsedExpr.isNormalExpr()) {
      // нормальное выражение
      r = ExprConvertRes.create(
        Expr.create(
          exprId, ExprKind.createGlobal(
            RSQueryVarRef.create(parsedExpr.asNormalExpr())
          )
        ), exprs
      );
    }
    else if (parsedExpr.isForExpr()) {
      // цикл 
      r = ExprConvertRes.create(
        Expr.create(
          exprId, ExprKind.createError(
            baseText
          )
        ), exprs
      );
    }
    else if (parsedExpr.isError()) {
      // неправильное выражение
      r = ExprConvertRes.create(
        Expr.create(
          exprId, ExprKind.createError(
            baseText
          )
        ), exprs
      );
    }
    else if (parsedExpr.isLocalExpr()) {
      // локальное выражение
      convLocal = toLocalExpr(
        parsedExpr.asLocalExpr(), exprs, baseIdOrNull
      );
      // Takes the dictionary from convLocal rather than the local exprs, because the wordy path
      // adds three more entries that would otherwise be dropped.
      r = ExprConvertRes.create(
        Expr.create(
          exprId, ExprKind.createLocal(convLocal.getExpr())
        ), convLocal.getExprs()
      );
    }
    else {
      // Any parsed form outside the four handled kinds raises through Err.errM.
      throw Err.errM(parsedExpr);
    }
    return r;
  }

  /// <summary>
  /// Dispatches a parsed local expression to its NewLocalExpr kind. Every kind except wordy returns
  /// the dictionary unchanged.
  /// </summary>
  private static LocalExprConvertRes
  toLocalExpr(ParsedLocalExpr expr, ExprDict exprs, string baseId) {
    if (expr.isFolioSum()) {
      ParsedFolioSum folioSum = expr.asFolioSum();
      return LocalExprConvertRes.create(
        NewLocalExpr.createFolioSum(
          NewFolioSum.create(
            RSQueryVarRef.create(folioSum.getExpr()), folioSum.getKind()
          )
        ), exprs
      );
    }
    else if (expr.isPageNr()) {
      return LocalExprConvertRes.create(
        NewLocalExpr.createPageNr(), exprs
      );
    }
    else if (expr.isPagesCount()) {
      return LocalExprConvertRes.create(
        NewLocalExpr.createPagesCount(), exprs
      );
    }
    else if (expr.isRowNr()) {
      return LocalExprConvertRes.create(
        NewLocalExpr.createRowNr(), exprs
      );
    }
    else if (expr.isRowsCount()) {
      return LocalExprConvertRes.create(
        NewLocalExpr.createRowsCount(), exprs
      );
    }
    else if (expr.isWordy()) {
      // Only this branch uses baseId and adds entries to the dictionary.
      return toWordyLocalExpr(expr.asWordy(), exprs, baseId);
    }
    else if (expr.isEvenRow()) {
      return LocalExprConvertRes.create(
        NewLocalExpr.createEvenRow(), exprs
      );
    }
    else if (expr.isOddRow()) {
      return LocalExprConvertRes.create(
        NewLocalExpr.createOddRow(), exprs
      );
    }
    else {
      throw Err.errM(expr);
    }
  }

  private static LocalExprConvertRes
  toWordyLocalExpr(ParsedWordy wordy, ExprDict exprs, string baseId) {
    // Each part gets its own id, and each id is generated after the previous placeholder has been
    // put. For example, the major-text id is requested from a dictionary that already holds the
    // value id.
    string valueId = IdentGenerator.getIdent(baseId, exprs);
    exprs = exprs.put(
      NamedExpr.create(
        valueId, NamedExprKind.createUnsupported(), 
        EnvStack.EMPTY, ExprOrigin.createOther()
      )
    );
    VarRef value = VarRef.create(
      valueId, RSQueryVarRef.create(wordy.getValue())
    );
    
    string majorTextId = IdentGenerator.getIdent(baseId, exprs);
    exprs = exprs.put(
      NamedExpr.create(
        majorTextId, NamedExprKind.createUnsupported(), 
        EnvStack.EMPTY, ExprOrigin.createOther()
      )
    );
    VarRef majorText = VarRef.create(
      majorTextId, RSQueryVarRef.create(wordy.getMajorText())
    );

    string minorTextId = IdentGenerator.getIdent(baseId, exprs);
    exprs = exprs.put(
      NamedExpr.create(
        minorTextId, NamedExprKind.createUnsupported(), 
        EnvStack.EMPTY, ExprOrigin.createOther()
      )
    );
    VarRef minorText = VarRef.create(
      minorTextId, RSQueryVarRef.create(wordy.getMinorText())
    );

    // Format text and language are copied straight from the parsed form and need no reserved id.
    LocalExprConvertRes localExpr = LocalExprConvertRes.create(
      NewLocalExpr.createWordy(
        Wordy.create(
          value, majorText, minorText, 
          wordy.getFormatText(), wordy.getTextLang()
        )
      ), exprs
    );
    return localExpr;
  }
}

}
