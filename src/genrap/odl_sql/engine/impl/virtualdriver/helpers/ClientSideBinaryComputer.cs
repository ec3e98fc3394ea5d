/*
 * Evaluates binary SQL operations on constant operands on the client, returning a SqlConstantOpt
 * from each call. Every method converts its operands with a SqlConstsHelper try-method and returns
 * SQL null when a conversion yields null. Numeric operations reparse each operand's decimal string
 * with BigNumHelper.getVal and apply one BigNum operation. The value then goes to
 * SqlConstsHelper.getVal with a decimal flag set when either operand is decimal. Text operations
 * delegate to TextComputer and date operations to DateOperationsComputer, with results given a
 * fixed string or integer SQL type. The class holds no state, so its static methods can be called
 * in any order.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {
    
    
    public class ClientSideBinaryComputer {
        
        /// <summary>
        /// Adding integer 2 and decimal 1.5 passes BigNum 3.5 with isDecimal true to getVal, while
        /// 2 plus 3 passes 5 with isDecimal false.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt add(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            // A null from tryGetBigNumVal for e1 ends the call with SQL null, and e2 is never
            // converted.
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    // Each operand's stored decimal string is reparsed through BigNumHelper.getVal
                    // before the BigNum operation.
                    ocean.common.BigNum value = ocean.common.BigNum.add(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    // The flag depends only on operand types, not the value: decimal 1.5 plus
                    // decimal 1.5 gives 3 and still passes isDecimal true.
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same operand handling as add with BigNum.sub; order matters, so e1 5 and e2 2 give 3
        /// while 2 and 5 give -3.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt sub(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.sub(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same conversion and null rules as add, combining with BigNum.mul; integer 4 times
        /// integer 3 gives 12 with isDecimal false.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt mul(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.mul(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Uses BigNum.tryDiv, whereas divide below uses BigNum.div; the operand handling is
        /// identical, so pick between them by the BigNum operation wanted.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt div(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.tryDiv(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    // The flag comes from operand types only, so integer 7 divided by integer 2 is
                    // passed with isDecimal false, whatever value tryDiv produced.
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Reads e1 as text with tryToString and e2 as a number. The length goes to
        /// TextComputer.strPrefix as its decimal string, without the BigNumHelper.getVal parse the
        /// arithmetic methods apply.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt strPrefix(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            string text = SqlConstsHelper.tryToString(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal length;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            // A null text ends the call before e2 is read, as in the arithmetic methods.
            if ((text == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                length = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((length == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    // The result is typed as a SQL string whatever type e1 had.
                    result = SqlConstsHelper.getSqlConstOpt(genrap.odl_common.TextComputer.strPrefix(text, length.getBigNum()), genrap.odl.intf.types.datatypes.SqlDataType.createString());
                }
            }
            return result;
        }
        
        /// <summary>
        /// Mirror of strPrefix using TextComputer.strSuffix, with the same null rules and the same
        /// unparsed length string.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt strSuffix(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            string text = SqlConstsHelper.tryToString(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal length;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((text == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                length = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((length == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    result = SqlConstsHelper.getSqlConstOpt(genrap.odl_common.TextComputer.strSuffix(text, length.getBigNum()), genrap.odl.intf.types.datatypes.SqlDataType.createString());
                }
            }
            return result;
        }
        
        /// <summary>
        /// Both operands are read as text through tryToString; the position from
        /// TextComputer.strPos is typed as a SQL integer.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt strPos(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            string text = SqlConstsHelper.tryToString(e1);
            string pattern;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((text == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                pattern = SqlConstsHelper.tryToString(e2);
                if ((pattern == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    result = SqlConstsHelper.getSqlConstOpt(genrap.odl_common.TextComputer.strPos(text, pattern), genrap.odl.intf.types.datatypes.SqlDataType.createInteger());
                }
            }
            return result;
        }
        
        /// <summary>
        /// Unlike the arithmetic methods, both dates are converted before the null check. The
        /// difference is computed for the date part that SqlConstsHelper.toDatePart maps from the
        /// client-side part.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt dateDiff(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2, genrap.odl_sql.sql.types.ClientSideDatePart part) {
            string date1 = SqlConstsHelper.tryGetDateVal(e1);
            string date2 = SqlConstsHelper.tryGetDateVal(e2);
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            // Either date being null gives SQL null.
            if (((date1 == null) 
                        || (date2 == null))) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                // The long difference goes through BigNum.fromLong and toStringDecimal and is
                // stored as a BigNumVal with the decimal flag false, so a difference of 3 becomes
                // integer constant 3.
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createBigNumVal(genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal.create(ocean.common.BigNum.toStringDecimal(ocean.common.BigNum.fromLong(genrap.odl_common.DateOperationsComputer.computeDateDiff(SqlConstsHelper.toDatePart(part), date1, date2))), false));
            }
            return result;
        }
        
        /// <summary>
        /// Adds amount units of the given date part to the date text and returns the new date as a
        /// string constant; both operands are converted before the null check.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt dateAdd(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2, genrap.odl_sql.sql.types.ClientSideDatePart part) {
            string date = SqlConstsHelper.tryGetDateVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal amount = SqlConstsHelper.tryGetBigNumVal(e2);
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if (((date == null) 
                        || (amount == null))) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                // The amount is parsed with BigNumHelper.getVal and converted with toLong, because
                // addToDatePart takes a long count.
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createStringVal(genrap.odl_common.DateOperationsComputer.addToDatePart(SqlConstsHelper.toDatePart(part), date, BigNumHelper.getVal(amount.getBigNum()).toLong()));
            }
            return result;
        }
        
        /// <summary>
        /// Passes e1 and e2 in that order to BigNum.tryPower; integer 2 and integer 3 go on with
        /// isDecimal false, as in add.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt pow(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.tryPower(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Passes e1 and e2 in that order to BigNum.tryLog, which decides which argument is the
        /// base, so keep the order when changing callers.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt log(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.tryLog(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Passes e1 and e2 in that order to BigNum.tryRoot; conversion, null propagation and the
        /// decimal flag follow add.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt root(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.tryRoot(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Same handling with BigNum.mod; two integer operands keep the result integer, while a
        /// decimal on either side marks it decimal.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt mod(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.mod(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Uses BigNum.div rather than the tryDiv used by div above; otherwise identical to div,
        /// including the flag taken from operand types only.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt divide(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.div(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Picks the smaller value with BigNum.minimum, but the flag still comes from both
        /// operands: integer 2 and decimal 5.5 return 2 with isDecimal true.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt minimum(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.minimum(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Counterpart of minimum with BigNum.maximum: decimal 1.0 and integer 4 return 4, still
        /// flagged decimal.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt maximum(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt e2) {
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal left = SqlConstsHelper.tryGetBigNumVal(e1);
            genrap.odl_sql.engine.impl.virtualdriver.types.BigNumVal right;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            if ((left == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                right = SqlConstsHelper.tryGetBigNumVal(e2);
                if ((right == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    ocean.common.BigNum value = ocean.common.BigNum.maximum(BigNumHelper.getVal(left.getBigNum()), BigNumHelper.getVal(right.getBigNum()));
                    bool isDecimal = (left.getDec() || right.getDec());
                    result = SqlConstsHelper.getVal(value, isDecimal);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Reads both arguments with tryAsString, not the tryToString used by strPrefix, strSuffix
        /// and strPos. It then applies TextComputer.computeExtract with the second argument as the
        /// pattern and types the result as a SQL string.
        /// </summary>
        public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt extract(genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt arg1, genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt arg2) {
            string text = SqlConstsHelper.tryAsString(arg1);
            string pattern;
            genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt result;
            // A null text ends the call before arg2 is read.
            if ((text == null)) {
                result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
            }
            else {
                pattern = SqlConstsHelper.tryAsString(arg2);
                if ((pattern == null)) {
                    result = genrap.odl_sql.engine.impl.virtualdriver.types.SqlConstantOpt.createNull();
                }
                else {
                    result = SqlConstsHelper.getSqlConstOpt(genrap.odl_common.TextComputer.computeExtract(text, pattern), genrap.odl.intf.types.datatypes.SqlDataType.createString());
                }
            }
            return result;
        }
        
        public ClientSideBinaryComputer() {
        }
    }
}
