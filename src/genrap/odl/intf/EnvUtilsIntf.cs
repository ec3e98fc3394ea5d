namespace genrap.odl.intf {
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.query;
    using com.ms.vjsharp.cor;

    /// <summary>
    /// Class representing helper methods for getting appropriate Queryenv (environment)
    /// instance for any <code>ODDL.ValueExpr</code> in the given query.
    /// </summary>
    [JavaInterface]
    public interface EnvUtilsIntf {
        /// <summary>
        /// Gives the environment seen inside forExpr, with its iteration bound to ident.
        /// </summary>
        QueryEnv extendEnv(QueryEnv env, ForExpr forExpr, EnvIdent ident);

        /// <summary>
        /// The try overloads may return nothing when the axis or iteration cannot be bound.
        /// </summary>
        QueryEnv tryExtendEnv(QueryEnv env, ForEntity axis, EnvIdent ident);

        QueryEnv tryExtendEnv(QueryEnv env, ForExpr iter, EnvIdent ident);

        EntityRefOption tryResolveDomain(DomainExpr expr, QueryEnv env);

        /// <summary>
        /// Gives the entity an attribute expression points to, if it resolves.
        /// </summary>
        EntityRefOption tryResolveAttrEntity(AttrValueExpr expr, QueryEnv env);
    }
}
