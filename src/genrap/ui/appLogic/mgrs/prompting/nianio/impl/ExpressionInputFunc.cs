/*
 * Holds the state of an optional expression field: an enabled flag toggled by the user, the
 * expression text, and a button that posts a command to show the expression creator. The posted
 * command carries this instance's creator id with the state's expression, expected type and
 * environment. tryGetErrorMsg checks an enabled expression by parsing it and then matching its
 * type, using tryAsType to turn the expected ExprType into a DataType.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl {
    using System;
    using genrap.ui.appLogic.mgrs.prompting.types;
    
    
    public class ExpressionInputFunc : ExpressionInputCmd.NianioMMFunc {
        
        public static ExpressionInputCmd.NianioFunc create(ExprCreatorId id) {
            return ExpressionInputCmd.NianioConvFunc.asNianioFunc(new ExpressionInputFunc(id));
        }
        public ExpressionInputFunc(ExprCreatorId id) {
            this.id = id;
        }
        private readonly ExprCreatorId id;
        
        public virtual ExpressionInputState toggleEnabled(ExpressionInputState state, ExprCreatorIdCmds.AccIntfFunc deliverer) {
            // XOR with true flips the flag.
            return state.setEnabled(state.getEnabled() ^ true);
        }
        
        public virtual ExpressionInputState expressionChange(ExpressionInputState state, System.String value, ExprCreatorIdCmds.AccIntfFunc deliverer) {
            return state.setExpression(value);
        }
        
        public virtual ExpressionInputState creatorPressed(ExpressionInputState state, ExprCreatorIdCmds.AccIntfFunc deliverer) {
            // Posts the show command tagged with this instance's id and returns the state
            // unchanged.
            deliverer.post(ExprCreatorIdCmd.create(id, ExprCreatorCmd.mkShow(state.getExpression(), state.getType(), state.getEnv())));
            return state;
        }
        
        public static ExpressionInputUI getUI(ExpressionInputState state) {
            return ExpressionInputUI.create(state.getEnabled(), state.getExpression());
        }
        
        /// <summary>
        /// Null means no problem, and a disabled input never reports one; a parse failure is
        /// reported before a type mismatch.
        /// </summary>
        public static ExpressionInputError tryGetErrorMsg(ExpressionInputState state, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er) {
            if (!state.getEnabled()) {
                return null;
            }
            genrap.odl.intf.types.expr.ValueExpr expr = ExprFunc.tryParseValueExpr(state.getExpression(), state.getEnv(), ufn, er);
            if (expr == null) {
                return ExpressionInputError.createInvalidExpr();
            }
            if (!ExprFunc.isMatchingType(expr, tryAsType(state.getType()), state.getEnv(), er)) {
                return ExpressionInputError.createWrongType();
            }
            return null;
        }
        
        /// <summary>
        /// Value maps to null, which ExprFunc.isMatchingType treats as accepting any non-error
        /// type; entity types throw, and kinds not listed throw through Err.errM.
        /// </summary>
        private static genrap.odl.intf.types.datatypes.DataType tryAsType(ExprType type) {
            if (type.isEntity()) {
                throw ocean.common.Err.err();
            }
            if (type.isValue()) {
                return null;
            }
            if (type.isString()) {
                return genrap.odl.intf.types.datatypes.DataType.createString();
            }
            if (type.isInteger()) {
                return genrap.odl.intf.types.datatypes.DataType.createInteger();
            }
            if (type.isDecimal()) {
                return genrap.odl.intf.types.datatypes.DataType.createDecimal();
            }
            if (type.isDatetime()) {
                return genrap.odl.intf.types.datatypes.DataType.createDatetime();
            }
            if (type.isBoolean()) {
                return genrap.odl.intf.types.datatypes.DataType.createBoolean();
            }
            throw ocean.common.Err.errM(type);
        }
    }
}
