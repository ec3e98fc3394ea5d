/*
 * Holds an immutable bundle of four non-null values: a data type, an input kind, a default value
 * and a default for a new field, which other code reads through getters. Instances come only from
 * create, which checks every argument with SchemaException.ensure before calling the private
 * constructor. Each set method checks its one argument and returns a fresh instance with that
 * field replaced, leaving the receiver unchanged. Equality compares the four fields through their
 * own eq methods, and the hash code is computed on first request and then cached in the one
 * mutable field.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema.document {
    using SchemaException = schema.runtime.err.SchemaException;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ListValueParamPrompt : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = -1338465538;
        /// <summary>
        /// Cache for GetHashCode, where 0 means not yet computed; this is why a computed 0 is never
        /// stored.
        /// </summary>
        private int hash;

        private readonly genrap.odl.intf.types.datatypes.DataType type;
        private readonly ListValueParamInKind inputKind;
        private readonly ListValueParamDefault defaultValue;
        private readonly NewListValueDefault defaultValueForNewField;

        /// <summary>
        /// Performs no checks itself, so every caller must have validated the arguments; create and
        /// the set methods do so.
        /// </summary>
        private ListValueParamPrompt(genrap.odl.intf.types.datatypes.DataType type, ListValueParamInKind inputKind, ListValueParamDefault defaultValue, NewListValueDefault defaultValueForNewField){
            hash = 0;
            this.type = type;
            this.inputKind = inputKind;
            this.defaultValue = defaultValue;
            this.defaultValueForNewField = defaultValueForNewField;
        }

        /// <summary>
        /// Each ensure fails before construction if its argument is null, so a partly filled
        /// instance is never returned.
        /// </summary>
        public static ListValueParamPrompt create(genrap.odl.intf.types.datatypes.DataType type, ListValueParamInKind inputKind, ListValueParamDefault defaultValue, NewListValueDefault defaultValueForNewField){
            SchemaException.ensure(type != null);
            SchemaException.ensure(inputKind != null);
            SchemaException.ensure(defaultValue != null);
            SchemaException.ensure(defaultValueForNewField != null);
            return new ListValueParamPrompt(type, inputKind, defaultValue, defaultValueForNewField);
        }

        public virtual genrap.odl.intf.types.datatypes.DataType getType(){
            return type;
        }

        public virtual ListValueParamInKind getInputKind(){
            return inputKind;
        }

        public virtual ListValueParamDefault getDefaultValue(){
            return defaultValue;
        }

        public virtual NewListValueDefault getDefaultValueForNewField(){
            return defaultValueForNewField;
        }

        /// <summary>
        /// Copies the other three fields from this instance into a new one whose hash starts at 0,
        /// so the new instance computes its own hash code; the other set methods follow the same
        /// pattern.
        /// </summary>
        public virtual ListValueParamPrompt setType(genrap.odl.intf.types.datatypes.DataType type){
            SchemaException.ensure(type != null);
            return new ListValueParamPrompt(type, inputKind, defaultValue, defaultValueForNewField);
        }

        public virtual ListValueParamPrompt setInputKind(ListValueParamInKind inputKind){
            SchemaException.ensure(inputKind != null);
            return new ListValueParamPrompt(type, inputKind, defaultValue, defaultValueForNewField);
        }

        public virtual ListValueParamPrompt setDefaultValue(ListValueParamDefault defaultValue){
            SchemaException.ensure(defaultValue != null);
            return new ListValueParamPrompt(type, inputKind, defaultValue, defaultValueForNewField);
        }

        public virtual ListValueParamPrompt setDefaultValueForNewField(NewListValueDefault defaultValueForNewField){
            SchemaException.ensure(defaultValueForNewField != null);
            return new ListValueParamPrompt(type, inputKind, defaultValue, defaultValueForNewField);
        }

        public override bool Equals(object obj){
            // The type test runs first, so null or an object of another class gives false without
            // reaching eq.
            return ((obj is ListValueParamPrompt) && eq((ListValueParamPrompt)obj));
        }

        public virtual bool eq(ListValueParamPrompt obj){
            if(obj == null) return false;
            // Same-reference shortcut; otherwise the && chain stops at the first field that
            // differs, in the order type, input kind, default value, new-field default.
            if(this == obj) return true;
            return (eqType(this, obj)
                    && eqInputKind(this, obj)
                    && eqDefaultValue(this, obj)
                    && eqDefaultValueForNewField(this, obj));
        }

        private static bool eqType(ListValueParamPrompt o1, ListValueParamPrompt o2){
            genrap.odl.intf.types.datatypes.DataType t1 = o1.getType();
            genrap.odl.intf.types.datatypes.DataType t2 = o2.getType();
            // Two null types count as equal and a null against a non-null counts as unequal; t1.eq
            // is only called once both are known to be non-null.
            return ((t1 == null) ? (t2 == null) : ((t2 != null) && t1.eq(t2)));
        }

        private static bool eqInputKind(ListValueParamPrompt o1, ListValueParamPrompt o2){
            ListValueParamInKind v1 = o1.getInputKind();
            ListValueParamInKind v2 = o2.getInputKind();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }

        private static bool eqDefaultValue(ListValueParamPrompt o1, ListValueParamPrompt o2){
            ListValueParamDefault v1 = o1.getDefaultValue();
            ListValueParamDefault v2 = o2.getDefaultValue();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }

        private static bool eqDefaultValueForNewField(ListValueParamPrompt o1, ListValueParamPrompt o2){
            NewListValueDefault v1 = o1.getDefaultValueForNewField();
            NewListValueDefault v2 = o2.getDefaultValueForNewField();
            return ((v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2)));
        }

        public override string ToString(){
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("type=");
            // The cast selects the object overload of append, so each field is rendered through
            // its own ToString.
            buf.append((object)getType());
            buf.append(", ");
            buf.append("inputKind=");
            buf.append((object)getInputKind());
            buf.append(", ");
            buf.append("defaultValue=");
            buf.append((object)getDefaultValue());
            buf.append(", ");
            buf.append("defaultValueForNewField=");
            buf.append((object)getDefaultValueForNewField());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode(){
            // The first call computes and stores the value, and later calls return the stored
            // value. Fields are dereferenced without null checks, relying on create and the set
            // methods having rejected nulls.
            if(hash == 0){
                int h = TYPE_HASH;
                // Each field's hash gets its own added constant before the XOR, so two fields with
                // identical hashes do not simply cancel each other out.
                h ^= type.GetHashCode()+-605623158;
                h ^= inputKind.GetHashCode()+-1824553170;
                h ^= defaultValue.GetHashCode()+907843840;
                h ^= defaultValueForNewField.GetHashCode()+1235325443;
                // If the XOR result is exactly 0, TYPE_HASH is stored instead, since a stored 0
                // would look uncomputed and the work would repeat on every call.
                hash = ((h != 0) ? h : TYPE_HASH);
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone(){
            // base.MemberwiseClone gives a shallow copy, so the copy shares all field references
            // and carries over the cached hash value.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
