/*
 * Checks a query tree against an ER schema, its storage mapping and optional privileges, and
 * returns a copy in which each failing part is replaced by an error marker. fixQuery walks the
 * root node, checking each node's variables and then its iterators. Each iterator that passes
 * extends the QueryEnv, built through EnvUtils, in which its child node is checked. A failing
 * check logs a message to a per-call QueryFixerLogger and returns null, false or a shared
 * unknown-error value; most callers stop there and wrap the last logged message into a fixer
 * error. Entity checks recurse through mapping filters and unions.
 */
using System;
using ocean.common;
using genrap.odl.impl;
using genrap.odl.intf;
using genrap.odl.intf.types;
using genrap.odl.impl.common;
using genrap.odl.impl.utils;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.datatypes;
namespace genrap.odl.impl
{
	/// <summary>
	/// The fields are set once in the constructor; per-query state lives only in the logger and
	/// environments passed down each call.
	/// </summary>
	public class QueryFixerImpl:genrap.odl.intf.QueryFixerIntf
	{
		/// <summary>
		/// Shared unknown-kind error markers, set in the static constructor. They are returned
		/// after a check has already logged its own message, so the marker carries no detail and
		/// callers rebuild a fixer error from the log.
		/// </summary>
		private static readonly genrap.odl.intf.types.expr.ValueExpr VALUE_ERROR;
		private static readonly genrap.odl.intf.types.expr.ForExpr FOREXPR_ERROR;
		/// <summary>
		/// Identifier used when the environment is extended for an iterator with no key of its own,
		/// as for aggregation, exists, count and entity filters.
		/// </summary>
		private static readonly genrap.odl.intf.types.query.EnvIdent UNKNOWN = genrap.odl.intf.types.query.EnvIdent.createUnknown();
		private readonly genrap.odl.intf.types.erschema.ERSchema schema;
		private readonly genrap.odl.intf.types.erschema.Mapping mapping;
		private readonly genrap.odl.impl.common.EnvUtils eu;
		/// <summary>
		/// Null when no privileges were supplied; each check*Access method then allows everything.
		/// </summary>
		private readonly genrap.odl.impl.utils.PrivilegesChecker checkerOrNull;
		/// <summary>
		/// Entities listed here fail checkItem when they appear as entity items on the environment
		/// stack.
		/// </summary>
		private readonly genrap.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK;
		
		/// <summary>
		/// Only the ER part and the set of entities without primary key are taken from
		/// schemaWithInfo. The EnvUtils helper is built over the same schema, so environment
		/// extension and this class resolve names against one schema.
		/// </summary>
		public QueryFixerImpl(genrap.odl.intf.types.erschema.ERSchemaWithPKInfo schemaWithInfo, genrap.odl.intf.types.erschema.SchemaPrivileges privilegesOrNull, genrap.odl.intf.types.erschema.Mapping mapping)
		{
			this.schema = schemaWithInfo.getEr();
			this.mapping = mapping;
			eu = new genrap.odl.impl.common.EnvUtils(this.schema);
			entsWithoutPK = schemaWithInfo.getEntsWithoutPK();
			if (null == privilegesOrNull)
			{
				checkerOrNull = null;
			}
			else
			{
				// The access methods below test checkerOrNull for null before each use.
				checkerOrNull = genrap.odl.impl.utils.PrivilegesChecker.tryCreate(privilegesOrNull);
			}
		}
		
		/// <summary>
		/// The Expression location is pushed once and stays for the whole run; filters and sort
		/// orders push and pop their own on top. The tree is checked before the parameters, so
		/// parameter messages follow tree messages in the log. The logger is local; within this
		/// class its messages reach the returned query only where error markers are built from it.
		/// </summary>
		public virtual genrap.odl.intf.types.query.RSQuery fixQuery(genrap.odl.intf.types.query.RSQuery query)
		{
			genrap.odl.impl.common.QueryFixerLogger log = new genrap.odl.impl.common.QueryFixerLogger();
			log.pushLocation(genrap.odl.intf.types.fixer.FixerErrorLocation.createExpression());
			// The root environment is derived from the query; nested nodes see it extended by
			// their enclosing iterators.
			genrap.odl.intf.types.query.QueryEnv env = genrap.odl.impl.common.EnvUtils.mkRootEnv(query);
			genrap.odl.intf.types.query.RSQueryNode root = checkNode(query.getRoot(), env, log);
			query = query.setRoot(root);
			query = query.setParams(checkParams(query.getParams(), log));
			return query;
		}
		
		/// <summary>
		/// Rebuilds the parameter map, keeping only entries whose entity name exists in the schema.
		/// An entry naming an unknown entity is dropped and logged, not replaced by a marker. An
		/// empty parameter list yields EMPTY.
		/// </summary>
		private genrap.odl.intf.types.query.RSQueryParams checkParams(genrap.odl.intf.types.query.RSQueryParams @params, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.query.RSQueryParams.Entry[] all = @params.getAll();
			genrap.odl.intf.types.query.RSQueryParams ret = genrap.odl.intf.types.query.RSQueryParams.EMPTY;
			genrap.odl.intf.types.erschema.EntityDefs entities = schema.getEntities();
			for (int i = 0; i < all.Length; i++)
			{
				genrap.odl.intf.types.query.RSQueryParams.Entry entry = all[i];
				Err.errN(entry);
				System.String paramEntityName = entry.value.getEntityName();
				if (null == entities.tryGet(paramEntityName))
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkUnkParamEntity(entry.key, paramEntityName), log);
				}
				else
				{
					ret = ret.put(entry.key, entry.value);
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Variables are checked before iterators in the same environment, so variables never see
		/// their own node's iterators, which only extend the environment for child nodes.
		/// </summary>
		private genrap.odl.intf.types.query.RSQueryNode checkNode(genrap.odl.intf.types.query.RSQueryNode node, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			node = node.setVars(checkVars(node.getVars(), env, log));
			node = node.setIters(checkIters(node.getIters(), env, log));
			return node;
		}
		
		/// <summary>
		/// Each variable keeps its position and key; only its expression is replaced. A value
		/// expression is checked and then reconciled with the log by updExpr. An identity
		/// expression that fails becomes a value error built from the last logged message, so the
		/// variable changes kind.
		/// </summary>
		private genrap.odl.intf.types.query.QueryVars checkVars(genrap.odl.intf.types.query.QueryVars vars, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.query.QueryVars ret = genrap.odl.intf.types.query.QueryVars.EMPTY;
			for (int i = 0; i < vars.size(); i++)
			{
				genrap.odl.intf.types.query.QueryVar var = vars.get(i);
				genrap.odl.intf.types.query.QueryVarExpr expr = var.getExpr();
				genrap.odl.intf.types.query.QueryVarExpr r;
				if (expr.isValueExpr())
				{
					genrap.odl.intf.types.expr.ValueExpr checkedValue = check(expr.asValueExpr(), env, log);
					checkedValue = updExpr(checkedValue, log);
					r = genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(checkedValue);
				}
				else if (expr.isIdentExpr())
				{
					genrap.odl.intf.types.query.IdentExpr checkedIdent = tryCheck(expr.asIdentExpr(), env, log);
					if (null == checkedIdent)
					{
						r = genrap.odl.intf.types.query.QueryVarExpr.createValueExpr(getErrorExpr(log));
					}
					else
					{
						r = genrap.odl.intf.types.query.QueryVarExpr.createIdentExpr(checkedIdent);
					}
				}
				else
				{
					// Any other variable expression kind is treated as a programming error and
					// thrown.
					throw Err.errM(expr);
				}
				ret = ret.add(var.setExpr(r));
			}
			return ret;
		}
		
		/// <summary>
		/// Reconciles a checked variable value with the fixer log. For an invalid value, a logged
		/// message wins and becomes a fixer error marker. The marker carries that message, so the editor can show
		/// why the value was replaced. With no message, the expression is kept. A non-local error
		/// other than a parser error is then only noted as inconsistent.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr updExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.datatypes.DataErrorInfo exprError = tryGetError(expr);
			// This reads the last message of the whole log, not only the messages added while
			// checking this expression, so it is used only when the expression itself is an error.
			genrap.odl.intf.types.fixer.FixerErrorInfo fixerError = log.tryGetLastMsg();
			genrap.odl.intf.types.expr.ValueExpr r;
			// Example: an unknown value parameter logs a message and yields VALUE_ERROR; both
			// values are non-null here, so the variable gets a fixer error carrying that message.
			if (null != fixerError && null != exprError)
			{
				r = genrap.odl.intf.types.expr.ValueExpr.createError(genrap.odl.intf.types.datatypes.DataErrorInfo.createFixer(fixerError));
			}
			else if (null != exprError)
			{
				if (!isFolioError(exprError))
				{
					if (!exprError.eq(genrap.odl.intf.types.datatypes.DataErrorInfo.createParser()))
					{
						Err.info("inconsistent query fixer");
					}
				}
				r = expr;
			}
			else
			{
				// The last message may come from an earlier variable, so a valid expression with a
				// message present is only noted and never converted.
				if (null != fixerError)
				{
					Err.info("inconsistent query fixer");
				}
				r = expr;
			}
			return r;
		}
		
