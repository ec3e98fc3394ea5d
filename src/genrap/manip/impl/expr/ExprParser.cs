/*
 * Parses report expression text into ParsedExpr, ValueExpr or ForExpr results, or into error
 * descriptors that carry the source text, a token index and the environment stack. Each public
 * entry point wraps the text in a fresh TokenStream. All of them except tryParseForExpr go through
 * parseExprPlain. That method hands the stream to CommonParser for an ordinary value or domain
 * expression, or to parseLocalRef when the first token is a local reference. Local references
 * branch into the folio-sum and wordy call forms or into a fixed table of page and row references,
 * and every successful parse must consume the input up to the end-of-stream token.
 */
namespace genrap.manip.impl.expr {

  using System;
  using System.Text;
  using genrap.manip.impl.err;
  using genrap.manip.impl.expr.common;
  using genrap.manip.impl.expr.parser;
  using genrap.manip.impl.types;
  using genrap.manip.intf.types;
  using genrap.odl.intf.types.erschema;
  using genrap.odl.intf.types.expr;
  using genrap.odl.intf.types.query;
  using genrap.reportschema.document;
  using genrap.ufn.intf.types;
  using StringHelper = com.ms.vjsharp.lang.StringImpl;

  /// <summary>
  /// Parsing state lives only in the TokenStream built per call; the constructor fields are
  /// read-only context passed on to the helper parsers, so one instance can parse many strings.
  /// </summary>
  public class ExprParser {

    private readonly ERSchema schema;

    /// <summary>
    /// Environment for ordinary expressions; its stack is also attached to every error this class
    /// reports, including errors inside folio sums.
    /// </summary>
    private readonly QueryEnv env;

    private readonly UFNames ufn;

    private readonly ExprDict exprs;

    /// <summary>
    /// Environment used only for the value argument of a folio sum, in place of env.
    /// </summary>
    private readonly QueryEnv folioEnv;

    /// <summary>
    /// Two copies of SyntaxConsts.WORDY_NONE_FORMAT joined into one string; tryParseWordyFormat
    /// rejects a format equal to it.
    /// </summary>
    private static readonly String WORDY_NONE = "" + SyntaxConsts.WORDY_NONE_FORMAT + SyntaxConsts.WORDY_NONE_FORMAT;

    public ExprParser(ERSchema schema, QueryEnv env, QueryEnv folioEnv, UFNames ufn, ExprDict exprs) : base() {
      this.schema = schema;
      this.env = env;
      this.folioEnv = folioEnv;
      this.ufn = ufn;
      this.exprs = exprs;
    }

    /// <summary>
    /// Parses the text as a function-style for expression and returns it only when the whole input
    /// was consumed; every failure path returns null rather than an error descriptor. Unlike parse,
    /// the text is not trimmed first.
    /// </summary>
    public virtual ForExpr tryParseForExpr(String str) {
      TokenStream stream = new TokenStream(str);
      ForExprOption func = FunctionParser.parseForExpr(this.schema, this.env, stream, this.ufn, this.exprs);
      ExprTokenWithPos e = stream.next();
      ExprToken token = e.getToken();
      // A tokenizer error or any token left after the function makes the input unusable, so null
      // is returned instead of a partial result.
      if (!TokenHelper.isError(token) && TokenHelper.isEof(token)) {
        if (func.isExpr()) {
          ForExprVal opt = func.asExpr().getForExpr();
          if (opt.isForExpr()) {
            return opt.asForExpr();
          }
          // A reference parses correctly but is not a for expression, so it also yields null; any
          // other variant throws.
          if (opt.isRef()) {
            return null;
          }
          else {
            throw ocean.common.Err.errM(opt);
          }
        }
        // Parse errors become null here; callers that need the message use checkExprCorrect or
        // parse.
        if (func.isError()) {
          return null;
        }
        else {
          throw ocean.common.Err.errM(func);
        }
      }
      else {
        return null;
      }
    }

    /// <summary>
    /// Reports only whether the text parses; the parsed expression is discarded and only the error
    /// descriptor is kept.
    /// </summary>
    public virtual ExprCorrectOption checkExprCorrect(String str) {
      ExprErrorOption opt = this.parseExpr(new TokenStream(str));
      if (opt.isError()) {
        return ExprCorrectOption.createError(opt.asError());
      }
      else if (opt.isExpr()) {
        return ExprCorrectOption.createOk();
      }
      else {
        throw ManipErrors.inconsistentSchema();
      }
    }

