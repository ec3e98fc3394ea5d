/*
 * Holds an immutable link of four fields: a required RelRef, a required forward flag, an optional
 * UserDefRel that may be null, and an iterate flag that defaults to false. Instances come from
 * create, from setters that return modified copies, or from Constr. Constr's StructConstr view
 * walks fields 0 to 3 in order, and lets field 2 be skipped as absent and field 3 be skipped to
 * its default. TypeUsageStructTraverser reads the fields back by the same indices and reports when
 * iterate holds its default. Equality is structural over all four fields, and the hash is cached
 * after first use.
 */
using System;
using genrap.fileformatold.types.query;

namespace genrap.fileformatold.types.query
{

using System;
using System.ComponentModel;

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class RelLink : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Builder that gathers the four field values. It is advanced only through the StructConstr
    /// from asUntyped, and dispose then hands the gathered values to create.
    /// </summary>
    public class Constr
    {

        /*
            These fields keep track of the constructor state:
            - 'next' is the index of the next field to be constructed,
              'next - 1' is the latest started field
            - 'isDone' becomes 'true' once 'done()' has been called
            - while a child constructor is pending, '*ConstrOrNull' is not 'null' and '*Val' is undefined;
              otherwise '*Val' keeps the value of the field
            */
        private int next;
        private bool isDone;
        private genrap.fileformatold.types.erschema.RelRef.Constr relRefConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr forwardConstrOrNull;
        private genrap.fileformatold.types.erschema.UserDefRel.Constr userDefRelConstrOrNull;
        private schema.runtime.accessors.constructors.SimpleConstr iterateConstrOrNull;
        private genrap.fileformatold.types.erschema.RelRef relRefVal;
        private bool forwardVal;
        private genrap.fileformatold.types.erschema.UserDefRel userDefRelVal;
        private bool iterateVal;

        /// <summary>
        /// Starts before field 0. The bool values stay false and userDefRelVal stays null until
        /// their fields are built or skipped.
        /// </summary>
        public Constr()
        {
            this.next = 0;
            this.isDone = false;
            this.relRefConstrOrNull = null;
            this.forwardConstrOrNull = null;
            this.userDefRelConstrOrNull = null;
            this.iterateConstrOrNull = null;
        }

        /// <summary>
        /// Each call gives a new view over this same builder, so all views share and advance one
        /// state.
        /// </summary>
        public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
        {
            return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrAnonymousClass(this));
        }

        /// <summary>
        /// Requires done(). userDefRelVal may be null when field 2 was skipped, and create accepts
        /// that; relRefVal is checked for null again there.
        /// </summary>
        public virtual RelLink dispose()
        {
            schema.runtime.err.SchemaException.ensure(isDone);
            return RelLink.create(relRefVal, forwardVal, userDefRelVal, iterateVal);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.InnerAttribute()]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
        public class StructConstrAnonymousClass : schema.runtime.accessors.constructors.StructConstr
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private RelLink.Constr _this;

