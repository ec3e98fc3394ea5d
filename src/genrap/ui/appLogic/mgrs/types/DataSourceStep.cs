/*
 * Models a closed choice of eight data-source steps as an immutable value whose only state is an
 * int variant from 0 to 7. The private constructor is called only for the eight static instances,
 * so each createX factory returns a shared singleton and each isX predicate tests one variant
 * number. match, ToString, eq, Equals and GetHashCode all key on that number, so equal steps
 * compare equal and hash alike whether or not they are the same reference.
 */
using ocean.common;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    public class DataSourceStep : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mixed into the hash so this type's values hash apart from other types of this kind, each
        /// of which carries its own TYPE_HASH.
        /// </summary>
        private const int TYPE_HASH = 2051533041;

        /// <summary>
        /// Singletons built once at type initialization; the numbers passed here must stay distinct
        /// and agree with the isX predicates, ToString and the hash below.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStep CONST_FIRST = new DataSourceStep(0);

        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStep CONST_MSSQL = new DataSourceStep(1);

        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStep CONST_ORACLE = new DataSourceStep(2);

        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStep CONST_XML = new DataSourceStep(3);

        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStep CONST_DB2 = new DataSourceStep(4);

        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStep CONST_MULTI = new DataSourceStep(5);

        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStep CONST_LOTUS = new DataSourceStep(6);

        private static readonly genrap.ui.appLogic.mgrs.types.DataSourceStep CONST_SQLCOMMANDS = new DataSourceStep(7);

        /// <summary>
        /// Sole state; it is set in the constructor and copied unchanged by MemberwiseClone, so it
        /// stays within 0 to 7.
        /// </summary>
        private readonly int variant;

        private DataSourceStep(int variant)
        {
            this.variant = variant;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStep createFirst()
        {
            return CONST_FIRST;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStep createMssql()
        {
            return CONST_MSSQL;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStep createOracle()
        {
            return CONST_ORACLE;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStep createXml()
        {
            return CONST_XML;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStep createDb2()
        {
            return CONST_DB2;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStep createMulti()
        {
            return CONST_MULTI;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStep createLotus()
        {
            return CONST_LOTUS;
        }

        public static genrap.ui.appLogic.mgrs.types.DataSourceStep createSqlCommands()
        {
            return CONST_SQLCOMMANDS;
        }

        /// <summary>
        /// Exhaustiveness check: returns when the variant is one of the eight known numbers and
        /// otherwise throws the error built by Err.errM(this).
        /// </summary>
        public virtual void match()
        {
            if (this.isFirst()
                || this.isMssql()
                || this.isOracle()
                || this.isXml()
                || this.isDb2()
                || this.isMulti()
                || this.isLotus()
                || this.isSqlCommands())
            {
                return;
            }

            throw Err.errM(this);
        }

        public virtual bool isFirst()
        {
            return this.variant == 0;
        }

        public virtual bool isMssql()
        {
            return this.variant == 1;
        }

        public virtual bool isOracle()
        {
            return this.variant == 2;
        }

        public virtual bool isXml()
        {
            return this.variant == 3;
        }

        public virtual bool isDb2()
        {
            return this.variant == 4;
        }

        public virtual bool isMulti()
        {
            return this.variant == 5;
        }

        public virtual bool isLotus()
        {
            return this.variant == 6;
        }

        public virtual bool isSqlCommands()
        {
            return this.variant == 7;
        }

        /// <summary>
        /// Maps each variant to its tag, e.g. variant 7 gives "sqlCommands"; a variant outside 0 to
        /// 7 falls through to SchemaException.err().
        /// </summary>
        public override System.String ToString()
        {
            if (this.isFirst())
            {
                return "first";
            }

            if (this.isMssql())
            {
                return "mssql";
            }

            if (this.isOracle())
            {
                return "oracle";
            }

            if (this.isXml())
            {
                return "xml";
            }

            if (this.isDb2())
            {
                return "db2";
            }

            if (this.isMulti())
            {
                return "multi";
            }

            if (this.isLotus())
            {
                return "lotus";
            }

            if (this.isSqlCommands())
            {
                return "sqlCommands";
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Compares only the variant number, so two distinct references with the same variant are
        /// equal; null gives false.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.DataSourceStep obj)
        {
            if (obj == null)
            {
                return false;
            }

            return this.variant == obj.variant;
        }

        public override bool Equals(System.Object obj)
        {
            // The is test also rejects null, so eq only ever receives a DataSourceStep.
            return obj is DataSourceStep && this.eq((DataSourceStep)obj);
        }

        public override int GetHashCode()
        {
            // By precedence this is (v*(v-79)+1601) ^ TYPE_HASH; e.g. variant 1 gives 1*(-78)+1601
            // = 1523 and variant 7 gives 7*(-72)+1601 = 1097, and because the product falls as v
            // rises from 0 to 7, the eight hashes differ.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        // Called on clone operation
        public new virtual System.Object MemberwiseClone()
        {
            // Runs the runtime clone hook on this instance; base.MemberwiseClone() then returns a
            // shallow copy that shares the variant.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
