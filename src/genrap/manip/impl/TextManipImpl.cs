/*
 * Exposes text editing of a report schema as one facade. Each editing call hands the report and
 * caret or selection to TextElemsManip or TextChangesManip, and ResultConverter converts the raw
 * outcome against the caller's line breaks and dual carets. The converted result is then returned
 * through Validator.validate. Most editing calls also pass their inputs through Validator.validate
 * before delegating, so the order is: validate inputs, change, convert, validate result. Read-only
 * queries return the delegate's value directly, and tryGetExprStr chains expression lookup,
 * dictionary extraction and pretty printing to render a selected global expression as text.
 */
using genrap.manip.impl.validator;
using genrap.manip.impl.complex;
using genrap.manip.impl.shape;
using genrap.manip.impl.common;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.@base;
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.manip.impl.expr;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.manip.impl.err;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using ExprFormat = genrap.reportschema.document.ExprFormat;

namespace genrap.manip.impl {

/// <summary>
/// The class keeps no fields, so calls share no state and may be made in any order; each result
/// depends only on the arguments passed in.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/intf/TextManip;")]
public class TextManipImpl : genrap.manip.intf.TextManip {

    /// <summary>
    /// Inserts the string at the caret; the delegate's raw result is converted against breaks and
    /// carets before the final validation, so the returned ManipResult is expressed in the caller's
    /// line pointers and carets.
    /// </summary>
    public virtual ManipResult insertText(string txt, NewElemStyle style, 
		ReportSchema report, RSCaret caret, RSLinePtrs breaks,
                               RSDualCaretArray carets) {
	// Inputs go through validation before any change is attempted, so a report, breaks or caret
	// rejected here never reaches TextElemsManip; the same guard opens most editing methods below.
	Validator.validate(report, breaks, caret);
	return Validator.validate(ResultConverter.convert
	       (TextElemsManip.insertText(txt, style, report, caret), breaks, 
                                        carets));
    }
    
    /// <summary>
    /// Same validate, delegate, convert, validate sequence as insertText, with
    /// TextElemsManip.insertBr taking only the style and caret.
    /// </summary>
    public virtual ManipResult insertBr(NewElemStyle style, ReportSchema report,
			     RSCaret caret, RSLinePtrs breaks, 
                             RSDualCaretArray carets) {
	Validator.validate(report, breaks, caret);
	ManipResult res = Validator.validate(ResultConverter.convert
	       (TextElemsManip.insertBr(style, report, caret), breaks, carets));
	return res;
    }

    /// <summary>
    /// Follows the insertBr sequence but delegates to insertPageBr.
    /// </summary>
    public virtual ManipResult insertPageBr(NewElemStyle style,
			ReportSchema report, RSCaret caret, RSLinePtrs breaks, 
                                 RSDualCaretArray carets) {
	Validator.validate(report, breaks, caret);
	ManipResult res = Validator.validate(ResultConverter.convert
	       (TextElemsManip.insertPageBr(style, report, caret), breaks,
                                         carets));
	return res;               
    }

    /// <summary>
    /// This method takes report before style, while the delegate takes style first; the order is
    /// swapped in the call below.
    /// </summary>
    public virtual ManipResult insertNewLine(ReportSchema report, 
			      NewElemStyle style, RSCaret caret, 
			      RSLinePtrs breaks, RSDualCaretArray carets) {
	Validator.validate(report, breaks, caret);
	ManipResult res = Validator.validate(ResultConverter.convert
	       (TextElemsManip.insertNewLine(style, report, caret), breaks,
                                        carets));
	return res;
    }

    /// <summary>
    /// Inserts new anchor data at the caret; editAnchor below runs the same sequence but delegates
    /// to TextElemsManip.editAnchor.
    /// </summary>
    public virtual ManipResult insertAnchor(RSAnchorData anchor, NewElemStyle style,
			     ReportSchema report, RSCaret caret, 
			     RSLinePtrs breaks, RSDualCaretArray carets) {
	Validator.validate(report, breaks, caret);
	ManipResult res = Validator.validate(ResultConverter.convert
	       (TextElemsManip.insertAnchor(anchor, style, report, caret), 
                                        breaks, carets));
	return res;
    }

