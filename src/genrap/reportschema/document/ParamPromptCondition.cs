using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using java.util;
using java.lang;
namespace genrap.reportschema.document
{
    #pragma warning disable 108
    
    /// <summary>
    /// <para>
    /// ParamPromptCondition<br/>
    /// Implements the ParamPromptCondition schema type.
    /// <br/>
    /// This type contains 3 possible instance variants: ENUMERATION_WITHOBJECT.
    /// </para>
    /// <para>
    /// Immutable value object class.<br/>
    /// It implements automatic object structure constraint checking.<br/>
    /// <br/>
    /// The following methods are available for ENUMERATION_WITHOBJECT type:<br/>
    /// - static method createNever()<br/>
    /// This method returns the 'never' variant of the enumeration type.
    /// <br/>
    /// </para>
    /// <para>
    /// - static method createAllways()<br/>
    /// This method returns the 'allways' variant of the enumeration type.
    /// <br/>
    /// </para>
    /// <para>
    /// - static method createWhenTrue(ValueExpr value)<br/>
    /// This method returns the 'whenTrue' variant of the enumeration type.
    /// <br/>
    /// </para>
    /// <para>
    /// - ValueExpr asWhenTrue()<br/>
    /// The method returns the 'value' part of the instance and throws an SchemaException if the
    /// isWhenTrue() != true.
    /// <br/>
    /// </para>
    /// <para>
    /// - void match()<br/>
    /// Performs a match on an instance of enumeration type and fails if the
    /// instance holds no known variant.
    /// <br/>
    /// </para>
    /// <para>
    /// - void matchUnpack()<br/>
    /// Performs a match like the match() method and additionally reads the
    /// associated value of the 'whenTrue' variant.
    /// <br/>
    /// </para>
    /// </summary>
    public class ParamPromptCondition : ImmObject
    {
    
        #pragma warning restore 108
        /// <summary>
        /// The type hash constant.
        /// </summary>
        private static readonly int TYPE_HASH = + -389379094;
        /// <summary>
        /// The hash is cached lazily. The shared constants are also cached, and because the value
        /// never changes they always give the same result.
        /// </summary>
        private int hash;

        /// <summary>
        /// The constant for the 'never' variant of the enumeration type.
        /// </summary>
        private static readonly ParamPromptCondition CONST_NEVER = new ParamPromptCondition(0);
        
        /// <summary>
        /// The constant for the 'allways' variant of the enumeration type.
        /// </summary>
        private static readonly ParamPromptCondition CONST_ALLWAYS = new ParamPromptCondition(1);
        /// <summary>
        /// Variant codes are 0 for never, 1 for allways and 2 for whenTrue. Only whenTrue carries a
        /// value, and for that variant the value is never null.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        private ParamPromptCondition(int variant) {
            this.variant = variant;
            this.value = null;
        }
        private ParamPromptCondition(int variant, object value) {
            // whenTrue requires an expression, so createWhenTrue(null) fails here instead of
            // producing a variant with no value.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// This method returns the 'never' variant of the enumeration type.
        /// </summary>
        public static ParamPromptCondition createNever(){
            return CONST_NEVER;
        }
        
        /// <summary>
        /// This method returns the 'allways' variant of the enumeration type.
        /// </summary>
        public static ParamPromptCondition createAllways(){
            return CONST_ALLWAYS;
        }
        
        /// <summary>
        /// This method returns the 'whenTrue' variant of the enumeration type.
        /// </summary>
        public static ParamPromptCondition createWhenTrue(genrap.odl.intf.types.expr.ValueExpr value){
            // Each call makes a fresh instance. Two whenTrue conditions are equal only when their
            // expressions are equal by Equals, not by reference.
            return new ParamPromptCondition(2, (object)value);
        }
        
        /// <summary>
        /// Predicate for checking if the instance is the 'never' constant.
        /// @return True, if so.
        /// </summary>
        public virtual bool isNever(){
            return (variant == 0 ? true : false);
        }
        
        /// <summary>
        /// Predicate for checking if the instance is the 'allways' constant.
        /// @return True, if so.
        /// </summary>
        public virtual bool isAllways(){
            return (variant == 1 ? true : false);
        }
        
        /// <summary>
        /// Predicate for checking if the instance is the 'whenTrue' variant.
        /// @return True, if so.
        /// </summary>
        public virtual bool isWhenTrue(){
            return (variant == 2 ? true : false);
        }
        
        /// <summary>
        /// The method returns the 'value' part of the instance and throws an SchemaException if the
        /// isWhenTrue() != true.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ValueExpr asWhenTrue(){
            // Calling asWhenTrue on never or allways fails here; callers have to test isWhenTrue
            // first.
            SchemaException.ensure(isWhenTrue());
            return (genrap.odl.intf.types.expr.ValueExpr)value;
        }
        
        /// <summary>
        /// Performs matching on an instance of enumeration type. Fails if the instance
        /// holds none of the known variants.
        /// </summary>
        public virtual void match(){
            if(isNever()){
                return;
            } 
            else if(isAllways()){
                return;
            } 
            else if(isWhenTrue()){
                return;
            } 
            else {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Performs a match like the match() method and additionally reads the
        /// associated value of the 'whenTrue' variant.
        /// </summary>
        public virtual void matchUnpack(){
            if(isNever()){
                return;
            } 
            else if(isAllways()){
                return;
            } 
            else if(isWhenTrue()){
                // The value is read and then discarded. The call mainly confirms that the whenTrue
                // variant is consistent.
                this.asWhenTrue();
            } 
            else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override string ToString() {
            if(isNever()){
                return "never";
            } 
            else if(isAllways()){
                return "allways";
            } 
            else if(isWhenTrue()){
                return new StringBuffer().append("whenTrue(").append((object)this.asWhenTrue()).append(")").ToString();
            } 
            else {
                throw SchemaException.err();
            }
        }
        
        /// <summary>
        /// Implements partial equivalence relation on ParamPromptCondition objects. It holds that
        /// <code>x.equals(y)</code> iff <code>x.eq(y)</code>.
        /// @param obj A ParamPromptCondition object to compare to.
        /// @return Whether this and argument match.
        /// </summary>
        public virtual bool eq(ParamPromptCondition obj) {
            if(obj == null){
                return false;
            }
            if(this == obj){
                return true;
            }
            // The variants have to match, and after that the values: both null for never and
            // allways, or equal by Equals for whenTrue.
            if(this.variant == obj.variant && (
                    this.value == null ? obj.value == null : 
                    obj.value != null && (
                    this.value.Equals(obj.value)))
                ){
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is ParamPromptCondition && eq((ParamPromptCondition)obj) ? true : false);
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0){
                // This is the same variant mix that NumberFormat uses. For example, whenTrue gives
                // 2*(-77)+1601 = 1447 before the value's hash is mixed in.
                int h = this.variant * (this.variant - 79) + 1601;
                if(this.value != null){
                    object obj1 = this.value;
                    h ^= (obj1 is string ? StringImpl.hashCode((string)obj1) : ObjectImpl.hashCode(obj1));
                } 
                else {
                    // Variants with no value are mixed with TYPE_HASH in place of a value hash.
                    h ^= TYPE_HASH;
                }
                // A zero result is stored as TYPE_HASH so that the cached value is never zero.
                this.hash = h != 0 ? h : ParamPromptCondition.TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
        [JavaFlags(4227077)] 
        public virtual new object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
