/*
 * Holds an immutable pair made of an RSEntityParams and an RSQueryValueParams, with the same
 * creation, equality, hashing, traverser and builder flow as ClipboardDataContext. The difference
 * is that vparams has a default value, RSQueryValueParams.EMPTY. The traverser reports field 1 as
 * default when it equals that value. The builder may skip field 1 with skipNextDefField, which
 * fills in the default instead of running a child builder. Field 0, params, is always required. A
 * full build runs nextFieldConstr for field 0, then either nextFieldConstr or skipNextDefField for
 * field 1, then done, then Constr.dispose.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using genrap.fileformat.types.document;
using genrap.fileformat.types.query;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.clipboard
{
    public class ClipboardDataContextOld : ImmObject
    {
        #region Fields and constructor
        public static readonly Schema SCHEMA = new Schema(typeof(ClipboardDataContextOld));
        public const string TYPE_NAME = "ClipboardDataContextOld";
        /// <summary>
        /// Seed for GetHashCode, and also the value stored in place of a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -1924452264;

        /// <summary>
        /// Zero means the hash has not been computed yet. It is filled once by GetHashCode, which
        /// works because the fields are readonly.
        /// </summary>
        private int hash;

        private readonly RSEntityParams @params;
        private readonly RSQueryValueParams vparams;

        /// <summary>
        /// Shared by isDefault, which compares against it, and by skipNextDefField, which assigns
        /// it.
        /// </summary>
        private static readonly RSQueryValueParams DEFAULT_VPARAMS_VALUE =  RSQueryValueParams.EMPTY;

        /// <summary>
        /// Private, so every instance passes through the null checks in create or a setter.
        /// </summary>
        private ClipboardDataContextOld(RSEntityParams @params, RSQueryValueParams vparams)
            : base()
        {
            this.hash = 0;
            this.@params = @params;
            this.vparams = vparams;
        }
        #endregion Fields and constructor

        #region Builders
        public static ClipboardDataContextOld create(RSEntityParams @params, RSQueryValueParams vparams)
        {
            // Both fields are required even though vparams has a default. A skipped vparams
            // arrives here as DEFAULT_VPARAMS_VALUE, not as null.
            SchemaException.ensure(@params != null);
            SchemaException.ensure(vparams != null);
            return new ClipboardDataContextOld(@params, vparams);
        }
        #endregion Builders

        #region Accessors
        public virtual RSEntityParams getParams()
        {
            return @params;
        }

        public virtual RSQueryValueParams getVparams()
        {
            return vparams;
        }

        /// <summary>
        /// Returns a new instance with only this field replaced. The receiver is unchanged, and the
        /// copy starts with hash 0.
        /// </summary>
        public virtual ClipboardDataContextOld setParams(RSEntityParams @params)
        {
            SchemaException.ensure(@params != null);
            return new ClipboardDataContextOld(@params, vparams);
        }

        public virtual ClipboardDataContextOld setVparams(RSQueryValueParams vparams)
        {
            SchemaException.ensure(vparams != null);
            return new ClipboardDataContextOld(@params, vparams);
        }
        #endregion Accessors

        #region Eq-Hash
        public override bool Equals(System.Object obj)
        {
            // A null or differently typed argument yields false.
            return (obj is ClipboardDataContextOld) && eq((ClipboardDataContextOld)obj);
        }

        public virtual bool eq(ClipboardDataContextOld obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqParams(this, obj) && 
                   eqVparams(this, obj);
        }

        private static bool eqParams(ClipboardDataContextOld o1, ClipboardDataContextOld o2)
        {
            #region Body
            RSEntityParams a = o1.getParams();
            RSEntityParams b = o2.getParams();
            // Null-tolerant comparison: two nulls are equal and one null is unequal; otherwise
            // RSEntityParams.eq decides.
            return (a != null) ? (b != null && a.eq(b)) : (b == null);
            #endregion Body
        }

        private static bool eqVparams(ClipboardDataContextOld o1, ClipboardDataContextOld o2)
        {
            #region Body
            RSQueryValueParams a = o1.getVparams();
            RSQueryValueParams b = o2.getVparams();
            return (a != null) ? (b != null && a.eq(b)) : (b == null);
            #endregion Body
        }

        public override System.String ToString()
        {
            StringBuffer str = new StringBuffer();
            str.append("{");
            // Produces text of the form {params=..., vparams=...}.
            str.append("params="); str.append(getParams()); str.append(", ");
            str.append("vparams="); str.append(getVparams());
            str.append("}");
            return str.ToString();
        }

        public override int GetHashCode()
        {
            // Lazy, computed once. Each field hash gets its own offset before XOR, and the
            // unchecked cast lets 0x97852A2C act as a negative int.
            if(hash == 0) {
                int a = TYPE_HASH;
                a ^= @params.GetHashCode() + unchecked((int)0x75B942D6);
                a ^= vparams.GetHashCode() + unchecked((int)0x97852A2C);
                // A zero XOR result is replaced by TYPE_HASH, so 0 keeps meaning "not yet
                // computed".
                hash = (a != 0) ? a : TYPE_HASH;
            }
            return hash;
        }
        #endregion Eq-Hash

        #region Traverser
        public virtual SchemaTraverser traverser()
        {
            // Fields are reached by index 0 or 1 through FieldTraverser.
            return new SchemaTraverser(new FieldTraverser(this));
        }

        public class FieldTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ClipboardDataContextOld context;

            public FieldTraverser(ClipboardDataContextOld context)
            {
                this.context = context;
            }

            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                // Descends into the stored value even when it equals the default. Indexes other
                // than 0 and 1 throw.
                switch(fieldIndex) {
                case 0:
                #region F: params
                {
                    return context.getParams().traverser();
                }
                #endregion F: params
                case 1:
                #region F: vparams
                {
                    return context.getVparams().traverser();
                }
                #endregion F: vparams
                default:
                #region F: UnexpectedFieldIndex
                {
                    throw SchemaException.err();
                }
                #endregion F: UnexpectedFieldIndex
                }
            }

            public virtual bool isDefault(int fieldIndex)
            {
                // Only field 1 can be default. Index 0 has no default and falls to the false
                // branch, as do unknown indexes.
                switch(fieldIndex) {
                case 1:
                #region F: vparams
                {
                    // If the default were null, "default" would mean vparams is null. Otherwise
                    // vparams must be non-null and equal to DEFAULT_VPARAMS_VALUE under eq.
                    return DEFAULT_VPARAMS_VALUE == null ? context.getVparams() == null : context.getVparams() != null && DEFAULT_VPARAMS_VALUE.eq(context.getVparams());
                }
                #endregion F: vparams
                default:
                #region F: UnexpectedFieldIndex
                {
                    return false;
                }
                #endregion F: UnexpectedFieldIndex
                }
            }
        }
        #endregion Traverser

        #region Constructor
        public static Constr constructor()
        {
            return new Constr();
        }

        /// <summary>
        /// Builder state shared with FieldConstr. Field 1 may be filled either through a child
        /// builder or by skipNextDefField, so vparamsConstrOrNull can still be null when that field
        /// is finished.
        /// </summary>
        public class Constr
        {
            public Constr() {
                next = 0;
                isDone = false;
                paramsConstrOrNull = null;
                vparamsConstrOrNull = null;
            }

            /// <summary>
            /// Index of the next field to start; next-1 is the field currently open.
            /// </summary>
            private int    next;
            private bool   isDone;

            private RSEntityParams.Constr   paramsConstrOrNull;
            private RSQueryValueParams.Constr   vparamsConstrOrNull;

            private RSEntityParams paramsVal;
            private RSQueryValueParams vparamsVal;

            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }

            public class FieldConstr : StructConstr
            {
                [EditorBrowsable(EditorBrowsableState.Never)] private Constr owner;

                public FieldConstr(Constr owner)
                {
                    this.owner = owner;
                }

                /// <summary>
                /// Finishes the field opened by the previous call. Case -1 (next is 0) means
                /// nothing has been opened yet. Field 0 must have a child builder, but field 1 may
                /// not.
                /// </summary>
                private void disposePrevious()
                {
                    switch(owner.next-1) {
                    case 0:
                    #region F: params
                    {
                        SchemaException.ensure(owner.paramsConstrOrNull != null);           
                        owner.paramsVal = owner.paramsConstrOrNull.dispose();
                        owner.paramsConstrOrNull = null;
                        break;
                    }
                    #endregion F: params
                    case 1:
                    #region F: vparams
                    {
                        // The builder is null when field 1 was filled by skipNextDefField. In that
                        // case vparamsVal already holds the default and is kept. Trace:
                        // nextFieldConstr (next 0 to 1), skipNextDefField (next 1 to 2, default
                        // set), done (case 1 finds no builder).
                        if (owner.vparamsConstrOrNull != null) {
                            owner.vparamsVal = owner.vparamsConstrOrNull.dispose();
                            owner.vparamsConstrOrNull = null;
                        }
                        break;
                    }
                    #endregion F: vparams
                    #region Body
                    case -1:
                    {
                        break;
                    }
                    #endregion Body
                    default:
                    #region F: UnexpectedFieldIndex
                    {
                        throw SchemaException.err();
                    }
                    #endregion F: UnexpectedFieldIndex
                    }
                }

                public virtual UntypedConstr nextFieldConstr()
                {
                    disposePrevious();
                    // Post-increment: switches on the current index, then advances. A call at next
                    // 2 throws after next becomes 3.
                    switch(owner.next++) {
                    case 0:
                    #region F: params
                    {
                        owner.paramsConstrOrNull = RSEntityParams.constructor();
                        return owner.paramsConstrOrNull.asUntyped();
                    }
                    #endregion F: params
                    case 1:
                    #region F: vparams
                    {
                        owner.vparamsConstrOrNull = RSQueryValueParams.constructor();
                        return owner.vparamsConstrOrNull.asUntyped();
                    }
                    #endregion F: vparams
                    default:
                    #region F: UnexpectedFieldIndex
                    {
                        throw SchemaException.err();
                    }
                    #endregion F: UnexpectedFieldIndex
                    }
                }

                /// <summary>
                /// Neither field is optional, so every branch throws after the previous field is
                /// finalized and next advances.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    disposePrevious();
                    switch(owner.next++) {
                    case 0:
                    #region F: params
                    {
                        throw SchemaException.err();    
                    }
                    #endregion F: params
                    case 1:
                    #region F: vparams
                    {
                        throw SchemaException.err();    
                    }
                    #endregion F: vparams
                    default:
                    #region F: UnexpectedFieldIndex
                    {
                        throw SchemaException.err();    
                    }
                    #endregion F: UnexpectedFieldIndex
                    }
                }

                /// <summary>
                /// Valid only when next is 1. At next 0, params has no default, so the call reaches
                /// the default branch and throws, leaving next at 1.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    disposePrevious();
                    switch(owner.next++) {
                    case 1:
                    #region F: vparams
                    {
                        // Assigns the default directly, with no child builder, which is why
                        // disposePrevious case 1 tolerates a null builder.
                        owner.vparamsVal = DEFAULT_VPARAMS_VALUE; 
                        break;
                    }
                    #endregion F: vparams
                    default:
                    #region F: UnexpectedFieldIndex
                    {
                       throw SchemaException.err();    
                    }
                    #endregion F: UnexpectedFieldIndex
                    }
                }

                public virtual void done()
                {
                    bool TRUE = true;
                    // isDone ^ true equals !isDone, so done succeeds only once.
                    SchemaException.ensure(owner.isDone ^ TRUE);
                    // Both fields must be accounted for, whether started or skipped, before the
                    // last one is finalized.
                    SchemaException.ensure(owner.next == 2);
                    disposePrevious();
                    owner.isDone = true;
                }
            }

            public virtual ClipboardDataContextOld dispose()
            {
                // Requires done. paramsVal comes from its child builder, and vparamsVal comes from
                // its builder or the default. create re-checks both for null.
                SchemaException.ensure(isDone);
                return ClipboardDataContextOld.create(paramsVal,vparamsVal);
            }
        }
        #endregion Constructor
    }
}
