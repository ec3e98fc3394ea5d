/*
 * Converts expression-correctness results from the manip.intf.types model into the unqualified
 * types of the same names imported here. repack handles the ok and error cases of the option. For
 * an error it copies the expression text, the error index and the stack unchanged, and converts
 * the error type. repackType sends syntax and parse errors to their own helpers and maps the
 * internal error directly. Each variant maps to the target variant of the same name. A source
 * variant without a branch throws through Err.errM with the offending value, so any variant added
 * to a manip type also needs a branch here.
 */
using System;

using ocean.common;
using genrap.odl.intf.types.query;

using genrap.logic.intf.types;

namespace genrap.logic.impl.helpers
{
	public class ExprErrHelper
	{
		/// <summary>
		/// An ok option becomes a new ok option and an error becomes a rebuilt error description;
		/// any other variant throws.
		/// </summary>
		public static ExprCorrectOption repack( manip.intf.types.ExprCorrectOption exprOpt )
		{
			if ( exprOpt.isOk() )
			{
				return ExprCorrectOption.createOk();
			}
			else if ( exprOpt.isError() )
			{
				manip.intf.types.ExprErrorDescr edesc = exprOpt.asError();
				ExprErrorType errType = repackType( edesc.getErrType() );
				Int32 errorIx = edesc.getIx();
				String expr = edesc.getExpr();
				// The stack getter's result, null included, goes to the factory unchanged.
				EnvStack stack = edesc.tryGetStackOrNull();
				// The factory takes its arguments as expression text, index, type and stack, which
				// is not the order in which they were read.
				ExprErrorDescr d = ExprErrorDescr.create( expr, errorIx, errType, stack );
				return ExprCorrectOption.createError( d );
			}
			else
			{
				throw Err.errM( exprOpt );
			}
		}

		private static ExprErrorType repackType( manip.intf.types.ExprErrorType errType )
		{
			if ( errType.isInternalError() )
			{
				return ExprErrorType.createInternalError();
			}
			else if ( errType.isSyntaxError() )
			{
				// Syntax and parse errors carry a sub-kind that the helpers below convert; an
				// internal error carries none.
				return ExprErrorType.createSyntaxError( repackSyntaxError( errType.asSyntaxError() ) );
			}
			else if ( errType.isParseError() )
			{
				return ExprErrorType.createParseError( repackParseError( errType.asParseError() ) );
			}
			else
			{
				throw Err.errM( errType );
			}
		}

		/// <summary>
		/// Maps each of the six syntax-error variants to its namesake, and throws for any other.
		/// </summary>
		private static ExprSyntaxErrorType repackSyntaxError( manip.intf.types.ExprSyntaxErrorType type )
		{
			if ( type.isIncorrectChar() )
			{
				return ExprSyntaxErrorType.createIncorrectChar();
			}
			else if ( type.isIncorrectEscape() )
			{
				return ExprSyntaxErrorType.createIncorrectEscape();
			}
			else if ( type.isUnexpectedEnd() )
			{
				return ExprSyntaxErrorType.createUnexpectedEnd();
			}
			else if ( type.isBadVarRef() )
			{
				return ExprSyntaxErrorType.createBadVarRef();
			}
			else if ( type.isExprRefCycle() )
			{
				return ExprSyntaxErrorType.createExprRefCycle();
			}
			else if ( type.isIncorrectDate() )
			{
				return ExprSyntaxErrorType.createIncorrectDate();
			}
			else
			{
				throw Err.errM( type );
			}
		}

