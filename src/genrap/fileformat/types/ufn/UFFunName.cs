/*
 * Defines an immutable value pairing a function reference with a string name, with schema-driven
 * traversal and construction. Instances come only from create or the two setters, each of which
 * rejects null, so fn and name are never null. StructTraverser exposes field 0 (fn) and field 1
 * (name) by index. Constr and StructConstr build a value field by field: nextFieldConstr is called
 * for fn and then name, done checks that both were opened and finishes the last, and
 * Constr.dispose assembles the result.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.types;

namespace genrap.fileformat.types.ufn {

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFFunName
    : ImmObject {

    public    static readonly Schema   SCHEMA = new Schema(typeof(UFFunName));
    public const String TYPE_NAME = "UFFunName";

    /// <summary>
    /// Seed for the hash computation, and the value stored instead when the mixed result would be
    /// zero.
    /// </summary>
    const int TYPE_HASH = -417768231;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    int hash;

    readonly genrap.fileformat.types.expr.FunctionRef fn;
    readonly String name;

    /// <summary>
    /// Performs no checks itself; create, setFn and setName validate their arguments before calling
    /// it.
    /// </summary>
    UFFunName(genrap.fileformat.types.expr.FunctionRef fn, String name) {
        this.hash = 0;
        this.fn = fn;
        this.name = name;
    }

    public static UFFunName create(genrap.fileformat.types.expr.FunctionRef fn, String name) {
        SchemaException.ensure(fn != null);
        SchemaException.ensure(name != null);
        return new UFFunName(fn, name);
    }

    public virtual genrap.fileformat.types.expr.FunctionRef getFn() {
        return this.fn;
    }

    public virtual String getName() {
        return this.name;
    }

    /// <summary>
    /// Returns a copy with fn replaced and name kept; the receiver is unchanged.
    /// </summary>
    public virtual UFFunName setFn(genrap.fileformat.types.expr.FunctionRef fn) {
        SchemaException.ensure(fn != null);
        return new UFFunName(fn, this.name);
    }

    public virtual UFFunName setName(String name) {
        SchemaException.ensure(name != null);
        return new UFFunName(this.fn, name);
    }

    public override bool Equals(Object obj) {
        return obj is UFFunName && eq((UFFunName)obj);
    }

    /// <summary>
    /// Null never compares equal, and the identity check short-circuits before any field is
    /// compared.
    /// </summary>
    public virtual bool eq(UFFunName obj) {
        if (obj == null) return false;
        if (this == obj) return true;

        return UFFunName.eqFn(this, obj)
               && UFFunName.eqName(this, obj);
    }

    static bool eqFn(UFFunName o1, UFFunName o2) {
        genrap.fileformat.types.expr.FunctionRef x = o1.getFn();
        genrap.fileformat.types.expr.FunctionRef y = o2.getFn();

        // Treats two null references as equal, even though the factories never produce a null fn.
        return x == null? y == null: y != null && x.eq(y);
    }

    static bool eqName(UFFunName o1, UFFunName o2) {
        String x = o1.getName();
        String y = o2.getName();

        return x == null? y == null: y != null && StringImpl.equals(x, y);
    }

    public override String ToString() {
        StringBuffer buf = new StringBuffer();
        buf.append("{");
        buf.append("fn=");
        buf.append((Object)this.getFn());
        buf.append(", ");
        buf.append("name=");
        buf.append(this.getName());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// Computed once and then cached. Each field's hash is offset by a constant and XORed into the
    /// seed. A result of 0 is replaced by TYPE_HASH, so the cache never stays at 0 and the work is
    /// not repeated.
    /// </summary>
    public override int GetHashCode() {
        if (this.hash == 0) {
            int h = TYPE_HASH;
            // Relies on fn being non-null, which every construction path enforces.
            h ^= this.fn.GetHashCode() + -1345880552;
            h ^= StringImpl.hashCode(this.name) + -605825061;
            hash = h != 0? h: TYPE_HASH;
        }

        return hash;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new StructTraverser(this));
    }

    [JavaFlags(25)]
    public static UFFunName.Constr constructor() {
        return new UFFunName.Constr();
    }

    [JavaFlags(4227077)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class StructTraverser
        : schema.runtime.accessors.traversers.StructTraverser {

        /*synthetic*/ private UFFunName __UFFunName_this;

        /// <summary>
        /// Indexes follow the schema order: 0 is fn, traversed through its own traverser, and 1 is
        /// name, wrapped as a string value. Any other index throws.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex) {
            switch (fieldIndex) {
            case 0: return __UFFunName_this.getFn().traverser();
            case 1: return new SchemaTraverser(SimpleVal.createString(__UFFunName_this.getName()));
            default: throw SchemaException.err();
            }
        }

        /// <summary>
        /// Reports that no field holds a default value, whatever the index.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) {
            return false;
        }

        public StructTraverser(/*synthetic*/ UFFunName this_) {
            __UFFunName_this = this_;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }

    }

    [JavaFlags(41)]
    public class Constr {

        /// <summary>
        /// Number of fields whose constructors have been requested: 0 before any, 1 while fn is
        /// being built, 2 while name is being built.
        /// </summary>
        int next;

        bool isDone;

        /// <summary>
        /// Constructor for the field currently open; it is cleared once its value is taken.
        /// </summary>
        genrap.fileformat.types.expr.FunctionRef.Constr fnConstrOrNull;

        SimpleConstr nameConstrOrNull;

        /// <summary>
        /// Finished field values, filled in by StructConstr.disposePrevious.
        /// </summary>
        genrap.fileformat.types.expr.FunctionRef fnVal;

        String nameVal;

        [JavaFlags(2)]
        public Constr() {
            this.next = 0;
            this.isDone = false;
            this.fnConstrOrNull = null;
            this.nameConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new StructConstr(this));
        }

        /// <summary>
        /// Requires done; create then rechecks that both collected values are non-null.
        /// </summary>
        public virtual UFFunName dispose() {
            SchemaException.ensure(this.isDone);
            return UFFunName.create(this.fnVal, this.nameVal);
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override String ToString() {
            return ObjectImpl.jloToString(this);
        }

        [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class StructConstr
            : schema.runtime.accessors.constructors.StructConstr {

            /*synthetic*/ private UFFunName.Constr __Constr_this;

            /// <summary>
            /// Finishes the field opened last, chosen by next - 1: -1 means nothing is open yet, 0
            /// moves the fn constructor's result into fnVal, and 1 moves the name constructor's
            /// string into nameVal. Because the constructor reference is cleared after use,
            /// finishing the same field again fails the ensure rather than disposing twice.
            /// </summary>
            void disposePrevious() {
                switch (this.__Constr_this.next - 1) {
                case -1:
                        break;
                case 0:
                        SchemaException.ensure(this.__Constr_this.fnConstrOrNull != null);
                        this.__Constr_this.fnVal = this.__Constr_this.fnConstrOrNull.dispose();
                        this.__Constr_this.fnConstrOrNull = null;
                        break;
                case 1:
                        SchemaException.ensure(this.__Constr_this.nameConstrOrNull != null);
                        this.__Constr_this.nameVal = this.__Constr_this.nameConstrOrNull.dispose().asString();
                        this.__Constr_this.nameConstrOrNull = null;
                        break;
                default:
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// Closes the previous field, then opens the next by post-incrementing next. The first
            /// call sets next to 1 and returns fn's constructor. The second finishes fn, sets next
            /// to 2 and returns a string constructor for name. A third finishes name and then
            /// throws, because there is no field index 2.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() {
                disposePrevious();
                switch (this.__Constr_this.next++) {
                case 0:
                        this.__Constr_this.fnConstrOrNull = genrap.fileformat.types.expr.FunctionRef.constructor();
                        return this.__Constr_this.fnConstrOrNull.asUntyped();
                case 1:
                        this.__Constr_this.nameConstrOrNull = SimpleConstr.create();
                        return new UntypedConstr(this.__Constr_this.nameConstrOrNull);
                }
                throw SchemaException.err();
            }

            public virtual void skipNextOptField() {
                disposePrevious();
                this.__Constr_this.next++;
                throw SchemaException.err();
            }

            public virtual void skipNextDefField() {
                throw SchemaException.err();
            }

            /// <summary>
            /// Both fields must have been opened (next == 2), and done may run only once. It
            /// finishes name before marking completion, so dispose can read nameVal.
            /// </summary>
            public virtual void done() {
                SchemaException.ensure(!__Constr_this.isDone);
                SchemaException.ensure(__Constr_this.next == 2);

                disposePrevious();
                __Constr_this.isDone = true;
            }

            public StructConstr(/*synthetic*/ UFFunName.Constr this_) {
                __Constr_this = this_;
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }

        }

    }
}

}
