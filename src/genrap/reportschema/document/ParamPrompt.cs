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
    /// ParamPrompt<br/>
    /// Implements the ParamPrompt schema type.
    /// <br/>
    /// This type contains 1 instance variant.
    /// </para>
    /// <para>
    /// Immutable value object class.<br/>
    /// It implements automatic object structure constraint checking.<br/>
    /// </para>
    /// </summary>
    public class ParamPrompt : ImmObject
    {
    
        #pragma warning restore 108
        /// <summary>
        /// The type hash constant.
        /// </summary>
        private static readonly int TYPE_HASH = + -1893947343;
        /// <summary>
        /// The hash is cached lazily, with zero standing for not computed.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly bool required;
        /// <summary>
        /// description and label are optional and may be null. Every other reference field is
        /// checked for null in create and in the set methods.
        /// </summary>
        private readonly string description;
        private readonly string label;
        private readonly ParamPromptCondition displayCondition;
        private readonly ParamPromptCondition readOnly;
        private readonly ParamPromptType paramType;
        private ParamPrompt(string name, bool required, string description, string label, ParamPromptCondition displayCondition, ParamPromptCondition readOnly, ParamPromptType paramType) {
            this.name = name;
            this.required = required;
            this.description = description;
            this.label = label;
            this.displayCondition = displayCondition;
            this.readOnly = readOnly;
            this.paramType = paramType;
        }
        
        /// <summary>
        /// Constructs an instance of the ParamPrompt type.
        /// </summary>
        public static ParamPrompt create(string name, bool required, string descriptionOrNull, string labelOrNull, ParamPromptCondition displayCondition, ParamPromptCondition readOnly, ParamPromptType paramType){
            SchemaException.ensure(name != null);
            // This check always passes because a bool cannot be null. It only keeps the pattern of
            // one check per field.
            SchemaException.ensure(true);
            SchemaException.ensure(displayCondition != null);
            SchemaException.ensure(readOnly != null);
            SchemaException.ensure(paramType != null);
            return new ParamPrompt(name, required, descriptionOrNull, labelOrNull, displayCondition, readOnly, paramType);
        }
        
        /// <summary>
        /// Selector method for the 'name' component of the ParamPrompt object.
        /// </summary>
        public virtual string getName(){
            return this.name;
        }
        
        /// <summary>
        /// Selector method for the 'required' component of the ParamPrompt object.
        /// </summary>
        public virtual bool getRequired(){
            return required;
        }
        
        /// <summary>
        /// Selector method for the 'description' component of the ParamPrompt object.
        /// </summary>
        public virtual string tryGetDescription(){
            return this.description;
        }
        
        /// <summary>
        /// Selector method for the 'label' component of the ParamPrompt object.
        /// </summary>
        public virtual string tryGetLabel(){
            return this.label;
        }
        
        /// <summary>
        /// Selector method for the 'displayCondition' component of the ParamPrompt object.
        /// </summary>
        public virtual ParamPromptCondition getDisplayCondition(){
            return this.displayCondition;
        }
        
        /// <summary>
        /// Selector method for the 'readOnly' component of the ParamPrompt object.
        /// </summary>
        public virtual ParamPromptCondition getReadOnly(){
            return this.readOnly;
        }
        
        /// <summary>
        /// Selector method for the 'paramType' component of the ParamPrompt object.
        /// </summary>
        public virtual ParamPromptType getParamType(){
            return this.paramType;
        }
        
        /// <summary>
        /// Returns a new updated copy of this ParamPrompt instance with given name.
        /// </summary>
        public virtual ParamPrompt setName(string name){
            SchemaException.ensure(name != null);
            return new ParamPrompt(name, this.required, this.description, this.label, this.displayCondition, this.readOnly, this.paramType);
        }
        
        /// <summary>
        /// Returns a new updated copy of this ParamPrompt instance with given required.
        /// </summary>
        public virtual ParamPrompt setRequired(bool required){
            SchemaException.ensure(true);
            return new ParamPrompt(this.name, required, this.description, this.label, this.displayCondition, this.readOnly, this.paramType);
        }
        
        /// <summary>
        /// Returns a new updated copy of this ParamPrompt instance with given description.
        /// </summary>
        public virtual ParamPrompt setDescription(string descriptionOrNull){
            // A null argument is allowed here and clears the description.
            return new ParamPrompt(this.name, this.required, descriptionOrNull, this.label, this.displayCondition, this.readOnly, this.paramType);
        }
        
        /// <summary>
        /// Returns a new updated copy of this ParamPrompt instance with given label.
        /// </summary>
        public virtual ParamPrompt setLabel(string labelOrNull){
            // A null argument is allowed here and clears the label.
            return new ParamPrompt(this.name, this.required, this.description, labelOrNull, this.displayCondition, this.readOnly, this.paramType);
        }
        
        /// <summary>
        /// Returns a new updated copy of this ParamPrompt instance with given displayCondition.
        /// </summary>
        public virtual ParamPrompt setDisplayCondition(ParamPromptCondition displayCondition){
            SchemaException.ensure(displayCondition != null);
            return new ParamPrompt(this.name, this.required, this.description, this.label, displayCondition, this.readOnly, this.paramType);
        }
        
        /// <summary>
        /// Returns a new updated copy of this ParamPrompt instance with given readOnly.
        /// </summary>
        public virtual ParamPrompt setReadOnly(ParamPromptCondition readOnly){
            SchemaException.ensure(readOnly != null);
            return new ParamPrompt(this.name, this.required, this.description, this.label, this.displayCondition, readOnly, this.paramType);
        }
        
        /// <summary>
        /// Returns a new updated copy of this ParamPrompt instance with given paramType.
        /// </summary>
        public virtual ParamPrompt setParamType(ParamPromptType paramType){
            SchemaException.ensure(paramType != null);
            return new ParamPrompt(this.name, this.required, this.description, this.label, this.displayCondition, this.readOnly, paramType);
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override bool Equals(object obj) {
            return (obj is ParamPrompt && eq((ParamPrompt)obj) ? true : false);
        }
        
        /// <summary>
        /// Implements partial equivalence relation on ParamPrompt objects. It holds that
        /// <code>x.equals(y)</code> iff <code>x.eq(y)</code>.
        /// @param obj A ParamPrompt object to compare to.
        /// @return Whether this and argument match.
        /// </summary>
        public virtual bool eq(ParamPrompt obj) {
            if(obj == null){
                return false;
            }
            if(this == obj){
                return true;
            }
            // Name, description and label are compared with string Equals, so the comparison is
            // case-sensitive. The condition and type fields use their own eq methods.
            if(!eqName(this, obj) || !eqRequired(this, obj) || !eqDescription(this, obj) || !eqLabel(this, obj) || !eqDisplayCondition(this, obj) || !eqReadOnly(this, obj) || !eqParamType(this, obj)){
                return false;
            }
            return true;
        }
        private static bool eqName(ParamPrompt o1, ParamPrompt o2) {
            string val1 = o1.getName();
            string val2 = o2.getName();
            return (val1 == null ? val2 == null : val2 != null && val1.Equals(val2) ? true : false);
        }
        private static bool eqRequired(ParamPrompt o1, ParamPrompt o2) {
            bool val1 = o1.getRequired();
            bool val2 = o2.getRequired();
            return (val1 == val2 ? true : false);
        }
        private static bool eqDescription(ParamPrompt o1, ParamPrompt o2) {
            string val1 = o1.tryGetDescription();
            string val2 = o2.tryGetDescription();
            return (val1 == null ? val2 == null : val2 != null && val1.Equals(val2) ? true : false);
        }
        private static bool eqLabel(ParamPrompt o1, ParamPrompt o2) {
            string val1 = o1.tryGetLabel();
            string val2 = o2.tryGetLabel();
            return (val1 == null ? val2 == null : val2 != null && val1.Equals(val2) ? true : false);
        }
        private static bool eqDisplayCondition(ParamPrompt o1, ParamPrompt o2) {
            ParamPromptCondition val1 = o1.getDisplayCondition();
            ParamPromptCondition val2 = o2.getDisplayCondition();
            return (val1 == null ? val2 == null : val2 != null && val1.eq((ParamPromptCondition)val2) ? true : false);
        }
        private static bool eqReadOnly(ParamPrompt o1, ParamPrompt o2) {
            ParamPromptCondition val1 = o1.getReadOnly();
            ParamPromptCondition val2 = o2.getReadOnly();
            return (val1 == null ? val2 == null : val2 != null && val1.eq((ParamPromptCondition)val2) ? true : false);
        }
        private static bool eqParamType(ParamPrompt o1, ParamPrompt o2) {
            ParamPromptType val1 = o1.getParamType();
            ParamPromptType val2 = o2.getParamType();
            return (val1 == null ? val2 == null : val2 != null && val1.eq((ParamPromptType)val2) ? true : false);
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("required=");
            sb.append(this.getRequired());
            sb.append(", ");
            sb.append("description=");
            sb.append(this.tryGetDescription());
            sb.append(", ");
            sb.append("label=");
            sb.append(this.tryGetLabel());
            sb.append(", ");
            sb.append("displayCondition=");
            sb.append((object)this.getDisplayCondition());
            sb.append(", ");
            sb.append("readOnly=");
            sb.append((object)this.getReadOnly());
            sb.append(", ");
            sb.append("paramType=");
            sb.append((object)this.getParamType());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        public override int GetHashCode() {
            if(this.hash == 0){
                int h = TYPE_HASH;
                // name is never null because create and setName reject null, so no null guard is
                // needed here.
                h ^= StringImpl.hashCode(name) + -605825061;
                // The two constants differ, so required=true and required=false hash differently.
                h ^= (!required ? 1892523792 : -1892523793);
                // A null description still adds its offset. This way a null value and an empty one
                // can produce different hashes.
                h ^= (description != null ? StringImpl.hashCode(description) + 2066779308 : 2066779308);
                h ^= (label != null ? StringImpl.hashCode(label) + -1602565212 : -1602565212);
                h ^= displayCondition.GetHashCode() + 576197577;
                h ^= readOnly.GetHashCode() + 1927899058;
                h ^= paramType.GetHashCode() + -1577287145;
                // A zero mix is replaced with TYPE_HASH so that the cache marker stays meaningful.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// {@inheritDoc}
        /// </summary>
        [JavaFlags(4227077)] 
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] 
        public virtual new object MemberwiseClone(){
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
