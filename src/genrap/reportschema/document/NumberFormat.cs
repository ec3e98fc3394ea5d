using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.util;
namespace genrap.reportschema.document
{
    #pragma warning disable 108
    
    /// <summary>
    /// <para>
    /// NumberFormat<br/>
    /// Implements the NumberFormat schema type.
    /// <br/>
    /// This type contains 3 possible instance variants: ENUMERATION
    /// </para>
    /// <para>
    /// Immutable value object class.<br/>
    /// It implements automatic object structure constraint checking.<br/>
    /// <br/>
    /// The following methods are available for ENUMERATION type:<br/>
    /// - static method createEuropean()<br/>
    /// The method returns the 'european' constant value of the enumeration type.
    /// <br/>
    /// </para>
    /// <para>
    /// - static method createArabicIndic()<br/>
    /// The method returns the 'arabicIndic' constant value of the enumeration type.
    /// <br/>
    /// </para>
    /// <para>
    /// - static method createEasternArabicIndic()<br/>
    /// The method returns the 'easternArabicIndic' constant value of the enumeration type.
    /// <br/>
    /// </para>
    /// <para>
    /// - void match()<br/>
    /// Performs a match on an instance of enumeration type and fails if the
    /// instance holds no known variant.
    /// <br/>
    /// </para>
    /// </summary>
    public class NumberFormat : ImmObject
    {
    
        #pragma warning restore 108
        /// <summary>
        /// The constant for the 'european' variant of the enumeration type.
        /// </summary>
        private static readonly NumberFormat CONST_EUROPEAN = new NumberFormat(0);
        
        /// <summary>
        /// The constant for the 'arabicIndic' variant of the enumeration type.
        /// </summary>
        private static readonly NumberFormat CONST_ARABICINDIC = new NumberFormat(1);
        
        /// <summary>
        /// The constant for the 'easternArabicIndic' variant of the enumeration type.
        /// </summary>
        private static readonly NumberFormat CONST_EASTERNARABICINDIC = new NumberFormat(2);
        
        /// <summary>
        /// The type hash constant.
        /// </summary>
        private static readonly int TYPE_HASH = + 843036864;
        /// <summary>
        /// Variant codes are 0 for european, 1 for arabicIndic and 2 for easternArabicIndic; the
        /// predicates, ToString and the hash all rely on this numbering.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// This constructor is private, so the three static constants are the only instances and
        /// callers get them through the create methods.
        /// </summary>
        private NumberFormat(int variant) {
            this.variant = variant;
        }

        /// <summary>
        /// The method returns the 'european' constant value of the enumeration type.
        /// </summary>
        public static NumberFormat createEuropean(){
            return CONST_EUROPEAN;
        }
        
        /// <summary>
        /// The method returns the 'arabicIndic' constant value of the enumeration type.
        /// </summary>
        public static NumberFormat createArabicIndic(){
            return CONST_ARABICINDIC;
        }
        
        /// <summary>
        /// The method returns the 'easternArabicIndic' constant value of the enumeration type.
        /// </summary>
        public static NumberFormat createEasternArabicIndic(){
            return CONST_EASTERNARABICINDIC;
        }
        
        /// <summary>
        /// Performs matching on an instance of enumeration type. Fails if the instance
        /// holds none of the known variants.
        /// </summary>
        public virtual void match(){
            if(isEuropean()){
                return;
            } 
            else if(isArabicIndic()){
                return;
            } 
            else if(isEasternArabicIndic()){
                return;
            } 
            else {
                // This branch fires only when the variant is outside 0 to 2, which the private
                // constructor keeps from happening.
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Predicate for checking if the instance is the 'european' constant.
        /// @return True, if so.
        /// </summary>
        public virtual bool isEuropean(){
            return (variant == 0 ? true : false);
        }
        
        /// <summary>
        /// Predicate for checking if the instance is the 'arabicIndic' constant.
        /// @return True, if so.
        /// </summary>
        public virtual bool isArabicIndic(){
            return (variant == 1 ? true : false);
        }
        
        /// <summary>
        /// Predicate for checking if the instance is the 'easternArabicIndic' constant.
        /// @return True, if so.
        /// </summary>
        public virtual bool isEasternArabicIndic(){
            return (variant == 2 ? true : false);
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override string ToString() {
            if(isEuropean()){
                return "european";
            } 
            else if(isArabicIndic()){
                return "arabicIndic";
            } 
            else if(isEasternArabicIndic()){
                return "easternArabicIndic";
            } 
            else {
                throw SchemaException.err();
            }
        }
        
        
        /// <summary>
        /// Check if argument has the same value as this instance. Unlike the
        /// <tt>Object.equals()</tt>, the argument must have the same declared
        /// type as the instance.
        /// <br/>
        /// @param obj Object to compare to.
        /// @return Whether the values match.
        /// </summary>
        public virtual bool eq(NumberFormat obj) {
            if(obj == null){
                return false;
            }
            // Equality compares only the variant code, so two references to the same constant are
            // always equal.
            return (variant == obj.variant ? true : false);
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is NumberFormat && eq((NumberFormat)obj) ? true : false);
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override int GetHashCode() {
            // Multiplication binds tighter than XOR, so this is (variant*(variant-79)+1601) ^
            // TYPE_HASH. Worked example: european gives 0*(-79)+1601 = 1601, and arabicIndic gives
            // 1*(-78)+1601 = 1523, before the XOR.
            return variant * (variant - 79) + 1601 ^  TYPE_HASH;
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [JavaFlags(4227077)] 
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
        public virtual new object MemberwiseClone(){
            // The runtime clone check runs first, so a type that does not permit cloning throws
            // before the shallow copy is made.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
