/*
 * Implements EnvUtilsIntf over a single EnvUtils instance built from the ERSchema given to the
 * constructor. Each interface method forwards to the instance method of the same name, so every
 * call on one EnvUtilsImpl uses the same schema. The methods extend a QueryEnv with a
 * for-expression or entity axis under an identifier, or resolve a domain or attribute expression
 * to an entity option.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace genrap.odl.impl
{
    using EnvIdent = genrap.odl.intf.types.query.EnvIdent;
    using EntityRefOption = genrap.odl.intf.types.query.EntityRefOption;
    using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
    using EnvUtils = genrap.odl.impl.common.EnvUtils;
    using EnvUtilsIntf = genrap.odl.intf.EnvUtilsIntf;
    using AttrValueExpr = genrap.odl.intf.types.expr.AttrValueExpr;
    using DomainExpr = genrap.odl.intf.types.expr.DomainExpr;
    using ForEntity = genrap.odl.intf.types.expr.ForEntity;
    using ForExpr = genrap.odl.intf.types.expr.ForExpr;
    using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
    [JavaInterfaces("1;genrap/odl/intf/EnvUtilsIntf;")]
    public class EnvUtilsImpl : EnvUtilsIntf
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so the schema chosen at construction
        /// holds for the object's whole life.
        /// </summary>
        private readonly EnvUtils eu;
        public EnvUtilsImpl(ERSchema er)
        {
            // No null check is done here; whatever EnvUtils does with a null schema applies.
            eu = new EnvUtils(er);
        }
        public virtual QueryEnv extendEnv(QueryEnv env, ForExpr forExpr, EnvIdent ident)
        {
            return eu.extendEnv(env, forExpr, ident);
        }
        /// <summary>
        /// This overload and the next differ only by the second parameter's static type, ForEntity
        /// or ForExpr, and the compiler picks between them.
        /// </summary>
        public virtual QueryEnv tryExtendEnv(QueryEnv env, ForEntity axis, EnvIdent ident)
        {
            return eu.tryExtendEnv(env, axis, ident);
        }
        public virtual QueryEnv tryExtendEnv(QueryEnv env, ForExpr iter, EnvIdent ident)
        {
            return eu.tryExtendEnv(env, iter, ident);
        }
        public virtual EntityRefOption tryResolveDomain(DomainExpr expr, QueryEnv env)
        {
            return eu.tryResolveDomain(expr, env);
        }
        public virtual EntityRefOption tryResolveAttrEntity(AttrValueExpr expr, QueryEnv env)
        {
            return eu.tryResolveAttrEntity(expr, env);
        }
        /// <summary>
        /// Calls ObjectImpl.clone(this) and discards its result, then returns a shallow copy, so
        /// the copy shares the same EnvUtils instance in eu.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
