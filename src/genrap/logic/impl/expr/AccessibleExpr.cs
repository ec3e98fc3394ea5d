/*
 * Collects the named variable expressions reachable from a grid position, grouped by the
 * environment-stack level they were defined at, and turns each into a typed reference. getExpr
 * walks the stack from the top down. At each level, getStackExprs keeps the variable-reference
 * expressions whose own defining stack has the same top identifier. The first level can be split
 * off as a details group. Stacks are compared by identifier only, through sameIdent, and each
 * reference's type comes from ExpressionHelper.
 */
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;

using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_rs;
using genrap.odl.intf;
using genrap.odl.intf.types.expr;
using ocean.common;
using System;

namespace genrap.logic.impl.expr
{
    public class AccessibleExpr    {
        /// <summary>
        /// Each pass drops item 0, so the loop sees ever shorter suffixes; e.g. stack [A, B] with
        /// hasDetails true puts the expressions defined under A into details, those under B into
        /// stackExprs, and those defined with an empty stack into selfExprs.
        /// </summary>
        public static GridAccessibleExprs getExpr(bool hasDetails, ExtendedEnv env, ERSchema er) {
            GridDetailsAccessibleExprs detailsExprs = null;
            StackAccessibleExprs stackExprs = StackAccessibleExprs.EMPTY;
            StackItemAccessibleExprs selfExprs = getStackExprs(updStack(EnvStack.EMPTY, env), er);
            for (EnvStack stack = env.getEnv().getStack(); stack.size() > 0; stack = stack.remove(0)) {
                StackItemAccessibleExprs tmpStackExprs = getStackExprs(updStack(stack, env), er);
                // Only the top level can become the details group; clearing the flag sends every
                // later level to stackExprs.
                if (hasDetails) {
                    hasDetails = false;
                    detailsExprs = mkDetailsExprs(tmpStackExprs, stack.get(0));
                }
                else {
                    stackExprs = stackExprs.add(tmpStackExprs);
                }
            }

            return GridAccessibleExprs.create(detailsExprs, stackExprs, selfExprs);
        }


        private static GridDetailsAccessibleExprs mkDetailsExprs(StackItemAccessibleExprs itemExprs, EnvStackItem stackItem) {
            EnvIdent ident = stackItem.getIdent();
            EntityRefOption entityRef = getDetailsRef(stackItem);
            return GridDetailsAccessibleExprs.create(ident, entityRef, itemExprs);
        }

        /// <summary>
        /// Value items carry no entity, so the details reference becomes unknown instead of
        /// failing; any other item kind throws.
        /// </summary>
        private static EntityRefOption getDetailsRef(EnvStackItem stackItem) {
            EnvItem item = stackItem.getItem();
            EntityRefOption r;
            if (item.isEntity()) {
                r = item.asEntity();
            }
            else if (item.isValue()) {
                r = EntityRefOption.createUnknown();
            }
            else {
                throw Err.errM(item);
            }
            return r;
        }

        /// <summary>
        /// Only the stack is replaced and the expression dictionary is kept, so filtering and
        /// typing are done as seen from that stack level.
        /// </summary>
        private static ExtendedEnv updStack(EnvStack stack, ExtendedEnv env) {
            return env.setEnv(env.getEnv().setStack(stack));
        }

        private static StackItemAccessibleExprs getStackExprs(ExtendedEnv env, ERSchema er) {
            EnvStack stackEnvStack = env.getEnv().getStack();

            StackItemAccessibleExprs r = StackItemAccessibleExprs.EMPTY;
            ExprDict e = env.getExprs();
            for (int i = 0; i < e.getAll().Length; i++) {
                NamedExpr expr = e.getAll()[i];
                Err.errN(expr);
                // Only variable references yield a value expression; unsupported and base
                // references are skipped, and any other kind throws.
                ValueExpr vexpr = tryGetValueExpr(expr.getKind());
                // Only the top items are compared, or both stacks are empty; deeper items are not
                // checked.
                if (vexpr != null && isStackTopEq(stackEnvStack, expr.getEnv())) {
                    r = r.add(getValueRef(expr.getId(), vexpr, env, er));
                }
            }
            return r;
        }

        private static ValueExpr tryGetValueExpr(NamedExprKind kind) {
            ValueExpr r;
            if (kind.isUnsupported()) {
                r = null;
            }
            else if (kind.isVarRef()) {
                r = kind.asVarRef().getExpr();
            }
            else if (kind.isBaseRef()) {
                r = null;
            }
            else {
                throw Err.errM(kind);
            }
            return r;
        }

        /// <summary>
        /// Identical instances are equal without inspection, stacks of different size never are,
        /// otherwise every item's identifier must match.
        /// </summary>
        public static bool isStackEq(EnvStack stack1, EnvStack stack2) {
            bool r;
            if (stack1 == stack2) {
                r = true;
            }
            else if (stack1.size() == stack2.size()) {
                r = true;
                for (int i = 0; i < stack1.size(); i++) {
                    EnvStackItem item1 = stack1.get(i);
                    EnvStackItem item2 = stack2.get(i);
                    if (!sameIdent(item1.getIdent(), item2.getIdent())) {
                        r = false;
                        break;
                    }
                }
            }
            else {
                r = false;
            }
            return r;
        }

        /// <summary>
        /// Empty matches empty and never a non-empty stack; otherwise only item 0 of each is
        /// compared.
        /// </summary>
        private static bool isStackTopEq(EnvStack stack1, EnvStack stack2) {
            bool r;
            if (stack1.size() == 0 && stack2.size() == 0) {
                r = true;
            }
            else if (stack1.size() > 0 && stack2.size() == 0 || stack1.size() == 0 && stack2.size() > 0) {
                r = false;
            }
            else {
                EnvStackItem item1 = stack1.get(0);
                EnvStackItem item2 = stack2.get(0);
                r = sameIdent(item1.getIdent(), item2.getIdent());
            }
            return r;
        }

        /// <summary>
        /// A match needs both identifiers named with equal names (ordinal, case-sensitive); an
        /// unknown first identifier never matches, even another unknown, and a named first with a
        /// non-named second throws.
        /// </summary>
        private static bool sameIdent(EnvIdent ident1, EnvIdent ident2) {
            bool r;
            if (ident1.isIdent()) {
                if (ident2.isIdent()) {
                    if (String.Equals(ident1.asIdent(), ident2.asIdent())) {
                        r = true;
                    }
                    else {
                        r = false;
                    }
                }
                else {
                    throw Err.errM(ident2);
                }
            }
            else if (ident1.isUnknown()) {
                r = false;
            }
            else {
                throw Err.errM(ident1);
            }
            return r;
        }

        private static ValueRefExpr getValueRef(string key, ValueExpr ve, ExtendedEnv env, ERSchema er) {
            DataType type = ExpressionHelper.tryResolveType(env, ve, er);
            // An unresolved type becomes an error type, so the reference is still listed under its
            // key.
            type = type != null ? type : DataType.createError();
            return ValueRefExpr.createRefExpr(RefFilterExpr.create(key, type));
        }
    }
}