    /// <summary>
    /// Trims surrounding whitespace, then returns either the ParsedExpr built by ParserHelper or an
    /// error ParsedExpr holding only the descriptor's getExpr part.
    /// </summary>
    public virtual ParsedExpr parse(String str) {
      str = str.Trim();
      ExprErrorOption opt = this.parseExpr(new TokenStream(str));
      if (opt.isError()) {
        return ParsedExpr.createError(opt.asError().getExpr());
      }
      else if (opt.isExpr()) {
        return ParserHelper.toParsedExpr(opt.asExpr());
      }
      else {
        throw ManipErrors.inconsistentSchema();
      }
    }

    /// <summary>
    /// Returns null for any parse error; on success the result is whatever
    /// ParserHelper.tryGetValueExpr yields for the parsed expression, local and domain forms
    /// included.
    /// </summary>
    public virtual ValueExpr tryParseValueExpr(String str) {
      str = str.Trim();
      ExprErrorOption opt = this.parseExpr(new TokenStream(str));
      if (opt.isError()) {
        return null;
      }
      else if (opt.isExpr()) {
        return ParserHelper.tryGetValueExpr(opt.asExpr());
      }
      else {
        throw ManipErrors.inconsistentSchema();
      }
    }

    private ExprErrorOption parseExpr(TokenStream stream) {
      return this.parseExprPlain(stream);
    }

