/*
 * Evaluates query value expressions against an XML-backed data tree, giving each expression a
 * string, a null or a data error as a StringNullOrError. A call enters through the static
 * computeExpr or through create and computeValueExpr. computeValueExpr then dispatches on the
 * expression kind and recurses into operands, so nested expressions are evaluated depth-first.
 * Entity and attribute references are resolved through the environment stack and walked in the
 * tree with TreeDataWalker. Iterator-based forms such as count, exists and aggregations hand their
 * iteration to XmlIterExprComputer and then evaluate per record on a stack with that record pushed
 * on top. Data errors travel back as values, while expression kinds that are not handled raise
 * through Err.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_common;
using genrap.odl_common.types;
using genrap.odl_xml.engine.helpers;
using genrap.odl_xml.helpers;
using genrap.odl_xml.types;
using java.lang;
using ocean.common;
using StringArray = genrap.odl_xml.types.StringArray;
namespace genrap.odl_xml.engine
{
	/// <summary>
	/// Stateless apart from its readonly context: the schema, query arguments and parameters, the
	/// tree, its walker, an iterator computer and the fixed current-date value. One instance can
	/// therefore evaluate many expressions against the same query context.
	/// </summary>
	public class XmlValueExprComputer
	{
		private readonly ERSchema er;
		private readonly RSQueryArgs args;
		private readonly RSQueryParams @params;
		private readonly RSQueryValueParams valueParams;
		private readonly TreeData tree;
		private readonly TreeDataWalker treeWalker;
		private readonly XmlIterExprComputer iterComputer;
		/// <summary>
		/// Returned unchanged by computeToday, so every TODAY inside expressions evaluated by this
		/// instance gives the same value.
		/// </summary>
		private readonly StringNullOrError today;
		/// <summary>
		/// Builds a short-lived computer whose iterator computer is created from the mapping and
		/// the query computer, then evaluates the expression once against the given stack.
		/// </summary>
		public static StringNullOrError computeExpr(QueryVarExpr expr, ERSchema er, EntitiesXMLMapping xmlMapping, TreeData tree, RSQueryArgs args, RSQueryParams @params, RSQueryValueParams valueParams, XmlEnvStack stack, TreeDataWalker dataWalker, XmlQueryComputer computer, StringNullOrError today) {
			XmlValueExprComputer computer2 = new XmlValueExprComputer(er, xmlMapping, tree, args, @params, valueParams, dataWalker, computer, today);
			return computer2.computeExpr(expr, xmlMapping, stack);
		}
		/// <summary>
		/// Factory for a caller that already owns an XmlIterExprComputer, so the same iterator
		/// computer is shared instead of building a new one.
		/// </summary>
		public static XmlValueExprComputer create(ERSchema er, TreeData tree, RSQueryArgs args, RSQueryParams @params, RSQueryValueParams valueParams, TreeDataWalker treeWalker, XmlIterExprComputer iterComputer, StringNullOrError today) {
			return new XmlValueExprComputer(er, tree, args, @params, valueParams, treeWalker, iterComputer, today);
		}
		private XmlValueExprComputer(ERSchema er, TreeData tree, RSQueryArgs args, RSQueryParams @params, RSQueryValueParams valueParams, TreeDataWalker treeWalker, XmlIterExprComputer iterComputer, StringNullOrError today) {
			this.er = er;
			this.args = args;
			this.@params = @params;
			this.valueParams = valueParams;
			this.tree = tree;
			this.treeWalker = treeWalker;
			this.iterComputer = iterComputer;
			this.today = today;
		}
		/// <summary>
		/// Unlike the other constructor, this one creates its own iterator computer from the XML
		/// mapping and the query computer, after all other fields are set.
		/// </summary>
		private XmlValueExprComputer(ERSchema er, EntitiesXMLMapping xmlMapping, TreeData tree, RSQueryArgs args, RSQueryParams @params, RSQueryValueParams valueParams, TreeDataWalker dataWalker, XmlQueryComputer computer, StringNullOrError today) {
			this.er = er;
			this.args = args;
			this.@params = @params;
			this.valueParams = valueParams;
			this.tree = tree;
			treeWalker = dataWalker;
			this.today = today;
			iterComputer = XmlIterExprComputer.create(er, xmlMapping, tree, args, @params, valueParams, dataWalker, computer, today);
		}
		/// <summary>
		/// Only value expressions and identifier expressions are accepted here. Any other
		/// QueryVarExpr kind is raised as an internal error rather than returned as a data error.
		/// </summary>
		private StringNullOrError computeExpr(QueryVarExpr expr, EntitiesXMLMapping xmlMapping, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			StringNullOrError result;
			if (expr.isValueExpr()) {
				result = computeValueExpr(expr.asValueExpr(), stack);
			}
			else if (expr.isIdentExpr()) {
				result = computer.computeIdentExpr(expr.asIdentExpr(), xmlMapping, stack);
			}
			else {
				throw Err.errM(expr);
			}
			return result;
		}
		/// <summary>
		/// Resolves the identifier's environment entry, locates that entity instance in the tree by
		/// entity name and key, and follows the link path to exactly one target. The result is the
		/// target node's ID attribute, whose name comes from XMLSchemaHelper.getID for the entity
		/// and mapping. A missing start node is a no-data error, while an empty path result is
		/// null. A scalar environment entry cannot be followed and raises.
		/// </summary>
		private StringNullOrError computeIdentExpr(IdentExpr expr, EntitiesXMLMapping xmlMapping, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			EnvRef envRef = expr.getEnvRef();
			XmlEnvElem env = computer.resolveEnvRef(envRef, stack);
			LinkPath linkPath = expr.getLinkPath();
			EnvElemType value = env.getValue();
			StringNullOrError result;
			if (value.isEntity()) {
				string entity = value.asEntity().getEntity();
				// A null position means the tree holds no node for this entity and key.
				TreePosition treePosition = treeWalker.tryFindTreePosition(entity, value.asEntity().getKey());
				if (treePosition == null) {
					result = StringNullOrError.createErr(ErrorHelper.mkNoDataForEntity(entity));
				}
				else {
					// walkPathSingleValue returns a position, a null when the path leads nowhere,
					// or an error, which is passed on unchanged.
					TreePositionNullOrError treePositionNullOrError = treeWalker.walkPathSingleValue(er, treePosition, linkPath);
					if (treePositionNullOrError.isPos()) {
						// The ID attribute name is looked up through XMLSchemaHelper.getID for the
						// starting entity, not for the entity the path ends on.
						result = TreeDataWalker.getAttributeValue(treePositionNullOrError.asPos().getTree(), XMLSchemaHelper.getID(entity, xmlMapping));
					}
					else if (treePositionNullOrError.isNull()) {
						result = StringNullOrError.createNull();
					}
					else if (treePositionNullOrError.isError()) {
						result = StringNullOrError.createErr(treePositionNullOrError.asError());
					}
					else {
						throw Err.errM(treePositionNullOrError);
					}
				}
			}
			else {
				if (value.isScalar()) {
					throw Err.err();
				}
				throw Err.errM(value);
			}
			return result;
		}
		/// <summary>
		/// Resolution uses the query arguments and parameters held by this instance together with
		/// the caller's stack.
		/// </summary>
		private XmlEnvElem resolveEnvRef(EnvRef envRef, XmlEnvStack stack) {
			return XmlEnvRefHelper.resolveEnvRef(envRef, args, stack, @params);
		}
		/// <summary>
		/// Central dispatcher: each ValueExpr kind is tested in turn and routed to its evaluator.
		/// Recursive calls reuse the same stack, except aggregations, which push one record per
		/// evaluation.
		/// </summary>
		public virtual StringNullOrError computeValueExpr(ValueExpr expr, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			StringNullOrError result;
			string text;
			if (expr.isConstVal()) {
				// The constant is formatted for its declared type by DataTypesTranslation, and the
				// resulting string-or-error is then converted to the three-way result.
				result = StringNullOrErrorHelper.convert(DataTypesTranslation.formatConst(expr.asConstVal().tryGetValue(), expr.asConstVal().getType()));
			}
			else if (expr.isEmpty()) {
				result = computer.computeEmpty(expr.asEmpty());
			}
			else if (expr.isParentheses()) {
				// The parentheses form carries the inner expression, so it is evaluated directly
				// with no extra step.
				result = computeValueExpr(expr.asParentheses(), stack);
			}
			else if (expr.isValueParam()) {
				// A value parameter with no value in the arguments or value parameters gives null
				// rather than an error.
				text = XmlEnvRefHelper.tryFindValueArgValue(expr.asValueParam(), args, valueParams);
				if (text != null) {
					result = StringNullOrError.createString(text);
				}
				else {
					result = StringNullOrError.createNull();
				}
			}
			else if (expr.isUnary()) {
				result = computer.computeUnaryValueExpr(expr.asUnary(), stack);
			}
			else if (expr.isBinaryExpr()) {
				result = computer.computeBinaryValueExpr(expr.asBinaryExpr(), stack);
			}
			else if (expr.isMultiExpr()) {
				result = computer.computeMultiExpr(expr.asMultiExpr(), stack);
			}
			else if (expr.isAttribute()) {
				result = computer.computeAttribute(expr.asAttribute(), stack);
			}
			else if (expr.isValueRef()) {
				LocalEnvRef valueRef = expr.asValueRef();
				// The stack index counts from the top, with index 0 being the most recently pushed
				// frame as done by pushStack. An index at or beyond the stack size raises.
				if (valueRef.getStackIx() >= stack.size()) {
					throw Err.err();
				}
				// Reads one item from the chosen frame's item list. Entity items yield their key,
				// and scalars are converted as they stand.
				result = computer.computeValue(stack.get(valueRef.getStackIx()).getItems().get(valueRef.getItemIx()).getValue());
			}
			else if (expr.isExprRef()) {
				// Expression references are not evaluated by this engine and come back as an
				// unsupported-expression data error.
				result = StringNullOrError.createErr(DataErrorInfo.createXml(XmlErrorInfo.createUnsupportedExpression("expression reference")));
			}
			else if (expr.isError()) {
				result = StringNullOrError.createErr(expr.asError());
			}
			else if (expr.isSpecialSql()) {
				// SQL-specific expressions have no XML evaluation and come back as an
				// unsupported-expression data error.
				result = StringNullOrError.createErr(DataErrorInfo.createXml(XmlErrorInfo.createUnsupportedExpression("sql expression")));
			}
			else if (expr.isAggregationWithRef()) {
				// Aggregations, exists and count only accept an inline ForExpr. The reference form
				// of the iterator raises in getForExpr.
				result = computer.computeAggregation(getForExpr(expr.asAggregationWithRef().getIter()), expr.asAggregationWithRef().getExpr(), expr.asAggregationWithRef().getAggrFunc(), stack);
			}
			else if (expr.isExistsWithRef()) {
				result = computer.computeExists(getForExpr(expr.asExistsWithRef()), stack);
			}
			else {
				// Count is the last recognised kind. Anything that is not count reaches here and
				// raises.
				if (!expr.isCountWithRef()) {
					throw Err.errM(expr);
				}
				result = computer.computeCount(getForExpr(expr.asCountWithRef()), stack);
			}
			return result;
		}
		/// <summary>
		/// Evaluates the operand-less constants. Only E and Pi are recognised, and any other empty
		/// kind raises.
		/// </summary>
		private StringNullOrError computeEmpty(EmptyValueExpr expr) {
			StringNullOrError result;
			if (expr.isE()) {
				result = ArithmeticComputer.computeE();
			}
			else {
				if (!expr.isPi()) {
					throw Err.errM(expr);
				}
				result = ArithmeticComputer.computePi();
			}
			return result;
		}
		/// <summary>
		/// Turns a stack item into a result. An entity becomes its key string, so a value reference
		/// to an entity compares and prints as that key.
		/// </summary>
		private StringNullOrError computeValue(EnvElemType r) {
			StringNullOrError result;
			if (r.isEntity()) {
				result = StringNullOrError.createString(r.asEntity().getKey());
			}
			else {
				if (!r.isScalar()) {
					throw Err.errM(r);
				}
				result = StringNullOrErrorHelper.convert(r.asScalar());
			}
			return result;
		}
		/// <summary>
		/// Runs the iterator and returns the number of records as a decimal string. For example,
		/// three matching records give "3" and none gives "0". An iterator error is passed on.
		/// </summary>
		private StringNullOrError computeCount(ForExpr expr, XmlEnvStack stack) {
			XmlForResultOrError xmlForResultOrError = iterComputer.computeForExprRecords(stack, expr);
			StringNullOrError result;
			string text;
			if (xmlForResultOrError.isOk()) {
				text = StringImpl.valueOf(xmlForResultOrError.asOk().getRecords().size());
				result = StringNullOrError.createString(text);
			}
			else {
				if (!xmlForResultOrError.isError()) {
					throw Err.errM(xmlForResultOrError);
				}
				result = StringNullOrError.createErr(xmlForResultOrError.asError());
			}
			return result;
		}
		/// <summary>
		/// Runs the full iterator and returns the literal "true" when at least one record exists,
		/// else "false". Every record is produced, so no early stop happens.
		/// </summary>
		private StringNullOrError computeExists(ForExpr expr, XmlEnvStack stack) {
			XmlForResultOrError xmlForResultOrError = iterComputer.computeForExprRecords(stack, expr);
			StringNullOrError result;
			if (xmlForResultOrError.isOk()) {
				if (xmlForResultOrError.asOk().getRecords().size() == 0) {
					result = StringNullOrError.createString("false");
				}
				else {
					result = StringNullOrError.createString("true");
				}
			}
			else {
				if (!xmlForResultOrError.isError()) {
					throw Err.errM(xmlForResultOrError);
				}
				result = StringNullOrError.createErr(xmlForResultOrError.asError());
			}
			return result;
		}
		/// <summary>
		/// The operand is evaluated first, and errors pass through. A null operand gives "true" for
		/// IS NULL and null for every other unary kind. A string operand goes to the per-kind
		/// overload.
		/// </summary>
		private StringNullOrError computeUnaryValueExpr(UnaryValueExpr unary, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			StringNullOrError stringNullOrError = computeValueExpr(unary.getExpr(), stack);
			UnaryExprKind kind = unary.getKind();
			StringNullOrError result;
			if (stringNullOrError.isString()) {
				result = computer.computeUnaryValueExpr(stringNullOrError.asString(), kind, stringNullOrError);
			}
			else if (stringNullOrError.isErr()) {
				result = stringNullOrError;
			}
			else {
				if (!stringNullOrError.isNull()) {
					throw Err.errM(stringNullOrError);
				}
				if (kind.eq(UnaryExprKind.createIsNull())) {
					// This makes IS NULL the one unary kind that turns a null operand into a
					// non-null result.
					result = StringNullOrError.createString(DataTypesTranslation.toString(true));
				}
				else {
					result = StringNullOrError.createNull();
				}
			}
			return result;
		}
		/// <summary>
		/// Applies a unary kind to a non-null operand string. The third parameter is the
		/// already-wrapped operand, which TO STRING returns as it is, with no conversion.
		/// </summary>
		private StringNullOrError computeUnaryValueExpr(string value, UnaryExprKind r, StringNullOrError result) {
			XmlValueExprComputer computer = this;
			StringNullOrError result2;
			bool flag;
			string text;
			if (r.isNeg()) {
				result2 = ArithmeticComputer.computeNeg(value);
			}
			else if (r.isNot()) {
				// XOR with true negates the parsed boolean, so "true" becomes false and the result
				// is formatted back to a boolean string.
				flag = (DataTypesHelper.toBoolean(value) ^ true);
				result2 = StringNullOrError.createString(DataTypesTranslation.toString(flag));
			}
			else if (r.isStrLen()) {
				// String length in characters, formatted as decimal text. For example, "abc" gives
				// "3".
				text = StringImpl.valueOf(StringImpl.length(value));
				result2 = StringNullOrError.createString(text);
			}
			else if (r.isToString()) {
				result2 = result;
			}
			else if (r.isRound()) {
				result2 = ArithmeticComputer.computeRound(value);
			}
			else if (r.isToDecimal()) {
				result2 = ArithmeticComputer.computeDecimal(value);
			}
			else if (r.isToInteger()) {
				result2 = ArithmeticComputer.computeTruncate(value);
			}
			else if (r.isDatePart()) {
				result2 = StringNullOrError.createString(computer.computeDatePart(r.asDatePart(), value));
			}
			else if (r.isIsNull()) {
				// Reached only with a non-null operand, so IS NULL is always false here.
				result2 = StringNullOrError.createString(DataTypesTranslation.toString(false));
			}
			else if (r.isExtractDate()) {
				result2 = StringNullOrError.createString(DateOperationsComputer.computeExtractDate(value));
			}
			else if (r.isExtractTime()) {
				result2 = StringNullOrError.createString(DateOperationsComputer.computeExtractTime(value));
			}
			else if (r.isExp()) {
				result2 = ArithmeticComputer.computeExp(value);
			}
			else if (r.isAbs()) {
				result2 = ArithmeticComputer.computeAbs(value);
			}
			else if (r.isLn()) {
				result2 = ArithmeticComputer.computeLn(value);
			}
			else if (r.isSqrt()) {
				result2 = ArithmeticComputer.computeSqrt(value);
			}
			else if (r.isSign()) {
				result2 = ArithmeticComputer.computeSign(value);
			}
			else if (r.isSin()) {
				result2 = ArithmeticComputer.computeSin(value);
			}
			else if (r.isCos()) {
				result2 = ArithmeticComputer.computeCos(value);
			}
			else if (r.isTan()) {
				result2 = ArithmeticComputer.computeTg(value);
			}
			else if (r.isCot()) {
				result2 = ArithmeticComputer.computeCtg(value);
			}
			else if (r.isToDegrees()) {
				result2 = ArithmeticComputer.computeToDegrees(value);
			}
			else if (r.isToRadians()) {
				result2 = ArithmeticComputer.computeToRadians(value);
			}
			else if (r.isLog2()) {
				result2 = ArithmeticComputer.computeLog2(value);
			}
			else if (r.isLog10()) {
				result2 = ArithmeticComputer.computeLog10(value);
			}
			else if (r.isSqr()) {
				result2 = ArithmeticComputer.computeSqr(value);
			}
			else if (r.isCube()) {
				result2 = ArithmeticComputer.computeCube(value);
			}
			else if (r.isCbrt()) {
				result2 = ArithmeticComputer.computeCubeRoot(value);
			}
			else if (r.isTrim()) {
				result2 = TextComputer.computerTrim(value);
			}
			else if (r.isLower()) {
				result2 = TextComputer.computeLower(value);
			}
			else if (r.isUpper()) {
				result2 = TextComputer.computeUpper(value);
			}
			else if (r.isCeil()) {
				result2 = ArithmeticComputer.computeCeil(value);
			}
			else {
				if (!r.isFloor()) {
					throw Err.errM(r);
				}
				result2 = ArithmeticComputer.computeFloor(value);
			}
			return result2;
		}
		/// <summary>
		/// Formats the numeric date part from DateOperationsComputer as a decimal string.
		/// </summary>
		private string computeDatePart(DatePart datePart, string value) {
			return StringImpl.valueOf(DateOperationsComputer.computeDatePart(datePart, value));
		}
		/// <summary>
		/// Evaluates the left operand, then tries a short-circuit for AND and OR before evaluating
		/// the right operand. The right operand's value gets the same short-circuit test. Only when
		/// neither decides, the result type of the whole expression and the type of the left
		/// operand are computed, and either type missing gives a data-kind mismatch error. Errors
		/// from either operand are returned as soon as they appear.
		/// </summary>
		private StringNullOrError computeBinaryValueExpr(BinaryValueExpr binary, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			BinaryExprKind kind = binary.getKind();
			StringNullOrError stringNullOrError = computeValueExpr(binary.getE1(), stack);
			StringOrNull stringOrNull;
			string text;
			StringNullOrError stringNullOrError2;
			StringOrNull leftVal;
			string text2;
			DataType dataType;
			DataType dataType2;
			if (!stringNullOrError.isString() && !stringNullOrError.isNull()) {
				if (stringNullOrError.isErr()) {
					return StringNullOrError.createErr(stringNullOrError.asErr());
				}
				throw Err.errM(stringNullOrError);
			}
			stringOrNull = StringNullOrErrorHelper.convert(stringNullOrError);
			// For AND with a false left value, or OR with a true left value, the right operand is
			// never evaluated. A null left value never short-circuits.
			text = computer.tryComputeLazyOr_And(stringOrNull, kind);
			if (text != null) {
				return StringNullOrError.createString(text);
			}
			stringNullOrError2 = computeValueExpr(binary.getE2(), stack);
			if (!stringNullOrError2.isString() && !stringNullOrError2.isNull()) {
				if (stringNullOrError2.isErr()) {
					return StringNullOrError.createErr(stringNullOrError2.asErr());
				}
				throw Err.errM(stringNullOrError2);
			}
			// Despite its name, leftVal holds the right operand's value.
			leftVal = StringNullOrErrorHelper.convert(stringNullOrError2);
			// Checking the right operand this way gives three-valued logic. null AND false yields
			// false, and null OR true yields true, without consulting the left value.
			text2 = computer.tryComputeLazyOr_And(leftVal, kind);
			StringNullOrError result;
			if (text2 != null) {
				result = StringNullOrError.createString(text2);
			}
			else {
				// The type of the whole binary expression drives arithmetic, while the left
				// operand's type, dataType2, drives comparisons in computeBinary.
				dataType = XmlDataTypeComputer.tryComputeDataType(ValueExpr.createBinaryExpr(binary), valueParams, er, args, stack, @params);
				if (dataType == null) {
					result = StringNullOrError.createErr(DataErrorInfo.createXml(XmlErrorInfo.createDataKindMismatch()));
				}
				else {
					dataType2 = XmlDataTypeComputer.tryComputeDataType(binary.getE1(), valueParams, er, args, stack, @params);
					if (dataType2 == null) {
						result = StringNullOrError.createErr(DataErrorInfo.createXml(XmlErrorInfo.createDataKindMismatch()));
					}
					else {
						result = computer.computeBinary(stringOrNull, leftVal, binary.getKind(), dataType, dataType2);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Returns a decided boolean string for AND or OR, or null when the value does not decide
		/// the result. Every other known binary kind returns null straight away, and an unknown
		/// kind raises. For example, AND with "false" gives the false string, and AND with "true"
		/// gives null.
		/// </summary>
		private string tryComputeLazyOr_And(StringOrNull V1, BinaryExprKind r) {
			string text = null;
			if (!r.isAdd() && !r.isSub() && !r.isMul() && !r.isDiv() && !r.isNvl() && !r.isCmp() && !r.isStrPrefix() && !r.isStrSuffix() && !r.isStrPos() && !r.isDateDiff() && !r.isDateAdd() && !r.isPow() && !r.isLog() && !r.isRoot() && !r.isMod() && !r.isDivide() && !r.isMinimum() && !r.isMaximum() && !r.isExtract()) {
				if (r.isAnd()) {
					if (V1.isString()) {
						if (!DataTypesHelper.toBoolean(V1.asString())) {
							text = DataTypesTranslation.toString(false);
						}
					}
					else if (!V1.isNull()) {
						throw Err.errM(V1);
					}
				}
				else {
					if (!r.isOr()) {
						throw Err.errM(r);
					}
					if (V1.isString()) {
						if (DataTypesHelper.toBoolean(V1.asString())) {
							text = DataTypesTranslation.toString(true);
						}
					}
					else if (!V1.isNull()) {
						throw Err.errM(V1);
					}
				}
			}
			return text;
		}
		/// <summary>
		/// With both operands present the string overload computes the value, and its
		/// string-or-error is widened to the three-way result. If either is null, the null handling
		/// below decides.
		/// </summary>
		private StringNullOrError computeBinary(StringOrNull v1, StringOrNull v2, BinaryExprKind kind, DataType type, DataType leftType) {
			XmlValueExprComputer computer = this;
			string text = StringNullOrErrorHelper.tryConvert(v1);
			string text2 = StringNullOrErrorHelper.tryConvert(v2);
			FirstSecondOrBothNull v3;
			StringOrError stringOrError;
			if (text != null) {
				if (text2 != null) {
					stringOrError = computer.computeBinary(text, text2, kind, type, leftType);
					StringNullOrError result;
					if (stringOrError.isString()) {
						result = StringNullOrError.createString(stringOrError.asString());
					}
					else {
						if (!stringOrError.isErr()) {
							throw Err.errM(stringOrError);
						}
						result = StringNullOrError.createErr(stringOrError.asErr());
					}
					return result;
				}
			}
			// Builds a variant that says whether only the first, only the second, or neither
			// operand holds a string.
			v3 = StringNullOrErrorHelper.convert(text, text2);
			return computer.computeBinaryWhenOneArgIsNull(v3, kind);
		}
		/// <summary>
		/// Null rules for binary kinds with at least one null operand. Arithmetic, logic, date and
		/// min/max kinds give null, as does comparison. NVL returns whichever operand is present,
		/// or null if both are missing. The prefix, suffix and position kinds give a NULL_ARGUMENT
		/// error when the second operand is null, and null when only the first is null.
		/// </summary>
		private StringNullOrError computeBinaryWhenOneArgIsNull(FirstSecondOrBothNull r, BinaryExprKind kind) {
			StringNullOrError result;
			// AND and OR appear here only after the short-circuit checks failed, so a null side
			// paired with a non-deciding side gives null. For example, null AND true gives null.
			if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isAnd() || kind.isOr() || kind.isDiv() || kind.isDateDiff() || kind.isDateAdd() || kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod() || kind.isDivide() || kind.isMinimum() || kind.isMaximum() || kind.isExtract()) {
				result = StringNullOrError.createNull();
			}
			else if (kind.isNvl()) {
				if (r.isString1()) {
					result = StringNullOrError.createString(r.asString1());
				}
				else if (r.isString2()) {
					result = StringNullOrError.createString(r.asString2());
				}
				else {
					if (!r.isBothNull()) {
						throw Err.errM(r);
					}
					result = StringNullOrError.createNull();
				}
			}
			else if (kind.isCmp()) {
				result = StringNullOrError.createNull();
			}
			else if (!kind.isStrPrefix() && !kind.isStrSuffix() && !kind.isStrPos()) {
				throw Err.errM(kind);
			}
			else if (r.isString1() || r.isBothNull()) {
				result = StringNullOrError.createErr(ErrorHelper.NULL_ARGUMENT);
			}
			else {
				if (!r.isString2()) {
					throw Err.errM(r);
				}
				result = StringNullOrError.createNull();
			}
			return result;
		}
		/// <summary>
		/// Evaluates a binary kind on two non-null strings. Arithmetic kinds receive the result
		/// type, while comparison receives the left operand's type.
		/// </summary>
		private StringOrError computeBinary(string V1, string V2, BinaryExprKind kind, DataType type, DataType leftType) {
			XmlValueExprComputer computer = this;
			StringOrError result;
			if (kind.isAdd()) {
				result = ArithmeticComputer.computeAdd(V1, V2, type);
			}
			else if (kind.isSub()) {
				result = ArithmeticComputer.computeSub(V1, V2, type);
			}
			else if (kind.isMul()) {
				result = ArithmeticComputer.computeMul(V1, V2, type);
			}
			else if (kind.isDiv()) {
				result = ArithmeticComputer.computeDiv(V1, V2, type);
			}
			else if (kind.isAnd()) {
				result = computer.mkStr(XmlArithmeticComputer.computeAnd(V1, V2));
			}
			else if (kind.isOr()) {
				result = computer.mkStr(XmlArithmeticComputer.computeOr(V1, V2));
			}
			else if (kind.isNvl()) {
				// With both operands present, NVL keeps the first one.
				result = computer.mkStr(V1);
			}
			else if (kind.isCmp()) {
				result = XmlArithmeticComputer.computeCmp(V1, V2, kind.asCmp(), leftType);
			}
			else if (kind.isStrPrefix()) {
				result = TextComputer.strPrefix(V1, V2);
			}
			else if (kind.isStrSuffix()) {
				result = TextComputer.strSuffix(V1, V2);
			}
			else if (kind.isStrPos()) {
				result = TextComputer.strPos(V1, V2);
			}
			else if (kind.isDateDiff()) {
				result = computer.mkStr(StringImpl.valueOf(DateOperationsComputer.computeDateDiff(kind.asDateDiff(), V1, V2)));
			}
			else if (kind.isDateAdd()) {
				result = computer.mkStr(DateOperationsComputer.addToDatePart(kind.asDateAdd(), V1, V2));
			}
			else if (kind.isPow()) {
				result = ArithmeticComputer.computePower(V1, V2, type);
			}
			else if (kind.isLog()) {
				result = ArithmeticComputer.computeLog(V1, V2, type);
			}
			else if (kind.isRoot()) {
				result = ArithmeticComputer.computeRoot(V1, V2, type);
			}
			else if (kind.isMod()) {
				result = ArithmeticComputer.computeMod(V1, V2, type);
			}
			else if (kind.isDivide()) {
				result = ArithmeticComputer.createDivide(V1, V2, type);
			}
			else if (kind.isMinimum()) {
				result = ArithmeticComputer.computeMinimum(V1, V2, type);
			}
			else if (kind.isMaximum()) {
				result = ArithmeticComputer.computeMaximum(V1, V2, type);
			}
			else {
				if (!kind.isExtract()) {
					throw Err.errM(kind);
				}
				result = TextComputer.computeExtract(V1, V2);
			}
			return result;
		}
		/// <summary>
		/// Wraps a plain string as the string branch of StringOrError.
		/// </summary>
		private StringOrError mkStr(string @string) {
			return StringOrError.createString(@string);
		}
		/// <summary>
		/// Only Substring, IfElse, InList and UserFunc evaluate their first operand here, and an
		/// error from it is returned at once. The other recognised kinds leave val0 null and
		/// evaluate their own operands later. Unrecognised kinds raise.
		/// </summary>
		private StringNullOrError computeMultiExpr(MultiValueExpr multi, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			ValueExprs exprs = multi.getExprs();
			StringOrNull val0 = StringOrNull.createNull();
			MultiExprKind kind = multi.getKind();
			StringNullOrError stringNullOrError;
			if (kind.isSubstring() || kind.isIfElse() || kind.isInList() || kind.isUserFunc()) {
				stringNullOrError = computeValueExpr(exprs.get(0), stack);
				if (!stringNullOrError.isString() && !stringNullOrError.isNull()) {
					if (stringNullOrError.isErr()) {
						return StringNullOrError.createErr(stringNullOrError.asErr());
					}
					throw Err.errM(stringNullOrError);
				}
				val0 = StringNullOrErrorHelper.convert(stringNullOrError);
			}
			else if (!kind.isToday() && !kind.isReplace() && !kind.isLpad() && !kind.isRpad() && !kind.isCreateDate() && !kind.isCreateTime() && !kind.isStrCat() && !kind.isInfixStrCat()) {
				throw Err.errM(kind);
			}
			return computer.computeMultiExpr(val0, multi, stack, exprs);
		}
		/// <summary>
		/// Routes each multi-operand kind to its evaluator, passing the pre-evaluated first operand
		/// where one exists. User functions are not supported and always give a data error once the
		/// first operand evaluated without error.
		/// </summary>
		private StringNullOrError computeMultiExpr(StringOrNull val0, MultiValueExpr multi, XmlEnvStack stack, ValueExprs exprs) {
			XmlValueExprComputer computer = this;
			MultiExprKind kind = multi.getKind();
			StringNullOrError result;
			if (kind.isSubstring()) {
				result = computer.computeSubstringExpr(val0, exprs, stack);
			}
			else if (kind.isInList()) {
				result = computer.computeInListExpr(val0, exprs, stack);
			}
			else if (kind.isIfElse()) {
				result = computer.computeIfElseExpr(val0, exprs, stack);
			}
			else if (kind.isUserFunc()) {
				result = StringNullOrError.createErr(ErrorHelper.mkUserFunction());
			}
			else if (kind.isToday()) {
				result = computer.computeToday();
			}
			else if (kind.isCreateDate()) {
				// CreateDate and CreateTime share one path, with the flag choosing between three
				// (date) and four (time) components.
				result = computer.computeCreateDateTime(computer.compute(exprs, stack), false);
			}
			else if (kind.isCreateTime()) {
				result = computer.computeCreateDateTime(computer.compute(exprs, stack), true);
			}
			else if (kind.isStrCat() || kind.isInfixStrCat()) {
				result = computer.computeStrCat(computer.compute(exprs, stack));
			}
			else if (kind.isReplace()) {
				result = computer.computeReplace(exprs, stack);
			}
			else if (kind.isLpad()) {
				result = computer.computeLpad(exprs, stack);
			}
			else {
				if (!kind.isRpad()) {
					throw Err.errM(kind);
				}
				result = computer.comupteRpad(exprs, stack);
			}
			return result;
		}
		/// <summary>
		/// Needs exactly three operands, and any other count is reported as a NULL_ARGUMENT error.
		/// All three are evaluated unconditionally, and their raw results, nulls and errors
		/// included, go to TextComputer.
		/// </summary>
		private StringNullOrError comupteRpad(ValueExprs exprs, XmlEnvStack stack) {
			if (exprs.size() != 3) {
				return StringNullOrError.createErr(ErrorHelper.NULL_ARGUMENT);
			}
			StringNullOrError stringNullOrError = computeValueExpr(exprs.get(0), stack);
			StringNullOrError stringNullOrError2 = computeValueExpr(exprs.get(1), stack);
			StringNullOrError stringNullOrError3 = computeValueExpr(exprs.get(2), stack);
			return TextComputer.computeRpad(stringNullOrError, stringNullOrError2, stringNullOrError3);
		}
		/// <summary>
		/// Same contract as comupteRpad: three operands, all evaluated, with null and error
		/// handling left to TextComputer.
		/// </summary>
		private StringNullOrError computeLpad(ValueExprs exprs, XmlEnvStack stack) {
			if (exprs.size() != 3) {
				return StringNullOrError.createErr(ErrorHelper.NULL_ARGUMENT);
			}
			StringNullOrError stringNullOrError = computeValueExpr(exprs.get(0), stack);
			StringNullOrError stringNullOrError2 = computeValueExpr(exprs.get(1), stack);
			StringNullOrError stringNullOrError3 = computeValueExpr(exprs.get(2), stack);
			return TextComputer.computeLpad(stringNullOrError, stringNullOrError2, stringNullOrError3);
		}
		/// <summary>
		/// Three operands, in the order source text, pattern, replacement, each evaluated before
		/// TextComputer applies the replacement.
		/// </summary>
		private StringNullOrError computeReplace(ValueExprs exprs, XmlEnvStack stack) {
			if (exprs.size() != 3) {
				return StringNullOrError.createErr(ErrorHelper.NULL_ARGUMENT);
			}
			StringNullOrError stringNullOrError = computeValueExpr(exprs.get(0), stack);
			StringNullOrError pattern = computeValueExpr(exprs.get(1), stack);
			StringNullOrError stringNullOrError2 = computeValueExpr(exprs.get(2), stack);
			return TextComputer.computeReplace(stringNullOrError, pattern, stringNullOrError2);
		}
		/// <summary>
		/// Unwraps the combined operand evaluation. An error or any null operand short-circuits to
		/// that error or to null before the components are used.
		/// </summary>
		private StringNullOrError computeCreateDateTime(StringArrayOrNullableOrError result, bool time) {
			XmlValueExprComputer computer = this;
			StringNullOrError result2;
			if (result.isArr()) {
				result2 = computer.computeCreateDateTime(result.asArr(), time);
			}
			else if (result.isNullable()) {
				result2 = StringNullOrError.createNull();
			}
			else {
				if (!result.isErr()) {
					throw Err.errM(result);
				}
				result2 = StringNullOrError.createErr(result.asErr());
			}
			return result2;
		}
		/// <summary>
		/// Called only when every operand gave a string, so the array has one entry per operand.
		/// Components are read by position, with indexes 0 to 2 for a date and 0 to 3 for a time.
		/// </summary>
		private StringNullOrError computeCreateDateTime(StringArray arr, bool time) {
			StringOrError V;
			if (time) {
				V = DateOperationsComputer.computeCreateTime(arr.get(0), arr.get(1), arr.get(2), arr.get(3));
			}
			else {
				V = DateOperationsComputer.computeCreateDate(arr.get(0), arr.get(1), arr.get(2));
			}
			StringNullOrError result;
			if (V.isString()) {
				result = StringNullOrError.createString(V.asString());
			}
			else {
				if (!V.isErr()) {
					throw Err.errM(V);
				}
				result = StringNullOrError.createErr(V.asErr());
			}
			return result;
		}
		private StringNullOrError computeStrCat(StringArrayOrNullableOrError result) {
			XmlValueExprComputer computer = this;
			StringNullOrError result2;
			if (result.isArr()) {
				result2 = StringNullOrError.createString(computer.computeStrCat(result.asArr()));
			}
			else if (result.isNullable()) {
				result2 = StringNullOrError.createNull();
			}
			else {
				if (!result.isErr()) {
					throw Err.errM(result);
				}
				result2 = StringNullOrError.createErr(result.asErr());
			}
			return result2;
		}
		/// <summary>
		/// Appends the strings in operand order with no separator. For example, "ab", "c" gives
		/// "abc".
		/// </summary>
		private string computeStrCat(StringArray array) {
			StringBuffer stringBuffer = new StringBuffer();
			for (int i = 0; i < array.size(); i++) {
				stringBuffer.append(array.get(i));
			}
			return stringBuffer.ToString();
		}
		/// <summary>
		/// Evaluates every operand in order, even after a null or an error. Strings are collected,
		/// any null sets the nullable flag, and only the first error is kept. For example, with
		/// operands "a", null, err1, err2 the result is err1, because errors take precedence over
		/// null.
		/// </summary>
		private StringArrayOrNullableOrError compute(ValueExprs exprs, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			StringArray result = StringArray.EMPTY;
			bool nullable = false;
			DataErrorInfo errorOrNull = null;
			for (int i = 0; i < exprs.size(); i++) {
				StringNullOrError stringNullOrError = computeValueExpr(exprs.get(i), stack);
				if (stringNullOrError.isString()) {
					result = result.add(stringNullOrError.asString());
				}
				else if (stringNullOrError.isNull()) {
					nullable = true;
				}
				else {
					if (!stringNullOrError.isErr()) {
						throw Err.errM(stringNullOrError);
					}
					if (computer.isNull(errorOrNull)) {
						errorOrNull = stringNullOrError.asErr();
					}
				}
			}
			return computer.getComputeResult(nullable, errorOrNull, result);
		}
		/// <summary>
		/// Precedence is error first, then null, and only then the collected strings.
		/// </summary>
		private StringArrayOrNullableOrError getComputeResult(bool nullable, DataErrorInfo errorOrNull, StringArray result) {
			StringArrayOrNullableOrError result2;
			if (errorOrNull != null) {
				result2 = StringArrayOrNullableOrError.createErr(errorOrNull);
			}
			else if (nullable) {
				result2 = StringArrayOrNullableOrError.createNullable();
			}
			else {
				result2 = StringArrayOrNullableOrError.createArr(result);
			}
			return result2;
		}
		/// <summary>
		/// True exactly when the argument is null. compute uses it to keep the first error seen.
		/// </summary>
		private bool isNull(object objOrNull) {
			bool num = objOrNull == null;
			return num ? true : false;
		}
		private StringNullOrError computeToday() {
			return today;
		}
		/// <summary>
		/// The condition is true only when it equals "true" under boolean comparison, and then
		/// exprs[1] is evaluated. Any other boolean value evaluates exprs[2]. Only the chosen
		/// branch is evaluated. A null condition gives null rather than taking either branch.
		/// </summary>
		private StringNullOrError computeIfElseExpr(StringOrNull r1, ValueExprs exprs, XmlEnvStack stack) {
			StringNullOrError result;
			if (r1.isString()) {
				BoolOrError boolOrError = ArithmeticComputer.computeCmpBoolean(r1.asString(), "true", CmpExprKind.createEq(), DataType.createBoolean());
				if (boolOrError.isBool()) {
					if (boolOrError.asBool()) {
						result = computeValueExpr(exprs.get(1), stack);
					}
					else {
						result = computeValueExpr(exprs.get(2), stack);
					}
				}
				else {
					if (!boolOrError.isErr()) {
						throw Err.errM(boolOrError);
					}
					result = StringNullOrError.createErr(boolOrError.asErr());
				}
			}
			else {
				if (!r1.isNull()) {
					throw Err.errM(r1);
				}
				result = StringNullOrError.createNull();
			}
			return result;
		}
		/// <summary>
		/// Types the left operand first, and a missing type is a data-kind mismatch even when the
		/// left value is null. The candidates exprs[1..] are scanned in order, and the first equal
		/// one returns "true". Null candidates are skipped, and the first error ends the scan. A
		/// null left value, or no match, gives "false" rather than null.
		/// </summary>
		private StringNullOrError computeInListExpr(StringOrNull val0, ValueExprs exprs, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			DataType dataType = XmlDataTypeComputer.tryComputeDataType(exprs.get(0), valueParams, er, args, stack, @params);
			if (dataType == null) {
				return StringNullOrError.createErr(ErrorHelper.DATA_KIND_MISMATCH);
			}
			string text;
			int i;
			ValueExpr expr;
			BoolOrError boolOrError;
			StringNullOrError stringNullOrError;
			BoolOrError boolOrError2;
			if (val0.isString()) {
				text = val0.asString();
				for (i = 1; i < exprs.size(); i++) {
					expr = exprs.get(i);
					// A candidate that is a value parameter may stand for a list of values, so it
					// is expanded and each value is compared, instead of being evaluated as a
					// single value.
					if (computer.tryAsValueParam(expr) != null) {
						boolOrError = computer.computeInForValueParam(expr, text, dataType);
						if (boolOrError.isBool()) {
							if (boolOrError.asBool()) {
								return StringNullOrError.createString("true");
							}
						}
						else {
							if (boolOrError.isErr()) {
								return StringNullOrError.createErr(boolOrError.asErr());
							}
							throw Err.errM(boolOrError);
						}
						continue;
					}
					stringNullOrError = computeValueExpr(expr, stack);
					if (stringNullOrError.isString()) {
						boolOrError2 = ArithmeticComputer.computeCmpBoolean(text, stringNullOrError.asString(), CmpExprKind.createEq(), dataType);
						if (boolOrError2.isBool()) {
							if (boolOrError2.asBool()) {
								return StringNullOrError.createString("true");
							}
						}
						else {
							if (boolOrError2.isErr()) {
								return StringNullOrError.createErr(boolOrError2.asErr());
							}
							throw Err.errM(boolOrError2);
						}
					}
					else {
						if (stringNullOrError.isNull()) {
							continue;
						}
						if (stringNullOrError.isErr()) {
							return StringNullOrError.createErr(stringNullOrError.asErr());
						}
						throw Err.errM(stringNullOrError);
					}
				}
			}
			else if (!val0.isNull()) {
				throw Err.errM(val0);
			}
			return StringNullOrError.createString("false");
		}
		/// <summary>
		/// Looks up the parameter's value list and compares each entry with the left value using
		/// the left operand's type. For datetime comparisons each entry is first formatted as a
		/// datetime constant, so it matches how constants are formatted. A missing list or no match
		/// gives false. The first formatting or comparison error is returned.
		/// </summary>
		private BoolOrError computeInForValueParam(ValueExpr expr, string leftVal, DataType leftType) {
			XmlValueExprComputer computer = this;
			string text = computer.tryAsValueParam(expr);
			if (text == null) {
				// Callers check tryAsValueParam first, so reaching this means a non-parameter
				// expression was passed, and that raises.
				throw Err.err();
			}
			DataValueArray dataValueArray = XmlEnvRefHelper.tryFindValueArgValueList(text, args, valueParams);
			if (dataValueArray != null) {
				for (int i = 0; i < dataValueArray.size(); i++) {
					string text2 = dataValueArray.get(i);
					if (computer.isDateTime(leftType)) {
						StringOrError stringOrError = DataTypesTranslation.formatConst(text2, DataType.createDatetime());
						if (stringOrError.isString()) {
							text2 = stringOrError.asString();
						}
						else {
							if (stringOrError.isErr()) {
								return BoolOrError.createErr(stringOrError.asErr());
							}
							throw Err.errM(stringOrError);
						}
					}
					BoolOrError boolOrError = ArithmeticComputer.computeCmpBoolean(leftVal, text2, CmpExprKind.createEq(), leftType);
					if (boolOrError.isBool()) {
						if (boolOrError.asBool()) {
							return boolOrError;
						}
						continue;
					}
					if (boolOrError.isErr()) {
						return boolOrError;
					}
					throw Err.errM(boolOrError);
				}
			}
			return BoolOrError.createBool(false);
		}
		/// <summary>
		/// Gives the parameter name when the expression is a value parameter, null for every other
		/// recognised kind, and raises for an unrecognised kind.
		/// </summary>
		private string tryAsValueParam(ValueExpr expr) {
			string result;
			if (expr.isConstVal() || expr.isParentheses() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isAttribute() || expr.isValueRef() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isExistsWithRef() || expr.isCountWithRef() || expr.isEmpty()) {
				result = null;
			}
			else if (expr.isValueParam()) {
				result = expr.asValueParam();
			}
			else {
				throw Err.errM(expr);
			}
			return result;
		}
		/// <summary>
		/// Only the datetime type counts. The error type is treated like a non-date type instead of
		/// raising.
		/// </summary>
		private bool isDateTime(DataType type) {
			bool result;
			if (type.isInteger()) {
				result = false;
			}
			else if (type.isBoolean()) {
				result = false;
			}
			else if (type.isDecimal()) {
				result = false;
			}
			else if (type.isString()) {
				result = false;
			}
			else if (type.isDatetime()) {
				result = true;
			}
			else {
				if (!type.isError()) {
					throw Err.errM(type);
				}
				result = false;
			}
			return result;
		}
		/// <summary>
		/// The start and length operands, exprs[1] and exprs[2], are evaluated even when the source
		/// string is null. TextComputer then combines all three results.
		/// </summary>
		private StringNullOrError computeSubstringExpr(StringOrNull r0, ValueExprs exprs, XmlEnvStack stack) {
			StringNullOrError stringNullOrError = computeValueExpr(exprs.get(1), stack);
			StringNullOrError stringNullOrError2 = computeValueExpr(exprs.get(2), stack);
			return TextComputer.substring(r0, stringNullOrError, stringNullOrError2);
		}
		/// <summary>
		/// Like computeIdentExpr, but reads the named attribute of the node the link path reaches
		/// instead of its ID. When the start node is missing, a parameter-based reference gives
		/// null, whereas a local reference gives a no-data error.
		/// </summary>
		private StringNullOrError computeAttribute(AttrValueExpr attrExpr, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			EnvRef envRef = attrExpr.getEnvRef();
			XmlEnvElem xmlEnvElem = computer.resolveEnvRef(envRef, stack);
			string key = attrExpr.getAttrRef().getKey();
			LinkPath linkPath = attrExpr.getLinkPath();
			EnvElemType value = xmlEnvElem.getValue();
			StringNullOrError result;
			if (value.isEntity()) {
				string entity = value.asEntity().getEntity();
				string key2 = value.asEntity().getKey();
				TreePosition treePosition = treeWalker.tryFindTreePosition(entity, key2);
				if (treePosition == null) {
					if (computer.tryAsParam(attrExpr.getEnvRef()) != null) {
						result = StringNullOrError.createNull();
					}
					else {
						result = StringNullOrError.createErr(ErrorHelper.mkNoDataForEntity(entity));
					}
				}
				else {
					TreePositionNullOrError treePositionNullOrError = treeWalker.walkPathSingleValue(er, treePosition, linkPath);
					if (treePositionNullOrError.isPos()) {
						result = TreeDataWalker.getAttributeValue(treePositionNullOrError.asPos().getTree(), key);
					}
					else if (treePositionNullOrError.isNull()) {
						result = StringNullOrError.createNull();
					}
					else if (treePositionNullOrError.isError()) {
						result = StringNullOrError.createErr(treePositionNullOrError.asError());
					}
					else {
						throw Err.errM(treePositionNullOrError);
					}
				}
			}
			else {
				if (value.isScalar()) {
					throw Err.err();
				}
				throw Err.errM(value);
			}
			return result;
		}
		/// <summary>
		/// Returns the parameter name for a parameter reference and null for a local one. Any other
		/// reference kind raises.
		/// </summary>
		private string tryAsParam(EnvRef envRef) {
			string result;
			if (envRef.isParam()) {
				result = envRef.asParam();
			}
			else {
				if (!envRef.isLocal()) {
					throw Err.errM(envRef);
				}
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Runs the iterator, then evaluates the aggregated expression once per record. Each
		/// record, together with its group when groups exist, is pushed on top of the caller's
		/// stack. Strings are collected, nulls are skipped, and the first error is returned. The
		/// value type is then derived from a stack typed for the iterator rather than from the
		/// records, so it is available even with zero records. That type chooses how sum, avg, max
		/// or min treat the values.
		/// </summary>
		private StringNullOrError computeAggregation(ForExpr iter, ValueExpr expr, AggrFunction aggr, XmlEnvStack stack) {
			XmlValueExprComputer computer = this;
			XmlForResultOrError xmlForResultOrError = iterComputer.computeForExprRecords(stack, iter);
			XmlForResult xmlForResult;
			if (xmlForResultOrError.isOk()) {
				xmlForResult = xmlForResultOrError.asOk();
			}
			else {
				if (xmlForResultOrError.isError()) {
					return StringNullOrError.createErr(xmlForResultOrError.asError());
				}
				throw Err.errM(xmlForResultOrError);
			}
			XmlEnvStackRecords records = xmlForResult.getRecords();
			XmlValues xmlValues = XmlValues.EMPTY;
			XmlEnvStack xmlEnvStack = XmlEnvStack.EMPTY;
			XmlForResultGroup groupsOrNull = xmlForResult.tryGetGroups();
			for (int i = 0; i < records.size(); i++) {
				XmlEnvElems record = records.get(i);
				XmlEnvGroup group = computer.tryGetGroup(groupsOrNull, record);
				// Each record gets a fresh stack built from the caller's stack, so frames from
				// earlier records never pile up.
				xmlEnvStack = computer.pushStack(stack, record, group);
				StringNullOrError stringNullOrError = computeValueExpr(expr, xmlEnvStack);
				if (stringNullOrError.isString()) {
					xmlValues = xmlValues.add(stringNullOrError.asString());
					continue;
				}
				if (stringNullOrError.isErr()) {
					return stringNullOrError;
				}
				if (stringNullOrError.isNull()) {
					continue;
				}
				throw Err.errM(stringNullOrError);
			}
			// This typed stack reuses the variable that held the last per-record stack. A null
			// means the iterator cannot be typed, reported as NO_DATA_FOR_ITER.
			xmlEnvStack = XmlDataTypeComputer.tryComputeForExprStack(stack, iter, valueParams, er, args, @params);
			if (xmlEnvStack == null) {
				return StringNullOrError.createErr(ErrorHelper.NO_DATA_FOR_ITER);
			}
			DataType dataType = XmlDataTypeComputer.tryComputeDataType(expr, valueParams, er, args, xmlEnvStack, @params);
			if (dataType == null) {
				return StringNullOrError.createErr(DataErrorInfo.createXml(XmlErrorInfo.createDataKindMismatch()));
			}
			StringNullOrError result3;
			if (aggr.isSum()) {
				result3 = XmlArithmeticComputer.computeSum(xmlValues, dataType);
			}
			else if (aggr.isAvg()) {
				result3 = XmlArithmeticComputer.computeAvg(xmlValues, dataType);
			}
			else if (aggr.isMax()) {
				result3 = XmlArithmeticComputer.computeMax(xmlValues, dataType);
			}
			else {
				if (!aggr.isMin()) {
					throw Err.errM(aggr);
				}
				result3 = XmlArithmeticComputer.computeMin(xmlValues, dataType);
			}
			return result3;
		}
		/// <summary>
		/// Groups exist only for grouped iterators. Without them every record's group is null.
		/// </summary>
		private XmlEnvGroup tryGetGroup(XmlForResultGroup groupsOrNull, XmlEnvElems record) {
			return groupsOrNull != null ? XmlIterExprComputer.tryGetGroup(groupsOrNull, record) : null;
		}
		/// <summary>
		/// Inserting at index 0 makes the new frame the top of the stack, the one a value reference
		/// with stack index 0 reads.
		/// </summary>
		private XmlEnvStack pushStack(XmlEnvStack stack, XmlEnvElems items, XmlEnvGroup groupOrNull) {
			return stack.insert(0, XmlEnvStackElem.create(items, groupOrNull));
		}
		/// <summary>
		/// Extracts the inline iterator. The reference form is not supported here and raises, as
		/// does any unknown form.
		/// </summary>
		private static ForExpr getForExpr(ForExprVal val) {
			ForExpr result;
			if (val.isForExpr()) {
				result = val.asForExpr();
			}
			else {
				if (val.isRef()) {
					throw Err.err();
				}
				throw Err.errM(val);
			}
			return result;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString() {
			return ObjectImpl.jloToString(this);
		}
	}
}