            /// <summary>
            /// Stores the result of the child started last, at index next - 1. Fields 0 and 1 are
            /// required, so a missing child there throws. Fields 2 and 3 test for null instead,
            /// because the skip methods advance next without starting a child. After skipping field
            /// 2, the next call lands in case 2 with no child and simply moves on, keeping the null
            /// already stored.
            /// </summary>
            private void  disposePrevious()
            {
                switch (_this.next - 1)
                {

                    case -1:
                        break;

                    case 0:
                        schema.runtime.err.SchemaException.ensure(_this.relRefConstrOrNull != null);
                        _this.relRefVal = _this.relRefConstrOrNull.dispose();
                        _this.relRefConstrOrNull = null;
                        break;

                    case 1:
                        schema.runtime.err.SchemaException.ensure(_this.forwardConstrOrNull != null);
                        // The forward child is a simple value read back as a bool.
                        _this.forwardVal = _this.forwardConstrOrNull.dispose().asBool();
                        _this.forwardConstrOrNull = null;
                        break;

                    case 2:
                        /* completing the construction of an optional or default field constructor */
                        if (_this.userDefRelConstrOrNull != null)
                        {
                            _this.userDefRelVal = _this.userDefRelConstrOrNull.dispose();
                            _this.userDefRelConstrOrNull = null;
                        }
                        break;

                    case 3:
                        /* completing the construction of an optional or default field constructor */
                        if (_this.iterateConstrOrNull != null)
                        {
                            // A started iterate child overrides the default; a skipped field keeps
                            // the false set by skipNextDefField.
                            _this.iterateVal = _this.iterateConstrOrNull.dispose().asBool();
                            _this.iterateConstrOrNull = null;
                        }
                        break;

                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /**
            Starts the next field constructor. Each next child constructor can be
            started only after the previous one has been finished (by calling 'dispose()' on it).
            */
            public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
            {
                // Completes the previous child first, then starts the builder for index next and
                // advances next. Example: building all four fields takes four calls, with next
                // going from 0 to 4. A fifth call completes field 3, then finds no case for index
                // 4 and throws.
                disposePrevious();
                switch ((_this.next++))
                {

                    case 0:
                        _this.relRefConstrOrNull = genrap.fileformatold.types.erschema.RelRef.constructor();
                        return _this.relRefConstrOrNull.asUntyped();

                    case 1:
                        _this.forwardConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(_this.forwardConstrOrNull);

                    case 2:
                        _this.userDefRelConstrOrNull = genrap.fileformatold.types.erschema.UserDefRel.constructor();
                        return _this.userDefRelConstrOrNull.asUntyped();

                    case 3:
                        _this.iterateConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                        return new schema.runtime.accessors.constructors.UntypedConstr(_this.iterateConstrOrNull);
                }
                // Reached for any index past field 3.
                throw schema.runtime.err.SchemaException.err();
            }

            /**
            Sets the next field, which must be the optional one, to the empty value.
            Any other field throws exception.
            */
            public virtual void skipNextOptField()
            {
                // Only field 2 may be skipped as absent. The forward child is completed first,
                // next moves from 2 to 3, and userDefRelVal is set to null, which tryGetUserDefRel
                // later returns.
                disposePrevious();
                switch ((_this.next++))
                {

                    case 2:
                        _this.userDefRelVal = null;
                        break;

                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /**
            Sets the next field, which must be the one with a default value, to that default value.
            Any other field throws exception.
            */
            public virtual void skipNextDefField()
            {
                // Only field 3 may be skipped. The false stored here equals DEFAULT_ITERATE_VALUE
                // and is what isDefault later recognises.
                disposePrevious();
                switch ((_this.next++))
                {

                    case 3:
                        _this.iterateVal = false;
                        break;

                    default:
                        throw schema.runtime.err.SchemaException.err();
                }
            }

            /**
            Finishes the building; the constructed value is then returned
            by 'dispose()' of the owning constructor.
            Necessary checks are performed before.
            */
            public virtual void done()
            {

                /* checking all fields */
                schema.runtime.err.SchemaException.ensure(!_this.isDone);
                // Every field must have been started or skipped, so next must be exactly 4;
                // disposePrevious then completes field 3 if a child was started for it.
                schema.runtime.err.SchemaException.ensure(_this.next == 4);

                disposePrevious();
                // Set last, so dispose() only builds once every field has been stored.
                _this.isDone = true;
            }

            public StructConstrAnonymousClass(RelLink.Constr paramThis)
            {
                _this = paramThis;
                if (paramThis == null)
                    com.ms.vjsharp.lang.ObjectImpl.getClass(paramThis);
            }

            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual System.Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }

    public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RelLink));
    public const System.String TYPE_NAME = "RelLink";
    private const int TYPE_HASH = -1540456429;

    /*
        Hashcode cache.
    */
    private int hash;

    /// <summary>
    /// relRef is never null because create and setRelRef reject null; a null userDefRel means the
    /// optional field is absent.
    /// </summary>
    private readonly genrap.fileformatold.types.erschema.RelRef relRef;
    private readonly bool forward;
    private readonly genrap.fileformatold.types.erschema.UserDefRel userDefRel;
    private readonly bool iterate;
    /// <summary>
    /// Matches the false that skipNextDefField stores and that isDefault tests for.
    /// </summary>
    private const bool DEFAULT_ITERATE_VALUE = false;

    /*- private constructor -*/

    private RelLink(genrap.fileformatold.types.erschema.RelRef relRef, bool forward, genrap.fileformatold.types.erschema.UserDefRel userDefRel, bool iterate)
    {
        // A hash of 0 means not cached yet.
        this.hash = 0;
        this.relRef = relRef;
        this.forward = forward;
        this.userDefRel = userDefRel;
        this.iterate = iterate;
    }

    /*- public methods -*/

    public static RelLink create(genrap.fileformatold.types.erschema.RelRef relRef, bool forward, genrap.fileformatold.types.erschema.UserDefRel userDefRelOrNull, bool iterate)
    {
        // Only relRef is checked for null: the two bools cannot be null, and userDefRelOrNull may
        // legitimately be null.
        schema.runtime.err.SchemaException.ensure(relRef != null);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);

        return new RelLink(relRef, forward, userDefRelOrNull, iterate);
    }

