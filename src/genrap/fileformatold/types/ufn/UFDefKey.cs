/*
 * Holds an immutable pair of an entity name string and a PKColumns value, both required to be
 * non-null. Instances come from create or from the copy-returning set methods. Constr builds one
 * through its FieldConstr, opening field 0 (entName) and then field 1 (cols), and finalizing each
 * when the next one starts or in done. FieldTraverser exposes the same two fields by index, while
 * equality and the cached hash cover both fields.
 */
using System;
using System.ComponentModel;

namespace genrap.fileformatold.types.ufn
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class UFDefKey :schema.runtime.datatypes.ImmObject
{
    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(UFDefKey));
    public const string TYPE_NAME = "UFDefKey";
    /// <summary>
    /// Hash seed, and the fallback when mixing gives zero, which keeps zero free to mean "not
    /// computed".
    /// </summary>
    private const int TYPE_HASH = 1853910539;
    /// <summary>
    /// Cached hash, 0 until the first GetHashCode; new copies from the setters start at 0 again.
    /// </summary>
    private int hash;
    private readonly string entName;
    private readonly genrap.fileformatold.types.erschema.PKColumns cols;

    private UFDefKey(string entName, genrap.fileformatold.types.erschema.PKColumns cols)
    {
        hash = 0;
        this.entName = entName;
        this.cols = cols;
    }

    public static UFDefKey create(string entName, genrap.fileformatold.types.erschema.PKColumns cols)
    {
        // Both fields are required, so a null for either fails the ensure check before
        // construction.
        schema.runtime.err.SchemaException.ensure(null != entName);
        schema.runtime.err.SchemaException.ensure(null != cols);
        return new UFDefKey(entName, cols);
    }

    public virtual string getEntName()
    {
        return entName;
    }

    public virtual genrap.fileformatold.types.erschema.PKColumns getCols()
    {
        return cols;
    }

    public virtual UFDefKey setEntName(string entName)
    {
        schema.runtime.err.SchemaException.ensure(null != entName);
        // Returns a new key with only the name changed; the receiver is untouched.
        return new UFDefKey(entName, cols);
    }

    public virtual UFDefKey setCols(genrap.fileformatold.types.erschema.PKColumns cols)
    {
        schema.runtime.err.SchemaException.ensure(null != cols);
        return new UFDefKey(entName, cols);
    }

    public override bool Equals(object obj)
    {
        return (((obj is UFDefKey)) && eq((UFDefKey) obj));
    }

    public virtual bool eq(UFDefKey obj)
    {
        if (null == obj)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        // Compares the name first, then the columns through PKColumns.eq.
        return eqEntName(this, obj) && eqCols(this, obj);
    }

    private static bool eqEntName(UFDefKey o1, UFDefKey o2)
    {
        string val1 = o1.getEntName();
        string val2 = o2.getEntName();
        // Null-tolerant comparison: two nulls match, and otherwise ordinal string Equals decides.
        // create keeps both fields non-null, so the null branches only guard.
        return (((null == val1)) ? (null == val2) : ((null != val2) && val1.Equals(val2)));
    }

    private static bool eqCols(UFDefKey o1, UFDefKey o2)
    {
        genrap.fileformatold.types.erschema.PKColumns val1 = o1.getCols();
        genrap.fileformatold.types.erschema.PKColumns val2 = o2.getCols();
        return (((null == val1)) ? (null == val2) : ((null != val2) && val1.eq(val2)));
    }

    public override string ToString()
    {
        // Gives text like {entName=Orders, cols=...}, with cols rendered by its own ToString
        // through string concatenation.
        return (((((((("{" + "entName=") + getEntName()) + ", ") + "cols=") + getCols()) + "}")));
    }

    public override int GetHashCode()
    {
        // Example: h starts at TYPE_HASH, then XORs in the name hash plus one constant and the
        // cols hash plus another. A zero result is replaced by TYPE_HASH so the cache still works.
        if (0 == hash)
        {
            int h = TYPE_HASH;
            h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entName) + 298642118;
            h ^= cols.GetHashCode() + -606139325;
            hash = ((0 != h) ? h : TYPE_HASH);
        }
        return hash;
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
        // Lets schema-generic code read entName at index 0 and cols at index 1.
        return (new schema.runtime.accessors.traversers.SchemaTraverser(new FieldTraverser(this)));
    }

    [com.ms.vjsharp.cor.JavaFlags(25)]
    public static UFDefKey.Constr constructor()
    {
        return new UFDefKey.Constr();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        // Shallow copy through base.MemberwiseClone, cached hash included.
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(41)]
    public class Constr
    {
        /// <summary>
        /// Counts the fields started, from 0 to 2. isDone is set by done and checked by dispose.
        /// </summary>
        private int next;
        private bool isDone;
        /// <summary>
        /// Open nested constructor for the current field, cleared once disposePrevious takes its
        /// value.
        /// </summary>
        private schema.runtime.accessors.constructors.SimpleConstr entNameConstrOrNull;
        private genrap.fileformatold.types.erschema.PKColumns.Constr colsConstrOrNull;
        /// <summary>
        /// Finished values that dispose hands to create.
        /// </summary>
        private string entNameVal;
        private genrap.fileformatold.types.erschema.PKColumns colsVal;

        [com.ms.vjsharp.cor.JavaFlags(2)]
        public Constr()
        {
            next = 0;
            isDone = false;
            entNameConstrOrNull = null;
            colsConstrOrNull = null;
        }

        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
        {
            // Returns a new FieldConstr over this builder's shared state.
            return (new schema.runtime.accessors.constructors.UntypedConstr(new FieldConstr(this)));
        }

        public virtual UFDefKey dispose()
        {
            // Requires FieldConstr.done to have run first; create then rejects a null for either
            // field.
            schema.runtime.err.SchemaException.ensure(isDone);
            return UFDefKey.create(entNameVal, colsVal);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute]
        public class FieldConstr : schema.runtime.accessors.constructors.StructConstr
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private UFDefKey.Constr fci;

            private void disposePrevious()
            {
                // Finalizes field next-1: index 0 turns the SimpleConstr output into entNameVal,
                // and index 1 disposes the PKColumns builder into colsVal.
                switch (fci.next - 1)
                {
                    case -1:
                        break;
                    case 0:
                        // Both fields are required, so their constructors must exist by the time
                        // they are finalized.
                        schema.runtime.err.SchemaException.ensure(null != fci.entNameConstrOrNull);
                        fci.entNameVal = fci.entNameConstrOrNull.dispose().asString();
                        fci.entNameConstrOrNull = null;
                        break;
                    case 1:
                        schema.runtime.err.SchemaException.ensure(null != fci.colsConstrOrNull);
                        fci.colsVal = fci.colsConstrOrNull.dispose();
                        fci.colsConstrOrNull = null;
                        break;
                    default:
                        // Reached when next has gone past 2.
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
            {
                // Finishes the open field, then opens field next and increments it. The first call
                // gives the name's SimpleConstr, the second the PKColumns builder, and a third
                // fails.
                disposePrevious();
                switch (fci.next++)
                {
                    case 0:
                        return (new schema.runtime.accessors.constructors.UntypedConstr(fci.entNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create()));
                    case 1:
                        return (fci.colsConstrOrNull = genrap.fileformatold.types.erschema.PKColumns.constructor()).asUntyped();
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            public virtual void skipNextOptField()
            {
                // No field of this key is optional, so after finalizing the open field every call
                // ends in the schema error.
                disposePrevious();
                switch (fci.next++)
                {
                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            public virtual void skipNextDefField()
            {
                // No field has a default, so skipping one is never allowed.
                throw schema.runtime.err.SchemaException.err();
            }

            public virtual void done()
            {
                schema.runtime.err.SchemaException.ensure(!fci.isDone);
                // Valid once, after both fields were opened; it finalizes cols and marks the
                // builder done.
                schema.runtime.err.SchemaException.ensure(fci.next == 2);
                disposePrevious();
                fci.isDone = true;
            }

            public FieldConstr(UFDefKey.Constr a)
            {
                fci = a;
                if (a == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                }
            }

            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }

    [com.ms.vjsharp.cor.JavaFlags(32)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    [com.ms.vjsharp.cor.InnerAttribute]
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(32770)]
        private UFDefKey fcj;

        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
        {
            // Index 0 wraps the name as a simple string value, and index 1 uses the columns' own
            // traverser; other indexes fail.
            switch (fieldIndex)
            {
                case 0:
                    return (new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(fcj.getEntName())));
                case 1:
                    return fcj.getCols().traverser();
                default:
                    throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool isDefault(int fieldIndex)
        {
            // No field of this key has a default, so every index reports false.
            return false;
        }

        public FieldTraverser(UFDefKey a)
        {
            fcj = a;
            if (a == null)
            {
                com.ms.vjsharp.lang.ObjectImpl.getClass(a);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }

}
}
