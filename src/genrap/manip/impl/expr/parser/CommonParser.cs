/*
 * Parses a token stream into either a value expression or a domain (for-entity) expression.
 * parseValueExpr reads a first operand with parseFirst, then alternates binary operators and
 * operands, reducing them by operator priority on two stacks. parseFirst picks a helper by token
 * kind: constant, parenthesis, unary operator, variable reference, function call or domain.
 * Several helpers recurse back into parseValueExpr, and helpers that must re-read a token push it
 * back first. Parse failures come back as error options carrying the stream's string and a
 * position, while unexpected option or token kinds throw.
 */
using genrap.manip.impl.expr.common;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.ufn.intf.types;
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.err;


namespace genrap.manip.impl.expr.parser {
  /// <summary>
  /// All members are static and receive schema, environment, stream, names and dictionary as
  /// arguments, so the class keeps no parsing state of its own.
  /// </summary>
  public class CommonParser {
    /// <summary> The parseValueExpr() function.</summary>
    public static ValueExprOption/*!null*/ parseValueExpr(ERSchema/*!null*/ schema, QueryEnv/*!null*/ env, TokenStream/*!null*/ stream, UFNames/*!null*/ ufn, ExprDict/*!null*/ exprs) {
      // The first operand is parsed separately so that a leading domain expression can be
      // recognised before any operator handling starts.
      ValueExprOption v1 = parseFirst(schema, env, stream, ufn, exprs);

      ValueExprOption v_inner;
      if (v1.isError()) {
        v_inner = v1;
      } else if (v1.isExpr()) {
        // exprStack holds operands and operatorStack pending operators; add and remove return the
        // updated stack, which is why every result is reassigned.
        ExprStack exprStack = ExprStack.EMPTY.add(v1.asExpr());
        OperatorStack operatorStack = OperatorStack.EMPTY;

        while (true) {
          ExprTokenWithPos next = stream.next();
          if (next.getToken().isError()) {
            v_inner = createError(next.getToken().asError(), env.getStack());
            return v_inner;
          } else if (next.getToken().isRPar() || next.getToken().isEof() || next.getToken().isComma()) {
            stream.pushBack(next);
            break;
          } else if (next.getToken().isOperator() && !next.getToken().asOperator().isNot()) {
            ExprOperator op = next.getToken().asOperator();
            // Left-associative reduction: while the top pending operator has priority greater than
            // or equal to the new one, it is applied to the two topmost operands. If * outranks +,
            // "a * b + c" reduces a*b when + arrives.
            while ((operatorStack.size() > 0) && (ParserHelper.priority(operatorStack.get(operatorStack.size() - 1)) >= ParserHelper.priority(op))) {
              int stackSize = exprStack.size();
              if (stackSize < 2) {
                v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), next.getIx(), ErrorMessages.PARSE_ERR_OPER_LOST_ARGS);
                return v_inner;
              }
              ValueExprWithPos last = exprStack.get(stackSize - 1);
              ValueExprWithPos first = exprStack.get(stackSize - 2);
              // The last element is removed first so that index stackSize - 2 still points at the
              // second-to-last element.
              exprStack = exprStack.remove(stackSize - 1).remove(stackSize - 2);
              // The combined node takes the position of the most recently parsed operand.
              exprStack = exprStack.add(ExprCreateHelper.createExprWithPos(first, operatorStack.get(operatorStack.size() - 1), last, v1.asExpr().getIx()));
              operatorStack = operatorStack.remove(operatorStack.size() - 1);
            }
            operatorStack = operatorStack.add(op);
            // Operands come from parseFirst, so unary operators, parentheses and calls bind
            // tighter than any binary operator.
            v1 = parseFirst(schema, env, stream, ufn, exprs);
            if (v1.isError()) {
              v_inner = ValueExprOption.createError(v1.asError());
              return v_inner;
            } else if (v1.isExpr()) {
              exprStack = exprStack.add(v1.asExpr());
            } else if (v1.isForExpr()) {
              v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), next.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR);
              return v_inner;
            } else {
              throw ManipErrors.inconsistentSchema();
            }
          } else {
            v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), next.getIx(), ErrorMessages.PARSE_ERR_EXPECT_OPER);
            return v_inner;
          }
        }

        if (exprStack.size() == 0) {
          v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), v1.asExpr().getIx(), ErrorMessages.PARSE_ERR_EXPR_BAD_NUMBER_OF_SUBS);
        } else if (operatorStack.size() != exprStack.size() - 1) {
          v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), v1.asExpr().getIx(), ErrorMessages.PARSE_ERR_EXPR_BAD_NUMBER_OF_SUBS, env.getStack());
        } else {
          // Operators left on the stack were never reduced, so folding from the top applies them
          // right to left. For "a + b * c" the stacks are [a,b,c] and [+,*], giving v2=c, then
          // b*c, then a+(b*c).
          ValueExprWithPos v2 = exprStack.get(exprStack.size() - 1);
          for (int i = exprStack.size() - 2; i >= 0; i--) {
            v2 = ExprCreateHelper.createExprWithPos(exprStack.get(i), operatorStack.get(i), v2, v2.getIx());
          }
          v_inner = ValueExprOption.createExpr(v2);
        }
      } else if (v1.isForExpr()) {
        // A domain expression cannot be combined with operators; only end of input may follow it,
        // and that end is pushed back for the caller.
        ExprTokenWithPos eofToken = stream.next();
        if (eofToken.getToken().isError()) {
          v_inner = createError(eofToken.getToken().asError(), env.getStack());
        } else if (eofToken.getToken().isEof()) {
          stream.pushBack(eofToken);
          v_inner = v1;
        } else {
          stream.pushBack(eofToken);
          v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), eofToken.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END);
        }
      } else {
        throw ManipErrors.inconsistentSchema();
      }

      return v_inner;
    }

    /// <summary> The parseFirst() function.</summary>
    private static ValueExprOption/*!null*/ parseFirst(ERSchema/*!null*/ schema, QueryEnv/*!null*/ env, TokenStream/*!null*/ stream, UFNames/*!null*/ ufn, ExprDict/*!null*/ exprs) {
      // The token is consumed here; branches whose helper expects to read it again push it back
      // first.
      ExprTokenWithPos token = stream.next();
      // stringValue is the stream's whole source string, used as the expression text in error
      // descriptors.
      string stringValue = stream.getString();
      int ix = token.getIx();

      ValueExprOption v_inner;
      
      if (token.getToken().isError()) {
        v_inner = createError(token.getToken().asError(), env.getStack());
      } else 
      if (token.getToken().isComma() || token.getToken().isColon()) {
          v_inner = ExprCreateHelper.createValueExprOptError(stringValue, ix, ErrorMessages.PARSE_ERR_EXPECT_BEG_EXPR);
      } else if (token.getToken().isConstant()) {
        // Constant tokens are handled by the overload that takes a ConstToken, positioned at this
        // token.
        v_inner = parseFirst(token.getToken().asConstant(), stream, ix);
      } else if (token.getToken().isEof()) {
        v_inner = ExprCreateHelper.createValueExprOptError(stringValue, ix, ErrorMessages.PARSE_ERR_UNEXPECT_END, env.getStack());
      } else if (token.getToken().isFuncCall()) {
        // FunctionParser is given the call token again by pushing it back onto the stream.
        stream.pushBack(token);
        v_inner = FunctionParser.parseFuncCall(schema, env, stream, ufn, exprs);
      } else if (token.getToken().isLocalref()) {
        v_inner = ExprCreateHelper.createValueExprOptError(stringValue, ix, ErrorMessages.PARSE_ERR_EXPECT_BEG_EXPR);
      } else if (token.getToken().isLPar()) {
        // The left parenthesis is already consumed; parsePar parses the contents and requires the
        // matching right parenthesis.
        v_inner = parsePar(schema, env, stream, ufn, exprs);
      } else if (token.getToken().isOperator()) {
        // Only operators that ParserHelper reports as unary may start an operand; any other
        // operator is an expected-beginning error.
        if (ParserHelper.isUnary(token.getToken().asOperator())) {
          stream.pushBack(token);
          v_inner = parseUnaryExpr(schema, env, stream, ufn, exprs);
        } else {
          v_inner = ExprCreateHelper.createValueExprOptError(stringValue, ix, ErrorMessages.PARSE_ERR_EXPECT_BEG_EXPR);
        }
      } else if (token.getToken().isRPar()) {
        v_inner = ExprCreateHelper.createValueExprOptError(stringValue, ix, ErrorMessages.PARSE_ERR_EXPECT_BEG_EXPR);
      } else if (token.getToken().isVarref()) {
        stream.pushBack(token);
        v_inner = parseVarRef(schema, env, stream, ufn, exprs);
      } else if (token.getToken().isDomainAll()) {
        // The domain token's position becomes the default position of the resulting
        // for-expression.
        v_inner = parseDomainAll(schema, env, stream, ufn, exprs, token.getToken().asDomainAll(), token.getIx());
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return v_inner;
    }

    /// <summary> The createError() function.</summary>
    private static ValueExprOption/*!null*/ createError(ExprErrorDescr/*!null*/ error, EnvStack stack) {
      // An error that already carries an environment stack keeps it; only errors without one get
      // the current stack attached.
      if (error.tryGetStackOrNull() == null) {
        error = ExprErrorDescr.create(error.getExpr(), error.getIx(), error.getErrType(), stack);
      }
      return ValueExprOption.createError(error);
    }


    /// <summary> The parseFirst() function.</summary>
    private static ValueExprOption/*!null*/ parseFirst(ConstToken/*!null*/ token, TokenStream/*!null*/ stream, int pos) {
      ValueExprOption result;
      if (token.isConstString()) {
        // String literals become string-typed constants through parseConst with isNumber false.
        result = ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createConstVal(parseConst(token.asConstString(), false)), pos));
      } else if (token.isConstNumber()) {
        result = parseConstNumber(token.asConstNumber(), pos, stream);
      } else if (token.isConstBool()) {
        result = ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createConstVal(parseConst(token.asConstBool())), pos));
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return result;
    }

    /// <summary> The parseConstNumber() function.</summary>
    private static ValueExprOption/*!null*/ parseConstNumber(string/*!null*/ string_, int pos, TokenStream/*!null*/ stream) {
      // A number literal whose detected type is string is reported as an incorrect-date syntax
      // error, with no environment stack attached.
      TypedValue number = parseConst(string_, true);
      if (number.getType().eq(DataType.createString())) {
        ExprErrorType err = ErrorMessages.SNTX_ERR_INCORR_DATE;
        return ValueExprOption.createError(ExprErrorDescr.create(stream.getString(), pos, err, null));
      } else {
        return ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createConstVal(number), pos));
      }
    }

    /// <summary> The parseConst() function.</summary>
    private static TypedValue/*!null*/ parseConst(bool v) {
      // Boolean constants are stored as the texts "true" and "false" with boolean type.
      if (v) {
        return TypedValue.create("true", DataType.createBoolean());
      } else {
        return TypedValue.create("false", DataType.createBoolean());
      }
    }

    /// <summary> valueExpr.d </summary>
    /// <result> type=ValueExprOption, tag=valueExpr </result>
    private static ValueExprOption/*!null*/ parseDomainAll(ERSchema/*!null*/ schema, QueryEnv/*!null*/ env, TokenStream/*!null*/ stream, UFNames/*!null*/ ufn, ExprDict/*!null*/ exprs, VarRefDomainAll/*!null*/ all, int ix) {
      // The entity name is first resolved through the names table; if that fails, the raw name is
      // used as the entity reference.
      EntityRef entityRefSchema = UFNParser.tryGetEntityFromUFName(all.getEntity(), ufn);
      if (entityRefSchema == null) {
        entityRefSchema = EntityRef.create(all.getEntity());
      }
      // The domain starts with an always-true filter, so a domain written without a colon selects
      // the whole entity.
      ForEntity forEntity = ForEntity.create(DomainExpr.createAll(entityRefSchema), TRUE_EXPR);
      // The environment is extended with the domain, and the filter after the colon is parsed in
      // that extended environment.
      env = DataEnvManip.push(schema, env, forEntity, ParserHelper.UNKNOWN);
      
      ExprTokenWithPos tok = stream.next();
      ValueExprOption v_inner;
      if (tok.getToken().isError()) {
        v_inner = createError(tok.getToken().asError(), env.getStack());
      } else if (tok.getToken().isColon()) {
        ValueExprOption expr = parseValueExpr(schema, env, stream, ufn, exprs);
        if (expr.isError()) {
          v_inner = ValueExprOption.createError(expr.asError());
        } else if (expr.isExpr()) {
          ValueExpr expr0 = expr.asExpr().getValExpr();
          forEntity = forEntity.setFilter(expr0);
          v_inner = ValueExprOption.createForExpr(SimpleForExprWithPos.create(ForExpr.createForEntity(forEntity), tok.getIx()));
        } else if (expr.isForExpr()) {
          // A filter that is itself a domain expression is rejected.
          v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), tok.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR);
        } else {
          throw ManipErrors.inconsistentSchema();
        }
      } else {
        // With no filter, the token is returned to the stream and the domain keeps its true filter
        // and the domain token's position.
        stream.pushBack(tok);
        v_inner = ValueExprOption.createForExpr(SimpleForExprWithPos.create(ForExpr.createForEntity(forEntity), ix));
      }
      return v_inner;
    }
    /// <summary> valueExpr.e.c </summary>
    /// <result> type=ValueExprOption, tag=valueExpr </result>
    private static ValueExprOption/*!null*/ parseUnaryExpr(ERSchema/*!null*/ schema, QueryEnv/*!null*/ env, TokenStream/*!null*/ stream, UFNames/*!null*/ ufn, ExprDict/*!null*/ exprs) {
      // The operator token is re-read here because parseFirst pushed it back; its position becomes
      // the unary expression's position.
      ExprTokenWithPos token = stream.next();
      // The operand is a single parseFirst result, so "-a + b" parses as (-a) + b.
      ValueExprOption expr = parseFirst(schema, env, stream, ufn, exprs);
      ValueExprOption result;
      if (expr.isError()) {
        result = expr;
      } else if (expr.isExpr()) {
        // A null kind for an operator already accepted by ParserHelper.isUnary is treated as an
        // internal error.
        UnaryExprKind kind = ParserHelper.tryGetUnaryExprKind(token.getToken());
        if (kind == null) {
          throw ManipErrors.internalError();
        } else {
          result = ValueExprOption.createExpr(ValueExprWithPos.create(ValueExpr.createUnary(UnaryValueExpr.create(expr.asExpr().getValExpr(), kind)), token.getIx()));
        }
      } else if (expr.isForExpr()) {
        result = ExprCreateHelper.createValueExprOptError(stream.getString(), token.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR);
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return result;
    }
    /// <summary> valueExpr.e.b </summary>
    /// <result> type=ValueExprOption, tag=valueExpr </result>
    private static ValueExprOption/*!null*/ parsePar(ERSchema/*!null*/ schema, QueryEnv/*!null*/ env, TokenStream/*!null*/ stream, UFNames/*!null*/ ufn, ExprDict/*!null*/ exprs) {
      // The inner expression stops at the right parenthesis without consuming it, so the next
      // token read below should be that parenthesis.
      ValueExprOption expr = parseValueExpr(schema, env, stream, ufn, exprs);
      ValueExprOption result;
      if (expr.isExpr()) {
        ExprTokenWithPos tokenFromValueExpr = stream.next();
        ExprToken token = tokenFromValueExpr.getToken();
        if (token.isError()) {
          // This error is wrapped as it is, without attaching the environment stack as createError
          // would.
          result = ValueExprOption.createError(token.asError());
        } else if (!token.isRPar()) {
          result = ExprCreateHelper.createValueExprOptError(stream.getString(), tokenFromValueExpr.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR);
        } else {
          result = wrapParenthesis(expr.asExpr());
        }
      } else if (expr.isForExpr()) {
        // The following token is read only to obtain a position for the domain-expression error.
        ExprTokenWithPos invalidValue = stream.next();
        result = ExprCreateHelper.createValueExprOptError(stream.getString(), invalidValue.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR);
      } else if (expr.isError()) {
        result = ValueExprOption.createError(expr.asError());
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return result;
    }

    /// <summary> The wrapParenthesis() function.</summary>
    private static ValueExprOption/*!null*/ wrapParenthesis(ValueExprWithPos/*!null*/ vp) {
      // The parentheses node replaces the inner expression while the wrapper keeps the inner
      // expression's position.
      ValueExpr ve0 = vp.getValExpr();
      ve0 = ValueExpr.createParentheses(ve0);
      vp = vp.setValExpr(ve0);
      return ValueExprOption.createExpr(vp);
    }

    /// <summary> valueExpr.v.c </summary>
    /// <result> type=ValueExprOption, tag=valueExpr, name=parseVarRef </result>
    private static ValueExprOption/*!null*/ parseVarRef(ERSchema/*!null*/ schema, QueryEnv/*!null*/ env, TokenStream/*!null*/ stream, UFNames/*!null*/ ufn, ExprDict/*!null*/ exprs) {
      ValueExprOption v_inner;
      // parseFirst pushed the variable-reference token back, so reading it again must yield a
      // variable reference; anything else is an internal error.
      ExprTokenWithPos token = stream.next();
      if (!token.getToken().isVarref()) {
        throw ManipErrors.internalError();
      }

      VarRefPath vp = token.getToken().asVarref();
      // Empty relation steps are removed first; a path that becomes empty is reported as an empty
      // variable reference.
      vp = ParserGetter.removeEmptyRels(vp);

      int vpSize = vp.getPath().size();

      if (vpSize == 0) {
        v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), token.getIx(), ErrorMessages.PARSE_ERR_EMPTY_VAR_REF);
        return v_inner;
      }

      // The raw token is kept for building a domain, since a colon after the reference turns it
      // into a domain expression.
      ExprToken token0 = token.getToken();
      token = stream.next();
      if (token.getToken().isError()) {
        v_inner = createError(token.getToken().asError(), env.getStack());
      } else if (token.getToken().isColon()) {
        DomainExpr domainExpr = ParserGetter.getDomainExpr(schema, token0, ufn, env);
        ForEntity forEntity = ForEntity.create(domainExpr, TRUE_EXPR);
        // As in parseDomainAll, the filter after the colon is parsed in an environment extended
        // with this domain, and the result is positioned at the colon.
        env = DataEnvManip.push(schema, env, forEntity, ParserHelper.UNKNOWN);
        ValueExprOption expr = parseValueExpr(schema, env, stream, ufn, exprs);
        if (expr.isError()) {
          v_inner = ValueExprOption.createError(expr.asError());
        } else if (expr.isExpr()) {
          ValueExpr expr0 = expr.asExpr().getValExpr();
          forEntity = forEntity.setFilter(expr0);
          v_inner = ValueExprOption.createForExpr(SimpleForExprWithPos.create(ForExpr.createForEntity(forEntity), token.getIx()));
        } else if (expr.isForExpr()) {
          v_inner = ExprCreateHelper.createValueExprOptError(stream.getString(), token.getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR);
        } else {
          throw ManipErrors.inconsistentSchema();
        }
      } else {
        // Without a colon, the following token is returned to the stream and the cleaned path is
        // resolved as an attribute expression.
        stream.pushBack(token);
        ValueExpr valueExpr = UFNParser.parseAttrExprUFNames(vp, schema, env, ufn);
        // token now holds the following token, so the attribute expression takes that token's
        // position.
        v_inner = ValueExprOption.createExpr(ValueExprWithPos.create(valueExpr, token.getIx()));
      }

      return v_inner;
    }

    /// <summary> The parseConst() function.</summary>
    private static TypedValue/*!null*/ parseConst(string/*!null*/ expr, bool isNumber) {
      DataType dataType;
      if (isNumber) {
        // Number text gets its type from ParserGetter; everything else is a string constant.
        dataType = ParserGetter.getDataTypeForNumber(expr);
      } else {
        dataType = DataType.createString();
      }

      // Neither source of type here should yield boolean, so a boolean type is an internal error.
      if (dataType.isBoolean()) {
        throw ManipErrors.internalError();
      } else if (dataType.isDatetime()) {
        return TypedValue.create(ExprCreateHelper.createDateTimeValue(expr), dataType);
      } else if (dataType.isDecimal()) {
        return TypedValue.create(ExprCreateHelper.createDecimalValue(expr), dataType);
      } else if (dataType.isInteger()) {
        return TypedValue.create(ExprCreateHelper.createIntegerValue(expr), dataType);
      } else if (dataType.isString()) {
        return TypedValue.create(ExprCreateHelper.createStringValue(expr), dataType);
      }

      // Any type other than datetime, decimal, integer or string ends in an inconsistent-schema
      // error.
      throw ManipErrors.inconsistentSchema();
    }

    /// <summary>
    /// Always-true constant used as the initial filter of every domain built by parseDomainAll and
    /// parseVarRef.
    /// </summary>
    private static readonly ValueExpr TRUE_EXPR = ValueExpr.createConstVal(TypedValue.create(genrap.odl.intf.support.TypeConsts.BOOLEAN_TRUE, DataType.createBoolean()));
  }
}
