/*
 * Holds an immutable value made of an entity reference, a name, an optional deprecated_fields
 * value and a defFields value, with the plumbing to build it from and walk it through the schema
 * runtime. Instances come from create or the copy-on-write setters, which check the required
 * fields, and equality and the cached hash cover all four fields. Constr gathers the fields in the
 * fixed order 0 to 3 through StructConstrImpl, where each new step first finishes the sub-builder
 * of the field before it. After done, dispose passes the gathered values to create.
 * StructTraverserImpl exposes the same four fields by index and reports whether defFields equals
 * its default.
 */
using System;
using vjs = com.ms.vjsharp;
using schema.runtime;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;


namespace genrap.fileformatold.types.ufn {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFEntityName : ImmObject 
{

    public static readonly Schema SCHEMA = new Schema(typeof(UFEntityName));

    public const string TYPE_NAME = "UFEntityName";

    /// <summary>
    /// Seed for GetHashCode. It is also the value stored when the mixed hash comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 1659817599;
    /// <summary>
    /// Lazily computed hash. 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash = 0;
    /// <summary>
    /// Field order ent, name, deprecated_fields, defFields matches indexes 0 to 3 in the builder
    /// and the traverser. eq, ToString and GetHashCode visit the fields in this same order.
    /// </summary>
    private readonly genrap.fileformatold.types.erschema.EntityRef ent;
    private readonly string name;
    private readonly DefaultFieldsOld deprecated_fields;
    private readonly DefaultFields defFields;
    /// <summary>
    /// Value given to defFields when the builder skips that field, and the value isDefault compares
    /// against. It is set outside this file.
    /// </summary>
    private static readonly DefaultFields DEFAULT_DEFFIELDS_VALUE = DefaultFields.EMPTY;

        /// <summary>
        /// Performs no checks of its own. create checks the three required fields, and each setter
        /// checks only the field it replaces, copying the other three from an instance that already
        /// passed those checks.
        /// </summary>
        private UFEntityName(genrap.fileformatold.types.erschema.EntityRef ent, string name, 
                DefaultFieldsOld deprecated_fields, DefaultFields defFields) 
    {
        // A new instance starts uncached, so a setter's result never carries the hash of the
        // instance it was copied from.
        hash = 0;
        this.ent = ent;
        this.name = name;
        this.deprecated_fields = deprecated_fields;
        this.defFields = defFields;
    }

    /// <summary>
    /// ent, name and defFields are required; only deprecated_fields may be null, which is why its
    /// accessor and argument carry the try/OrNull naming.
    /// </summary>
    public static UFEntityName create(genrap.fileformatold.types.erschema.EntityRef ent, String name,
            DefaultFieldsOld deprecated_fieldsOrNull, DefaultFields defFields) 
    {
        SchemaException.ensure(ent != null);
        SchemaException.ensure(name != null);
        SchemaException.ensure(defFields != null);
        return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
    }

    public virtual genrap.fileformatold.types.erschema.EntityRef getEnt() 
    {
        return ent;
    }

    public virtual String getName() 
    {
        return name;
    }

    public virtual DefaultFieldsOld tryGetDeprecated_fields() 
    {
        return deprecated_fields;
    }

    public virtual DefaultFields getDefFields() 
    {
        return defFields;
    }

