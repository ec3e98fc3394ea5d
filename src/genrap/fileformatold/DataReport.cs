/*
 * Immutable value holding six report parts: a ReportSchema, TreeData, StoreNodes and RSQueryArgs,
 * all required, plus an optional ODDLCompact and UFSchemaCompact. It has structural equality, a
 * lazily cached hash and copy-on-write setters. Instances come from create, which checks the four
 * required parts, or from the nested Constr builder. Constr receives the fields one at a time in
 * the fixed order rpt, data, store, oddl, args, ufs through its StructConstrImpl wrapper and hands
 * the finished values to create. StructTraverserImpl exposes the same six fields by the same
 * indexes 0 to 5 for reading, so the builder and traverser must agree on that order.
 */
using System;

namespace genrap.fileformatold {
    using com.ms.vjsharp.cor;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.err;


    /*===========================================================================
    ===========================================================================*/
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DataReport : schema.runtime.datatypes.ImmObject {
        public const System.String TYPE_NAME = "DataReport";

        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(DataReport));
        /// <summary>
        /// Seed of the cached hash. It is also the stored value when the mixed hash comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -1067047522;
        /// <summary>
        /// Together these six fields form the whole value. rpt, data, store and args are non-null
        /// in every instance, because the private constructor is reached only through create and
        /// the setters, which check them. oddl and ufs may be null.
        /// </summary>
        private readonly genrap.fileformatold.types.document.ReportSchema rpt;
        private readonly genrap.fileformatold.types.datatypes.TreeData data;
        private readonly genrap.fileformatold.types.erschema.ODDLCompact oddl;
        private readonly genrap.fileformatold.types.query.RSQueryArgs args;
        private readonly genrap.fileformatold.types.ufn.UFSchemaCompact ufs;
        private readonly StoreNodes store;
        /// <summary>
        /// Lazily computed hash cache. A value of 0 means it has not been computed yet, and
        /// GetHashCode never stores 0.
        /// </summary>
        private int hash;

        /*------------------------------------------ ctor. */
        private DataReport(genrap.fileformatold.types.document.ReportSchema rpt, genrap.fileformatold.types.datatypes.TreeData data, StoreNodes store, genrap.fileformatold.types.erschema.ODDLCompact oddlOrNull, genrap.fileformatold.types.query.RSQueryArgs args, genrap.fileformatold.types.ufn.UFSchemaCompact ufsOrNull) {
            // Zero marks the hash as not yet computed, so every new instance, including one made
            // by a setter, computes its own hash on first use.
            this.hash = 0;
            this.rpt = rpt;
            this.data = data;
            this.store = store;
            this.oddl = oddlOrNull;
            this.args = args;
            this.ufs = ufsOrNull;
        }

        /*------------------------------------------ create. */
        public static DataReport create(genrap.fileformatold.types.document.ReportSchema rpt, genrap.fileformatold.types.datatypes.TreeData data, StoreNodes store, genrap.fileformatold.types.erschema.ODDLCompact oddlOrNull, genrap.fileformatold.types.query.RSQueryArgs args, genrap.fileformatold.types.ufn.UFSchemaCompact ufsOrNull) {
            // Each flag is 1 when its argument is present. The four checks run in the order rpt,
            // data, store, args, so when several are null the rpt check is the first to fail.
            // oddlOrNull and ufsOrNull are passed through unchecked, so null is allowed for them.
            int result;
            int dataPresent;
            int storePresent;
            int argsPresent;

            if (rpt == null) {
                result = 0;
            }
            else {
                result = 1;
            }

            SchemaException.ensure(result != 0);

            if (data == null) {
                dataPresent = 0;
            }
            else {
                dataPresent = 1;
            }

            SchemaException.ensure(dataPresent != 0);

            if (store == null) {
                storePresent = 0;
            }
            else {
                storePresent = 1;
            }

            SchemaException.ensure(storePresent != 0);

            if (args == null) {
                argsPresent = 0;
            }
            else {
                argsPresent = 1;
            }

            SchemaException.ensure(argsPresent != 0);

            // Reached only after all four required arguments passed their checks, so the new
            // instance keeps the non-null rule for the required fields.
            return new DataReport(rpt, data, store, oddlOrNull, args, ufsOrNull);
        }

        /*-------------------------------------------- field rpt. */
        public virtual genrap.fileformatold.types.document.ReportSchema getRpt() {
            return this.rpt;
        }

