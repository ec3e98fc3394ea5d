/*
 * Declares building and querying of QueryEnv values. Three mk methods start an environment from a
 * query, from an entity, or from the parameter sets, and pushEntity returns a further QueryEnv
 * from an existing one. The resolve methods look up entity and value references within a given
 * environment.
 */
namespace genrap.odl.intf {
    using genrap.odl.intf.types.datatypes;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using com.ms.vjsharp.cor;
    /// <summary>
    /// Class representing helper functions for manipulating environments
    /// </summary>
    [JavaInterface]
    public interface EnvHelpersIntf {
        EntityRefOption tryResolveEntityRef(EnvRef envRef, QueryEnv env);

        QueryEnv pushEntity(QueryEnv qenv, EntityRefOption ent, EnvIdent ident);

        EntityRefOption resolveEntityRef(EnvRef @ref, QueryEnv env);

        DataType tryResolveValueRef(LocalEnvRef @ref, QueryEnv env);

        QueryEnv mkRootEnv(RSQuery query);

        QueryEnv mkEntityEnv(EnvIdent ident, EntityRef ent);

        QueryEnv mkEmptyEnv(RSQueryParams @params, RSQueryValueParams vParams);
    }
}