    private ExprErrorOption parseExprPlain(TokenStream stream) {
      ExprTokenWithPos e = stream.next();
      if (e.getToken().isError()) {
        return ExprErrorOption.createError(e.getToken().asError());
      }
      else if (e.getToken().isLocalref()) {
        stream.pushBack(e);
        return this.parseLocalRef(stream);
      }
      else if (e.getToken().isEof()) {
        return ExprErrorOption.createError(ExprErrorDescr.create(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_UNEXPECT_END, this.env.getStack()));
      }
      else {
        // Any other token starts an ordinary expression, so it goes back for CommonParser to read
        // from the start.
        stream.pushBack(e);
        ValueExprOption opt = CommonParser.parseValueExpr(this.schema, this.env, stream, this.ufn, this.exprs);
        if (opt.isError()) {
          return ExprErrorOption.createError(opt.asError());
        }
        else if (opt.isExpr()) {
          // After a value expression only end-of-stream is accepted; any leftover token is
          // reported at its own index as expecting the end.
          e = stream.next();
          if (e.getToken().isError()) {
            return ExprErrorOption.createError(e.getToken().asError());
          }
          else if (!e.getToken().isEof()) {
            return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END, this.env.getStack());
          }
          else {
            return ExprErrorOption.createExpr(ParsedExprCorrect.createNormalExpr(opt.asExpr().getValExpr()));
          }
        }
        else if (opt.isForExpr()) {
          e = stream.next();
          if (e.getToken().isError()) {
            return ExprErrorOption.createError(e.getToken().asError());
          }
          else if (!e.getToken().isEof()) {
            return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END, this.env.getStack());
          }
          else {
            return ExprErrorOption.createExpr(ParsedExprCorrect.createForExpr(opt.asForExpr().getForExpr()));
          }
        }
        else {
          throw ManipErrors.inconsistentSchema();
        }
      }
    }

    /// <summary>
    /// Parses the rest of a folio-sum call after its keyword: '(' kind-constant ','
    /// value-expression ')' and then end-of-stream. Each step returns at the first tokenizer error
    /// or unexpected token, reporting that token's index.
    /// </summary>
    private ExprErrorOption parseFolioSum(TokenStream stream) {
      ExprTokenWithPos e = stream.next();
      ExprToken token = e.getToken();
      if (token.isError()) {
        return ExprErrorOption.createError(token.asError());
      }
      else if (!token.isLPar()) {
        return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR, this.env.getStack());
      }
      else {
        e = stream.next();
        token = e.getToken();
        if (token.isError()) {
          return ExprErrorOption.createError(token.asError());
        }
        else if (!ExprTokenHelper.isConstant(token)) {
          return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_1_PAR, this.env.getStack());
        }
        else {
          String str = ExprTokenHelper.tryGetConstString(token);
          // A constant with no string form becomes empty text, which matches no kind and so ends
          // in the unknown-kind error.
          if (str == null) {
            str = "";
          }
          FolioSumKind kind = this.tryGetFolioKind(str);
          if (kind == null) {
            return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_UNKNOWN_FOLIO_KIND, this.env.getStack());
          }
          else {
            e = stream.next();
            token = e.getToken();
            if (token.isError()) {
              return ExprErrorOption.createError(token.asError());
            }
            else if (!token.isComma()) {
              return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA, this.env.getStack());
            }
            else {
              // The summed expression is resolved against folioEnv, while the errors below still
              // carry env's stack.
              ValueExprOption opt = CommonParser.parseValueExpr(this.schema, this.folioEnv, stream, this.ufn, this.exprs);
              if (opt.isError()) {
                return ExprErrorOption.createError(opt.asError());
              }
              else {
                ValueExpr expr;
                if (opt.isExpr()) {
                  expr = opt.asExpr().getValExpr();
                }
                else if (opt.isForExpr()) {
                  return ExprCreateHelper.createExprError(stream.getString(), opt.asForExpr().getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, this.env.getStack());
                }
                else {
                  throw ManipErrors.inconsistentSchema();
                }
                e = stream.next();
                token = e.getToken();
                if (token.isError()) {
                  return ExprErrorOption.createError(token.asError());
                }
                else if (!token.isRPar()) {
                  return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR, this.env.getStack());
                }
                else {
                  e = stream.next();
                  token = e.getToken();
                  if (token.isError()) {
                    return ExprErrorOption.createError(token.asError());
                  }
                  else if (!token.isEof()) {
                    return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END, this.env.getStack());
                  }
                  else {
                    return ExprErrorOption.createExpr(ParsedExprCorrect.createLocalExpr(ParsedLocalExpr.createFolioSum(ParsedFolioSum.create(expr, kind))));
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Case-insensitive mapping: 'page' gives the current page, 'past' gives before the page and
    /// 'present' gives before the next page. For example, 'PAST' yields createBeforePage, and any
    /// other text yields null, which the caller turns into an error.
    /// </summary>
    private FolioSumKind tryGetFolioKind(String str) {
      if (StringHelper.equalsIgnoreCase(str, "page")) {
        return FolioSumKind.createCurPage();
      }
      else if (StringHelper.equalsIgnoreCase(str, "past")) {
        return FolioSumKind.createBeforePage();
      }
      else if (StringHelper.equalsIgnoreCase(str, "present")) {
        return FolioSumKind.createBeforeNextPage();
      }
      else {
        return null;
      }
    }

    /// <summary>
    /// Parses the rest of a wordy call: '(' three value expressions separated by commas, then an
    /// optional format constant, then an optional language constant that may only follow a format,
    /// then ')' and end-of-stream.
    /// </summary>
    private ExprErrorOption parseWordy(TokenStream stream) {
      ExprTokenWithPos e = stream.next();
      ExprToken token = e.getToken();
      ExprErrorDescr descr = ExprTokenHelper.tryGetError(token);
      if (descr != null) {
        return ExprErrorOption.createError(descr);
      }
      else if (!ExprTokenHelper.isLPar(token)) {
        return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_LPAR, this.env.getStack());
      }
      else {
        ValueExprOption opt = CommonParser.parseValueExpr(this.schema, this.env, stream, this.ufn, this.exprs);
        if (opt.isError()) {
          return ExprErrorOption.createError(opt.asError());
        }
        else {
          ValueExpr par1;
          if (opt.isExpr()) {
            par1 = opt.asExpr().getValExpr();
          }
          else if (opt.isForExpr()) {
            return ExprCreateHelper.createExprError(stream.getString(), opt.asForExpr().getIx(), ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, this.env.getStack());
          }
          else {
            throw ManipErrors.inconsistentSchema();
          }
          e = stream.next();
          token = e.getToken();
          descr = ExprTokenHelper.tryGetError(token);
          if (descr != null) {
            return ExprErrorOption.createError(descr);
          }
          else if (!ExprTokenHelper.isComma(token)) {
            return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA, this.env.getStack());
          }
          else {
            opt = CommonParser.parseValueExpr(this.schema, this.env, stream, this.ufn, this.exprs);
            if (opt.isError()) {
              return ExprErrorOption.createError(opt.asError());
            }
            else {
              ValueExpr par2;
              if (opt.isExpr()) {
                par2 = opt.asExpr().getValExpr();
              }
              else {
                throw ManipErrors.inconsistentSchema();
              }
              e = stream.next();
              token = e.getToken();
              descr = ExprTokenHelper.tryGetError(token);
              if (descr != null) {
                return ExprErrorOption.createError(descr);
              }
              else if (!ExprTokenHelper.isComma(token)) {
                return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_COMMA, this.env.getStack());
              }
              else {
                opt = CommonParser.parseValueExpr(this.schema, this.env, stream, this.ufn, this.exprs);
                if (opt.isError()) {
                  return ExprErrorOption.createError(opt.asError());
                }
                else {
                  ValueExpr par3;
                  if (opt.isExpr()) {
                    par3 = opt.asExpr().getValExpr();
                  }
                  else {
                    throw ManipErrors.inconsistentSchema();
                  }
                  // Defaults kept when the optional fourth and fifth arguments are absent.
                  String format = SyntaxConsts.WORDY_DEFAULT_FORMAT;
                  WordyLang lang = WordyLang.createPl();
                  e = stream.next();
                  token = e.getToken();
                  descr = ExprTokenHelper.tryGetError(token);
                  if (descr != null) {
                    return ExprErrorOption.createError(descr);
                  }
                  else {
                    // When no comma follows the third argument, token already holds what must be
                    // ')', so control skips straight to the shared closing check.
                    if (ExprTokenHelper.isComma(token)) {
                      e = stream.next();
                      token = e.getToken();
                      descr = ExprTokenHelper.tryGetError(token);
                      if (descr != null) {
                        return ExprErrorOption.createError(descr);
                      }
                      else {
                        format = ExprTokenHelper.tryGetConstString(token);
                        if (format == null) {
                          return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_4_PAR, this.env.getStack());
                        }
                        else {
                          // The format must pass tryParseWordyFormat; a rejected format is
                          // reported at the constant's index.
                          format = this.tryParseWordyFormat(format);
                          if (format == null) {
                            return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_UNKNOWN_FORMAT, this.env.getStack());
                          }
                          else {
                            e = stream.next();
                            token = e.getToken();
                            descr = ExprTokenHelper.tryGetError(token);
                            if (descr != null) {
                              return ExprErrorOption.createError(descr);
                            }
                            else if (ExprTokenHelper.isComma(token)) {
                              e = stream.next();
                              token = e.getToken();
                              descr = ExprTokenHelper.tryGetError(token);
                              if (descr != null) {
                                return ExprErrorOption.createError(descr);
                              }
                              else {
                                String str = ExprTokenHelper.tryGetConstString(token);
                                if (str == null) {
                                  return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_CONST_5_PAR, this.env.getStack());
                                }
                                else {
                                  lang = this.tryConvertToWordyLang(str);
                                  if (lang == null) {
                                    return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_UNKNOWN_LANG, this.env.getStack());
                                  }
                                  else {
                                    // Reads the token after the language, so all three paths reach
                                    // the closing check with the next unread token in token and
                                    // its position in e. For example, in a call whose fourth
                                    // argument is 'tn' followed directly by ')', that ')' is
                                    // already in token when the check runs.
                                    e = stream.next();
                                    token = e.getToken();
                                    descr = ExprTokenHelper.tryGetError(token);
                                    if (descr != null) {
                                      return ExprErrorOption.createError(descr);
                                    }
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                    // e still refers to this token, so a missing ')' is reported where the
                    // unexpected token sits.
                    if (!ExprTokenHelper.isRPar(token)) {
                      return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_RPAR, this.env.getStack());
                    }
                    else {
                      e = stream.next();
                      token = e.getToken();
                      descr = ExprTokenHelper.tryGetError(token);
                      if (descr != null) {
                        return ExprErrorOption.createError(descr);
                      }
                      else if (!ExprTokenHelper.isEof(token)) {
                        return ExprCreateHelper.createExprError(stream.getString(), e.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END, this.env.getStack());
                      }
                      else {
                        return ExprErrorOption.createExpr(ParsedExprCorrect.createLocalExpr(ParsedLocalExpr.createWordy(ParsedWordy.create(par1, par2, par3, format, lang))));
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Rereads the local reference token that parseExprPlain pushed back; receiving anything else
    /// breaks that contract and raises an internal error.
    /// </summary>
    private ExprErrorOption parseLocalRef(TokenStream stream) {
      ExprTokenWithPos e = stream.next();
      if (!e.getToken().isLocalref()) {
        throw ManipErrors.internalError();
      }
      String @ref = e.getToken().asLocalref();
      // Folio-sum and wordy references take arguments and check their own endings; every other
      // reference must stand alone.
      if (ParserHelper.isFolioSum(@ref)) {
        return this.parseFolioSum(stream);
      }
      else if (ParserHelper.isWordy(@ref)) {
        return this.parseWordy(stream);
      }
      else {
        ExprTokenWithPos e2 = stream.next();
        ExprToken token = e2.getToken();
        if (TokenHelper.isError(token)) {
          return ExprErrorOption.createError(TokenHelper.asError(token));
        }
        else if (!TokenHelper.isEof(token)) {
          return ExprCreateHelper.createExprError(stream.getString(), e2.getIx(), ErrorMessages.PARSE_ERR_EXPECT_END, this.env.getStack());
        }
        else {
          // Errors about the name are reported at the reference token's index, not at the end
          // token's.
          LocalExprKindOption opt = this.getLocalKind(@ref, stream.getString(), e.getIx());
          if (opt.isError()) {
            return ExprErrorOption.createError(opt.asError());
          }
          else if (opt.isExpr()) {
            return ExprErrorOption.createExpr(ParsedExprCorrect.createLocalExpr(opt.asExpr().getLocalExprKind()));
          }
          else {
            throw ManipErrors.inconsistentSchema();
          }
        }
      }
    }

    private LocalExprKindOption getLocalKind(String @ref, String expr, int pos) {
      if (StringHelper.equalsIgnoreCase(@ref, new StringBuilder().Append('#').Append("page").ToString())) {
        return ExprCreateHelper.createLocalExprKindOpt(ParsedLocalExpr.createPageNr(), pos);
      }
      else if (StringHelper.equalsIgnoreCase(@ref, new StringBuilder().Append('#').Append("row").ToString())) {
        return ExprCreateHelper.createLocalExprKindOpt(ParsedLocalExpr.createRowNr(), pos);
      }
      else if (StringHelper.equalsIgnoreCase(@ref, new StringBuilder().Append('@').Append("page").ToString())) {
        return ExprCreateHelper.createLocalExprKindOpt(ParsedLocalExpr.createPagesCount(), pos);
      }
      else if (StringHelper.equalsIgnoreCase(@ref, new StringBuilder().Append('@').Append("row").ToString())) {
        return ExprCreateHelper.createLocalExprKindOpt(ParsedLocalExpr.createRowsCount(), pos);
      }
      else if (StringHelper.equalsIgnoreCase(@ref, new StringBuilder().Append('#').Append("evenrow").ToString())) {
        return ExprCreateHelper.createLocalExprKindOpt(ParsedLocalExpr.createEvenRow(), pos);
      }
      else if (StringHelper.equalsIgnoreCase(@ref, new StringBuilder().Append('#').Append("oddrow").ToString())) {
        return ExprCreateHelper.createLocalExprKindOpt(ParsedLocalExpr.createOddRow(), pos);
      }
      else {
        return LocalExprKindOption.createError(ExprErrorDescr.create(expr, pos, ErrorMessages.PARSE_ERR_UNKNOWN_LOCAL_REF, this.env.getStack()));
      }
    }

    /// <summary>
    /// Lowercases first, so 'EN' and 'en' both select English, then requires an exact match with
    /// 'pl', 'en', 'fr' or 'de'. Anything else, including a longer code such as 'en-us', returns
    /// null.
    /// </summary>
    private WordyLang tryConvertToWordyLang(String lang) {
      lang = StringHelper.toLowerCase(lang);
      if (StringHelper.compareTo(lang,"pl") == 0) {
        return WordyLang.createPl();
      }
      else if (StringHelper.compareTo(lang,"en") == 0) {
        return WordyLang.createEn();
      }
      else if (StringHelper.compareTo(lang,"fr") == 0) {
        return WordyLang.createFr();
      }
      else if (StringHelper.compareTo(lang,"de") == 0) {
        return WordyLang.createDe();
      }
      else {
        return null;
      }
    }

    /// <summary>
    /// Accepts exactly two characters, each 't', 'n' or '-', unless the whole string equals
    /// WORDY_NONE. For example, 'tn' and '-t' pass, 't' fails on length and 'tx' fails on the
    /// character check. Returns the input unchanged, or null when it is rejected.
    /// </summary>
    private String tryParseWordyFormat(String format) {
      if (StringHelper.length(format) != 2 || !this.checkWordyFormat(StringHelper.charAt(format,0)) || !this.checkWordyFormat(StringHelper.charAt(format,1)) || StringHelper.equals(format,ExprParser.WORDY_NONE)) {
        return null;
      }
      else {
        return format;
      }
    }

    /// <summary>
    /// Characters allowed in each position of a wordy format.
    /// </summary>
    private bool checkWordyFormat(char ch) {
      return ch == 't' || ch == 'n' || ch == '-';
    }
  }
}