        /*-------------------------------------------- field data. */
        public virtual genrap.fileformatold.types.datatypes.TreeData getData() {
            return this.data;
        }

        /*-------------------------------------------- field store. */
        public virtual StoreNodes getStore() {
            return this.store;
        }

        /*-------------------------------------------- field oddl. */
        public virtual genrap.fileformatold.types.erschema.ODDLCompact tryGetOddl() {
            // Returns null when the report has no oddl; tryGetUfs behaves the same way for ufs,
            // while the get accessors return non-null for any constructed instance.
            return this.oddl;
        }

        /*-------------------------------------------- field args. */
        public virtual genrap.fileformatold.types.query.RSQueryArgs getArgs() {
            return this.args;
        }

        /*-------------------------------------------- field ufs. */
        public virtual genrap.fileformatold.types.ufn.UFSchemaCompact tryGetUfs() {
            return this.ufs;
        }

        /*-------------------------------------------- setField rpt. */
        public virtual DataReport setRpt(genrap.fileformatold.types.document.ReportSchema rpt) {
            // Setters never modify this instance: each returns a new DataReport that copies the
            // other five fields and differs in one. setRpt, setData, setStore and setArgs apply
            // the same non-null check as create, so a null argument fails here instead of
            // producing an instance without a required field.
            int result;

            if (rpt == null) {
                result = 0;
            }
            else {
                result = 1;
            }

            SchemaException.ensure(result != 0);

            return new DataReport(rpt, this.data, this.store, this.oddl, this.args, this.ufs);
        }

        /*-------------------------------------------- setField data. */
        public virtual DataReport setData(genrap.fileformatold.types.datatypes.TreeData data) {
            int result;

            if (data == null) {
                result = 0;
            }
            else {
                result = 1;
            }

            SchemaException.ensure(result != 0);

            return new DataReport(this.rpt, data, this.store, this.oddl, this.args, this.ufs);
        }

        /*-------------------------------------------- setField store. */
        public virtual DataReport setStore(StoreNodes store) {
            int result;

            if (store == null) {
                result = 0;
            }
            else {
                result = 1;
            }

            SchemaException.ensure(result != 0);

            return new DataReport(this.rpt, this.data, store, this.oddl, this.args, this.ufs);
        }

        /*-------------------------------------------- setField oddl. */
        public virtual DataReport setOddl(genrap.fileformatold.types.erschema.ODDLCompact oddlOrNull) {
            // No check here: passing null yields a report without oddl, the same state
            // skipNextOptField produces for index 3 in the builder.
            return new DataReport(this.rpt, this.data, this.store, oddlOrNull, this.args, this.ufs);
        }

        /*-------------------------------------------- setField args. */
        public virtual DataReport setArgs(genrap.fileformatold.types.query.RSQueryArgs args) {
            int result;

            if (args == null) {
                result = 0;
            }
            else {
                result = 1;
            }

            SchemaException.ensure(result != 0);

            return new DataReport(this.rpt, this.data, this.store, this.oddl, args, this.ufs);
        }

        /*-------------------------------------------- setField ufs. */
        public virtual DataReport setUfs(genrap.fileformatold.types.ufn.UFSchemaCompact ufsOrNull) {
            // As with setOddl, null is accepted and yields a report without ufs, matching
            // skipNextOptField for index 5.
            return new DataReport(this.rpt, this.data, this.store, this.oddl, this.args, ufsOrNull);
        }

        /*-------------------------------------------- eq. */
        public override bool Equals(System.Object obj) {
            // The type test is false for null and for objects of other types, so those return
            // false without calling eq; otherwise equality is decided field by field in eq.
            int result;

            if (obj is DataReport && this.eq((DataReport)obj)) {
                result = 1;
            }
            else {
                result = 0;
            }

            return result != 0;
        }

        /// <summary>
        /// Takes a reference-equality shortcut first. After that it compares all six fields with
        /// &amp;&amp;, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(DataReport obj) {
            // A null argument is rejected before the identity check, so eq(null) is false.
            if (obj == null) {
                return false;
            }

            if ((System.Object)this == (System.Object)obj) {
                return true;
            }

            int result;

            if (eqRpt(this, obj) && eqData(this, obj) && eqStore(this, obj) && eqOddl(this, obj) && eqArgs(this, obj) && eqUfs(this, obj)) {
                result = 1;
            }
            else {
                result = 0;
            }