		/// <summary>
		/// Each iterator's ordered expression is checked under an identifier made from its key. On
		/// success the environment is extended with that iterator and the child node is checked
		/// there, so the child can refer to it. On failure the iterator keeps its key but gets an
		/// error ForExpr, an empty sort order and an empty child node, so nothing below a broken
		/// iterator is checked or kept.
		/// </summary>
		private genrap.odl.intf.types.query.QueryIters checkIters(genrap.odl.intf.types.query.QueryIters iters, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.query.QueryIters ret = genrap.odl.intf.types.query.QueryIters.EMPTY;
			for (int i = 0; i < iters.size(); i++)
			{
				genrap.odl.intf.types.query.QueryIter iter = iters.get(i);
				genrap.odl.intf.types.query.OrderedForExpr exprOrNull = tryCheckIter(iter.getExpr(), env, genrap.odl.intf.types.query.EnvIdent.createIdent(iter.getKey()), log);
				if (null != exprOrNull)
				{
					iter = iter.setExpr(exprOrNull);
					genrap.odl.intf.types.query.QueryEnv envOrNull = eu.tryExtendEnv(env, (iter.getExpr().getIter()), genrap.odl.intf.types.query.EnvIdent.createIdent(iter.getKey()));
					// If extension fails after a successful check, only an info note is written
					// and the child node is kept unchecked.
					if (null == envOrNull)
					{
						Err.info("this shouldn't happend");
					}
					else
					{
						genrap.odl.intf.types.query.RSQueryNode node = checkNode(iter.getNode(), envOrNull, log);
						iter = iter.setNode(node);
					}
				}
				else
				{
					iter = iter.setExpr(genrap.odl.intf.types.query.OrderedForExpr.create(getErrorForExpr(log), genrap.odl.intf.types.query.SortOrder.EMPTY));
					iter = iter.setNode(genrap.odl.intf.types.query.RSQueryNode.create(genrap.odl.intf.types.query.QueryVars.EMPTY, genrap.odl.intf.types.query.QueryIters.EMPTY));
				}
				ret = ret.add(iter);
			}
			return ret;
		}
		
		/// <summary>
		/// Wraps the most recent log message into a fixer error. With an empty log it notes the
		/// inconsistency and falls back to the shared unknown marker. Callers use it right after a
		/// check failed, so the last message is normally that failure's.
		/// </summary>
		private genrap.odl.intf.types.expr.ForExpr getErrorForExpr(genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.fixer.FixerErrorInfo lastMsgOrNull = log.tryGetLastMsg();
			genrap.odl.intf.types.expr.ForExpr errorExpr;
			if (null != lastMsgOrNull)
			{
				errorExpr = genrap.odl.intf.types.expr.ForExpr.createError(genrap.odl.intf.types.datatypes.DataErrorInfo.createFixer(lastMsgOrNull));
			}
			else
			{
				Err.info("inconsistent query fixer");
				errorExpr = FOREXPR_ERROR;
			}
			return errorExpr;
		}
		
		/// <summary>
		/// Same scheme as getErrorForExpr, for value expressions.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr getErrorExpr(genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.fixer.FixerErrorInfo lastMsgOrNull = log.tryGetLastMsg();
			genrap.odl.intf.types.expr.ValueExpr errorExpr;
			if (null != lastMsgOrNull)
			{
				errorExpr = genrap.odl.intf.types.expr.ValueExpr.createError(genrap.odl.intf.types.datatypes.DataErrorInfo.createFixer(lastMsgOrNull));
			}
			else
			{
				Err.info("inconsistent query fixer");
				errorExpr = VALUE_ERROR;
			}
			return errorExpr;
		}
		
