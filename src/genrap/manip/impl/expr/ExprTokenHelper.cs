/*
 * Static, stateless queries that classify an ExprToken by testing its kind predicates one after
 * another in a fixed order (end-of-input, variable reference, domain-all, local reference,
 * operator, constant, function call, colon, comma, left and right parenthesis, error). Each method
 * maps every listed kind to a result and passes a token that matches none of them to Err.errM,
 * then throws what that returns. tryGetConstString does not classify constants itself: it hands
 * them to a private overload that splits them by constant type. Because the methods share no
 * state, they can be called in any order.
 */
using ocean.common;
using genrap.manip.intf.types;
using genrap.manip.impl.types;

namespace genrap.manip.impl.expr {

/// <summary>
/// Token queries that list every token kind explicitly, so a token kind outside this list throws
/// instead of silently matching nothing.
/// </summary>
public class ExprTokenHelper {
  /// <summary>
  /// Returns the error description only for error tokens and null for every other known kind.
  /// </summary>
  public static ExprErrorDescr
  tryGetError(ExprToken token) {
    // The first predicate that returns true decides the result, so if a token ever answered true
    // to two kinds, the earlier branch in this chain would win.
    if (token.isEof()) {
      return null;
    }
    else if (token.isVarref()) {
      return null;
    }
    else if (token.isDomainAll()) {
      return null;
    }
    else if (token.isLocalref()) {
      return null;
    }
    else if (token.isOperator()) {
      return null;
    }
    else if (token.isConstant()) {
      return null;
    }
    else if (token.isFuncCall()) {
      return null;
    }
    else if (token.isColon()) {
      return null;
    }
    else if (token.isComma()) {
      return null;
    }
    else if (token.isLPar()) {
      return null;
    }
    else if (token.isRPar()) {
      return null;
    }
    else if (token.isError()) {
      // This is the only branch that returns a non-null value here.
      return token.asError();
    }
    else {
      // A token kind that none of the branches above name ends up here. Any new token kind has to
      // be added as a branch to every method in this class, or each of them will throw for it.
      throw Err.errM(token);
    }
  }

  /// <summary>
  /// Returns true only for the left-parenthesis kind and false for every other known kind, error
  /// tokens included.
  /// </summary>
  public static bool
  isLPar(ExprToken token) {
    if (token.isEof()) {
      return false;
    }
    else if (token.isVarref()) {
      return false;
    }
    else if (token.isDomainAll()) {
      return false;
    }
    else if (token.isLocalref()) {
      return false;
    }
    else if (token.isOperator()) {
      return false;
    }
    else if (token.isConstant()) {
      return false;
    }
    else if (token.isFuncCall()) {
      return false;
    }
    else if (token.isColon()) {
      return false;
    }
    else if (token.isComma()) {
      return false;
    }
    else if (token.isLPar()) {
      return true;
    }
    else if (token.isRPar()) {
      return false;
    }
    else if (token.isError()) {
      // An error token is simply not a parenthesis here. Only tryGetError exposes the error
      // description.
      return false;
    }
    else {
      throw Err.errM(token);
    }
  }

  /// <summary>
  /// Returns the text only for string constants; numeric and boolean constants, and all
  /// non-constant tokens, give null.
  /// </summary>
  public static string
  tryGetConstString(ExprToken token) {
    if (token.isEof()) {
      return null;
    }
    else if (token.isVarref()) {
      return null;
    }
    else if (token.isDomainAll()) {
      return null;
    }
    else if (token.isLocalref()) {
      return null;
    }
    else if (token.isOperator()) {
      return null;
    }
    else if (token.isConstant()) {
      // Calls the private overload below, which splits constants by type.
      return tryGetConstString(token.asConstant());
    }
    else if (token.isFuncCall()) {
      return null;
    }
    else if (token.isColon()) {
      return null;
    }
    else if (token.isComma()) {
      return null;
    }
    else if (token.isLPar()) {
      return null;
    }
    else if (token.isRPar()) {
      return null;
    }
    else if (token.isError()) {
      return null;
    }
    else {
      throw Err.errM(token);
    }
  }