            return result != 0;
        }

        /*-------------------------------------------- eq fields. */
        private static bool eqRpt(DataReport first, DataReport second) {
            // All six helpers share this pattern: two nulls count as equal, a single null as
            // unequal, and two present values are compared with the field type's own eq rather
            // than Equals. For the required fields both sides are non-null in any instance built
            // through create, so only the last line decides.
            genrap.fileformatold.types.document.ReportSchema left = first.getRpt();
            genrap.fileformatold.types.document.ReportSchema right = second.getRpt();

            if (left == null) {
                return right == null;
            }

            return right != null && left.eq(right);
        }

        private static bool eqData(DataReport first, DataReport second) {
            genrap.fileformatold.types.datatypes.TreeData left = first.getData();
            genrap.fileformatold.types.datatypes.TreeData right = second.getData();

            if (left == null) {
                return right == null;
            }

            return right != null && left.eq(right);
        }

        private static bool eqStore(DataReport first, DataReport second) {
            StoreNodes left = first.getStore();
            StoreNodes right = second.getStore();

            if (left == null) {
                return right == null;
            }

            return right != null && left.eq(right);
        }

        /// <summary>
        /// For the optional oddl, a report without it equals only another report without it;
        /// present values are compared with ODDLCompact.eq.
        /// </summary>
        private static bool eqOddl(DataReport first, DataReport second) {
            genrap.fileformatold.types.erschema.ODDLCompact left = first.tryGetOddl();
            genrap.fileformatold.types.erschema.ODDLCompact right = second.tryGetOddl();

            if (left == null) {
                return right == null;
            }

            return right != null && left.eq(right);
        }

        private static bool eqArgs(DataReport first, DataReport second) {
            genrap.fileformatold.types.query.RSQueryArgs left = first.getArgs();
            genrap.fileformatold.types.query.RSQueryArgs right = second.getArgs();

            if (left == null) {
                return right == null;
            }

            return right != null && left.eq(right);
        }

        private static bool eqUfs(DataReport first, DataReport second) {
            genrap.fileformatold.types.ufn.UFSchemaCompact left = first.tryGetUfs();
            genrap.fileformatold.types.ufn.UFSchemaCompact right = second.tryGetUfs();

            if (left == null) {
                return right == null;
            }

            return right != null && left.eq(right);
        }

        /*-------------------------------------------- toString. */
        public override System.String ToString() {
            // Produces text of the form {rpt=..., data=..., store=..., oddl=..., args=...,
            // ufs=...}, with fields in builder order; each field is appended as an object, so its
            // text comes from that field's own string conversion.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();

            sb.append("{");
            sb.append("rpt=");
            sb.append((System.Object)this.getRpt());
            sb.append(", ");
            sb.append("data=");
            sb.append((System.Object)this.getData());
            sb.append(", ");
            sb.append("store=");
            sb.append((System.Object)this.getStore());
            sb.append(", ");
            sb.append("oddl=");
            sb.append((System.Object)this.tryGetOddl());
            sb.append(", ");
            sb.append("args=");
            sb.append((System.Object)this.getArgs());
            sb.append(", ");
            sb.append("ufs=");
            sb.append((System.Object)this.tryGetUfs());
            sb.append("}");

            return sb.ToString();
        }

        /*-------------------------------------------- hash. */
        public override int GetHashCode() {
            // Computed on first use. A race between threads is harmless, because every thread
            // computes the same value from immutable fields.
            if (this.hash == 0) {
                int dataH = TYPE_HASH;

                // Each field gets its own offset, so swapping equal values between fields changes
                // the hash.
                dataH ^= this.rpt.GetHashCode() + 1227387558;
                dataH ^= this.data.GetHashCode() + -606122758;
                dataH ^= this.store.GetHashCode() + -1595521647;
                // An absent oddl contributes only its offset. This keeps null and
                // present-but-zero-hash values apart, unless the nested hash is itself 0.
                dataH ^= this.oddl != null ? this.oddl.GetHashCode() + -605792659 : -605792659;
                dataH ^= this.args.GetHashCode() + -606196179;
                dataH ^= this.ufs != null ? this.ufs.GetHashCode() + 1227390130 : 1227390130;
                // A zero result is replaced by TYPE_HASH so that the cache never holds the "not
                // computed" marker.
                this.hash = dataH != 0 ? dataH : TYPE_HASH;
            }

            // After the first call the cached value is returned without reading the fields again.
            return this.hash;
        }

        /*------------------------------------------ traverser. */
        public virtual SchemaTraverser traverser() {
            // Each call makes a fresh traverser over this instance; since the fields never change,
            // traversers made at different times see the same values.
            SchemaTraverser result = new SchemaTraverser(new StructTraverserImpl(this));

            return result;
        }

        /*------------------------------------------ constructor. */
        [JavaFlags(25)]
        public static DataReport.Constr constructor() {
            // Returns a new builder with no fields supplied. Fields are then given in index order
            // through asUntyped, followed by done and then dispose.
            return new DataReport.Constr();
        }

        /*------------------------------------------ clone. */
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);

            // base.MemberwiseClone makes a shallow copy, so the clone shares the six field objects
            // and also copies the cached hash, which stays valid because the fields are readonly.
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Mutable builder for DataReport, driven through StructConstrImpl. Each of the six fields
        /// is either opened with nextFieldConstr, which hands out a sub-builder, or, for fields 3
        /// and 5 only, skipped with skipNextOptField. A field's sub-builder becomes its value when
        /// the next field is opened or skipped, or when done is called after the last field.
        /// Example for a report without oddl: open 0, 1 and 2, skip 3, open 4 and 5, then call done
        /// and dispose.
        /// </summary>
        [JavaFlags(41)]
        public class Constr {
            /// <summary>
            /// Index of the next field to visit. The field at next - 1 may still have a sub-builder
            /// open.
            /// </summary>
            private int next;
            private bool isDone;
            /// <summary>
            /// Sub-builders of the field currently open; each is non-null only between the call
            /// that opens its field and the call that disposes it.
            /// </summary>
            private genrap.fileformatold.types.document.ReportSchema.Constr rptConstrOrNull;
            private genrap.fileformatold.types.datatypes.TreeData.Constr dataConstrOrNull;
            private StoreNodes.Constr storeConstrOrNull;
            private genrap.fileformatold.types.erschema.ODDLCompact.Constr oddlConstrOrNull;
            private genrap.fileformatold.types.query.RSQueryArgs.Constr argsConstrOrNull;
            private genrap.fileformatold.types.ufn.UFSchemaCompact.Constr ufsConstrOrNull;
            /// <summary>
            /// Finished field values. disposePrevious fills them, or skipNextOptField sets them to
            /// null, and only dispose reads them.
            /// </summary>
            private genrap.fileformatold.types.document.ReportSchema rptVal;
            private genrap.fileformatold.types.datatypes.TreeData dataVal;
            private StoreNodes storeVal;
            private genrap.fileformatold.types.erschema.ODDLCompact oddlVal;
            private genrap.fileformatold.types.query.RSQueryArgs argsVal;
            private genrap.fileformatold.types.ufn.UFSchemaCompact ufsVal;

            /*------------------------------------------ ctor. */
            [JavaFlags(2)]
            public Constr() {
                // The Val fields keep their default null until a field is finished or skipped.
                this.next = 0;
                this.isDone = false;
                this.rptConstrOrNull = null;
                this.dataConstrOrNull = null;
                this.storeConstrOrNull = null;
                this.oddlConstrOrNull = null;
                this.argsConstrOrNull = null;
                this.ufsConstrOrNull = null;
            }

            /*------------------------------------------ asUntyped. */
            public virtual UntypedConstr asUntyped() {
                // Every wrapper made here refers to this same builder, so calls through different
                // wrappers advance one shared next counter and one set of field slots.
                return new UntypedConstr(new StructConstrImpl(this));
            }

            /*------------------------------------------ dispose. */
            public virtual DataReport dispose() {
                // Requires a successful done. isDone is never reset, so dispose can be called
                // repeatedly; each call builds a new, equal DataReport from the same values, and
                // create applies the final non-null check to the required ones.
                SchemaException.ensure(this.isDone);

                return DataReport.create(this.rptVal, this.dataVal, this.storeVal, this.oddlVal, this.argsVal, this.ufsVal);
            }

            /*------------------------------------------ clone. */
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);

                // The copy gets its own next and isDone values but shares whatever sub-builder
                // objects are held at that moment, so an open sub-builder is reachable from both
                // builders.
                return base.MemberwiseClone();
            }

            /*------------------------------------------ toString. */
            [JavaFlags(4227073)]
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Adapter exposing the builder through the generic StructConstr calls. It holds no
            /// state beyond its reference to the builder.
            /// </summary>
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [JavaFlags(32)]
            [Inner]
            public class StructConstrImpl : StructConstr {
                /// <summary>
                /// Builder whose next counter and field slots this adapter reads and updates.
                /// </summary>
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                [JavaFlags(32770)]
                private DataReport.Constr constr;
                
                /*------------------------------------------ disposePrevious. */
                private void disposePrevious() {
                    // previous is the index of the field opened or skipped by the last call, and
                    // -1 means nothing has been opened yet. For example, after nextFieldConstr
                    // opened field 2, next is 3 and this call disposes the store sub-builder.
                    int previous = this.constr.next - 1;

                    switch (previous) {
                        case -1:
                        {
                            return;
                        }
                        case 0:
                        {
                            // Required fields must have been opened with nextFieldConstr, not
                            // skipped.
                            SchemaException.ensure(this.constr.rptConstrOrNull != null);

                            this.constr.rptVal = this.constr.rptConstrOrNull.dispose();
                            // Clearing the slot leaves no sub-builder behind once its value has
                            // been taken; the later cases do the same.
                            this.constr.rptConstrOrNull = null;

                            break;
                        }
                        case 1:
                        {
                            SchemaException.ensure(this.constr.dataConstrOrNull != null);

                            this.constr.dataVal = this.constr.dataConstrOrNull.dispose();
                            this.constr.dataConstrOrNull = null;

                            break;
                        }
                        case 2:
                        {
                            SchemaException.ensure(this.constr.storeConstrOrNull != null);

                            this.constr.storeVal = this.constr.storeConstrOrNull.dispose();
                            this.constr.storeConstrOrNull = null;

                            break;
                        }
                        case 3:
                        {
                            // For the optional fields 3 and 5, a missing sub-builder means the
                            // field was skipped, and the value set by skipNextOptField stays as it
                            // is.
                            if (this.constr.oddlConstrOrNull != null) {
                                this.constr.oddlVal = this.constr.oddlConstrOrNull.dispose();
                                this.constr.oddlConstrOrNull = null;
                            }

                            break;
                        }
                        case 4:
                        {
                            SchemaException.ensure(this.constr.argsConstrOrNull != null);

                            this.constr.argsVal = this.constr.argsConstrOrNull.dispose();
                            this.constr.argsConstrOrNull = null;

                            break;
                        }
                        case 5:
                        {
                            if (this.constr.ufsConstrOrNull != null) {
                                this.constr.ufsVal = this.constr.ufsConstrOrNull.dispose();
                                this.constr.ufsConstrOrNull = null;
                            }

                            break;
                        }
                        default:
                        {
                            // Reached when previous is 6 or more. This happens after
                            // nextFieldConstr or skipNextOptField was called with next already at
                            // 6: both advance next to 7 before throwing, so any later call lands
                            // here.
                            throw SchemaException.err();
                        }
                    }
                }

                /*------------------------------------------ nextFieldConstr. */
                public virtual UntypedConstr nextFieldConstr() {
                    // The previous field must be finished before next advances, since
                    // disposePrevious works out that field from next. Trace: on a new builder
                    // previous is -1 and nothing is disposed, then index 0 sets next to 1 and
                    // opens the rpt sub-builder. The following call disposes rpt into rptVal and
                    // opens data at index 1.
                    this.disposePrevious();

                    int index = this.constr.next;

                    this.constr.next = index + 1;

                    switch (index) {
                        case 0:
                        {
                            this.constr.rptConstrOrNull = genrap.fileformatold.types.document.ReportSchema.constructor();

                            return this.constr.rptConstrOrNull.asUntyped();
                        }
                        case 1:
                        {
                            this.constr.dataConstrOrNull = genrap.fileformatold.types.datatypes.TreeData.constructor();

                            return this.constr.dataConstrOrNull.asUntyped();
                        }
                        case 2:
                        {
                            this.constr.storeConstrOrNull = StoreNodes.constructor();

                            return this.constr.storeConstrOrNull.asUntyped();
                        }
                        case 3:
                        {
                            this.constr.oddlConstrOrNull = genrap.fileformatold.types.erschema.ODDLCompact.constructor();

                            return this.constr.oddlConstrOrNull.asUntyped();
                        }
                        case 4:
                        {
                            this.constr.argsConstrOrNull = genrap.fileformatold.types.query.RSQueryArgs.constructor();

                            return this.constr.argsConstrOrNull.asUntyped();
                        }
                        case 5:
                        {
                            this.constr.ufsConstrOrNull = genrap.fileformatold.types.ufn.UFSchemaCompact.constructor();

                            return this.constr.ufsConstrOrNull.asUntyped();
                        }
                    }

                    // Reached for an index past 5. By then next has already advanced and the
                    // previous field has been disposed.
                    throw SchemaException.err();
                }

                /*------------------------------------------ skipNextOptField. */
                public virtual void skipNextOptField() {
                    // Like nextFieldConstr, this finishes the previous field and advances next
                    // before checking the index, so a failed skip still uses up that index. Trace:
                    // with next at 3 it disposes the store sub-builder, sets next to 4 and sets
                    // oddlVal to null. The following nextFieldConstr then finds no oddl
                    // sub-builder at index 3 and keeps that null.
                    this.disposePrevious();

                    int index = this.constr.next;

                    this.constr.next = index + 1;

                    switch (index) {
                        case 3:
                        {
                            this.constr.oddlVal = null;

                            break;
                        }
                        case 5:
                        {
                            this.constr.ufsVal = null;

                            break;
                        }
                        default:
                        {
                            // Fields 0, 1, 2 and 4 are required and cannot be skipped.
                            throw SchemaException.err();
                        }
                    }
                }

                /*------------------------------------------ skipNextDefField. */
                public virtual void skipNextDefField() {
                    // No field of this struct has a default value, matching isDefault in the
                    // traverser, which reports false for every index.
                    throw SchemaException.err();
                }

                /*------------------------------------------ done. */
                public virtual void done() {
                    // done may run only once, and only after all six fields were opened or
                    // skipped, which leaves next at exactly 6. Both checks come before
                    // disposePrevious, so a failed done leaves the last field's sub-builder
                    // undisposed. After the checks, disposePrevious finishes field 5, which no
                    // other call would finish.
                    SchemaException.ensure(!this.constr.isDone);

                    SchemaException.ensure(this.constr.next == 6);

                    this.disposePrevious();

                    this.constr.isDone = true;
                }

                /*------------------------------------------ StructConstrImpl. */
                public StructConstrImpl(DataReport.Constr a) {
                    this.constr = a;

                    if (a == null) {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                }

                /*------------------------------------------ clone. */
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual System.Object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);

                    return base.MemberwiseClone();
                }

                /*------------------------------------------ toString. */
                [JavaFlags(4227073)]
                public override System.String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }

        /*===========================================================================
        ===========================================================================*/
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [Inner]
        [JavaFlags(32)]
        public class StructTraverserImpl : StructTraverser {
            /// <summary>
            /// Report whose fields are read; because it is immutable, each result depends only on
            /// the index asked for.
            /// </summary>
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private DataReport owner;

            /*------------------------------------------ tryGetField. */
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                // Indexes match the builder's order. Required fields 0, 1, 2 and 4 return their
                // traversers directly. For 3 and 5, null is returned when the field is absent, so
                // callers must check. Any other index throws SchemaException.err().
                switch (fieldIndex) {
                    case 0:
                    {
                        return this.owner.getRpt().traverser();
                    }
                    case 1:
                    {
                        return this.owner.getData().traverser();
                    }
                    case 2:
                    {
                        return this.owner.getStore().traverser();
                    }
                    case 3:
                    {
                        if (this.owner.tryGetOddl() == null) {
                            return null;
                        }

                        return this.owner.tryGetOddl().traverser();
                    }
                    case 4:
                    {
                        return this.owner.getArgs().traverser();
                    }
                    case 5:
                    {
                        if (this.owner.tryGetUfs() == null) {
                            return null;
                        }

                        return this.owner.tryGetUfs().traverser();
                    }
                }

                throw SchemaException.err();
            }

            /*------------------------------------------ isDefault. */
            public virtual bool isDefault(int fieldIndex) {
                // Always false, since no field has a default; skipNextDefField in the builder
                // rejects defaults the same way.
                return false;
            }

            /*------------------------------------------ StructTraverserImpl. */
            public StructTraverserImpl(DataReport a) {
                this.owner = a;

                if (a == null) {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }

            /*------------------------------------------ clone. */
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual System.Object MemberwiseClone() {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);

                return base.MemberwiseClone();
            }

            /*------------------------------------------ toString. */
            [JavaFlags(4227073)]
            public override System.String ToString() {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
