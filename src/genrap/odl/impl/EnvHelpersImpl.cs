/*
 * Implements EnvHelpersIntf by handing each interface method's arguments, unchanged, to the static
 * method of the same name on EnvUtils and returning its result. The class has no fields, so every
 * instance behaves the same and one instance can be shared. Its methods either build a QueryEnv (a
 * root environment from a query, an environment for one entity, or an empty one from entity and
 * value parameters), add an entity to an existing environment, or look a reference up in an
 * environment.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;
namespace genrap.odl.impl
{
    using EntityRef = genrap.odl.intf.types.expr.EntityRef;
    using EntityRefOption = genrap.odl.intf.types.query.EntityRefOption;
    using EnvHelpersIntf = genrap.odl.intf.EnvHelpersIntf;
    using EnvIdent = genrap.odl.intf.types.query.EnvIdent;
    using EnvRef = genrap.odl.intf.types.expr.EnvRef;
    using EnvUtils = genrap.odl.impl.common.EnvUtils;
    using LocalEnvRef = genrap.odl.intf.types.expr.LocalEnvRef;
    using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
    using RSQuery = genrap.odl.intf.types.query.RSQuery;
    using RSQueryParams = genrap.odl.intf.types.query.RSQueryParams;
    [JavaInterfaces("1;genrap/odl/intf/EnvHelpersIntf;")]
    public class EnvHelpersImpl : EnvHelpersIntf
    {
        /// <summary>
        /// The result is EnvUtils.tryResolveEntityRef's EntityRefOption, passed back untouched.
        /// </summary>
        public virtual EntityRefOption tryResolveEntityRef(EnvRef envRef, QueryEnv env)
        {
            return EnvUtils.tryResolveEntityRef(envRef, env);
        }
        /// <summary>
        /// The ident is passed along with the entity option, so EnvUtils decides how the pushed
        /// entity is named in the returned environment.
        /// </summary>
        public virtual QueryEnv pushEntity(QueryEnv qenv, EntityRefOption ent, EnvIdent ident)
        {
            return EnvUtils.pushEntity(qenv, ent, ident);
        }
        /// <summary>
        /// Takes the same parameter types as tryResolveEntityRef, because the qualified names and
        /// the aliases above name the same types. Any difference between the two lookups lies
        /// wholly in EnvUtils.
        /// </summary>
        public virtual EntityRefOption resolveEntityRef(genrap.odl.intf.types.expr.EnvRef @ref, genrap.odl.intf.types.query.QueryEnv env)
        {
            return EnvUtils.resolveEntityRef(@ref, env);
        }
        /// <summary>
        /// Takes the narrower LocalEnvRef and yields a DataType rather than an entity option.
        /// </summary>
        public virtual genrap.odl.intf.types.datatypes.DataType tryResolveValueRef(genrap.odl.intf.types.expr.LocalEnvRef @ref, genrap.odl.intf.types.query.QueryEnv env)
        {
            return EnvUtils.tryResolveValueRef(@ref, env);
        }
        public virtual QueryEnv mkRootEnv(RSQuery query)
        {
            return EnvUtils.mkRootEnv(query);
        }
        public virtual QueryEnv mkEntityEnv(genrap.odl.intf.types.query.EnvIdent ident, genrap.odl.intf.types.expr.EntityRef ent)
        {
            return EnvUtils.mkEntityEnv(ident, ent);
        }
        public virtual QueryEnv mkEmptyEnv(RSQueryParams @params, genrap.odl.intf.types.query.RSQueryValueParams vparams)
        {
            return EnvUtils.mkEmptyEnv(@params, vparams);
        }
        public EnvHelpersImpl()
        {
        }
        /// <summary>
        /// Calls ObjectImpl.clone(this) and discards its result, then returns the shallow copy made
        /// by Object.MemberwiseClone. With no fields, the copy carries no state.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// The text comes entirely from ObjectImpl.jloToString.
        /// </summary>
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