		/// <summary>
		/// Maps every parse-error variant by name without a payload, except ExpectParams, whose
		/// payload is passed on.
		/// </summary>
		private static ExprParseErrorType repackParseError( manip.intf.types.ExprParseErrorType type )
		{
			if ( type.isUnknownDatePart() )
			{
				return ExprParseErrorType.createUnknownDatePart();
			}
			else if ( type.isEmptyVarRef() )
			{
				return ExprParseErrorType.createEmptyVarRef();
			}
			else if ( type.isEmptyExprRef() )
			{
				return ExprParseErrorType.createEmptyExprRef();
			}
			else if ( type.isUnknownFunction() )
			{
				return ExprParseErrorType.createUnknownFunction();
			}
			else if ( type.isUnknownLocalRef() )
			{
				return ExprParseErrorType.createUnknownLocalRef();
			}
			else if ( type.isUnknownFolioKind() )
			{
				return ExprParseErrorType.createUnknownFolioKind();
			}
			else if ( type.isExpectExact1Par() )
			{
				return ExprParseErrorType.createExpectExact1Par();
			}
			else if ( type.isExpectExact2Pars() )
			{
				return ExprParseErrorType.createExpectExact2Pars();
			}
			else if ( type.isExpectExact1Or2Pars() )
			{
				return ExprParseErrorType.createExpectExact1Or2Pars();
			}
			else if ( type.isExpectExact3Pars() )
			{
				return ExprParseErrorType.createExpectExact3Pars();
			}
			else if ( type.isExpectExact4Pars() )
			{
				return ExprParseErrorType.createExpectExact4Pars();
			}
			else if ( type.isExpectLeast1Par() )
			{
				return ExprParseErrorType.createExpectLeast1Par();
			}
			else if ( type.isExpectLeast2Pars() )
			{
				return ExprParseErrorType.createExpectLeast2Pars();
			}
			else if ( type.isExpectConst1Par() )
			{
				return ExprParseErrorType.createExpectConst1Par();
			}
			else if ( type.isExpectConst2Par() )
			{
				return ExprParseErrorType.createExpectConst2Par();
			}
			else if ( type.isExpectConst3Par() )
			{
				return ExprParseErrorType.createExpectConst3Par();
			}
			else if ( type.isExpectConst4Par() )
			{
				return ExprParseErrorType.createExpectConst4Par();
			}
			else if ( type.isExpectConst5Par() )
			{
				return ExprParseErrorType.createExpectConst5Par();
			}
			else if ( type.isExpectParams() )
			{
				// The payload from asExpectParams goes to the target factory as it is, so both
				// sides must use the same payload type.
				return ExprParseErrorType.createExpectParams( type.asExpectParams() );
			}
			else if ( type.isExpectDomainExpr() )
			{
				return ExprParseErrorType.createExpectDomainExpr();
			}
			else if ( type.isNotExpectDomainExpr() )
			{
				return ExprParseErrorType.createNotExpectDomainExpr();
			}
			else if ( type.isUnknownLang() )
			{
				return ExprParseErrorType.createUnknownLang();
			}
			else if ( type.isErrorInExprRef() )
			{
				return ExprParseErrorType.createErrorInExprRef();
			}
			else if ( type.isExpectEnvRef() )
			{
				return ExprParseErrorType.createExpectEnvRef();
			}
			else if ( type.isExpectLocal() )
			{
				return ExprParseErrorType.createExpectLocal();
			}
			else if ( type.isExpectString() )
			{
				return ExprParseErrorType.createExpectString();
			}
			else if ( type.isExpectForExpr() )
			{
				return ExprParseErrorType.createExpectForExpr();
			}
			else if ( type.isExpectGroupByForExpr() )
			{
				return ExprParseErrorType.createExpectGroupByForExpr();
			}
			else if ( type.isExpectGroupItem() )
			{
				return ExprParseErrorType.createExpectGroupItem();
			}
			else if ( type.isExpectTableName() )
			{
				return ExprParseErrorType.createExpectTableName();
			}
			else if ( type.isUnexpectedEnd() )
			{
				// UnexpectedEnd also exists among the syntax errors; which of the two is produced
				// depends only on which source type carried it.
				return ExprParseErrorType.createUnexpectedEnd();
			}
			else if ( type.isOperLostArgs() )
			{
				return ExprParseErrorType.createOperLostArgs();
			}
			else if ( type.isExprBadNumberOfElem() )
			{
				return ExprParseErrorType.createExprBadNumberOfElem();
			}
			else if ( type.isExpectRPar() )
			{
				return ExprParseErrorType.createExpectRPar();
			}
			else if ( type.isExpectLPar() )
			{
				return ExprParseErrorType.createExpectLPar();
			}
			else if ( type.isExpectVarRef() )
			{
				return ExprParseErrorType.createExpectVarRef();
			}
			else if ( type.isExpectLParOrColon() )
			{
				return ExprParseErrorType.createExpectLParOrColon();
			}
			else if ( type.isExpectComma() )
			{
				return ExprParseErrorType.createExpectComma();
			}
			else if ( type.isExpectRParOrComma() )
			{
				return ExprParseErrorType.createExpectRParOrComma();
			}
			else if ( type.isExpectEnd() )
			{
				return ExprParseErrorType.createExpectEnd();
			}
			else if ( type.isExpectBegExpr() )
			{
				return ExprParseErrorType.createExpectBegExpr();
			}
			else if ( type.isExpectOper() )
			{
				return ExprParseErrorType.createExpectOper();
			}
			else if ( type.isExpectNoParams() )
			{
				return ExprParseErrorType.createExpectNoParams();
			}
			else if ( type.isUnknownFormat() )
			{
				return ExprParseErrorType.createUnknownFormat();
			}
			else
			{
				// Reached only by a parse-error variant that has no branch above, with the value
				// attached to the error.
				throw Err.errM( type );
			}
		}
	}//ExprErrHelper
}//namespace