    public virtual ManipResult editAnchor(RSAnchorData anchor, NewElemStyle style, ReportSchema report, 
			   RSCaret caret, RSLinePtrs breaks, 
			   RSDualCaretArray carets) {
	Validator.validate(report, breaks, caret);
	ManipResult res = Validator.validate(ResultConverter.convert
	       (TextElemsManip.editAnchor(anchor, style, 
   					 report, caret), breaks, carets));
	return res;
    }

    /// <summary>
    /// Nothing is validated or converted here, since the report is not changed and the delegate's
    /// value is returned as is.
    /// </summary>
    public virtual RSAnchorData tryGetCurrentAnchor(ReportSchema rs, RSCaret caret) {
	return TextElemsManip.tryGetCurrentAnchor(rs, caret);
    }

    /// <summary>
    /// Delete and backspace delegate to TextChangesManip rather than TextElemsManip and also hand
    /// it the ER schema.
    /// </summary>
    public virtual ManipResult pressedDelete(ReportSchema report, ERSchema schema,
			      RSCaret caret, RSLinePtrs breaks,
                               RSDualCaretArray carets){
	Validator.validate(report, breaks, caret);
	ManipResult res = Validator.validate(ResultConverter.convert
	       (TextChangesManip.processDelete(report, schema, caret),
                                                 breaks, carets));
	return res;
    }

    public virtual ManipResult pressedBackspace(ReportSchema report, ERSchema schema,
			     RSCaret caret, RSLinePtrs breaks, 
                             RSDualCaretArray carets){
	Validator.validate(report, breaks, caret);
	ManipResult res = Validator.validate(ResultConverter.convert
	       (TextChangesManip.processBackspace(report, schema, caret),
                                                 breaks, carets));
	return res;
    }

    public virtual ManipResult insertNbsp(NewElemStyle style, 
			   ReportSchema report, RSCaret caret, RSLinePtrs breaks,
                           RSDualCaretArray carets) {
	Validator.validate(report, breaks, caret);
	ManipResult res = Validator.validate(ResultConverter.convert
	        (TextElemsManip.insertNbsp(style, report, caret), breaks,
                                         carets));
	return res;
    }

    public virtual ManipResult insertHTab(NewElemStyle style, ReportSchema report,
			   RSCaret caret, RSLinePtrs breaks, 
			   RSDualCaretArray carets) {
	Validator.validate(report, breaks, caret);
	return Validator.validate(ResultConverter.convert
	       (TextElemsManip.insertHTab(style, report, caret), breaks,
                                           carets));
    }

    /// <summary>
    /// Changes the report-wide default horizontal tab size, so there is no caret: only the report
    /// and breaks are validated first.
    /// </summary>
    public virtual ManipResult
	    changeDefHTabSize(ReportSchema report, Length defTabSize,
                                     RSLinePtrs breaks,
                                     RSDualCaretArray carets) {
	Validator.validate(report,breaks);
	return Validator.
		validate(ResultConverter.
			 convert(TextElemsManip.changeDefHTabSize(report,
                                                 defTabSize),
                                                 breaks, carets));
    }

    /// <summary>
    /// Of the three getExprInfo overloads only this one validates its input, checking the selection
    /// against the report; the pointer and id overloads go straight to TextChangesManip.
    /// </summary>
    public virtual ExprOption getExprInfo(ERSchema schema, ReportSchema report,
			   RSSel sel) {
	Validator.validate(report, sel);
	ExprOption eo =
	    TextChangesManip.getExprInfo(schema,report,sel);
	return eo;
    }

    public virtual ExprOption getExprInfo(ERSchema schema, ReportSchema report, 
			   RSExprPtr exprPtr) {
	ExprOption eo =
	    TextChangesManip.getExprInfo(schema,report,exprPtr);
	return eo;
    }

