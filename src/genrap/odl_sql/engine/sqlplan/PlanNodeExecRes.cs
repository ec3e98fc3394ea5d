/*
 * Represents the result of running one plan node as one of four cases: connection error, SQL error
 * carrying a DataErrorInfo, data carrying a RowsetWithPlanNode, or cancel. An integer variant
 * selects the case and an object field holds the payload, which is present only for the SQL error
 * and data cases. The two cases without a payload are shared single instances. The is methods test
 * the case and the as methods return the cast payload, but only after checking that the case
 * matches.
 */
using System;
using genrap.odl.intf.types.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace genrap.odl_sql.engine.sqlplan
{
    /// <summary>
    /// Execution result of a given planned node.
    /// </summary>
    public class PlanNodeExecRes : ImmObject
    {
        /// <summary>
        /// Mixed into the hash of cases that have no payload, and also used as the fallback when
        /// the hash comes out as zero.
        /// </summary>
        private static readonly int TYPE_HASH = 1355179748;

        /// <summary>
        /// Cached hash; zero means not computed, and a computed zero is never stored.
        /// </summary>
        private int hash = 0;

        /// <summary>
        /// Single shared instances, so every createConnectionError and createCancel call returns
        /// the same object.
        /// </summary>
        private static readonly PlanNodeExecRes CONST_CONNECTIONERROR = new PlanNodeExecRes(0);
        private static readonly PlanNodeExecRes CONST_CANCEL = new PlanNodeExecRes(3);

        /// <summary>
        /// Case tag: 0 connection error, 1 SQL error, 2 data, 3 cancel; the payload constructor is
        /// used only for tags 1 and 2.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private PlanNodeExecRes(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Requires a payload, so createSqlError(null) or createData(null) fails here instead of
        /// building a result with no value.
        /// </summary>
        private PlanNodeExecRes(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static PlanNodeExecRes createConnectionError()
        {
            return CONST_CONNECTIONERROR;
        }

        public static PlanNodeExecRes createSqlError(DataErrorInfo value)
        {
            return new PlanNodeExecRes(1, value);
        }

        public static PlanNodeExecRes createData(RowsetWithPlanNode value)
        {
            return new PlanNodeExecRes(2, value);
        }

        public static PlanNodeExecRes createCancel()
        {
            return CONST_CANCEL;
        }

        /// <summary>
        /// Builds the data case in one step by first pairing the rowset with the plan node that
        /// produced it.
        /// </summary>
        public static PlanNodeExecRes mkData(SqlRowsetDict rowset, PlanNode planNode)
        {
            return createData(RowsetWithPlanNode.create(rowset, planNode));
        }

        public bool isConnectionError()
        {
            return variant == 0;
        }

        public bool isSqlError()
        {
            return variant == 1;
        }

        /// <summary>
        /// Passing isSqlError to ensure comes before the cast, so a call on any other case stops at
        /// the check instead of returning a wrongly cast value.
        /// </summary>
        public DataErrorInfo asSqlError()
        {
            SchemaException.ensure(isSqlError());
            return (DataErrorInfo)value;
        }

        public bool isData()
        {
            return variant == 2;
        }

        public RowsetWithPlanNode asData()
        {
            SchemaException.ensure(isData());
            return (RowsetWithPlanNode)value;
        }

        public bool isCancel()
        {
            return variant == 3;
        }

        /// <summary>
        /// Only checks that the variant is one of the four known cases, taking no action for any of
        /// them, and throws Err.errM for anything else.
        /// </summary>
        public void match()
        {
            if (isConnectionError())
                return;
            if (isSqlError())
                return;
            if (isData())
                return;
            if (isCancel())
                return;
            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but for the two payload cases it also calls the matching as method, so the
        /// case check and the payload cast are both carried out.
        /// </summary>
        public void matchUnpack()
        {
            if (isConnectionError())
                return;
            if (isSqlError())
            {
                asSqlError();
                return;
            }
            if (isData())
            {
                asData();
                return;
            }
            if (isCancel())
                return;
            throw Err.errM(this);
        }


        /// <summary>
        /// SQL error and data print their payload in parentheses, for example sqlError(...) or
        /// data(...); the other two print only the case name.
        /// </summary>
        public override string ToString()
        {
            if (isConnectionError()) return "connectionError";
            if (isSqlError()) return "sqlError" + "(" + asSqlError() + ")";
            if (isData()) return "data" + "(" + asData() + ")";
            if (isCancel()) return "cancel";
            // Reached only for a variant outside 0 to 3, which none of the factory methods here
            // create.
            throw SchemaException.err();
        }

        public bool eq(PlanNodeExecRes obj)
        {
            if (obj == null)
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;

            // Results of different cases are never equal; cases without a payload are equal on
            // matching case alone, and payload cases also compare payloads with Equals.
            switch (variant)
            {
                case 0:
                    switch (obj.variant)
                    {
                        case 0: return true;
                        default: return false;
                    };
                case 1:
                    switch (obj.variant)
                    {
                        // The null checks allow for a missing payload, even though the payload
                        // constructor rejects null.
                        case 1: return value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value));
                        default: return false;
                    };
                case 2:
                    switch (obj.variant)
                    {
                        case 2: return value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value));
                        default: return false;
                    };
                case 3:
                    switch (obj.variant)
                    {
                        case 3: return true;
                        default: return false;
                    };
                default: throw SchemaException.err();
            };
        }

        public override bool Equals(object obj)
        {
            return obj is PlanNodeExecRes && eq((PlanNodeExecRes)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The seed depends on the case: variant 0 gives 1601, 1 gives 1523, 2 gives 1447
                // and 3 gives 1373.
                int result = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    // A payload's own hash is XORed into the seed; payload-less cases XOR in
                    // TYPE_HASH instead, so connection error gives 1601 ^ TYPE_HASH.
                    result = result ^
            ((value is String) ? ((String)value).GetHashCode() : value.GetHashCode());
                }
                else result ^= TYPE_HASH;
                // A zero result is replaced by TYPE_HASH, so the cache check above succeeds on
                // later calls.
                hash = result != 0 ? result : TYPE_HASH;
            }

            return hash;
        }
    }
}