  /// <summary>
  /// An unknown constant type throws rather than returning null.
  /// </summary>
  private static string
  tryGetConstString(ConstToken token) {
    // For example, a string constant returns the text from asConstString, while a number constant
    // returns null. isConstant is still true for that number, so a caller that needs text must
    // check for null rather than rely on isConstant.
    if (token.isConstString()) {
      return token.asConstString();
    }
    else if (token.isConstNumber()) {
      return null;
    }
    else if (token.isConstBool()) {
      return null;
    }
    else {
      // This passes the inner ConstToken, not the enclosing ExprToken, to Err.errM. The error
      // therefore describes the constant whose type is not string, number or bool.
      throw Err.errM(token);
    }
  }
  
  /// <summary>
  /// Returns true only for the comma kind. A colon is a separate kind and gives false.
  /// </summary>
  public static bool
  isComma(ExprToken token) {
    if (token.isEof()) {
      return false;
    }
    else if (token.isVarref()) {
      return false;
    }
    else if (token.isDomainAll()) {
      return false;
    }
    else if (token.isLocalref()) {
      return false;
    }
    else if (token.isOperator()) {
      return false;
    }
    else if (token.isConstant()) {
      return false;
    }
    else if (token.isFuncCall()) {
      return false;
    }
    else if (token.isColon()) {
      return false;
    }
    else if (token.isComma()) {
      return true;
    }
    else if (token.isLPar()) {
      return false;
    }
    else if (token.isRPar()) {
      return false;
    }
    else if (token.isError()) {
      return false;
    }
    else {
      throw Err.errM(token);
    }
  }

  /// <summary>
  /// Returns true only for the right-parenthesis kind and false for every other known kind,
  /// including the left parenthesis.
  /// </summary>
  public static bool
  isRPar(ExprToken token) {
    if (token.isEof()) {
      return false;
    }
    else if (token.isVarref()) {
      return false;
    }
    else if (token.isDomainAll()) {
      return false;
    }
    else if (token.isLocalref()) {
      return false;
    }
    else if (token.isOperator()) {
      return false;
    }
    else if (token.isConstant()) {
      return false;
    }
    else if (token.isFuncCall()) {
      return false;
    }
    else if (token.isColon()) {
      return false;
    }
    else if (token.isComma()) {
      return false;
    }
    else if (token.isLPar()) {
      return false;
    }
    else if (token.isRPar()) {
      return true;
    }
    else if (token.isError()) {
      return false;
    }
    else {
      throw Err.errM(token);
    }
  }

  /// <summary>
  /// True only for the end-of-input token.
  /// </summary>
  public static bool
  isEof(ExprToken token) {
    if (token.isEof()) {
      return true;
    }
    else if (token.isVarref()) {
      return false;
    }
    else if (token.isDomainAll()) {
      return false;
    }
    else if (token.isLocalref()) {
      return false;
    }
    else if (token.isOperator()) {
      return false;
    }
    else if (token.isConstant()) {
      return false;
    }
    else if (token.isFuncCall()) {
      return false;
    }
    else if (token.isColon()) {
      return false;
    }
    else if (token.isComma()) {
      return false;
    }
    else if (token.isLPar()) {
      return false;
    }
    else if (token.isRPar()) {
      return false;
    }
    else if (token.isError()) {
      return false;
    }
    else {
      // Even this simple test throws for an unrecognised kind, so such a token cannot be taken as
      // "not end of input".
      throw Err.errM(token);
    }
  }

  /// <summary>
  /// True for constants of every type, unlike tryGetConstString, which accepts only strings.
  /// </summary>
  public static bool
  isConstant(ExprToken token) {
    // The constant branch returns true without looking at the constant's type. A constant of a
    // type other than string, number or bool therefore gives true here but throws in
    // tryGetConstString.
    if (token.isEof()) {
      return false;
    }
    else if (token.isVarref()) {
      return false;
    }
    else if (token.isDomainAll()) {
      return false;
    }
    else if (token.isLocalref()) {
      return false;
    }
    else if (token.isOperator()) {
      return false;
    }
    else if (token.isConstant()) {
      return true;
    }
    else if (token.isFuncCall()) {
      return false;
    }
    else if (token.isColon()) {
      return false;
    }
    else if (token.isComma()) {
      return false;
    }
    else if (token.isLPar()) {
      return false;
    }
    else if (token.isRPar()) {
      return false;
    }
    else if (token.isError()) {
      // As in the other predicates, an error token gives false instead of throwing.
      return false;
    }
    else {
      throw Err.errM(token);
    }
  }
}

}
