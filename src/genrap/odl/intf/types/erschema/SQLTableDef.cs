/*
 * Represents a table source as a tagged union with four cases: a table name string, a query
 * string, an entity with a filter, or a union of entities. The variant field holds the tag 0 to 3
 * and value holds the payload. The create factories set the tag, the is methods test it, and the
 * as methods check the tag before casting value. match, matchUnpack and ToString walk the cases in
 * the same order and throw when no case fits. Equality needs both the same tag and equal payloads,
 * and the hash mixes the tag with the payload hash.
 */
namespace genrap.odl.intf.types.erschema
{
    using System;
    using System.Text;

    public class SQLTableDef : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1680780581;
        private int hash = 0;
        /// <summary>
        /// Tag: 0 is a table name, 1 a query, 2 an entity with filter, 3 a union entity; the create
        /// factories are the only places that set it.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private SQLTableDef(int variant, object value)
        : base()
        {
            // Every case passes its payload through this non-null check.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
            return;
        }

        public static SQLTableDef createSqlTableName(string value) 
        {
            // A table name and a query are both strings and only the tag tells them apart, so
            // sqlTableName(x) and sqlQuery(x) are not equal.
            return new SQLTableDef(0, ((object)value));
        }

        public static SQLTableDef createSqlQuery(string value) 
        {
            return new SQLTableDef(1, ((object)value));
        }

        public static SQLTableDef createEntWithFilter(EntWithFilter value) 
        {
            return new SQLTableDef(2, ((object)value));
        }

        public static SQLTableDef createUnionEnt(UnionEnt value) 
        {
            return new SQLTableDef(3, ((object)value));
        }

        /// <summary>
        /// Builds the EntWithFilter payload from its name and filter, then wraps it as case 2.
        /// </summary>
        public static SQLTableDef mkEntWithFilter
        (string name, BaseEntFilter baseEntFilter) 
        {
            return SQLTableDef.createEntWithFilter(genrap.odl.intf.types.erschema.EntWithFilter.create(name
                                                                                                        , baseEntFilter));
        }

        /// <summary>
        /// Builds the UnionEnt payload from its name, distinct flag and related entities, then
        /// wraps it as case 3.
        /// </summary>
        public static SQLTableDef mkUnionEnt(string entName, bool distinct
        , UnionRelatedEnts unionEnts) 
        {
            return SQLTableDef.createUnionEnt(genrap.odl.intf.types.erschema.UnionEnt.create(entName, distinct
                                                                                             , unionEnts));
        }

        public virtual bool isSqlTableName() 
        {
            return (((variant == 0)
            ? true
            : false));
        }

        public virtual string asSqlTableName() 
        {
            // Guards the cast: value is read as a string only after ensure has checked that the
            // tag is 0.
            schema.runtime.err.SchemaException.ensure(this.isSqlTableName());
            return ((string)(value));
        }

        public virtual bool isSqlQuery() 
        {
            return (((variant == 1)
            ? true
            : false));
        }

        public virtual string asSqlQuery() 
        {
            schema.runtime.err.SchemaException.ensure(this.isSqlQuery());
            return ((string)(value));
        }

        public virtual bool isEntWithFilter() 
        {
            return (((variant == 2)
            ? true
            : false));
        }

        public virtual EntWithFilter asEntWithFilter() 
        {
            schema.runtime.err.SchemaException.ensure(this.isEntWithFilter());
            return ((EntWithFilter)(value));
        }

        public virtual bool isUnionEnt() 
        {
            return (((variant == 3)
            ? true
            : false));
        }

        public virtual UnionEnt asUnionEnt() 
        {
            schema.runtime.err.SchemaException.ensure(this.isUnionEnt());
            return ((UnionEnt)(value));
        }

        /// <summary>
        /// Checks that the tag is one of the four known cases and does nothing more; any other tag
        /// throws through Err.errM.
        /// </summary>
        public virtual void match() 
        {
            if ((this.isSqlTableName()))
            {
            }

            else
            {
                if ((this.isSqlQuery()))
                {
                }

                else
                {
                    if ((this.isEntWithFilter()))
                    {
                    }

                    else
                    {
                        if ((this.isUnionEnt()))
                        {
                        }

                        else
                        {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like match but also calls the accessor for the matching case, so the tag check
        /// inside that as method runs; the unpacked value is discarded.
        /// </summary>
        public virtual void matchUnpack() 
        {
            if ((this.isSqlTableName()))
            {
                this.asSqlTableName();
            }

            else
            {
                if ((this.isSqlQuery()))
                {
                    this.asSqlQuery();
                }

                else
                {
                    if ((this.isEntWithFilter()))
                    {
                        this.asEntWithFilter();
                    }

                    else
                    {
                        if ((this.isUnionEnt()))
                        {
                            this.asUnionEnt();
                        }

                        else
                        {
                            throw ocean.common.Err.errM(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For createSqlTableName("T") this gives sqlTableName(T); object payloads are rendered by
        /// their own ToString inside the case name.
        /// </summary>
        public override string ToString() 
        {
            if ((this.isSqlTableName()))
            {
                return new StringBuilder("sqlTableName(").Append(this.asSqlTableName()).Append(")").ToString();
            }

            else
            {
                if ((this.isSqlQuery()))
                {
                    return new StringBuilder("sqlQuery(").Append(this.asSqlQuery()).Append(")").ToString();
                }

                else
                {
                    if ((this.isEntWithFilter()))
                    {
                        return new StringBuilder("entWithFilter(").Append(this.asEntWithFilter()).Append(")").ToString();
                    }

                    else
                    {
                        if ((this.isUnionEnt()))
                        {
                            return new StringBuilder("unionEnt(").Append(this.asUnionEnt()).Append(")").ToString();
                        }

                        else
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }
            }
        }

        public virtual bool eq(SQLTableDef obj) 
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Equal only when the tags match and the payloads are equal by Equals, with two null
            // payloads counting as equal; for example, sqlQuery("a") and sqlTableName("a") already
            // fail on the tag.
            if ((((((this.variant == obj.variant))
            ? (((( this.value == null))
            ? ((( obj.value == null)
            ? true
            : false))
            : ((( obj.value != null) && (this.value.Equals(obj.value)))
            ? true
            : false))
            ? true
            : false)
            : false)
            ? true
            : false)))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj) 
        {
            return ((((obj is SQLTableDef)) && (this.eq(((SQLTableDef)obj)))) ? true : false);
        }

        public override int GetHashCode() 
        {
            if (hash == 0)
            {
                // Seeds the hash from the tag: variant 0 gives 0*(-79)+1601 = 1601, 1 gives 1523,
                // 2 gives 1447 and 3 gives 1373. The same payload under two tags therefore gives
                // different results before the zero check.
                int result = variant * (variant - 79) + 1601;
                if ((this.value != null))
                {
                    object obj = (object)value;
                    // Strings are hashed with the runtime's StringImpl.hashCode and other payloads
                    // with ObjectImpl.hashCode.
                    result ^= ((((obj is string))
                        ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj)
                        :
                        com.ms.vjsharp.lang.ObjectImpl.hashCode(obj)));
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                // Zero is kept out of the cache because it means not yet computed.
                hash = ((result != 0) ? result : TYPE_HASH);
            }
            return hash;
        }

        public virtual object MemberwiseClone() 
        {
            // Calls the ObjectImpl.clone hook, then returns a shallow copy that shares the payload
            // and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
