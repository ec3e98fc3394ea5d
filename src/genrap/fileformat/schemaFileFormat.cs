/*
 * Defines immutable schema records for a report file format: GenrapUfn wraps one UFSchemaCompact
 * value, and ReportRepositoryFile pairs a ReportRepository with a UFSchemaCompact. Each record can
 * be built directly through create, which checks every field with SchemaException.ensure. It can
 * also be built field by field through its Constr builder, whose FieldConstructor hands out a
 * nested builder for each field in declaration order and collects each finished value when the
 * next field is requested or done is called. Reading goes the other way: traverser wraps a
 * FieldTraverser that returns the traverser of the field at a given index. Setters return new
 * instances, and equality and a lazily cached hash compare field values.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap
{
    namespace fileformat
    {
        /// <summary>
        /// Immutable record with one required field, ufn, which is field index 0 in both the
        /// builder and the traverser.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
        public class GenrapUfn : schema.runtime.datatypes.ImmObject
        {
            /// <summary>
            /// Schema descriptor built from this type, shared by every instance.
            /// </summary>
            public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(GenrapUfn));
            public const string TYPE_NAME = "GenrapUfn";
            /// <summary>
            /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as
            /// zero.
            /// </summary>
            private const int TYPE_HASH = -1647147188;
            /// <summary>
            /// Cached hash, where 0 means not yet computed; it is filled on the first GetHashCode
            /// call.
            /// </summary>
            private int hash;
            private readonly genrap.fileformat.types.ufn.UFSchemaCompact ufn;

            /// <summary>
            /// Performs no null check; every caller in this class checks ufn before getting here.
            /// </summary>
            private GenrapUfn(genrap.fileformat.types.ufn.UFSchemaCompact ufn)
            {
                this.hash = 0;
                this.ufn = ufn;
            }

            /// <summary>
            /// Entry point for direct construction; a null ufn fails SchemaException.ensure instead
            /// of producing an instance.
            /// </summary>
            public static GenrapUfn create(genrap.fileformat.types.ufn.UFSchemaCompact ufn)
            {
                schema.runtime.err.SchemaException.ensure(ufn != null);
                return new GenrapUfn(ufn);
            }

            public virtual genrap.fileformat.types.ufn.UFSchemaCompact getUfn()
            {
                return this.ufn;
            }

            /// <summary>
            /// Leaves this instance unchanged and returns a fresh GenrapUfn whose hash is not yet
            /// cached.
            /// </summary>
            public virtual GenrapUfn setUfn(genrap.fileformat.types.ufn.UFSchemaCompact ufn)
            {
                schema.runtime.err.SchemaException.ensure(ufn != null);
                return new GenrapUfn(ufn);
            }

            /// <summary>
            /// Only GenrapUfn instances, subclasses included, reach eq; null and other types give
            /// false because the is test fails.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is GenrapUfn && this.eq((GenrapUfn) obj) ? true : false;
            }

            /// <summary>
            /// Reference identity short-circuits before the field values are compared.
            /// </summary>
            public virtual bool eq(GenrapUfn obj)
            {
                if (obj == null)
                {
                    return false;
                }
                else if (((object) this) == ((object) obj))
                {
                    return true;
                }
                else
                {
                    return eqUfn(this, obj);
                }
            }

            /// <summary>
            /// Null-tolerant comparison: two null values count as equal, a single null does not,
            /// and otherwise UFSchemaCompact.eq decides.
            /// </summary>
            private static bool eqUfn(GenrapUfn o1, GenrapUfn o2)
            {
                genrap.fileformat.types.ufn.UFSchemaCompact v1 = o1.getUfn();
                genrap.fileformat.types.ufn.UFSchemaCompact v2 = o2.getUfn();
                return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

            /// <summary>
            /// Produces text of the form {ufn=X}, where X is the field's own string form.
            /// </summary>
            public override string ToString()
            {
                java.lang.StringBuffer sb = new java.lang.StringBuffer();
                sb.append("{");
                sb.append("ufn=");
                sb.append((object) this.getUfn());
                sb.append("}");
                return sb.ToString();
            }

            /// <summary>
            /// Computed once and then cached. The field's hash plus a fixed constant is XORed into
            /// TYPE_HASH, and the addition wraps on overflow under C#'s default unchecked
            /// arithmetic. If the result is exactly 0, TYPE_HASH is stored instead, so the cached
            /// value is never 0 and the zero test below keeps meaning "not computed".
            /// </summary>
            public override int GetHashCode()
            {
                if (this.hash == 0)
                {
                    int h = TYPE_HASH;
                    h = h ^ (this.ufn.GetHashCode() + 1227390125);
                    this.hash = h != 0 ? h : TYPE_HASH;
                }

                return this.hash;
            }

            /// <summary>
            /// Exposes the record to generic schema walkers; the FieldTraverser reads fields from
            /// this instance on demand.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
            {
                return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser) new GenrapUfn.FieldTraverser(this));
            }

            /// <summary>
            /// Each call returns a new, empty builder; done can succeed only once per builder.
            /// </summary>
            [JavaFlags(25)]
            public static GenrapUfn.Constr constructor()
            {
                return new GenrapUfn.Constr();
            }

            /// <summary>
            /// Calls ObjectImpl.clone and discards its result, then returns base.MemberwiseClone, a
            /// shallow copy that shares ufn and carries over the cached hash.
            /// </summary>
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                return base.MemberwiseClone();
            }

            /// <summary>
            /// Field-by-field builder driven through FieldConstructor. next counts the fields
            /// requested so far, ufnConstrOrNull holds the nested builder in progress, and ufnVal
            /// receives that builder's result once it is disposed.
            /// </summary>
            [JavaFlags(41)]
            public class Constr
            {
                /// <summary>
                /// Index of the next field to hand out; it is 1 once the single field has been
                /// requested, and done requires exactly that.
                /// </summary>
                private int next;
                private bool isDone;
                private genrap.fileformat.types.ufn.UFSchemaCompact.Constr ufnConstrOrNull;
                private genrap.fileformat.types.ufn.UFSchemaCompact ufnVal;

                [JavaFlags(2)]
                public Constr()
                {
                    this.next = 0;
                    this.isDone = false;
                    this.ufnConstrOrNull = null;
                }

                public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
                {
                    // Each call wraps a new FieldConstructor, but all of them share this builder's
                    // state.
                    return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr) new GenrapUfn.Constr.FieldConstructor(this));
                }

                /// <summary>
                /// Valid only after done has set isDone; the collected ufnVal then goes through
                /// create, so a null value still fails its check.
                /// </summary>
                public virtual GenrapUfn dispose()
                {
                    schema.runtime.err.SchemaException.ensure(this.isDone);
                    return GenrapUfn.create(this.ufnVal);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
                }

                /// <summary>
                /// Struct-constructor view over the owning Constr. It keeps no state of its own, so
                /// wrappers from repeated asUntyped calls all advance the same counter.
                /// </summary>
                [InnerAttribute]
                [JavaFlags(32)]
                [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
                public class FieldConstructor : schema.runtime.accessors.constructors.StructConstr
                {
                    [JavaFlags(32770)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    private GenrapUfn.Constr owner;

                    /// <summary>
                    /// Finishes the previously requested field, then post-increments next and
                    /// switches on its old value. Trace: on the first call next is 0, so there is
                    /// nothing to dispose; next becomes 1 and a fresh UFSchemaCompact builder is
                    /// returned. A second call disposes that builder into ufnVal, sets next to 2
                    /// and throws, because there is no field 1.
                    /// </summary>
                    public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                    {
                        GenrapUfn.Constr.FieldConstructor me = this;
                        me.disposePrevious();
                        int current;
                        this.owner.next = (current = this.owner.next) + 1;
                        switch (current)
                        {
                            case 0 :
                            {
                                this.owner.ufnConstrOrNull = genrap.fileformat.types.ufn.UFSchemaCompact.constructor();
                                return this.owner.ufnConstrOrNull.asUntyped();
                            }

                            default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                        }
                    }

                    /// <summary>
                    /// This record has no optional field, so skipping ends by throwing; the
                    /// previous field is still disposed and next still advanced before the throw.
                    /// </summary>
                    public virtual void skipNextOptField()
                    {
                        GenrapUfn.Constr.FieldConstructor me = this;
                        me.disposePrevious();
                        this.owner.next = this.owner.next + 1;
                        throw schema.runtime.err.SchemaException.err();
                    }

                    /// <summary>
                    /// No field has a default value, so this throws without touching the builder
                    /// state.
                    /// </summary>
                    public virtual void skipNextDefField()
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }

                    /// <summary>
                    /// Requires that done has not run before (XOR with true negates isDone) and
                    /// that exactly one field was requested (next == 1). It then disposes the last
                    /// nested builder into ufnVal and marks the owner done, so dispose can build
                    /// the record.
                    /// </summary>
                    public virtual void done()
                    {
                        bool flip = true;
                        GenrapUfn.Constr.FieldConstructor me = this;
                        schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ flip);
                        schema.runtime.err.SchemaException.ensure(this.owner.next == 1);
                        me.disposePrevious();
                        this.owner.isDone = true;
                    }

                    /// <summary>
                    /// The owner is stored before the null test; a null owner is then passed to
                    /// ObjectImpl.getClass, whose result is discarded.
                    /// </summary>
                    public FieldConstructor(GenrapUfn.Constr owner)
                    {
                        this.owner = owner;
                        if (owner == null)
                        {
                            com.ms.vjsharp.lang.ObjectImpl.getClass((object) owner);
                        }
                    }

                    /// <summary>
                    /// Converts the builder for field next - 1 into its value. A previous index of
                    /// -1 means no field has been requested yet; 0 means the ufn builder must
                    /// exist, and it is disposed into ufnVal and cleared. Clearing it makes a
                    /// second dispose of the same field fail the non-null check, and any larger
                    /// index throws.
                    /// </summary>
                    private void disposePrevious()
                    {
                        int previous = this.owner.next - 1;
                        switch (previous)
                        {
                            case -1 :
                            {
                                break;
                            }

                            case 0 :
                            {
                                schema.runtime.err.SchemaException.ensure(this.owner.ufnConstrOrNull != null);
                                this.owner.ufnVal = this.owner.ufnConstrOrNull.dispose();
                                this.owner.ufnConstrOrNull = null;
                                break;
                            }

                            default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                        }
                    }

                    [JavaFlags(4227077)]
                    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    public virtual object MemberwiseClone()
                    {
                        com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                        return base.MemberwiseClone();
                    }

                    [JavaFlags(4227073)]
                    public override string ToString()
                    {
                        return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
                    }
                }
            }

            /// <summary>
            /// Read-side counterpart of FieldConstructor with the same numbering: index 0 is ufn,
            /// and any other index throws.
            /// </summary>
            [InnerAttribute]
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
            public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private GenrapUfn owner;

                public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
                {
                    switch (fieldIndex)
                    {
                        case 0 :
                        {
                            return this.owner.getUfn().traverser();
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// No field has a default, so every index, including one that tryGetField would
                /// reject, reports false.
                /// </summary>
                public virtual bool isDefault(int fieldIndex)
                {
                    return false;
                }

                public FieldTraverser(GenrapUfn owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass((object) owner);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
                }
            }
        }

        /// <summary>
        /// Carries only a SCHEMA descriptor built from its own type; it has no instance fields, and
        /// its only members besides the constructor are the clone and string helpers.
        /// </summary>
        public class MetaSchemaFileFormat
        {
            public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(MetaSchemaFileFormat));

            public MetaSchemaFileFormat()
            {
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
            }
        }

        /// <summary>
        /// Immutable record with two required fields, rep at index 0 and ufn at index 1. It follows
        /// the same create, setter, eq, hash, builder and traverser pattern as GenrapUfn.
        /// </summary>
        [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
        public class ReportRepositoryFile : schema.runtime.datatypes.ImmObject
        {
            public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ReportRepositoryFile));
            public const string TYPE_NAME = "ReportRepositoryFile";
            /// <summary>
            /// Seed for GetHashCode and fallback when the mixed hash is zero, as in GenrapUfn but
            /// with a value of its own.
            /// </summary>
            private const int TYPE_HASH = 835107418;
            private int hash;
            private readonly genrap.fileformat.types.repository.ReportRepository rep;
            private readonly genrap.fileformat.types.ufn.UFSchemaCompact ufn;

            /// <summary>
            /// Performs no null check; create and both setters check their new argument before
            /// calling it.
            /// </summary>
            private ReportRepositoryFile(genrap.fileformat.types.repository.ReportRepository rep, genrap.fileformat.types.ufn.UFSchemaCompact ufn)
            {
                this.hash = 0;
                this.rep = rep;
                this.ufn = ufn;
            }

            /// <summary>
            /// Both fields are checked before construction; rep is checked first, so when both are
            /// null it is the rep check that fails.
            /// </summary>
            public static ReportRepositoryFile create(genrap.fileformat.types.repository.ReportRepository rep, genrap.fileformat.types.ufn.UFSchemaCompact ufn)
            {
                schema.runtime.err.SchemaException.ensure(rep != null);
                schema.runtime.err.SchemaException.ensure(ufn != null);
                return new ReportRepositoryFile(rep, ufn);
            }

            public virtual genrap.fileformat.types.repository.ReportRepository getRep()
            {
                return this.rep;
            }

            public virtual genrap.fileformat.types.ufn.UFSchemaCompact getUfn()
            {
                return this.ufn;
            }

            /// <summary>
            /// Replaces rep in a new instance and keeps the current ufn. Only the new value needs
            /// checking, because this.ufn passed a check when this instance was made.
            /// </summary>
            public virtual ReportRepositoryFile setRep(genrap.fileformat.types.repository.ReportRepository rep)
            {
                schema.runtime.err.SchemaException.ensure(rep != null);
                return new ReportRepositoryFile(rep, this.ufn);
            }

            public virtual ReportRepositoryFile setUfn(genrap.fileformat.types.ufn.UFSchemaCompact ufn)
            {
                schema.runtime.err.SchemaException.ensure(ufn != null);
                return new ReportRepositoryFile(this.rep, ufn);
            }

            /// <summary>
            /// Null and objects of other types fail the is test and give false without calling eq.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is ReportRepositoryFile && this.eq((ReportRepositoryFile) obj) ? true : false;
            }

            public virtual bool eq(ReportRepositoryFile obj)
            {
                if (obj == null)
                {
                    return false;
                }
                else if (((object) this) == ((object) obj))
                {
                    return true;
                }
                else
                {
                    // rep is compared before ufn, and the && stops at the first mismatch.
                    return eqRep(this, obj) && eqUfn(this, obj) ? true : false;
                }
            }

            /// <summary>
            /// Two null values count as equal, one null does not, and otherwise ReportRepository.eq
            /// decides.
            /// </summary>
            private static bool eqRep(ReportRepositoryFile o1, ReportRepositoryFile o2)
            {
                genrap.fileformat.types.repository.ReportRepository v1 = o1.getRep();
                genrap.fileformat.types.repository.ReportRepository v2 = o2.getRep();
                return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

            private static bool eqUfn(ReportRepositoryFile o1, ReportRepositoryFile o2)
            {
                genrap.fileformat.types.ufn.UFSchemaCompact v1 = o1.getUfn();
                genrap.fileformat.types.ufn.UFSchemaCompact v2 = o2.getUfn();
                return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
            }

            /// <summary>
            /// Produces text of the form {rep=R, ufn=U}.
            /// </summary>
            public override string ToString()
            {
                java.lang.StringBuffer sb = new java.lang.StringBuffer();
                sb.append("{");
                sb.append("rep=");
                sb.append((object) this.getRep());
                sb.append(", ");
                sb.append("ufn=");
                sb.append((object) this.getUfn());
                sb.append("}");
                return sb.ToString();
            }

            /// <summary>
            /// Same lazy scheme as GenrapUfn with two mixing steps: each field's hash plus its own
            /// constant is XORed into the running value, rep first. A result of 0 is replaced by
            /// TYPE_HASH so the cache test stays valid.
            /// </summary>
            public override int GetHashCode()
            {
                if (this.hash == 0)
                {
                    int h = TYPE_HASH;
                    h = (h ^ (this.rep.GetHashCode() + 1227387213));
                    h = (h ^ (this.ufn.GetHashCode() + 1227390125));
                    this.hash = h != 0 ? h : TYPE_HASH;
                }

                return this.hash;
            }

            /// <summary>
            /// Wraps a FieldTraverser over this instance for generic schema walkers.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
            {
                return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.StructTraverser) new ReportRepositoryFile.FieldTraverser(this));
            }

            [JavaFlags(25)]
            public static ReportRepositoryFile.Constr constructor()
            {
                return new ReportRepositoryFile.Constr();
            }

            /// <summary>
            /// Shallow copy that shares rep and ufn and carries over the cached hash; the result of
            /// ObjectImpl.clone is discarded.
            /// </summary>
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                return base.MemberwiseClone();
            }

            /// <summary>
            /// Two-field builder. repConstrOrNull and ufnConstrOrNull hold nested builders in
            /// progress, and repVal and ufnVal hold finished values. At most one nested builder is
            /// live at a time, because requesting a field first disposes the previous one.
            /// </summary>
            [JavaFlags(41)]
            public class Constr
            {
                private int next;
                private bool isDone;
                private genrap.fileformat.types.repository.ReportRepository.Constr repConstrOrNull;
                private genrap.fileformat.types.ufn.UFSchemaCompact.Constr ufnConstrOrNull;
                private genrap.fileformat.types.repository.ReportRepository repVal;
                private genrap.fileformat.types.ufn.UFSchemaCompact ufnVal;

                [JavaFlags(2)]
                public Constr()
                {
                    this.next = 0;
                    this.isDone = false;
                    this.repConstrOrNull = null;
                    this.ufnConstrOrNull = null;
                }

                public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
                {
                    return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.StructConstr) new ReportRepositoryFile.Constr.FieldConstructor(this));
                }

                /// <summary>
                /// Valid only after done; both collected values still pass through create's null
                /// checks.
                /// </summary>
                public virtual ReportRepositoryFile dispose()
                {
                    schema.runtime.err.SchemaException.ensure(this.isDone);
                    return ReportRepositoryFile.create(this.repVal, this.ufnVal);
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
                }

                /// <summary>
                /// Shares all state with the owning Constr, so every wrapper from asUntyped
                /// advances the same counter.
                /// </summary>
                [InnerAttribute]
                [JavaFlags(32)]
                [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
                public class FieldConstructor : schema.runtime.accessors.constructors.StructConstr
                {
                    [JavaFlags(32770)]
                    [EditorBrowsable(EditorBrowsableState.Never)]
                    private ReportRepositoryFile.Constr owner;

                    /// <summary>
                    /// Trace: the first call (next 0) returns a ReportRepository builder and leaves
                    /// next at 1. The second disposes it into repVal, returns a UFSchemaCompact
                    /// builder and leaves next at 2. A third call disposes the ufn builder and then
                    /// throws, because index 2 does not exist.
                    /// </summary>
                    public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                    {
                        ReportRepositoryFile.Constr.FieldConstructor me = this;
                        me.disposePrevious();
                        int current;
                        this.owner.next = (current = this.owner.next) + 1;
                        switch (current)
                        {
                            case 0 :
                            {
                                this.owner.repConstrOrNull = genrap.fileformat.types.repository.ReportRepository.constructor();
                                return this.owner.repConstrOrNull.asUntyped();
                            }

                            case 1 :
                            {
                                this.owner.ufnConstrOrNull = genrap.fileformat.types.ufn.UFSchemaCompact.constructor();
                                return this.owner.ufnConstrOrNull.asUntyped();
                            }

                            default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                        }
                    }

                    /// <summary>
                    /// No field is optional, so this disposes the previous field, advances next and
                    /// then throws.
                    /// </summary>
                    public virtual void skipNextOptField()
                    {
                        ReportRepositoryFile.Constr.FieldConstructor me = this;
                        me.disposePrevious();
                        this.owner.next = this.owner.next + 1;
                        throw schema.runtime.err.SchemaException.err();
                    }

                    /// <summary>
                    /// No field has a default, so this throws without changing any state.
                    /// </summary>
                    public virtual void skipNextDefField()
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }

                    /// <summary>
                    /// Valid once, and only after both fields have been requested (next == 2). It
                    /// disposes the ufn builder into ufnVal; rep was already disposed when ufn was
                    /// requested. It then sets isDone so dispose may run.
                    /// </summary>
                    public virtual void done()
                    {
                        bool flip = true;
                        ReportRepositoryFile.Constr.FieldConstructor me = this;
                        schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ flip);
                        schema.runtime.err.SchemaException.ensure(this.owner.next == 2);
                        me.disposePrevious();
                        this.owner.isDone = true;
                    }

                    /// <summary>
                    /// The owner is stored first; a null owner is then passed to
                    /// ObjectImpl.getClass, whose result is discarded.
                    /// </summary>
                    public FieldConstructor(ReportRepositoryFile.Constr owner)
                    {
                        this.owner = owner;
                        if (owner == null)
                        {
                            com.ms.vjsharp.lang.ObjectImpl.getClass((object) owner);
                        }
                    }

                    /// <summary>
                    /// Maps next - 1 to the builder to finish: -1 does nothing, 0 moves rep into
                    /// repVal, and 1 moves ufn into ufnVal. Each branch clears its builder, so
                    /// disposing the same field again fails the non-null check, and larger indices
                    /// throw.
                    /// </summary>
                    private void disposePrevious()
                    {
                        int previous = this.owner.next - 1;
                        switch (previous)
                        {
                            case -1 :
                            {
                                break;
                            }

                            case 0 :
                            {
                                schema.runtime.err.SchemaException.ensure(this.owner.repConstrOrNull != null);
                                this.owner.repVal = this.owner.repConstrOrNull.dispose();
                                this.owner.repConstrOrNull = null;
                                break;
                            }

                            case 1 :
                            {
                                schema.runtime.err.SchemaException.ensure(this.owner.ufnConstrOrNull != null);
                                this.owner.ufnVal = this.owner.ufnConstrOrNull.dispose();
                                this.owner.ufnConstrOrNull = null;
                                break;
                            }

                            default:
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                        }
                    }

                    [JavaFlags(4227077)]
                    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                    public virtual object MemberwiseClone()
                    {
                        com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                        return base.MemberwiseClone();
                    }

                    [JavaFlags(4227073)]
                    public override string ToString()
                    {
                        return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
                    }
                }
            }

            /// <summary>
            /// Read-side counterpart of the builder, using the same field numbering.
            /// </summary>
            [InnerAttribute]
            [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
            [JavaFlags(32)]
            public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private ReportRepositoryFile owner;

                /// <summary>
                /// Index 0 yields rep's traverser and 1 yields ufn's, matching the order in which
                /// FieldConstructor hands out fields; any other index throws.
                /// </summary>
                public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
                {
                    switch (fieldIndex)
                    {
                        case 0 :
                        {
                            return this.owner.getRep().traverser();
                        }

                        case 1 :
                        {
                            return this.owner.getUfn().traverser();
                        }

                        default:
                        {
                            throw schema.runtime.err.SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// No field has a default, so every index reports false.
                /// </summary>
                public virtual bool isDefault(int fieldIndex)
                {
                    return false;
                }

                /// <summary>
                /// The owner is stored before the null test; a null owner then goes to
                /// ObjectImpl.getClass, whose result is discarded.
                /// </summary>
                public FieldTraverser(ReportRepositoryFile owner)
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass((object) owner);
                    }
                }

                [JavaFlags(4227077)]
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone()
                {
                    com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
                    return base.MemberwiseClone();
                }

                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString((object) this);
                }
            }
        }
    }
}
