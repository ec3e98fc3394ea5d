/*
 * Names one of three server variants through shared instances returned by its three create
 * methods. The variant number drives the is checks, ToString, equality and hashing, and no other
 * variant can be built from outside.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime;

namespace genrap.ui.appLogic.mgrs.types
{
    public class LastServer : ImmObject
    {
        const int TYPE_HASH = -375602791;
        static readonly LastServer CONST_ORACLE = new LastServer(0);
        static readonly LastServer CONST_MSSQL = new LastServer(1);
        static readonly LastServer CONST_DB2 = new LastServer(2);
        /// <summary>
        /// 0, 1 and 2 follow the order of the create methods. ToString maps each number to its
        /// fixed name.
        /// </summary>
        readonly int variant;

        LastServer(int variant) { this.variant = variant; }

        public static LastServer createOracle() { return CONST_ORACLE; }

        public static LastServer createMsSql() { return CONST_MSSQL; }

        public static LastServer createDb2() { return CONST_DB2; }

        /// <summary>
        /// Only validates: known variants do nothing, and any other variant throws from Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isOracle())
            {
            }
            else if (isMsSql())
            {
            }
            else if (isDb2())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public virtual bool isOracle() { return variant == 0; }
        public virtual bool isMsSql() { return variant == 1; }
        public virtual bool isDb2() { return variant == 2; }
        
        public override String ToString()
        {
            if (isOracle())
            {
                return "oracle";
            }
            else if (isMsSql())
            {
                return "msSql";
            }
            else if (isDb2())
            {
                return "db2";
            }
            else
            {
                throw SchemaException.err();
            }
        }
        
        /// <summary>
        /// Compares variant numbers only, so null is unequal and any two instances with the same
        /// variant are equal.
        /// </summary>
        public virtual bool eq(LastServer obj)
        {
            if (obj == null) { return false; }
            return variant == obj.variant;
        }
        
        public override bool Equals(Object obj) { return obj is LastServer && eq((LastServer) obj); }
        
        /// <summary>
        /// Parsed as (variant * (variant - 79) + 1601) ^ TYPE_HASH, giving 1601, 1523 and 1447
        /// before the XOR for variants 0, 1 and 2.
        /// </summary>
        public override int GetHashCode()
        {
            return variant * (variant - 0x4f) + 0x641 ^ TYPE_HASH;
        }
    }
}
