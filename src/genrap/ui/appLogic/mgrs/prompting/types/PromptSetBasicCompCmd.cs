namespace genrap.ui.appLogic.mgrs.prompting.types
{

    using System;
    
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using ocean.common;

    /// <summary><p>
    ///  The ADT main interface type of three
    ///  variants.
    /// 
    ///  With functions and classes to manipulate handling
    ///  its all variants.
    ///
    ///  Generated from /app_logic/mgrs/prompting/types/prompt_set_cmds.ads
    ///           on 2012/03/08
    /// </p></summary>
    [JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetBasicCompCmd: schema.runtime.datatypes.ImmObject
    {
        //$SchemaAdt.objectMembers(.../prompt_set_cmds.ads:208,5)
        private const int TYPE_HASH = -2101352709;

        private int hash = 0;

        /// <summary>
        /// transferFocus is the only variant without a payload, so one shared instance serves every
        /// request. Its number 2 must match isTransferFocus.
        /// </summary>
        private static readonly PromptSetBasicCompCmd CONST_TRANSFERFOCUS = new PromptSetBasicCompCmd( 2);

        private readonly int variant;
        private readonly Object value;

        private PromptSetBasicCompCmd( int variant)
        {
            hash = 0;
            this.variant = variant;
            this.value = null;
           
        }

        private PromptSetBasicCompCmd( int variant, Object value)
        {
            hash = 0;
            // Display and readonly require a non-null ConditionalInputCmd. Passing null to
            // createDisplay or createReadonly fails here.
            SchemaException.ensure( value != null);

            this.variant = variant;
            this.value = value;
           
        }
        
        //$SchemaAdt.static:214
        /// <summary>
        ///  The ADT constructor
        /// </summary>
        public static PromptSetBasicCompCmd createDisplay( ConditionalInputCmd value)
        {

            return new PromptSetBasicCompCmd( 0, value);
        }

        //$SchemaAdt.static:230
        /// <summary>
        ///  The ADT constructor
        /// </summary>
        public static PromptSetBasicCompCmd createReadonly( ConditionalInputCmd value)
        {

            return new PromptSetBasicCompCmd( 1, value);
        }

        //$SchemaAdt.static:225
        /// <summary>
        ///  The ADT constructor
        /// </summary>
        public static PromptSetBasicCompCmd createTransferFocus()
        {

            return CONST_TRANSFERFOCUS;
        }

        //$SchemaAdt.isVariant:234
        /// <summary>
        ///  Discriminant tells whether the object variant
        ///  is display
        /// </summary>
        public virtual bool isDisplay()
        {

            return variant == 0;
        }

        //$SchemaAdt.access:239
        /// <summary>
        ///  Access to the value of variant display
        /// 
        ///  Pre: Self.is_display
        /// </summary>
        public virtual ConditionalInputCmd asDisplay()
        {

            SchemaException.ensure( isDisplay());
            return (ConditionalInputCmd)value;
        }

        //$SchemaAdt.isVariant:244
        /// <summary>
        ///  Discriminant tells whether the object variant
        ///  is readonly
        /// </summary>
        public virtual bool isReadonly()
        {

            return variant == 1;
        }

        //$SchemaAdt.access:253
        /// <summary>
        ///  Access to the value of variant readonly
        /// 
        ///  Pre: Self.is_readonly
        /// </summary>
        public virtual ConditionalInputCmd asReadonly()
        {

            SchemaException.ensure( isReadonly());
            return (ConditionalInputCmd)value;
        }

        //$SchemaAdt.isVariant:249
        /// <summary>
        ///  Discriminant tells whether the object variant
        ///  is transferFocus
        /// </summary>
        public virtual bool isTransferFocus()
        {

            return variant == 2;
        }

        /// <summary>
        ///  Simple match, which does not yield any
        ///  value nor extracts values the variants,
        ///  but just performs actions by side effects.
        /// </summary>
        public virtual void  match()
        {
            if (isDisplay())
            {
            }
            else if (isReadonly())
            {
            }
            else if (isTransferFocus())
            {
            }
            else
            {
                // Only variants 0 to 2 are ever constructed, so this branch is reached only if a
                // variant is added without extending this chain.
                throw Err.errM( this);
            }
        }

        /// <summary>
        ///  Simple match, which performs the match and
        ///  accesses each value (for debug or coverage
        ///  analysis).
        /// </summary>
        public virtual void  matchUnpack()
        {
            if (isDisplay())
            {
                this.asDisplay();
            }
            else if (isReadonly())
            {
                this.asReadonly();
            }
            else if (isTransferFocus())
            {
            }
            else
            {
                throw Err.errM( this);
            }
        }

        public override String ToString()
        {
            if (isDisplay())
            {
                return "display(" + asDisplay() + ")";
            }
            else if (isReadonly())
            {
                return "readonly(" + asReadonly() + ")";
            }
            else if (isTransferFocus())
            {
                return "transferFocus";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        public virtual bool eq( PromptSetBasicCompCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            
            // Equality compares the variant and the payload by Equals. Two transferFocus commands
            // are always equal because both payloads are null.
            return variant == obj.variant && 
                (value == null ? 
                                obj.value == null : 
                                obj.value != null && value.Equals(obj.value));
        }
        
        public override bool Equals( Object obj)
        {
            return obj is PromptSetBasicCompCmd && eq( (PromptSetBasicCompCmd) obj);
        }
        
        public override int GetHashCode()
        {
            // Zero marks "not yet computed", and a computed zero is replaced by TYPE_HASH so that
            // it is cached. A race here is harmless because the result depends only on readonly
            // fields.
            if (hash == 0)
            {
                // The seeds are 1601 for display, 1523 for readonly and 1447 for transferFocus.
                // transferFocus has no value, so its hash is 1447 ^ TYPE_HASH.
                int valueHash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    valueHash = valueHash ^ (value is String ?
                                                  StringImpl.hashCode((String)value)   :
                                                   ObjectImpl.hashCode(value));
                }
                else
                {
                    valueHash = valueHash ^ TYPE_HASH;
                }
                hash = (valueHash != 0 ? valueHash : TYPE_HASH);
            }
            return hash;
        }

    }
}