		/// <summary>
		/// Structure first, types second: the type checker runs only on an expression whose parts
		/// all resolved. A type failure logs INCORRECT_TYPES and replaces the whole expression,
		/// discarding the structurally checked result. Binary operands and parenthesised
		/// expressions go through this overload, so they are type-checked on their own and again
		/// inside the enclosing expression.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr check(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			expr = checkExpr(expr, env, log);
			genrap.odl.intf.types.expr.ValueExpr ret;
			if (isError(expr))
			{
				ret = expr;
			}
			else if (!checkTypes(expr, env, log))
			{
				ret = VALUE_ERROR;
			}
			else
			{
				ret = expr;
			}
			return ret;
		}
		
		/// <summary>
		/// Dispatches on the expression kind and returns either a rebuilt expression of the same
		/// kind or an error. Constants and empty expressions need no context and pass unchanged. A
		/// composite is rebuilt only when its checked part is not an error; otherwise that error
		/// replaces the whole composite.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr checkExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (expr.isConstVal())
			{
				return expr;
			}
			if (expr.isEmpty())
			{
				return expr;
			}
			if (expr.isValueParam())
			{
				return checkValueParam(expr.asValueParam(), env, log);
			}
			if (expr.isValueRef())
			{
				return checkValueRef(expr.asValueRef(), env, log);
			}
			if (expr.isSpecialSql())
			{
				return check(expr.asSpecialSql(), log);
			}
			if (expr.isParentheses())
			{
				genrap.odl.intf.types.expr.ValueExpr ech = check(expr.asParentheses(), env, log);
				return (!isError(ech))?genrap.odl.intf.types.expr.ValueExpr.createParentheses(ech):ech;
			}
			if (expr.isUnary())
			{
				genrap.odl.intf.types.expr.UnaryValueExpr unary = expr.asUnary();
				// The unary operand goes through checkExpr, not check, so it is not type-checked
				// alone; the enclosing check covers it.
				genrap.odl.intf.types.expr.ValueExpr checkedArg = checkExpr(unary.getExpr(), env, log);
				return (!isError(checkedArg))?genrap.odl.intf.types.expr.ValueExpr.createUnary(unary.setExpr(checkedArg)):checkedArg;
			}
			if (expr.isBinaryExpr())
			{
				return checkBinaryExpr(expr.asBinaryExpr(), env, log);
			}
			if (expr.isMultiExpr())
			{
				return check(expr.asMultiExpr(), env, log);
			}
			if (expr.isAttribute())
			{
				return check(expr.asAttribute(), env, log);
			}
			// A reference to another expression is never accepted here; it always yields a message
			// and the unknown marker.
			if (expr.isExprRef())
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoExpressionReference(expr.asExprRef()), log);
				return VALUE_ERROR;
			}
			if (expr.isError())
			{
				genrap.odl.intf.types.datatypes.DataErrorInfo error = expr.asError();
				return checkError(expr, error, log);
			}
			if (expr.isAggregationWithRef())
			{
				return check(expr.asAggregationWithRef(), env, log);
			}
			if (expr.isExistsWithRef())
			{
				// Exists and count iterate without a key of their own, hence UNKNOWN; a failed
				// iterator's error info is carried over to a value error.
				genrap.odl.intf.types.expr.ForExpr iter = check(expr.asExistsWithRef(), env, UNKNOWN, log);
				return (!isError(iter))?genrap.odl.intf.types.expr.ValueExpr.createExistsWithRef(genrap.odl.intf.types.expr.ForExprVal.createForExpr(iter)):getForExprErrorAsExprError(iter);
			}
			if (expr.isCountWithRef())
			{
				genrap.odl.intf.types.expr.ForExpr iter = check(expr.asCountWithRef(), env, UNKNOWN, log);
				return (!isError(iter))?genrap.odl.intf.types.expr.ValueExpr.createCountWithRef(genrap.odl.intf.types.expr.ForExprVal.createForExpr(iter)):getForExprErrorAsExprError(iter);
			}
			throw Err.errM(expr);
		}
		
		/// <summary>
		/// Errors already in the input are kept as they are, except fixer errors. Their message is
		/// logged again and the expression becomes the unknown marker, so updExpr or getErrorExpr
		/// rebuild a fixer error from the re-logged message. A variable that already held a fixer
		/// error therefore keeps its message on the next run.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr checkError(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.datatypes.DataErrorInfo error, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (error.isUnknown())
			{
				return expr;
			}
			if (error.isParser())
			{
				return expr;
			}
			if (error.isSql())
			{
				return expr;
			}
			if (error.isXml())
			{
				return expr;
			}
			if (error.isLocal())
			{
				return expr;
			}
			if (error.isFixer())
			{
				addMsg(error.asFixer().getMsg(), log);
				return VALUE_ERROR;
			}
			throw Err.errM(error);
		}
		
		/// <summary>
		/// Accepted only when the name is a key of the environment's value parameters; the result
		/// is a fresh value-parameter expression with the same name.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr checkValueParam(System.String vparam, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (env.getVParams().hasKey(vparam))
			{
				return genrap.odl.intf.types.expr.ValueExpr.createValueParam(vparam);
			}
			else
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkUnkValueParam(vparam), log);
				return VALUE_ERROR;
			}
		}
		
		/// <summary>
		/// A local reference names a stack position and an item index: index 0 is the stack item's
		/// main item and index k &gt; 0 is items[k - 1]. Example: stackIx 1, itemIx 2 reads
		/// stack.get(1).getItems().get(1). Only value items are accepted, and an entity item there
		/// logs a message. Each failing branch logs and then falls through to VALUE_ERROR.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr checkValueRef(genrap.odl.intf.types.expr.LocalEnvRef localRef, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.query.EnvStack stack = env.getStack();
			if (localRef.getStackIx() < 0 || localRef.getStackIx() >= stack.size())
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkVRPosOutsideStack(localRef.getStackIx()), log);
			}
			else
			{
				genrap.odl.intf.types.query.EnvStackItem item = stack.get(localRef.getStackIx());
				genrap.odl.intf.types.query.EnvItems items = item.getItems();
				if (localRef.getItemIx() < 0 || localRef.getItemIx() > items.size())
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkVRLocalPositionOutside(localRef), log);
				}
				else
				{
					if (localRef.getItemIx() == 0)
					{
						if (isValueItem(item.getItem()))
						{
							return genrap.odl.intf.types.expr.ValueExpr.createValueRef(localRef);
						}
						else
						{
							addVRNoValueItemAtItemsPosMsg(localRef, log);
						}
					}
					else
					{
						genrap.odl.intf.types.query.EnvItem gi = items.get(localRef.getItemIx() - 1);
						if (isValueItem(gi))
						{
							return genrap.odl.intf.types.expr.ValueExpr.createValueRef(localRef);
						}
						else
						{
							addVRNoValueItemAtItemsPosMsg(localRef, log);
						}
					}
				}
			}
			return VALUE_ERROR;
		}
		
		private void  addVRNoValueItemAtItemsPosMsg(genrap.odl.intf.types.expr.LocalEnvRef localRef, genrap.odl.impl.common.QueryFixerLogger log)
		{
			addMsg(genrap.odl.impl.common.QueryFixerHelper.mkVrNoValueItemAtItemsPos(localRef.getStackIx(), localRef.getItemIx()), log);
		}
		
		/// <summary>
		/// Environment items are either entities or values; any other kind throws.
		/// </summary>
		private bool isValueItem(genrap.odl.intf.types.query.EnvItem item)
		{
			if (item.isEntity())
			{
				return false;
			}
			if (item.isValue())
			{
				return true;
			}
			throw Err.errM(item);
		}
		
		/// <summary>
		/// Both operands are checked before either result is inspected, so the log may hold
		/// messages from both sides. When both fail, the left operand's error is returned. The
		/// binary node is rebuilt with the checked operands only when neither is an error.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr checkBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr binary, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.ValueExpr ech1 = check(binary.getE1(), env, log);
			genrap.odl.intf.types.expr.ValueExpr ech2 = check(binary.getE2(), env, log);
			genrap.odl.intf.types.expr.ValueExpr ret;
			if (isError(ech1))
			{
				ret = ech1;
			}
			else if (isError(ech2))
			{
				ret = ech2;
			}
			else
			{
				ret = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(binary.setE1(ech1).setE2(ech2));
			}
			return ret;
		}
		
		/// <summary>
		/// A raw SQL fragment is accepted unchanged when SQL access is granted; nothing inside the
		/// fragment is checked.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr check(System.String specialSql, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (!checkSqlAccess(log))
			{
				return VALUE_ERROR;
			}
			return genrap.odl.intf.types.expr.ValueExpr.createSpecialSql(specialSql);
		}
		
		/// <summary>
		/// Arguments are checked and replaced by their checked forms first. Only then does the
		/// kind-specific rule run, so an arity or function message is logged only when every
		/// argument is valid.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr check(genrap.odl.intf.types.expr.MultiValueExpr mExpr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.ValueExprs exprsOrNull = tryCheck(mExpr.getExprs(), env, log);
			if (null == exprsOrNull)
			{
				return VALUE_ERROR;
			}
			mExpr = mExpr.setExprs(exprsOrNull);
			if (!check(mExpr.getExprs(), mExpr.getKind(), log))
			{
				return VALUE_ERROR;
			}
			return genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(mExpr);
		}
		
		/// <summary>
		/// Stops at the first argument that fails and returns null, discarding the partly updated
		/// list. On success it returns the list with each element replaced by its checked form. An
		/// empty list is returned as is.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExprs tryCheck(genrap.odl.intf.types.expr.ValueExprs exprs, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			for (int i = 0; i < exprs.size(); i++)
			{
				genrap.odl.intf.types.expr.ValueExpr expr = exprs.get(i);
				expr = check(expr, env, log);
				if (isError(expr))
				{
					return null;
				}
				exprs = exprs.put(i, expr);
			}
			return exprs;
		}
		
		/// <summary>
		/// Substring, in-list, if-else, today, replace and the pad functions have no arity rule
		/// here. Create-date needs exactly three arguments, create-time exactly four, and both
		/// string-concatenation kinds at least two; for example, a concatenation with one argument
		/// logs the strcat argument-count message and fails. A user function must pass access
		/// checks and exist in the schema. Any other kind throws.
		/// </summary>
		private bool check(genrap.odl.intf.types.expr.ValueExprs exprs, genrap.odl.intf.types.expr.MultiExprKind kind, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (kind.isSubstring() || kind.isInList() || kind.isIfElse() || kind.isToday() || kind.isReplace() || kind.isLpad() || kind.isRpad())
			{
				return true;
			}
			if (kind.isUserFunc())
			{
				genrap.odl.intf.types.expr.FunctionRef funcRef = kind.asUserFunc();
				if (checkFunctionAccess(funcRef, log))
				{
					return checkFunc(kind.asUserFunc(), log);
				}
				else
				{
					return false;
				}
			}
			if (kind.isCreateDate())
			{
				if (exprs.size() == 3)
				{
					return true;
				}
				else
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.incArgNum(genrap.odl.intf.types.fixer.Functions.createCreatedate()), log);
					return false;
				}
			}
			if (kind.isCreateTime())
			{
				if (exprs.size() == 4)
				{
					return true;
				}
				else
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.incArgNum(genrap.odl.intf.types.fixer.Functions.createCreatetime()), log);
					return false;
				}
			}
			if (kind.isStrCat() || kind.isInfixStrCat())
			{
				if (exprs.size() > 1)
				{
					return true;
				}
				else
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.incArgNum(genrap.odl.intf.types.fixer.Functions.createStrcat()), log);
					return false;
				}
			}
			throw Err.errM(kind);
		}
		
		/// <summary>
		/// Besides the function privilege, the function's name is also checked as an entity name,
		/// so entity access to it is needed too. The function check runs first, and on refusal its
		/// message is the one logged.
		/// </summary>
		private bool checkFunctionAccess(genrap.odl.intf.types.expr.FunctionRef funRef, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (!checkFuncAccess(funRef, log))
			{
				return false;
			}
			if (!checkEntAccess(genrap.odl.intf.types.expr.EntityRef.create(funRef.getFn()), log))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// The aggregation's iterator is checked under UNKNOWN and the environment is extended with
		/// it, so the aggregated expression can refer to the iterated entity. Order matters: the
		/// inner expression needs the extended environment. The result is rebuilt from the checked
		/// iterator and expression.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr check(genrap.odl.intf.types.expr.AggregationWithRefExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.ForExpr iter = check(expr.getIter(), env, UNKNOWN, log);
			if (isError(iter))
			{
				return getForExprErrorAsExprError(iter);
			}
			env = eu.tryExtendEnv(env, iter, UNKNOWN);
			if (null == env)
			{
				Err.info("this shouldn't happend");
				return VALUE_ERROR;
			}
			genrap.odl.intf.types.expr.ValueExpr _expr = check(expr.getExpr(), env, log);
			if (isError(_expr))
			{
				return _expr;
			}
			expr = expr.setIter(genrap.odl.intf.types.expr.ForExprVal.createForExpr(iter));
			expr = expr.setExpr(_expr);
			return genrap.odl.intf.types.expr.ValueExpr.createAggregationWithRef(expr);
		}
		
		/// <summary>
		/// Only an inline ForExpr is accepted; a reference to an entity iterator is logged and
		/// rejected.
		/// </summary>
		private genrap.odl.intf.types.expr.ForExpr check(genrap.odl.intf.types.expr.ForExprVal iter, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (iter.isForExpr())
			{
				return check(iter.asForExpr(), env, ident, log);
			}
			else if (iter.isRef())
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntityReference(iter.asRef()), log);
				return FOREXPR_ERROR;
			}
			else
			{
				throw Err.errM(iter);
			}
		}
		
		/// <summary>
		/// Type-checks a value expression against this.schema and logs INCORRECT_TYPES on failure.
		/// </summary>
		private bool checkTypes(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (genrap.odl.impl.common.TypeChecker.checkTypes(true, this.schema, expr, env, true))
			{
				return true;
			}
			else
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.INCORRECT_TYPES, log);
				return false;
			}
		}
		
		/// <summary>
		/// Domain counterpart of the value-expression type check; the schema is passed in, and
		/// callers pass this.schema.
		/// </summary>
		private bool checkTypes(genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.expr.DomainExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (genrap.odl.impl.common.TypeChecker.checkTypes(true, schema, expr, env))
			{
				return true;
			}
			else
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.INCORRECT_TYPES, log);
				return false;
			}
		}
		
		/// <summary>
		/// An identity expression must resolve to an entity the caller may access and that passes
		/// checkEnt. Every link of its path must exist, start at the right entity and be singular
		/// (one or one-or-none). The expression itself is returned unchanged.
		/// </summary>
		private genrap.odl.intf.types.query.IdentExpr tryCheck(genrap.odl.intf.types.query.IdentExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.EntityRef ent = tryResolveEntityRef(expr.getEnvRef(), env, log);
			if (null == ent || !checkEntAccess(ent, log) || !checkEnt(ent, env, log))
			{
				return null;
			}
			genrap.odl.intf.types.expr.LinkPath path = expr.getLinkPath();
			if (!checkPath(ent, path, log))
			{
				return null;
			}
			
			if (!checkSingular(path, log))
			{
				return null;
			}
			return expr;
		}
		
		/// <summary>
		/// Runs the same entity and path checks as identity expressions, then checks the attribute.
		/// Its owning entity is resolved again and attribute access is checked. EnvUtils must also
		/// be able to type the attribute; otherwise the attribute is reported missing on the
		/// resolved entity.
		/// </summary>
		private genrap.odl.intf.types.expr.ValueExpr check(genrap.odl.intf.types.expr.AttrValueExpr agr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.EntityRef path = tryResolveEntityRef(agr.getEnvRef(), env, log);
			if (null == path)
			{
				return VALUE_ERROR;
			}
			if (!checkEntAccess(path, log))
			{
				return VALUE_ERROR;
			}
			if (!checkEnt(path, env, log))
			{
				return VALUE_ERROR;
			}
			genrap.odl.intf.types.expr.LinkPath linkPath = agr.getLinkPath();
			if (!checkPath(path, linkPath, log))
			{
				return VALUE_ERROR;
			}
			if (!checkSingular(linkPath, log))
			{
				return VALUE_ERROR;
			}
			genrap.odl.intf.types.expr.EntityRef entityRef = tryResolveAttrEntityRef(agr, env);
			// When the owning entity cannot be resolved, the access check is skipped with only a
			// note, and the type lookup below decides.
			if (null == entityRef)
			{
				Err.info("this shouldn't happend");
			}
			else if (!checkAttrAccess(entityRef, agr.getAttrRef(), log))
			{
				return VALUE_ERROR;
			}
			if (null == eu.tryResolveAttrType(agr, env))
			{
				System.String resolverEntityName = tryGetAttrEntityName(agr, env);
				resolverEntityName = (null != resolverEntityName)?resolverEntityName:"";
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoAttr(resolverEntityName, agr.getAttrRef().getKey()), log);
				return VALUE_ERROR;
			}
			return genrap.odl.intf.types.expr.ValueExpr.createAttribute(agr);
		}
		
		/// <summary>
		/// Returns null both when EnvUtils cannot resolve the entity and when the helper yields no
		/// concrete entity.
		/// </summary>
		private genrap.odl.intf.types.expr.EntityRef tryResolveAttrEntityRef(genrap.odl.intf.types.expr.AttrValueExpr agr, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.odl.intf.types.query.EntityRefOption entity = eu.tryResolveAttrEntity(agr, env);
			return (null != entity)?genrap.odl.impl.common.EntityRefHelpers.tryGetEntity(entity):null;
		}
		
		/// <summary>
		/// A concrete entity gives its name; an unknown entity or a failed resolution gives null;
		/// any other option kind throws.
		/// </summary>
		private System.String tryGetAttrEntityName(genrap.odl.intf.types.expr.AttrValueExpr agr, genrap.odl.intf.types.query.QueryEnv env)
		{
			genrap.odl.intf.types.query.EntityRefOption entity = eu.tryResolveAttrEntity(agr, env);
			if (null != entity)
			{
				if (entity.isEntity())
				{
					return entity.asEntity().getEntityName();
				}
				if (!entity.isUnknown())
				{
					throw Err.errM(entity);
				}
			}
			return null;
		}
		
		/// <summary>
		/// Parameter references are looked up by name in the environment's entity parameters. Local
		/// references go to a stack position, then an item, with the same index convention as
		/// checkValueRef, and the item must be a known entity. Each failure logs one message and
		/// returns null; an unrecognised reference kind throws.
		/// </summary>
		private genrap.odl.intf.types.expr.EntityRef tryResolveEntityRef(genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (envRef.isParam())
			{
				genrap.odl.intf.types.expr.EntityRef param = env.getParams().tryGet(envRef.asParam());
				if (null == param)
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkUnkEntityParam(envRef.asParam()), log);
					return null;
				}
				else
				{
					return param;
				}
			}
			if (envRef.isLocal())
			{
				genrap.odl.intf.types.expr.LocalEnvRef local = envRef.asLocal();
				genrap.odl.intf.types.query.EnvStackItem item = tryGetEnvStackItem(env.getStack(), local.getStackIx(), log);
				if (null == item)
				{
					return null;
				}
				genrap.odl.intf.types.query.EnvItem gi = tryGetSubItem(item, local, log);
				if (null == gi)
				{
					return null;
				}
				if (gi.isEntity())
				{
					genrap.odl.intf.types.query.EntityRefOption eo = gi.asEntity();
					if (eo.isEntity())
					{
						return eo.asEntity();
					}
					if (eo.isUnknown())
					{
						addMsg(genrap.odl.impl.common.QueryFixerHelper.mkUnkEntityItemAtPos(local.getStackIx(), local.getItemIx()), log);
						return null;
					}
					throw Err.errM(eo);
				}
				if (gi.isValue())
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntityItemAtItemsPos(local.getStackIx(), local.getItemIx()), log);
					return null;
				}
				throw Err.errM(item);
			}
			throw Err.err();
		}
		
		/// <summary>
		/// Example: itemIx 0 returns the main item; with three extra items, itemIx 3 returns
		/// items.get(2), while itemIx 4 or -1 logs a position message.
		/// </summary>
		private genrap.odl.intf.types.query.EnvItem tryGetSubItem(genrap.odl.intf.types.query.EnvStackItem item, genrap.odl.intf.types.expr.LocalEnvRef giRef, genrap.odl.impl.common.QueryFixerLogger log)
		{
			int itemIx = giRef.getItemIx();
			if (itemIx == 0)
			{
				return item.getItem();
			}
			else if (itemIx >= 0 && itemIx - 1 < item.getItems().size())
			{
				return item.getItems().get(itemIx - 1);
			}
			else
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkLocalPositionOutside(giRef), log);
				return null;
			}
		}
		
		/// <summary>
		/// Valid positions run from 0 to size - 1; with an empty stack every position is outside.
		/// </summary>
		private genrap.odl.intf.types.query.EnvStackItem tryGetEnvStackItem(genrap.odl.intf.types.query.EnvStack stack, int stackIx, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (stackIx < 0 || stackIx >= stack.size())
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkPosOutsideStack(stackIx), log);
				return null;
			}
			else
			{
				return stack.get(stackIx);
			}
		}
		
		/// <summary>
		/// Before any iterator form is checked, every entity item already on the environment stack
		/// must be a known entity with a primary key, or the iterator fails. Joins are rejected
		/// here with only a note and no logged message. Error iterators pass through unchanged.
		/// </summary>
		private genrap.odl.intf.types.expr.ForExpr check(genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (!checkEnv(env, log))
			{
				return FOREXPR_ERROR;
			}
			if (expr.isForEntity())
			{
				genrap.odl.intf.types.expr.ForEntity ent = tryCheck(expr.asForEntity(), env, ident, log);
				if (null == ent)
				{
					return FOREXPR_ERROR;
				}
				return genrap.odl.intf.types.expr.ForExpr.createForEntity(ent);
			}
			if (expr.isForJoin())
			{
				Err.info("this shouldn't happend");
				return FOREXPR_ERROR;
			}
			if (expr.isGroupBy())
			{
				genrap.odl.intf.types.expr.GroupByExpr group = tryCheck(expr.asGroupBy(), env, ident, log);
				if (null == group)
				{
					return FOREXPR_ERROR;
				}
				return genrap.odl.intf.types.expr.ForExpr.createGroupBy(group);
			}
			if (expr.isIterGroup())
			{
				genrap.odl.intf.types.expr.IterGroupExpr group = tryCheckGroup(expr.asIterGroup(), env, ident, log);
				if (null == group)
				{
					return FOREXPR_ERROR;
				}
				return genrap.odl.intf.types.expr.ForExpr.createIterGroup(group);
			}
			if (expr.isError())
			{
				return expr;
			}
			throw Err.errM(expr);
		}
		
		/// <summary>
		/// Three environments are involved: the inner iterator is checked in env, and the group
		/// items in env extended with that iterator. The filter is checked in env extended with the
		/// whole group-by expression, so it sees what the group-by itself adds to the stack. Any
		/// failing step returns null.
		/// </summary>
		private genrap.odl.intf.types.expr.GroupByExpr tryCheck(genrap.odl.intf.types.expr.GroupByExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.GroupByForExpr iCheck = expr.getIter();
			iCheck = tryCheck(iCheck, env, ident, log);
			
			if (null == iCheck)
				return null;
			
			genrap.odl.intf.types.query.QueryEnv eCheck = eu.tryExtendEnv(env, genrap.odl.impl.common.ForExprHelpers.toForExpr(iCheck), ident);
			if (null == eCheck)
				return null;
			genrap.odl.intf.types.expr.GroupItems gCheck = tryCheck(expr.getGroupItems(), eCheck, log);
			if (null == gCheck)
				return null;
			genrap.odl.intf.types.query.QueryEnv fTestEnv = eu.tryExtendEnv(env, genrap.odl.intf.types.expr.ForExpr.createGroupBy(expr), ident);
			if (null == fTestEnv)
				return null;
			genrap.odl.intf.types.expr.ValueExpr fCheck = check(expr.getFilter(), fTestEnv, log);
			if (isError(fCheck))
				return null;
			return expr.setIter(iCheck).setGroupItems(gCheck).setFilter(fCheck);
		}
		
		/// <summary>
		/// A group-by iterates either an entity or an earlier group; the checked form keeps the
		/// same variant.
		/// </summary>
		private genrap.odl.intf.types.expr.GroupByForExpr tryCheck(genrap.odl.intf.types.expr.GroupByForExpr iter, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (iter.isForEntity())
			{
				genrap.odl.intf.types.expr.ForEntity check = tryCheck(iter.asForEntity(), env, ident, log);
				if (null == check)
				{
					return null;
				}
				return genrap.odl.intf.types.expr.GroupByForExpr.createForEntity(check);
			}
			else if (iter.isIterGroup())
			{
				genrap.odl.intf.types.expr.IterGroupExpr check = tryCheckGroup(iter.asIterGroup(), env, ident, log);
				if (null == check)
				{
					return null;
				}
				return genrap.odl.intf.types.expr.GroupByForExpr.createIterGroup(check);
			}
			else
			{
				throw Err.errM(iter);
			}
		}
		
		/// <summary>
		/// The group reference is a stack position that must hold a group. Example: ref 2 on a
		/// stack of size 2 is outside and logged; ref 1 whose stack item has no group logs a
		/// no-group message. The filter is checked in the environment extended with this group
		/// iterator, and only the filter is replaced.
		/// </summary>
		private genrap.odl.intf.types.expr.IterGroupExpr tryCheckGroup(genrap.odl.intf.types.expr.IterGroupExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.impl.common.QueryFixerLogger log)
		{
			int groupIx = expr.getRef();
			if (groupIx < 0 || groupIx >= env.getStack().size())
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkPosOutsideStack(groupIx), log);
				return null;
			}
			else if (null == env.getStack().get(groupIx).tryGetGroup())
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoGroupAtStackPos(groupIx), log);
				return null;
			}
			
			genrap.odl.intf.types.query.QueryEnv fEnv = eu.tryExtendEnv(env, genrap.odl.intf.types.expr.ForExpr.createIterGroup(expr), ident);
			if (null == fEnv)
				return null;
			
			genrap.odl.intf.types.expr.ValueExpr fCheck = check(expr.getFilter(), fEnv, log);
			if (isError(fCheck))
				return null;
			return expr.setFilter(fCheck);
		}
		
		/// <summary>
		/// Stops at the first failing item; successful items are written back in place.
		/// </summary>
		private genrap.odl.intf.types.expr.GroupItems tryCheck(genrap.odl.intf.types.expr.GroupItems items, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			for (int i = 0; i < items.size(); i++)
			{
				genrap.odl.intf.types.expr.GroupItem item = items.get(i);
				item = tryCheck(item, env, log);
				if (null == item)
				{
					return null;
				}
				items = items.put(i, item);
			}
			return items;
		}
		
		/// <summary>
		/// An entity group item is a link path. It is checked as a link starting from local
		/// reference (0, 0), the main item at stack position 0, which must resolve to an entity,
		/// and each of its links must be singular.
		/// </summary>
		private genrap.odl.intf.types.expr.GroupItem tryCheck(genrap.odl.intf.types.expr.GroupItem item, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (item.isExpr())
			{
				genrap.odl.intf.types.expr.ValueExpr checkedExpr = check(item.asExpr(), env, log);
				if (isError(checkedExpr))
				{
					return null;
				}
				return genrap.odl.intf.types.expr.GroupItem.createExpr(checkedExpr);
			}
			
			if (item.isEntity())
			{
				genrap.odl.intf.types.expr.LinkPath path = item.asEntity();
				genrap.odl.intf.types.expr.LinkExpr expr = genrap.odl.intf.types.expr.LinkExpr.create(genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), path);
				if (!checkEntityExpr(expr, env, log))
				{
					return null;
				}
				return item;
			}
			
			throw Err.errM(item);
		}
		
		/// <summary>
		/// Link resolution comes first so that checkSingular, which returns false without a message
		/// on an unknown relationship, only runs on paths whose links were already checked and
		/// reported.
		/// </summary>
		private bool checkEntityExpr(genrap.odl.intf.types.expr.LinkExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (!checkLink(expr, env, log))
			{
				return false;
			}
			if (!checkSingular(expr.getLinkPath(), log))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// The domain is checked for existence and access, then type-checked. Only then is the
		/// filter environment built from the domain under the iterator's identifier. The Filter
		/// location is pushed around the filter check to tag its messages, and popped before the
		/// result is tested. The axis is returned unchanged.
		/// </summary>
		private genrap.odl.intf.types.expr.ForEntity tryCheck(genrap.odl.intf.types.expr.ForEntity axis, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (!check(axis.getDomain(), env, log))
			{
				return null;
			}
			
			if (!checkTypes(this.schema, axis.getDomain(), env, log))
			{
				return null;
			}
			
			env = eu.tryExtendFilterEnv(env, axis.getDomain(), ident);
			if (null == env)
			{
				Err.info("this shouldn't happend");
				return null;
			}
			
			log.pushLocation(genrap.odl.intf.types.fixer.FixerErrorLocation.createFilter());
			genrap.odl.intf.types.expr.ValueExpr filter = check(axis.getFilter(), env, log);
			log.popLocation();
			
			if (isError(filter))
			{
				return null;
			}
			return axis;
		}
		
		/// <summary>
		/// A link domain follows a path from an environment entity. An all-domain needs access to a
		/// valid entity. A where-domain also needs the where privilege and a condition that checks
		/// in the current, unextended environment. A user-function domain needs function access,
		/// the function in the schema, its name valid as an entity, and valid arguments.
		/// </summary>
		private bool check(genrap.odl.intf.types.expr.DomainExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (expr.isLink())
			{
				return checkLink(expr.asLink(), env, log);
			}
			
			if (expr.isAll())
			{
				if (!checkEntAccess(expr.asAll(), log))
				{
					return false;
				}
				return checkEnt(expr.asAll(), env, log);
			}
			
			if (expr.isWhere())
			{
				if (!checkWhereAccess(log))
				{
					return false;
				}
				
				if (!checkEntAccess(expr.asWhere().getEntity(), log))
				{
					return false;
				}
				
				if (!checkEnt(expr.asWhere().getEntity(), env, log))
				{
					return false;
				}
				
				genrap.odl.intf.types.expr.ValueExpr checkedCondition = check(expr.asWhere().getCondition(), env, log);
				if (isError(checkedCondition))
				{
					return false;
				}
				
				return true;
			}
			if (expr.isUserFunct())
			{
				genrap.odl.intf.types.expr.UserFunct fun = expr.asUserFunct();
				if (!checkFunctionAccess(fun.getName(), log))
				{
					return false;
				}
				if (!checkFunc(fun.getName(), log))
				{
					return false;
				}
				if (!checkEnt(genrap.odl.intf.types.expr.EntityRef.create(fun.getName().getFn()), env, log))
				{
					return false;
				}
				if (null == tryCheck(fun.getArgs(), env, log))
				{
					return false;
				}
				return true;
			}
			throw Err.errM(expr);
		}
		
		/// <summary>
		/// Checks existence only: the function name must be a key of the schema's functions, and
		/// arguments are not matched against a signature here.
		/// </summary>
		private bool checkFunc(genrap.odl.intf.types.expr.FunctionRef name, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (this.schema.getFunctions().hasKey(name.getFn()))
			{
				return true;
			}
			else
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoFunction(name.getFn()), log);
				return false;
			}
		}
		
		/// <summary>
		/// Resolves the starting entity, checks access and checkEnt on it, then walks the path with
		/// checkPath; singularity is not checked here.
		/// </summary>
		private bool checkLink(genrap.odl.intf.types.expr.LinkExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.EntityRef begin = tryResolveEntityRef(expr.getEnvRef(), env, log);
			if (null == begin)
			{
				return false;
			}
			if (!checkEntAccess(begin, log))
			{
				return false;
			}
			if (!checkEnt(begin, env, log))
			{
				return false;
			}
			return checkPath(begin, expr.getLinkPath(), log);
		}
		
		private genrap.odl.intf.types.query.OrderedForExpr tryCheckIter(genrap.odl.intf.types.query.OrderedForExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.ForExpr iterChecked = check(expr.getIter(), env, ident, log);
			if (isError(iterChecked))
			{
				return null;
			}
			
			env = eu.tryExtendEnv(env, expr.getIter(), ident);
			if (null == env)
			{
				Err.info("this shouldn't happend");
				return null;
			}
			
			log.pushLocation(genrap.odl.intf.types.fixer.FixerErrorLocation.createSortOrder());
			genrap.odl.intf.types.query.SortOrder sortOrderChecked = tryCheck(expr.getSortOrder(), env, log);
			log.popLocation();
			
			if (null == sortOrderChecked)
			{
				return null;
			}
			return expr;
		}
		
		private genrap.odl.intf.types.query.SortOrder tryCheck(genrap.odl.intf.types.query.SortOrder list, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.query.SortOrder ret = genrap.odl.intf.types.query.SortOrder.EMPTY;
			for (int i = 0; i < list.size(); i++)
			{
				genrap.odl.intf.types.query.OrderExpr order = list.get(i);
				genrap.odl.intf.types.expr.ValueExpr expr = check(order.getExpr(), env, log);
				if (!isError(expr))
				{
					order = order.setExpr(expr);
					ret = ret.add(order);
				}
				else
				{
					return null;
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Every link must be singular; an empty path passes.
		/// </summary>
		private bool checkSingular(genrap.odl.intf.types.expr.LinkPath path, genrap.odl.impl.common.QueryFixerLogger log)
		{
			for (int i = 0; i < path.size(); i++)
			{
				if (!checkSingular(path.get(i), log))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// A null quantity means the relationship was not found. Callers run checkPath first, which
		/// fails and logs on an unknown relationship, so this branch logs nothing.
		/// </summary>
		private bool checkSingular(genrap.odl.intf.types.expr.RelLink link, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.RelQty qty = tryGetLinkQty(link, this.schema);
			if (null == qty)
			{
				return false;
			}
			if (isSingular(qty))
			{
				return true;
			}
			else
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoSingularLink(link.getRelRef().getRelName()), log);
				return false;
			}
		}
		
		/// <summary>
		/// Singular means exactly one or one-or-none; any other quantity fails.
		/// </summary>
		private static bool isSingular(genrap.odl.intf.types.expr.RelQty qty)
		{
			bool tempAux0;
			tempAux0 = qty.eq(genrap.odl.intf.types.expr.RelQty.createOne()) || qty.eq(genrap.odl.intf.types.expr.RelQty.createOneOrNone());
			return tempAux0;
		}
		
		/// <summary>
		/// Returns the quantity on the side the link leads to: a forward link over relationship A-B
		/// reads getQtyTo, a backward link reads getQtyFrom.
		/// </summary>
		private static genrap.odl.intf.types.expr.RelQty tryGetLinkQty(genrap.odl.intf.types.expr.RelLink link, genrap.odl.intf.types.erschema.ERSchema er)
		{
			genrap.odl.intf.types.expr.Relationship rel = genrap.odl.impl.common.RelLinkHelper.tryGetRelationship(link, er.getRels());
			if (null == rel)
			{
				return null;
			}
			return !link.getForward()?rel.getQtyFrom():rel.getQtyTo();
		}
		
		/// <summary>
		/// Walks the path carrying the current entity. For A -r1-&gt; B -r2-&gt; C, r1 must start
		/// at A; the current entity then becomes B, whose access is checked, and r2 must start at
		/// B. Access to the starting entity is the caller's job, and an empty path passes.
		/// </summary>
		private bool checkPath(genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.LinkPath path, genrap.odl.impl.common.QueryFixerLogger log)
		{
			for (int i = 0; i < path.size(); i++)
			{
				if (!checkLink(path.get(i), ent, log))
				{
					return false;
				}
				
				ent = tryGetTarget(path.get(i));
				
				if (null == ent)
				{
					return false;
				}
				
				if (!checkEntAccess(ent, log))
				{
					return false;
				}
			}
			
			return true;
		}
		
		/// <summary>
		/// A forward link ends at getEntTo and a backward one at getEntFrom; the result is null
		/// when the relationship is missing.
		/// </summary>
		private genrap.odl.intf.types.expr.EntityRef tryGetTarget(genrap.odl.intf.types.expr.RelLink link)
		{
			genrap.odl.intf.types.expr.Relationship rel = genrap.odl.impl.common.RelLinkHelper.tryGetRelationship(link, this.schema.getRels());
			if (null == rel)
			{
				return null;
			}
			return !link.getForward()?rel.getEntFrom():rel.getEntTo();
		}
		
		/// <summary>
		/// The relationship must exist, and any user-defined join conditions must pass
		/// checkEqConds. The link must also start at begin, which is getEntFrom for a forward link
		/// and getEntTo for a backward one. A wrong start is reported as an unknown relationship
		/// for that entity.
		/// </summary>
		private bool checkLink(genrap.odl.intf.types.expr.RelLink link, genrap.odl.intf.types.expr.EntityRef begin, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.Relationship rel = genrap.odl.impl.common.RelLinkHelper.tryGetRelationship(link, this.schema.getRels());
			if (null == rel)
			{
				addUnkRelationship(link, begin, log);
				return false;
			}
			
			genrap.odl.intf.types.expr.UserDefRel userDefRel = link.tryGetUserDefRel();
			
			if (null != userDefRel && !checkEqConds(userDefRel.getEqConds(), rel.getEntFrom(), rel.getEntTo(), log))
			{
				return false;
			}
			genrap.odl.intf.types.expr.EntityRef check = !link.getForward()?rel.getEntTo():rel.getEntFrom();
			
			if (!check.eq(begin))
			{
				addUnkRelationship(link, begin, log);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// A named relationship is reported as a system relationship by that name, and one with an
		/// empty name as a user relationship. The message also carries the start entity and the
		/// direction.
		/// </summary>
		private void  addUnkRelationship(genrap.odl.intf.types.expr.RelLink link, genrap.odl.intf.types.expr.EntityRef begin, genrap.odl.impl.common.QueryFixerLogger log)
		{
			System.String relName = link.getRelRef().getRelName();
			genrap.odl.intf.types.fixer.RelationshipType relType = !relName.Equals("")?genrap.odl.intf.types.fixer.RelationshipType.createSystem(relName):genrap.odl.intf.types.fixer.RelationshipType.createUser();
			addMsg(genrap.odl.impl.common.QueryFixerHelper.mkUnkRelationship(begin.getEntityName(), relType, link.getForward()), log);
		}
		
		/// <summary>
		/// Condition columns are taken col1 from the relationship's from-entity and col2 from its
		/// to-entity, whatever the link's direction. Each pair must exist, match in type per
		/// TypeEval.isMatchingType, and be accessible on both sides. The first failing pair logs
		/// one message and stops the check.
		/// </summary>
		private bool checkEqConds(genrap.odl.intf.types.expr.EqConds eqConds, genrap.odl.intf.types.expr.EntityRef from, genrap.odl.intf.types.expr.EntityRef to, genrap.odl.impl.common.QueryFixerLogger log)
		{
			System.String entFrom = from.getEntityName();
			System.String entTo = to.getEntityName();
			
			genrap.odl.intf.types.erschema.Entity entFromDef = this.schema.getEntities().tryGet(entFrom);
			genrap.odl.intf.types.erschema.Entity entToDef = this.schema.getEntities().tryGet(entTo);
			if (null == entFromDef)
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntity(entFrom), log);
				return false;
			}
			if (null == entToDef)
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntity(entTo), log);
				return false;
			}
			
			genrap.odl.intf.types.erschema.RecAttrType attrFrom = entFromDef.getAttr();
			genrap.odl.intf.types.erschema.RecAttrType attrTo = entToDef.getAttr();
			for (int i = 0; i < eqConds.size(); i++)
			{
				System.String ac1key = eqConds.get(i).getCol1().getKey();
				System.String ac2key = eqConds.get(i).getCol2().getKey();
				
				genrap.odl.intf.types.erschema.FieldAttrType ac1 = attrFrom.tryGet(ac1key);
				genrap.odl.intf.types.erschema.FieldAttrType ac2 = attrTo.tryGet(ac2key);
				
				if (null == ac1)
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoAttr(entFrom, ac1key), log);
					return false;
				}
				
				if (null == ac2)
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoAttr(entTo, ac2key), log);
					return false;
				}
				
				if (!genrap.odl.impl.common.TypeEval.isMatchingType(ac1.getType(), ac2.getType()))
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkIncorrectJoinColumnsType(ac1key, entFrom, ac2key, entTo), log);
					return false;
				}
				
				if (!checkAttrAccess(from, genrap.odl.intf.types.expr.AttrRef.create(ac1key), log))
				{
					return false;
				}
				
				if (!checkAttrAccess(to, genrap.odl.intf.types.expr.AttrRef.create(ac2key), log))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Each access check passes everything when no privileges were supplied; otherwise a
		/// refusal logs one message naming the function, entity or attribute.
		/// </summary>
		private bool checkFuncAccess(genrap.odl.intf.types.expr.FunctionRef name, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.impl.utils.PrivilegesChecker privCheckerOrNull = checkerOrNull;
			if (null == privCheckerOrNull)
			{
				return true;
			}
			
			if (privCheckerOrNull.checkFunction(name))
			{
				return true;
			}
			addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoFuncAccess(name.getFn()), log);
			return false;
		}
		
		private bool checkEntAccess(genrap.odl.intf.types.expr.EntityRef entRef, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.impl.utils.PrivilegesChecker privCheckerOrNull = checkerOrNull;
			if (null == privCheckerOrNull)
			{
				return true;
			}
			if (privCheckerOrNull.checkEntity(entRef.getEntityName()))
			{
				return true;
			}
			addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntityAccess(entRef.getEntityName()), log);
			return false;
		}
		
		/// <summary>
		/// SQL fragments and where-domains have their own privilege flags, separate from entity
		/// access.
		/// </summary>
		private bool checkSqlAccess(genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.impl.utils.PrivilegesChecker privCheckerOrNull = checkerOrNull;
			if (null == privCheckerOrNull)
			{
				return true;
			}
			if (privCheckerOrNull.checkSQL())
			{
				return true;
			}
			addMsg(genrap.odl.impl.common.QueryFixerHelper.NO_SQL_ACCESS, log);
			return false;
		}
		
		private bool checkWhereAccess(genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.impl.utils.PrivilegesChecker privCheckerOrNull = checkerOrNull;
			if (null == privCheckerOrNull)
			{
				return true;
			}
			
			if (privCheckerOrNull.checkWhere())
			{
				return true;
			}
			
			addMsg(genrap.odl.impl.common.QueryFixerHelper.NO_SQL_WHERE_ACCESS, log);
			return false;
		}
		
		private bool checkAttrAccess(genrap.odl.intf.types.expr.EntityRef entRef, genrap.odl.intf.types.expr.AttrRef attr, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.impl.utils.PrivilegesChecker privCheckerOrNull = checkerOrNull;
			if (null == privCheckerOrNull)
			{
				return true;
			}
			if (privCheckerOrNull.checkAttr(entRef.getEntityName(), attr))
			{
				return true;
			}
			
			System.String entityName = entRef.getEntityName();
			System.String key = attr.getKey();
			addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoAttrAcess(entityName, key), log);
			return false;
		}
		
		/// <summary>
		/// An entity passes when it is in the schema, passes CyclicReferenceChecker against the
		/// mapping, and has a usable mapping definition. Under SQL mapping, a plain table name or
		/// SQL query passes, a filtered entity needs a valid base and filter, and a union needs
		/// every member to pass checkEnt. Under XML mapping, an optional filter is checked the same
		/// way. An entity missing from the mapping passes, and a mapping of another kind throws.
		/// </summary>
		private bool checkEnt(genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (!this.schema.getEntities().hasKey(ent.getEntityName()))
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntity(ent.getEntityName()), log);
				return false;
			}
			
			// The cycle check runs before the filter and union steps, which call back into
			// checkEnt and the expression checks.
			if (!CyclicReferenceChecker.check(ent.getEntityName(), mapping, this.schema))
			{
				addMsg(genrap.odl.impl.common.QueryFixerHelper.mkCyclicReference(ent.getEntityName()), log);
				return false;
			}
			
			genrap.odl.intf.types.erschema.Mapping maping = mapping;
			if (maping.isSql())
			{
				genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = maping.asSql().getEntities();
				genrap.odl.intf.types.erschema.EntitySQLMapping ent1 = entities.tryGet(ent.getEntityName());
				if (null == ent1)
					return true;
				
				genrap.odl.intf.types.erschema.SQLTableDef sql = ent1.getSqlTable();
				if (sql.isSqlTableName())
				{
				}
				else if (sql.isSqlQuery())
				{
					return true;
				}
				else if (sql.isEntWithFilter())
				{
					return checkFilterEnt(ent.getEntityName(), sql.asEntWithFilter().getBaseEntFilter(), env, log);
				}
				else if (sql.isUnionEnt())
				{
					return checkUnionEnt(sql.asUnionEnt(), env, log, entities);
				}
				else
				{
					throw Err.errM(sql);
				}
				return true;
			}
			
			if (maping.isXml())
			{
				genrap.odl.intf.types.erschema.EntitiesXMLMapping entities = maping.asXml().getEntities();
				genrap.odl.intf.types.erschema.EntityXMLMapping ent1 = entities.tryGet(ent.getEntityName());
				if (null == ent1)
					return true;
				
				genrap.odl.intf.types.erschema.BaseEntFilter beFOrNull = ent1.tryGetFilter();
				return checkFilterEnt(ent.getEntityName(), beFOrNull, env, log);
			}
			throw Err.errM(maping);
		}
		
		/// <summary>
		/// With no filter there is nothing to check; otherwise the base entity must be valid before
		/// the filter expression is checked against it.
		/// </summary>
		private bool checkFilterEnt(System.String entName, genrap.odl.intf.types.erschema.BaseEntFilter befOrNull, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (null == befOrNull)
			{
				return true;
			}
			
			if (!checkBaseEntity(entName, befOrNull, log))
			{
				return false;
			}
			
			return checkFilter(befOrNull.getBaseName(), env, befOrNull.getExpr(), log);
		}
		
		/// <summary>
		/// A filter's base must be a plain entity. Under SQL mapping it must map to a table name,
		/// not a query, another filtered entity or a union. Under XML mapping it must exist in the
		/// schema and carry no filter of its own, while an unmapped base passes. Filters therefore
		/// reach only one level deep.
		/// </summary>
		private bool checkBaseEntity(System.String entName, genrap.odl.intf.types.erschema.BaseEntFilter bef, genrap.odl.impl.common.QueryFixerLogger log)
		{
			System.String beName = bef.getBaseName();
			genrap.odl.intf.types.erschema.Mapping maping = mapping;
			
			if (maping.isSql())
			{
				genrap.odl.intf.types.erschema.EntitiesSQLMapping entities = maping.asSql().getEntities();
				genrap.odl.intf.types.erschema.EntitySQLMapping ent = entities.tryGet(beName);
				if (null == ent)
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntity(beName), log);
					return false;
				}
				
				genrap.odl.intf.types.erschema.SQLTableDef sql = ent.getSqlTable();
				if (sql.isSqlTableName())
				{
				}
				else if (sql.isSqlQuery() || sql.isEntWithFilter() || sql.isUnionEnt())
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkIncorrectBaseEntity(beName, entName), log);
					return false;
				}
				else
				{
					throw Err.errM(sql);
				}
				
				return true;
			}
			else if (maping.isXml())
			{
				if (!this.schema.getEntities().hasKey(beName))
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntity(beName), log);
					return false;
				}
				genrap.odl.intf.types.erschema.EntitiesXMLMapping entities = maping.asXml().getEntities();
				genrap.odl.intf.types.erschema.EntityXMLMapping ent = entities.tryGet(beName);
				if (null == ent)
				{
					return true;
				}
				genrap.odl.intf.types.erschema.BaseEntFilter befOrNull = ent.tryGetFilter();
				if (null != befOrNull)
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkIncorrectBaseEntity(beName, entName), log);
					return false;
				}
			}
			else
			{
				throw Err.errM(maping);
			}
			return true;
		}
		
		/// <summary>
		/// Each member must be in the schema, have an entry in the SQL entity mapping, and pass
		/// checkEnt itself; the first failing member stops the check.
		/// </summary>
		private bool checkUnionEnt(genrap.odl.intf.types.erschema.UnionEnt ent, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log, genrap.odl.intf.types.erschema.EntitiesSQLMapping esm)
		{
			genrap.odl.intf.types.erschema.UnionRelatedEnts related = ent.getUnionEnts();
			for (int i = 0; i < related.size(); i++)
			{
				genrap.odl.intf.types.erschema.UnionRelatedEnt relate = related.get(i);
				if (!this.schema.getEntities().hasKey(relate.getEntName()))
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoEntity(relate.getEntName()), log);
					return false;
				}
				genrap.odl.intf.types.erschema.EntitiesSQLMapping.Entry entry = esm.tryGetEntry(relate.getEntName());
				if (null == entry)
				{
					return false;
				}
				
				if (!checkEnt(genrap.odl.intf.types.expr.EntityRef.create(relate.getEntName()), env, log))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// The filter is checked in the environment extended with all rows of the base entity under
		/// UNKNOWN, so it is read against the base entity. A failed extension returns false without
		/// a message.
		/// </summary>
		private bool checkFilter(System.String entName, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.expr.ValueExpr filter, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.expr.EntityRef er = genrap.odl.intf.types.expr.EntityRef.create(entName);
			genrap.odl.intf.types.expr.DomainExpr forEntity = genrap.odl.intf.types.expr.DomainExpr.createAll(er);
			
			env = eu.tryExtendFilterEnv(env, forEntity, UNKNOWN);
			if (null == env)
			{
				return false;
			}
			
			genrap.odl.intf.types.expr.ValueExpr filterChecked = check(filter, env, log);
			if (isError(filterChecked))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Checks every element from stack position 0 upward and stops at the first failure; an
		/// empty stack passes.
		/// </summary>
		private bool checkEnv(genrap.odl.intf.types.query.QueryEnv env, genrap.odl.impl.common.QueryFixerLogger log)
		{
			genrap.odl.intf.types.query.EnvStack stack = env.getStack();
			int size = stack.size();
			for (int i = 0; i < size; i++)
			{
				if (!checkStackElem(stack.get(i), i, log))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Item indexes follow the local-reference convention: the main item is 0 and extra item i
		/// is reported as i + 1.
		/// </summary>
		private bool checkStackElem(genrap.odl.intf.types.query.EnvStackItem stackElem, int stackIx, genrap.odl.impl.common.QueryFixerLogger log)
		{
			if (!checkItem(stackElem.getItem(), stackIx, 0, log))
			{
				return false;
			}
			genrap.odl.intf.types.query.EnvItems items = stackElem.getItems();
			int size = items.size();
			for (int i = 0; i < size; i++)
			{
				if (!checkItem(items.get(i), stackIx, i + 1, log))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Value items always pass. A known entity passes only if it is not in entsWithoutPK; an
		/// unknown entity item fails with a position message; any other item or option kind throws.
		/// </summary>
		private bool checkItem(genrap.odl.intf.types.query.EnvItem item, int stackIx, int itemIx, genrap.odl.impl.common.QueryFixerLogger log)
		{
			const bool OK = true;
			if (item.isEntity())
			{
				genrap.odl.intf.types.query.EntityRefOption ent = item.asEntity();
				if (ent.isEntity())
				{
					bool hasPK;
					{
						System.String entityName = ent.asEntity().getEntityName();
						hasPK = !entsWithoutPK.hasKey(entityName);
						if (!hasPK)
						{
							addMsg(genrap.odl.impl.common.QueryFixerHelper.mkNoPkEntityItemAtPos(entityName, stackIx, itemIx), log);
						}
					}
					return hasPK == OK;
				}
				else if (ent.isUnknown())
				{
					addMsg(genrap.odl.impl.common.QueryFixerHelper.mkUnkEntityItemAtPos(stackIx, itemIx), log);
					return false;
				}
				else
				{
					throw Err.errM(ent);
				}
			}
			else if (item.isValue())
			{
				return true;
			}
			else
			{
				throw Err.errM(item);
			}
		}
		
		/// <summary>
		/// Every message in this class enters the per-query logger through this method.
		/// </summary>
		private void  addMsg(genrap.odl.intf.types.fixer.QueryFixerMsg msg, genrap.odl.impl.common.QueryFixerLogger log)
		{
			log.addMsg(msg);
		}
		
		private void  addCoreMsg(genrap.odl.intf.types.fixer.QueryFixerMsg msg, genrap.odl.impl.common.QueryFixerLogger log)
		{
			log.addMsg(msg);
		}
		
		/// <summary>
		/// Lets a failed iterator stand in for a value. The iterator's error info is reused
		/// unchanged, so a fixer message on the iterator survives as the value's error.
		/// </summary>
		private static genrap.odl.intf.types.expr.ValueExpr getForExprErrorAsExprError(genrap.odl.intf.types.expr.ForExpr iter)
		{
			genrap.odl.intf.types.datatypes.DataErrorInfo error = tryGetError(iter);
			Err.errN(error);
			return genrap.odl.intf.types.expr.ValueExpr.createError(error);
		}
		
		/// <summary>
		/// An expression counts as an error exactly when tryGetError finds error info on its
		/// top-level node; children are not inspected.
		/// </summary>
		private static bool isError(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			bool tempAux1;
			tempAux1 = null != tryGetError(expr);
			return tempAux1;
		}
		
		private static bool isError(genrap.odl.intf.types.expr.ForExpr forExpr)
		{
			bool tempAux2;
			tempAux2 = null != tryGetError(forExpr);
			return tempAux2;
		}
		
		/// <summary>
		/// Only the Error variant carries info, and every other listed variant yields null. An
		/// unrecognised variant throws, so each expression kind must appear here.
		/// </summary>
		private static genrap.odl.intf.types.datatypes.DataErrorInfo tryGetError(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			if (expr.isConstVal())
				return null;
			if (expr.isParentheses())
				return null;
			if (expr.isValueParam())
				return null;
			if (expr.isUnary())
				return null;
			if (expr.isBinaryExpr())
				return null;
			if (expr.isMultiExpr())
				return null;
			if (expr.isAttribute())
				return null;
			if (expr.isValueRef())
				return null;
			if (expr.isExprRef())
				return null;
			if (expr.isError())
				return expr.asError();
			if (expr.isSpecialSql())
				return null;
			if (expr.isAggregationWithRef())
				return null;
			if (expr.isExistsWithRef())
				return null;
			if (expr.isCountWithRef())
				return null;
			if (expr.isEmpty())
				return null;
			throw Err.errM(expr);
		}
		
		/// <summary>
		/// Same rule for iterators: only the Error variant yields info and unrecognised variants
		/// throw.
		/// </summary>
		private static genrap.odl.intf.types.datatypes.DataErrorInfo tryGetError(genrap.odl.intf.types.expr.ForExpr forExpr)
		{
			if (forExpr.isForEntity())
				return null;
			if (forExpr.isForJoin())
				return null;
			if (forExpr.isGroupBy())
				return null;
			if (forExpr.isIterGroup())
				return null;
			if (forExpr.isError())
				return forExpr.asError();
			throw Err.errM(forExpr);
		}
		
		
		/// <summary>
		/// True only for local errors; the other listed kinds return false and an unrecognised kind
		/// throws.
		/// </summary>
		private static bool isFolioError(genrap.odl.intf.types.datatypes.DataErrorInfo derr)
		{
			if (derr.isUnknown())
				return false;
			if (derr.isParser())
				return false;
			if (derr.isSql())
				return false;
			if (derr.isFixer())
				return false;
			if (derr.isXml())
				return false;
			if (derr.isLocal())
				return true;
			throw Err.errM(derr);
		}
		
		/// <summary>
		/// Both shared markers use the unknown error kind. checkError passes that kind through
		/// unchanged, and updExpr replaces it with a fixer error when a message has been logged.
		/// </summary>
		static QueryFixerImpl()
		{
			VALUE_ERROR = genrap.odl.intf.types.expr.ValueExpr.createError(genrap.odl.intf.types.datatypes.DataErrorInfo.createUnknown());
			FOREXPR_ERROR = genrap.odl.intf.types.expr.ForExpr.createError(genrap.odl.intf.types.datatypes.DataErrorInfo.createUnknown());
			UNKNOWN = genrap.odl.intf.types.query.EnvIdent.createUnknown();
		}
	}
}