    public virtual genrap.fileformatold.types.erschema.RelRef getRelRef()
    {
        return relRef;
    }

    public virtual bool getForward()
    {
        return forward;
    }

    public virtual genrap.fileformatold.types.erschema.UserDefRel tryGetUserDefRel()
    {
        return userDefRel;
    }

    public virtual bool getIterate()
    {
        return iterate;
    }

    /// <summary>
    /// Each setter returns a new RelLink with one field replaced and a fresh hash cache, leaving
    /// this instance unchanged; only setRelRef rejects null.
    /// </summary>
    public virtual RelLink setRelRef(genrap.fileformatold.types.erschema.RelRef relRef)
    {
        schema.runtime.err.SchemaException.ensure(relRef != null);
        return new RelLink(relRef, forward, userDefRel, iterate);
    }

    public virtual RelLink setForward(bool forward)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new RelLink(relRef, forward, userDefRel, iterate);
    }

    public virtual RelLink setUserDefRel(genrap.fileformatold.types.erschema.UserDefRel userDefRelOrNull)
    {
        // Passing null gives a copy in which the optional UserDefRel is absent.
        return new RelLink(relRef, forward, userDefRelOrNull, iterate);
    }

    public virtual RelLink setIterate(bool iterate)
    {
        schema.runtime.err.SchemaException.ensure(true);
        return new RelLink(relRef, forward, userDefRel, iterate);
    }

    /*- public System.Object methods -*/

    /* Equals() */
    public  override bool Equals(System.Object obj)
    {
        // A null or a non-RelLink object fails the is test before eq is reached.
        return obj is RelLink && this.eq((RelLink)obj);
    }

    /** Structural test for equality. */
    public virtual bool eq(RelLink obj)
    {
        if (obj == null)
            return false;
        if (this == obj)
            return true;

        // Fields are compared in order and the check stops at the first mismatch; the references
        // go through their eq and the flags through ==.
        return eqRelRef(this, obj) && eqForward(this, obj) && eqUserDefRel(this, obj) && eqIterate(this, obj);
    }

    private static bool eqRelRef(RelLink o1, RelLink o2)
    {
        genrap.fileformatold.types.erschema.RelRef m1 = o1.getRelRef();
        genrap.fileformatold.types.erschema.RelRef m2 = o2.getRelRef();
        return m1 == null ? m2 == null : m2 != null && m1.eq(m2);
    }

    private static bool eqForward(RelLink o1, RelLink o2)
    {
        bool mem1 = o1.getForward();
        bool mem2 = o2.getForward();
        return mem1 == mem2;
    }

    private static bool eqUserDefRel(RelLink o1, RelLink o2)
    {
        genrap.fileformatold.types.erschema.UserDefRel m1 = o1.tryGetUserDefRel();
        genrap.fileformatold.types.erschema.UserDefRel m2 = o2.tryGetUserDefRel();
        // An absent UserDefRel on both sides counts as equal; an absent one on only one side does
        // not.
        return m1 == null ? m2 == null : m2 != null && m1.eq(m2);
    }

    private static bool eqIterate(RelLink o1, RelLink o2)
    {
        bool mem1 = o1.getIterate();
        bool mem2 = o2.getIterate();
        return mem1 == mem2;
    }

    public  override System.String ToString()
    {
        // Builds text such as {relRef=..., forward=true, userDefRel=null, iterate=false}. An
        // absent UserDefRel prints as null, and nested values are rendered by their own ToString.
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("relRef=");
        buf.append((System.Object)getRelRef());
        buf.append(", ");
        buf.append("forward=");
        buf.append(getForward());
        buf.append(", ");
        buf.append("userDefRel=");
        buf.append((System.Object)tryGetUserDefRel());
        buf.append(", ");
        buf.append("iterate=");
        buf.append(getIterate());
        buf.append("}");
        return buf.ToString();
    }

    /* hashCode() */
    public  override int GetHashCode()
    {
        // Computed once and cached. Each field XORs one term into TYPE_HASH: the RelRef's hash
        // plus a constant, and one of two constants per flag so that true and false differ.
        if (this.hash == 0)
        {
            int h = TYPE_HASH;

            h ^= (this.relRef.GetHashCode() + 2035834506);

            h ^= (this.forward ? 1214149493 : -1214149494);

            // An absent UserDefRel still contributes its constant, so a link with no UserDefRel
            // hashes differently from one whose UserDefRel hash is not 0.
            h ^= (this.userDefRel != null ? this.userDefRel.GetHashCode() + -945998001 : -945998001);

            h ^= (this.iterate ? -287315670 : 287315669);

            // A result of 0 is swapped for TYPE_HASH, so the not-cached marker is never stored as
            // a real hash.
            this.hash = (h != 0) ? h : TYPE_HASH;
        }
        return this.hash;
    }

    public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
    {
        // Exposes the four fields by index through TypeUsageStructTraverser.
        return new schema.runtime.accessors.traversers.SchemaTraverser(new TypeUsageStructTraverser(this));
    }

    /* Creates a constructor for building an instance field by field */
    public static RelLink.Constr constructor()
    {
        // Returns a fresh builder at field 0; drive it through asUntyped.
        return new RelLink.Constr();
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.InnerAttribute()]
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
    public class TypeUsageStructTraverser : schema.runtime.accessors.traversers.StructTraverser
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        private RelLink _this;

        /// <summary>
        /// Indices follow the builder order. Field 2 returns null rather than throwing when the
        /// UserDefRel is absent, so callers see null for a missing optional field; indices outside
        /// 0 to 3 throw.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
        {
            switch (fieldIndex)
            {

                case 0:
                    return _this.getRelRef().traverser();

                case 1:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(_this.getForward()));

                case 2:
                    if (_this.tryGetUserDefRel() == null)
                        return null;
                    return _this.tryGetUserDefRel().traverser();

                case 3:
                    return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createBool(_this.getIterate()));
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Only field 3 has a default. It reports true when iterate is false, the value
        /// skipNextDefField stores; every other index, including an absent field 2, reports false.
        /// </summary>
        public virtual bool isDefault(int fieldIndex)
        {
            switch (fieldIndex)
            {

                case 3:
                    bool mem = _this.getIterate();

                    /* check whether the member is assigned its default value */
                    return mem == false;
            }
            return false;
        }

        /// <summary>
        /// Binds the traverser to the RelLink it reads; every field access goes through that
        /// instance's getters.
        /// </summary>
        public TypeUsageStructTraverser(RelLink paramThis)
        {
            _this = paramThis;
            if (paramThis == null)
                com.ms.vjsharp.lang.ObjectImpl.getClass(paramThis);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
}
