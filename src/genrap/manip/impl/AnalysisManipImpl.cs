/*
 * Implements the AnalysisManip interface as a thin entry point for report analysis operations: gap
 * detection in filter and select form, Benford analysis, numeric and date stratification, and
 * duplicate detection. Each method forwards its arguments to a dedicated static manipulator and
 * returns that ManipResult. The gap, Benford and duplicate calls first pass the report and line
 * breaks to Validator.validate, then pass the produced result through Validator.validate as well.
 * The two stratification calls forward without either step. The class holds no fields, so one
 * instance can serve any number of calls.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.analysis;
using genrap.manip.impl.shape;
using genrap.manip.impl.validator;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.intf.types;

namespace genrap.manip.impl
{
    [JavaInterfaces("1;genrap/manip/intf/AnalysisManip;")]
    public class AnalysisManipImpl : AnalysisManip
    {
        
        public virtual ManipResult detectGapFilter(GapDetectionDescExt desc, RSCaret caret, ReportSchema report, RSLinePtrs breaks, ERSchema schema, RSDualCaretArray carets, Manipulator manip, NewElemStyle style)
        {
            Validator.validate(report, breaks);
            return Validator.validate(GapDetectionManip.detectGapFilter(desc, caret, report, breaks, schema, carets, manip, style));
        }
        
        public virtual ManipResult detectGapSelect(GapDetectionDescExt desc, RSStyleModifier mod, string title, RSCaret caret, ReportSchema report, RSLinePtrs breaks, ERSchema schema, UFNames ufn, RSDualCaretArray carets, Manipulator manip, NewElemStyle style)
        {
            Validator.validate(report, breaks);
            return Validator.validate(GapDetectionManip.detectGapSelect(desc, mod, title, caret, report, breaks, schema, ufn, carets, manip, style));
        }
        
        /// <summary>
        /// BenfordAnalysisManip is not given the line breaks, so its result goes through
        /// ResultConverter.convert with breaks and carets to become the ManipResult the interface
        /// returns. The breaks are still validated up front.
        /// </summary>
        public virtual ManipResult benfordAnalysis(BenfordOptions benfordOptions, RSCaret caret, ERSchema erschema, ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, Manipulator manip)
        {
            Validator.validate(report, breaks);
            return Validator.validate(ResultConverter.convert(BenfordAnalysisManip.benfordAnalysis(benfordOptions, caret, erschema, report, carets, manip), breaks, carets));
        }
        
        /// <summary>
        /// Unlike the neighbouring methods, no validation happens here, and the result of
        /// StratificationManip is returned as is. The date variant below takes no caret parameter.
        /// </summary>
        public virtual ManipResult stratification(GroupByManip groupManip, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema, ReportSchema rs, Stratification strat, RSLinePtrs breaks, RSCaret caret, RSDualCaretArray array, RSSel sel)
        {
            return StratificationManip.stratification(groupManip, expr, style, erSchema, rs, strat, breaks, caret, array, sel);
        }
        
        public virtual ManipResult stratificationDate(GroupByManip groupManip, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema, ReportSchema rs, StratificationDate strat, RSLinePtrs breaks, RSDualCaretArray array, RSSel sel)
        {
            return StratificationDateManip.stratificationDate(groupManip, expr, style, erSchema, rs, strat, breaks, array, sel);
        }
        
        public virtual ManipResult detectDuplicate(RSCaret caret, ERSchema erschema, ReportSchema report, GroupByExpr detectExpr, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style, Manipulator manip)
        {
            Validator.validate(report, breaks);
            return Validator.validate(DuplicateDetectionManip.detectDuplicate(caret, erschema, report, detectExpr, breaks, carets, style, manip));
        }

        public AnalysisManipImpl()
            : base()
        {
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this instance before taking the shallow copy from the base
        /// MemberwiseClone. The attributes declare CloneNotSupportedException as thrown.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

    }
}