    public virtual ExprOption getExprInfo(ERSchema schema, ReportSchema report,
			   System.String id) {
	ExprOption eo =
	    TextChangesManip.getExprInfo(schema,report,id);
	return eo;
    }

    /// <summary>
    /// Skips the input validation step and goes straight to TextChangesManip with both the base and
    /// new expression ids; only the converted result is validated.
    /// </summary>
    public virtual
	    ManipResult
	    changeExpr(string expr, ReportSchema report,
                                  string baseExprId, string newExprId,
                                  RSLinePtrs breaks, RSDualCaretArray carets,
                                  ERSchema schema,
                                  UFNames ufn) {

	ManipResult res = Validator.
	    validate(ResultConverter.
		     convert(TextChangesManip.changeExpr(schema,
                                          expr, report, baseExprId,
                                          newExprId, ufn),
                                     breaks, carets));
	return res;
    }

    /// <summary>
    /// Unlike changeExpr, this validates report, breaks and caret first, then passes schema and
    /// user function names along with the expression text.
    /// </summary>
    public virtual
	    ManipResult insertExpr(string expr, string newExprId,
                                      NewElemStyle style, ReportSchema report,
                                      RSCaret caret, RSLinePtrs breaks,
                                      RSDualCaretArray carets, ERSchema schema,
                                      UFNames ufn)
	{
	Validator.validate(report, breaks, caret);
	return Validator.validate(ResultConverter.convert
	       (TextElemsManip.insertExpr(schema,
                                          expr, newExprId,
                                          style, report, caret, ufn),
                                breaks, carets));
    }



    /// <summary>
    /// Validation uses the selection instead of a caret, because the new format is applied through
    /// the selection.
    /// </summary>
    public virtual ManipResult
	    changeExprFormat(ExprFormat format, ReportSchema report,
    			    RSSel sel, RSLinePtrs breaks,
                                        RSDualCaretArray carets) {
	Validator.
		validate(report, breaks, sel);
	return Validator.
		validate(ResultConverter.
			 convert(TextChangesManip.changeExprFormat(format,
                                    report, sel),
                                    breaks, carets));

    }

    public virtual ManipResult changeParamsNames(ReportSchema report,
			       NamesDict entNames, NamesDict valNames, 
			       RSLinePtrs breaks, RSDualCaretArray carets) {
	// Only the report is validated before renaming; breaks and carets are used just for converting
	// the result.
	Validator.validate(report);
	return Validator.validate(ResultConverter.convert
	       (TextChangesManip.changeParamsNames
			(report, entNames, valNames), breaks,
                                          carets));
    }

    public virtual ManipResult insertImage(RSImage image, NewElemStyle style,
			    ReportSchema report, RSCaret caret, 
			    RSLinePtrs breaks, RSDualCaretArray carets) {
	Validator.validate(report, breaks, caret);
	return Validator.validate(ResultConverter.convert
	       (TextElemsManip.insertImage(image, style, report, caret),
                                                 breaks, carets));
    }

    /// <summary>
    /// Walks the nested options of the selection's expression info and returns the value expression
    /// with its query environment only for a global expression. For example, a selection on a local
    /// expression yields null, as do no expression, an error expression or a base reference; any
    /// other variant throws inconsistentSchema.
    /// </summary>
    private ValueExprWithEnv
    tryGetValueExprWithoutText(ERSchema schema, ReportSchema rs, RSSel sel) {
	ExprOption eo = getExprInfo(schema, rs, sel);
	if(eo.isNone()) return null;
	else if(eo.isExpr()) {
	    QueryEnv env = eo.asExpr().getEnv();
	    ExprHolder eh = eo.asExpr().getExpr();
	    if(eh.isExpr()) {
		Expr e = eh.asExpr().getExpr();
		ExprKind ek = e.getExpr();
		if(ek.isGlobal()) {
		    return ValueExprWithEnv.
			    create(ek.asGlobal().getExpr(), env);
		}
		else if(ek.isLocal()) {
                                return null;
		}
		else if(ek.isError()) {
		    return null;
		} else {
		    // Global, local and error are the only kinds handled, so any other kind is treated as
		    // an inconsistent schema instead of returning null.
		    throw ManipErrors.inconsistentSchema();
		}
	    }
	    else if(eh.isBaseRef()) return null;
	    else {
		throw ManipErrors.inconsistentSchema();
	    }
	}
	else {
	    throw ManipErrors.inconsistentSchema();
	}
    }