    /// <summary>
    /// Each setter returns a new instance with one field replaced and leaves this one untouched.
    /// Chaining setters therefore builds one short-lived instance per call.
    /// </summary>
    public virtual UFEntityName setEnt(genrap.fileformatold.types.erschema.EntityRef ent) 
    {
        SchemaException.ensure(ent != null);
        return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    public virtual UFEntityName setName(String name) 
    {
        SchemaException.ensure(name != null);
        return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    /// <summary>
    /// The only setter without a null check, because deprecated_fields is optional. Passing null
    /// removes the value, and the traverser then reports field 2 as absent.
    /// </summary>
    public virtual UFEntityName setDeprecated_fields(DefaultFieldsOld deprecated_fieldsOrNull) 
    {
        return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
    }

    public virtual UFEntityName setDefFields(DefaultFields defFields) 
    {
        SchemaException.ensure(defFields != null);
        return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    public override bool Equals(Object obj) 
    {
        bool b;
        // A null obj fails the is test, so Equals returns false without calling eq.
        if (!(obj is UFEntityName && eq((UFEntityName)obj))) {
            b = false;
        } else {
            b = true;
        }
        return b;
    }

    /// <summary>
    /// Compares all four fields in order. The identity check short-circuits comparing an instance
    /// with itself.
    /// </summary>
    public virtual bool eq(UFEntityName obj) 
    {
        if (obj == null) 
        {
            return false;
        }
        if ((object)this == (object)obj) 
        {
            return true;
        }
        bool b;
        // The && chain stops at the first field that differs. For example, two values with equal
        // ent but different names return false after eqName and never compare deprecated_fields or
        // defFields.
        if (!(eqEnt(this, obj) && eqName(this, obj) && eqDeprecated_fields(this, obj) && eqDefFields(this, obj))) 
        {
            b = false;
        } else 
        {
            b = true;
        }
        return b;
    }

    private static bool eqEnt(UFEntityName o1, UFEntityName o2) 
    {
        genrap.fileformatold.types.erschema.EntityRef f1 = o1.getEnt();
        genrap.fileformatold.types.erschema.EntityRef f2 = o2.getEnt();
        bool b;
        // Two nulls count as equal and a single null as unequal. Only when both values are present
        // is EntityRef.eq called. eqName, eqDeprecated_fields and eqDefFields follow the same
        // pattern.
        if (f1 == null) 
        {
            if (f2 != null) 
            {
                b = false;
            } else 
            {
                b = true;
            }
        } 
        else if (f2 == null || !f1.eq(f2)) {
            b = false;
        } else {
            b = true;
        }
        return b;
    }

    private static bool eqName(UFEntityName o1, UFEntityName o2) 
    {
        String f1 = o1.getName();
        String f2 = o2.getName();
        bool b;
        if (f1 == null) 
        {
            if (f2 != null) 
            {
                b = false;
            } else 
            {
                b = true;
            }
        } 
        else if (f2 == null || !vjs.lang.StringImpl.equals(f1, (object)f2)) {
            b = false;
        } else {
            b = true;
        }
        return b;
    }

    private static bool eqDeprecated_fields(UFEntityName o1, UFEntityName o2) 
    {
        DefaultFieldsOld f1 = o1.tryGetDeprecated_fields();
        DefaultFieldsOld f2 = o2.tryGetDeprecated_fields();
        // Here the null branch matters in practice, since deprecated_fields may legitimately be
        // absent on either side.
        bool b;
        if (f1 == null) 
        {
            if (f2 != null) 
            {
                b = false;
            } else 
            {
                b = true;
            }
        } 
        else if (f2 == null || !f1.eq(f2)) {
            b = false;
        } else {
            b = true;
        }
        return b;
    }

    private static bool eqDefFields(UFEntityName o1, UFEntityName o2) 
    {
        DefaultFields f1 = o1.getDefFields();
        DefaultFields f2 = o2.getDefFields();
        bool b;
        if (f1 == null) 
        {
            if (f2 != null) 
            {
                b = false;
            } else 
            {
                b = true;
            }
        } 
        else if (f2 == null || !f1.eq(f2)) {
            b = false;
        } else {
            b = true;
        }
        return b;
    }

    public override String ToString() 
    {
        // The output has the form {ent=..., name=..., deprecated_fields=..., defFields=...}, with
        // each value rendered by StringBuffer.append.
        java.lang.StringBuffer sb = new java.lang.StringBuffer();
        sb.append("{");
        sb.append("ent=");
        sb.append((object)getEnt());
        sb.append(", ");
        sb.append("name=");
        sb.append(getName());
        sb.append(", ");
        sb.append("deprecated_fields=");
        sb.append((object)tryGetDeprecated_fields());
        sb.append(", ");
        sb.append("defFields=");
        sb.append((object)getDefFields());
        sb.append("}");
        return sb.ToString();
    }

    /// <summary>
    /// XORs a per-field salted hash into TYPE_HASH. deprecated_fields contributes its salt alone
    /// when null, so null and non-null values still differ. The instance is immutable, so the
    /// result is cached.
    /// </summary>
    public override int GetHashCode() 
    {
        if ((hash == 0)) 
        {
            // The local variable shadows the field. Partial results stay local, and this.hash is
            // written once, after all four fields are mixed in.
            int hash = TYPE_HASH;
            // Each field's hash is offset by its own constant before the XOR. Equal hashes in two
            // different fields therefore do not simply cancel each other out.
            hash = hash ^ (ent.GetHashCode() + 1227375003);
            hash = hash ^ (vjs.lang.StringImpl.hashCode(name) + -605825061);
            hash = hash ^ ((deprecated_fields != null) ? (deprecated_fields.GetHashCode() + -951739531) : -951739531);
            // No null check is needed here, because create and setDefFields both reject a null
            // defFields.
            hash = hash ^ (((this.defFields).GetHashCode() + -1522693170));
            // A computed value of 0 would look like "not yet cached" and be recomputed on every
            // call, so it is replaced by TYPE_HASH.
            this.hash = hash != 0 ? hash : TYPE_HASH;
        }
        return hash;
    }

    public virtual SchemaTraverser traverser() 
    {
        // Every call builds a fresh traverser over this same instance, and it reads fields on
        // demand rather than copying them.
        return new SchemaTraverser((StructTraverser)new StructTraverserImpl(this));
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static Constr constructor() 
    {
        return new Constr();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() 
    {
        vjs.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr 
    {

        /// <summary>
        /// Index of the next field to start or skip, counting from 0. It reaches 4 when all fields
        /// have been handled and only grows.
        /// </summary>
        private int next;

        private bool isDone;

        /// <summary>
        /// Sub-builders for the field currently in progress. nextFieldConstr sets at most one of
        /// them at a time, and disposePrevious clears it to null after moving its result into the
        /// matching value field.
        /// </summary>
        private genrap.fileformatold.types.erschema.EntityRef.Constr entConstrOrNull;

        private SimpleConstr nameConstrOrNull;

        private DefaultFieldsOld.Constr deprecated_fieldsConstrOrNull;

        private DefaultFields.Constr defFieldsConstrOrNull;

        /// <summary>
        /// Finished field values, filled as each field is flushed or skipped. They stay null for
        /// fields never reached, which create then rejects for the required ones.
        /// </summary>
        private genrap.fileformatold.types.erschema.EntityRef entVal;

        private string nameVal;

        private DefaultFieldsOld deprecated_fieldsVal;

        private DefaultFields defFieldsVal;

        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr() 
        {
            next = 0;
            isDone = false;
            entConstrOrNull = null;
            nameConstrOrNull = null;
            deprecated_fieldsConstrOrNull = null;
            defFieldsConstrOrNull = null;
        }

        public virtual UntypedConstr asUntyped() 
        {
            // Each call makes a new StructConstrImpl, but all of them share this Constr's next,
            // isDone and field state. Steps taken through one are seen by the others.
            return new UntypedConstr((StructConstr)new StructConstrImpl(this));
        }

        /// <summary>
        /// Goes through create, so missing required fields are still rejected there. For example,
        /// if ent was never flushed, entVal is null and the ensure in create throws.
        /// </summary>
        public virtual UFEntityName dispose() 
        {
            SchemaException.ensure(isDone);
            return UFEntityName.create(entVal, nameVal, deprecated_fieldsVal, defFieldsVal);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() 
        {
            vjs.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override String ToString() 
        {
            return vjs.lang.ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class StructConstrImpl : StructConstr 
        {

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private Constr outer;

            /// <summary>
            /// Finishes the field begun by the previous step (index next-1). -1 means nothing has
            /// started yet. Fields 2 and 3 may have been skipped, in which case no sub-builder
            /// exists, so they tolerate a null builder; fields 0 and 1 require one.
            /// </summary>
            private void disposePrevious() 
            {
                // For example, after the step that started field 1, next is 2, so previous is 1
                // and the name builder is flushed.
                int previous = outer.next - 1;
                switch (previous) {
                case -1:
                    break;

                case 0:
                    SchemaException.ensure(outer.entConstrOrNull != null);
                    outer.entVal = outer.entConstrOrNull.dispose();
                    outer.entConstrOrNull = null;
                    break;

                case 1:
                    SchemaException.ensure((object)outer.nameConstrOrNull != null);
                    // The name builder produces a simple value, which asString turns into the
                    // string stored in nameVal.
                    outer.nameVal = outer.nameConstrOrNull.dispose().asString();
                    outer.nameConstrOrNull = null;
                    break;

                case 2:
                    if (outer.deprecated_fieldsConstrOrNull != null) 
                    {
                        outer.deprecated_fieldsVal = outer.deprecated_fieldsConstrOrNull.dispose();
                        outer.deprecated_fieldsConstrOrNull = null;
                    }
                    break;

                case 3:
                    if (outer.defFieldsConstrOrNull != null) 
                    {
                        outer.defFieldsVal = outer.defFieldsConstrOrNull.dispose();
                        outer.defFieldsConstrOrNull = null;
                    }
                    break;

                // Reached only when next has gone past 4. That happens after a rejected request
                // for a fifth field, and from then on every step fails here.
                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Disposes the earlier field before next++ advances, so values are flushed in field
            /// order. Asking for a fifth field throws.
            /// </summary>
            public virtual UntypedConstr nextFieldConstr() 
            {
                this.disposePrevious();
                // The post-increment means the switch sees the old index while next moves on. The
                // first call starts field 0 and leaves next at 1.
                switch (outer.next++) 
                {
                case 0:
                    outer.entConstrOrNull = genrap.fileformatold.types.erschema.EntityRef.constructor();
                    return outer.entConstrOrNull.asUntyped();

                case 1:
                    // name is a plain string, so it is built with a SimpleConstr rather than a
                    // generated Constr.
                    outer.nameConstrOrNull = SimpleConstr.create();
                    return new UntypedConstr(outer.nameConstrOrNull);

                case 2:
                    outer.deprecated_fieldsConstrOrNull = DefaultFieldsOld.constructor();
                    return outer.deprecated_fieldsConstrOrNull.asUntyped();

                case 3:
                    outer.defFieldsConstrOrNull = DefaultFields.constructor();
                    return outer.defFieldsConstrOrNull.asUntyped();

                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Only field 2 is optional, so the skip is valid only there and leaves
            /// deprecated_fieldsVal as null. Any other position throws, although next has already
            /// advanced.
            /// </summary>
            public virtual void skipNextOptField() 
            {
                this.disposePrevious();
                switch (outer.next++) 
                {
                case 2:
                    // Set explicitly to null and no sub-builder is started. disposePrevious
                    // therefore finds deprecated_fieldsConstrOrNull null on the following step and
                    // keeps this value.
                    outer.deprecated_fieldsVal = null;
                    return;

                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Only field 3 has a default; skipping it stores DEFAULT_DEFFIELDS_VALUE instead of
            /// leaving defFieldsVal null.
            /// </summary>
            public virtual void skipNextDefField() 
            {
                this.disposePrevious();
                switch (outer.next++) 
                {
                case 3:
                    // Storing the default here lets defFields pass the non-null check in create
                    // even though it was never supplied.
                    outer.defFieldsVal = UFEntityName.DEFAULT_DEFFIELDS_VALUE;
                    return;

                default:
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// All four fields must have been started or skipped (next == 4) before the last one is
            /// flushed and the builder is marked finished.
            /// </summary>
            public virtual void done() 
            {
                // A second done is rejected; otherwise it would flush field 3 again.
                SchemaException.ensure(!outer.isDone);
                // For example, if only fields 0 to 2 were started, next is 3 and done fails before
                // anything is flushed.
                SchemaException.ensure(outer.next == 4);
                this.disposePrevious();
                outer.isDone = true;
            }

            public StructConstrImpl(Constr arg0) 
            {
                this.outer = arg0;
                if (arg0 == null) 
                {
                    vjs.lang.ObjectImpl.getClass(arg0);
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override String ToString() 
            {
                return vjs.lang.ObjectImpl.jloToString(this);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual Object MemberwiseClone() 
            {
                vjs.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }
    }

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class StructTraverserImpl : StructTraverser 
    {

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private UFEntityName outer;

        /// <summary>
        /// Field 2 returns null when absent, so callers must handle a missing optional field.
        /// Indexes beyond 3 throw.
        /// </summary>
        public virtual SchemaTraverser tryGetField(int fieldIndex) 
        {
            // Indexes follow the builder's field order, so a value walked here can be rebuilt by
            // feeding the same fields back in order.
            switch (fieldIndex) {
            case 0:
                return outer.getEnt().traverser();

            case 1:
                // name is stored as a plain string, so it is wrapped in a string SimpleVal for the
                // traverser.
                return new SchemaTraverser(SimpleVal.createString(outer.getName()));

            case 2:
                if (outer.tryGetDeprecated_fields() == null) {
                    return null;
                }
                return outer.tryGetDeprecated_fields().traverser();

            case 3:
                // defFields is never null on a created instance, so this case always returns a
                // traverser.
                return outer.getDefFields().traverser();

            default:
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Only defFields can equal its default. Every other field reports false, so writers always
        /// emit those fields.
        /// </summary>
        public virtual bool isDefault(int fieldIndex) 
        {
            switch (fieldIndex) {
            case 3:
                bool b;
                // This branch covers a null default, in which case a null defFields would count as
                // the default. The equality branch below handles a non-null default.
                if (DEFAULT_DEFFIELDS_VALUE == null) {
                    if (outer.getDefFields() != null) {
                        b = false;
                    } else {
                        b = true;
                    }
                } else {
                    // Field 3 reports true only when defFields equals the default under
                    // DefaultFields.eq. A null defFields or any differing value reports false.
                    if (outer.getDefFields() == null || !DEFAULT_DEFFIELDS_VALUE.eq(outer.getDefFields()))
                    {
                        b = false;
                    } else {
                        b = true;
                    }
                }
                return b;
            }
            // Indexes 0 to 2, and any out-of-range index, fall through to false here rather than
            // throwing as tryGetField does.
            return false;
        }

        public StructTraverserImpl(UFEntityName arg0) 
        {
            this.outer = arg0;
            if (arg0 == null) 
            {
                vjs.lang.ObjectImpl.getClass(arg0);
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual Object MemberwiseClone() 
        {
            vjs.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override String ToString() 
        {
            return vjs.lang.ObjectImpl.jloToString(this);
        }
    }
}
}
