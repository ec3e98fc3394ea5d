/*
 * Represents five kinds of parameter input as an int variant from 0 to 4: boolean value, single
 * value, single value from a list, editable value list and entity. The static constructor builds
 * one instance per kind, and each createX returns the matching instance. Each isX tests the
 * variant against one number. match and ToString run the same five tests in order and throw when
 * none fits. eq, Equals and GetHashCode look only at the variant.
 */
#pragma warning disable 109
#pragma warning disable 649
#pragma warning disable 169
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using ocean = global::ocean;
    using schema = global::schema;
    
    
    [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ParameterInputKind : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1564063499;
        
        /// <summary>
        /// 0 boolean value, 1 single value, 2 single from list, 3 editable value list, 4 entity, as
        /// tested by the isX methods.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Private, so outside code obtains kinds only through the createX methods.
        /// </summary>
        private ParameterInputKind(int variant)
        {
            this.variant = variant;
        }
        
        private static readonly ParameterInputKind CONST_BOOLEANVALUE;
        
        public static ParameterInputKind createBooleanValue()
        {
            return CONST_BOOLEANVALUE;
        }
        
        private static readonly ParameterInputKind CONST_SINGLEVALUE;
        
        public static ParameterInputKind createSingleValue()
        {
            return CONST_SINGLEVALUE;
        }
        
        private static readonly ParameterInputKind CONST_SINGLEFROMLIST;
        
        public static ParameterInputKind createSingleFromList()
        {
            return CONST_SINGLEFROMLIST;
        }
        
        private static readonly ParameterInputKind CONST_EDITABLEVALUELIST;
        
        public static ParameterInputKind createEditableValueList()
        {
            return CONST_EDITABLEVALUELIST;
        }
        
        private static readonly ParameterInputKind CONST_ENTITY;
        
        public static ParameterInputKind createEntity()
        {
            return CONST_ENTITY;
        }
        
        /// <summary>
        /// Returns quietly for any of the five variants and throws the error from
        /// ocean.common.Err.errM for any other value, which makes the call a check that the kind is
        /// a known one.
        /// </summary>
        public virtual void match()
        {
            if ((this.isBooleanValue()))
                return ;
            if ((this.isSingleValue()))
                return ;
            if ((this.isSingleFromList()))
                return ;
            if ((this.isEditableValueList()))
                return ;
            if ((this.isEntity()))
                return ;
            throw global::ocean.common.Err.errM(this);
        }
        
        public virtual bool isBooleanValue()
        {
            return (this.variant == 0);
        }
        
        public virtual bool isSingleValue()
        {
            return (this.variant == 1);
        }
        
        public virtual bool isSingleFromList()
        {
            return (this.variant == 2);
        }
        
        public virtual bool isEditableValueList()
        {
            return (this.variant == 3);
        }
        
        public virtual bool isEntity()
        {
            return (this.variant == 4);
        }
        
        /// <summary>
        /// For a variant outside 0 to 4, throws SchemaException.err() instead of returning text.
        /// </summary>
        public override string ToString()
        {
            if ((this.isBooleanValue()))
                return "booleanValue";
            if ((this.isSingleValue()))
                return "singleValue";
            if ((this.isSingleFromList()))
                return "singleFromList";
            if ((this.isEditableValueList()))
                return "editableValueList";
            if ((this.isEntity()))
                return "entity";
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Compares variants, not references, so any two instances holding the same variant are
        /// equal.
        /// </summary>
        public virtual bool eq(ParameterInputKind obj)
        {
            if (obj == null)
                return false;
            return (this.variant == obj.variant);
        }
        
        public override bool Equals(object obj)
        {
            return (obj is ParameterInputKind) && this.eq((ParameterInputKind)obj);
        }
        
        /// <summary>
        /// Evaluates as (variant * (variant - 79) + 1601) ^ TYPE_HASH, because + binds tighter than
        /// ^. Before the XOR, variants 0 to 4 give 1601, 1523, 1447, 1373 and 1301, so each kind
        /// hashes differently.
        /// </summary>
        public override int GetHashCode()
        {
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }
        
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// Builds the five shared instances with variants 0 through 4, in the order the isX tests
        /// use.
        /// </summary>
        static ParameterInputKind()
        {
            CONST_BOOLEANVALUE = new ParameterInputKind(0);
            CONST_SINGLEVALUE = new ParameterInputKind(1);
            CONST_SINGLEFROMLIST = new ParameterInputKind(2);
            CONST_EDITABLEVALUELIST = new ParameterInputKind(3);
            CONST_ENTITY = new ParameterInputKind(4);
        }
    }
}
#pragma warning restore 109
#pragma warning restore 649
#pragma warning restore 169