    /// <summary>
    /// Returns null when tryGetValueExprWithoutText finds no global expression; otherwise
    /// PrettyExprWriter prints the value expression using the user function names, schema, its
    /// environment and an expression dictionary.
    /// </summary>
    public virtual System.String tryGetExprStr(ERSchema schema, ReportSchema rs,
				UFNames ufNames, RSSel sel) {

	ValueExprWithEnv veWithEnv=tryGetValueExprWithoutText(schema,rs,sel);
	if(veWithEnv == null) return null;
	ValueExpr ve=veWithEnv.getExpr();
	QueryEnv env=veWithEnv.getEnv();
	// The dictionary is rebuilt from the whole report and schema on every call.
	ExprDict dict=ExpressionExtractor.extract(rs, schema);
	return PrettyExprWriter.print(ve, ufNames, schema, env, dict);
    }

    /// <summary>
    /// Read-only; unlike getExprInfo with a selection, the selection is not validated here.
    /// </summary>
    public virtual RSExprPtr tryGetExprPtr(ReportSchema report, RSSel sel) {
	RSExprPtr res=TextChangesManip.tryGetExprPtr(report,sel);
	return res;
    }

    /// <summary>
    /// No caret and no input validation: the paragraph's place comes from headerOrFooter, and
    /// firstLastPgNr is passed through to TextElemsManip.
    /// </summary>
    public virtual ManipResult
	    insertPageNumberParagraph(ERSchema schema,
                                PageNumberPlace headerOrFooter,
                                FirstLastInsertPgNr firstLastPgNr,
                                NewElemStyle style,
                                ReportSchema report,
                                        RSLinePtrs breaks,
                                        RSDualCaretArray carets) {
	ManipResult res = Validator.
	    validate(ResultConverter.
		     convert(TextElemsManip.
			     insertPageNumberParagraph(schema, headerOrFooter,
			     firstLastPgNr, style, report),
                    breaks, carets));
	return res;
    }

/// <summary>
/// The date string is passed unchanged to TextElemsManip together with the schema.
/// </summary>
public virtual ManipResult insertConstDate(string date, ReportSchema report,
			    NewElemStyle style, RSCaret caret,
			    RSLinePtrs breaks, RSDualCaretArray carets,
			    ERSchema schema) {
	Validator.validate(report, breaks, caret);
	return Validator.validate(ResultConverter.convert(
		    TextElemsManip.insertConstDate(date, style, report,
			    caret, schema),
		    breaks, carets));
}
        
/// <summary>
/// Arguments are reordered for the delegate, which takes schema and report first and the barcode
/// description after them.
/// </summary>
public virtual ManipResult insertBarcode(BarcodeDesc barcode, NewElemStyle style, ReportSchema report, 
			      RSCaret caret, RSLinePtrs breaks, 
			      RSDualCaretArray carets, ERSchema schema,
			      UFNames ufn) {
	Validator.validate(report, breaks, caret);
	return Validator.validate(ResultConverter.
		convert(TextElemsManip.
		    insertBarcode(schema, report, barcode, style,
					      caret, ufn),
		    breaks, carets));
}

/// <summary>
/// Validates report and breaks but not the selection, then asks TextElemsManip to select the
/// expression with the given id.
/// </summary>
public virtual ManipResult selectExpr(string exprId, ReportSchema report,
		       RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets) {
	Validator.validate(report, breaks);
	return Validator.validate(ResultConverter.
		convert(TextElemsManip.selectExpr(exprId, report, sel), 
		    breaks, carets));
}
    }
}
