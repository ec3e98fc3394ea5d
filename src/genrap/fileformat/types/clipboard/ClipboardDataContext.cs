/*
 * Holds an immutable pair made of an EntityTails and a ValueTails, and exposes it to the schema
 * runtime in two ways: a traverser for reading and a field-by-field builder for construction.
 * Instances come from create or from the setters, which return copies. Equality compares both
 * fields with their own eq, and the hash is computed once and then cached. Reading goes through
 * traverser to FieldTraverser.tryGetField with field index 0 (params) or 1 (vparams). Building
 * goes constructor, then asUntyped, then FieldConstr: nextFieldConstr for field 0, nextFieldConstr
 * for field 1, then done, and only after that does Constr.dispose yield the instance.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;

namespace genrap.fileformat.types.clipboard
{
    public class ClipboardDataContext : ImmObject
    {
        #region Fields and constructor
        public static readonly Schema SCHEMA = new Schema(typeof(ClipboardDataContext));
        public const string TYPE_NAME = "ClipboardDataContext";
        /// <summary>
        /// Seed for GetHashCode, and also the value stored in place of a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -1376022705;

        /// <summary>
        /// Zero means the hash has not been computed yet. GetHashCode fills it on first use, and it
        /// is never reset, which works because both fields are readonly.
        /// </summary>
        private int hash;

        private readonly EntityTails @params;
        private readonly ValueTails vparams;

        /// <summary>
        /// Private, so every instance is built through create or a setter, which apply the null
        /// checks first.
        /// </summary>
        private ClipboardDataContext(EntityTails @params, ValueTails vparams)
            : base()
        {
            this.hash = 0;
            this.@params = @params;
            this.vparams = vparams;
        }
        #endregion Fields and constructor

        #region Builders
        public static ClipboardDataContext create(EntityTails @params, ValueTails vparams)
        {
            // Both fields are required; GetHashCode and FieldTraverser dereference them without
            // their own null tests.
            SchemaException.ensure(@params != null);
            SchemaException.ensure(vparams != null);
            return new ClipboardDataContext(@params, vparams);
        }
        #endregion Builders

        #region Accessors
        public virtual EntityTails getParams()
        {
            return @params;
        }

        public virtual ValueTails getVparams()
        {
            return vparams;
        }

        /// <summary>
        /// Does not mutate: returns a new instance with only this field replaced. The new instance
        /// starts with hash 0.
        /// </summary>
        public virtual ClipboardDataContext setParams(EntityTails @params)
        {
            SchemaException.ensure(@params != null);
            return new ClipboardDataContext(@params, vparams);
        }

        public virtual ClipboardDataContext setVparams(ValueTails vparams)
        {
            SchemaException.ensure(vparams != null);
            return new ClipboardDataContext(@params, vparams);
        }
        #endregion Accessors

        #region Eq-Hash
        public override bool Equals(System.Object obj)
        {
            // An argument of another type, or null, yields false without reaching eq.
            return (obj is ClipboardDataContext) && eq((ClipboardDataContext)obj);
        }

        public virtual bool eq(ClipboardDataContext obj)
        {
            if (obj == null) return false;
            // Same reference short-cuts to true before comparing fields.
            if (this == obj) return true;
            return eqParams(this, obj) && 
                   eqVparams(this, obj);
        }

        private static bool eqParams(ClipboardDataContext o1, ClipboardDataContext o2)
        {
            #region Body
            EntityTails a = o1.getParams();
            EntityTails b = o2.getParams();
            // Two nulls count as equal and one null as unequal; otherwise EntityTails.eq decides.
            // Instances made through create always take the non-null branch.
            return (a != null) ? (b != null && a.eq(b)) : (b == null);
            #endregion Body
        }

        private static bool eqVparams(ClipboardDataContext o1, ClipboardDataContext o2)
        {
            #region Body
            ValueTails a = o1.getVparams();
            ValueTails b = o2.getVparams();
            return (a != null) ? (b != null && a.eq(b)) : (b == null);
            #endregion Body
        }

        public override System.String ToString()
        {
            StringBuffer str = new StringBuffer();
            str.append("{");
            // Produces text of the form {params=..., vparams=...} using each field's own string
            // form.
            str.append("params="); str.append(getParams()); str.append(", ");
            str.append("vparams="); str.append(getVparams());
            str.append("}");
            return str.ToString();
        }

        public override int GetHashCode()
        {
            // Computed lazily, once per instance, from the immutable fields.
            if(hash == 0) {
                int a = TYPE_HASH;
                // Each field hash is offset by its own constant before XOR. The unchecked cast
                // lets a constant above int.MaxValue, such as 0x97852A2C, be used as a negative
                // int.
                a ^= @params.GetHashCode() + unchecked((int)0x75B942D6);
                a ^= vparams.GetHashCode() + unchecked((int)0x97852A2C);
                // If the XOR happens to give 0, TYPE_HASH is stored instead. Without that, a zero
                // would look like "not computed" and be recomputed on every call.
                hash = (a != 0) ? a : TYPE_HASH;
            }
            return hash;
        }
        #endregion Eq-Hash

        #region Traverser
        public virtual SchemaTraverser traverser()
        {
            // Field access is by index through FieldTraverser, not by name.
            return new SchemaTraverser(new FieldTraverser(this));
        }

        public class FieldTraverser : StructTraverser
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            private ClipboardDataContext context;

            public FieldTraverser(ClipboardDataContext context)
            {
                this.context = context;
            }

            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                // Index 0 maps to params and 1 to vparams. Any other index throws.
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
                switch(fieldIndex) {
                // Neither field has a default value, so both report false. Unknown indexes also
                // return false here, whereas tryGetField throws for them.
                case 0: case 1:
                #region F: params
                {
                    return false;
                }
                #endregion F: params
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
        /// Mutable builder state shared with FieldConstr. Fields are filled strictly in order
        /// through child builders, and dispose is only allowed once done has run.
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
            /// Index of the next field to start; next-1 is the field currently open. It ends at 2
            /// after both fields.
            /// </summary>
            private int    next;
            private bool   isDone;

            /// <summary>
            /// A child builder is non-null only while its field is open. disposePrevious drains it
            /// into the matching ...Val field and clears it.
            /// </summary>
            private EntityTails.Constr  paramsConstrOrNull;
            private ValueTails.Constr   vparamsConstrOrNull;

            private EntityTails   paramsVal;
            private ValueTails    vparamsVal;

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
                /// Finishes the field opened by the previous nextFieldConstr call. For example,
                /// after field 0 is started, next is 1, so case 0 stores paramsVal. Case -1 (next
                /// is 0) means nothing has been opened yet.
                /// </summary>
                private void disposePrevious()
                {
                    switch(owner.next-1) {
                    case 0:
                    #region F: params
                    {
                        // The field must have been opened by nextFieldConstr before it can be
                        // finished here.
                        SchemaException.ensure(owner.paramsConstrOrNull != null);           
                        owner.paramsVal = owner.paramsConstrOrNull.dispose();
                        owner.paramsConstrOrNull = null;
                        break;
                    }
                    #endregion F: params
                    case 1:
                    #region F: vparams
                    {
                        SchemaException.ensure(owner.vparamsConstrOrNull != null);
                        owner.vparamsVal = owner.vparamsConstrOrNull.dispose();
                        owner.vparamsConstrOrNull = null;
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
                    // The previous field is finalized before the next one starts, so child
                    // builders are drained in field order.
                    disposePrevious();
                    // Post-increment: switches on the current index, then advances. A third call
                    // reaches default and throws, but next has already become 3.
                    switch(owner.next++) {
                    case 0:
                    #region F: params
                    {
                        owner.paramsConstrOrNull = EntityTails.constructor();
                        return owner.paramsConstrOrNull.asUntyped();
                    }
                    #endregion F: params
                    case 1:
                    #region F: vparams
                    {
                        owner.vparamsConstrOrNull = ValueTails.constructor();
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
                /// Both fields are required, so every branch throws. The previous field is still
                /// finalized and next still advances first.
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

                public virtual void skipNextDefField()
                {
                    // No field has a default, so this always throws and leaves the state
                    // untouched.
                    throw SchemaException.err();   
                }

                public virtual void done()
                {
                    bool TRUE = true;
                    // isDone ^ true equals !isDone, so done may only succeed once.
                    SchemaException.ensure(owner.isDone ^ TRUE);
                    // Both fields must have been started. disposePrevious then finalizes field 1.
                    SchemaException.ensure(owner.next == 2);
                    disposePrevious();
                    owner.isDone = true;
                }
            }

            public virtual ClipboardDataContext dispose()
            {
                // Requires done. create then re-checks that both collected values are non-null.
                SchemaException.ensure(isDone);
                return ClipboardDataContext.create(paramsVal,vparamsVal);
            }
        }
        #endregion Constructor
    }
}
