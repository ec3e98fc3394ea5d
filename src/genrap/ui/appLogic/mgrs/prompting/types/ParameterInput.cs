/*
 * Describes one parameter's input as an immutable value: its key, three flags (visible, setToNone,
 * editable), its ParamPrompt settings and the ParameterInputValue entered. create and the setters
 * reject a null key, settings or input, and each setter returns a copy that differs in one field.
 * ParameterInputs stores each input under its key. eq and GetHashCode cover all six fields, so
 * inputs compare by content.
 */
#pragma warning disable 109
#pragma warning disable 649
#pragma warning disable 169
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using ocean = global::ocean;
    using schema = global::schema;
    
    
    [global::com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class ParameterInput : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed of the hash, and the value used when the folded hash comes out zero.
        /// </summary>
        private const int TYPE_HASH = 110846401;
        
        private int hash;
        
        /// <summary>
        /// Never null. ParameterInputs.put reads it through getKey to choose where this input is
        /// stored.
        /// </summary>
        private readonly string key;
        
        private readonly bool visible;
        
        private readonly bool setToNone;
        
        private readonly bool editable;
        
        private readonly genrap.reportschema.document.ParamPrompt settings;
        
        private readonly ParameterInputValue input;
        
        /// <summary>
        /// Private, so values come in through create or a setter, which check them first.
        /// </summary>
        private ParameterInput(string key, bool visible, bool setToNone, bool editable, genrap.reportschema.document.ParamPrompt settings, ParameterInputValue input)
        {
            this.hash = 0;
            this.key = key;
            this.visible = visible;
            this.setToNone = setToNone;
            this.editable = editable;
            this.settings = settings;
            this.input = input;
        }
        
        /// <summary>
        /// Checks key, settings and input for null. The three flag checks pass ensure a constant
        /// true, because a bool has no null case.
        /// </summary>
        public static ParameterInput create(string key, bool visible, bool setToNone, bool editable, genrap.reportschema.document.ParamPrompt settings, ParameterInputValue input)
        {
            global::schema.runtime.err.SchemaException.ensure((!(((key == null)))));
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure(true);
            global::schema.runtime.err.SchemaException.ensure((!(((settings == null)))));
            global::schema.runtime.err.SchemaException.ensure((!(((input == null)))));
            return new ParameterInput(key, visible, setToNone, editable, settings, input);
        }
        
        public virtual string getKey()
        {
            return this.key;
        }
        
        public virtual bool getVisible()
        {
            return this.visible;
        }
        
        public virtual bool getSetToNone()
        {
            return this.setToNone;
        }
        
        public virtual bool getEditable()
        {
            return this.editable;
        }
        
        public virtual genrap.reportschema.document.ParamPrompt getSettings()
        {
            return this.settings;
        }
        
        public virtual ParameterInputValue getInput()
        {
            return this.input;
        }
        
        /// <summary>
        /// Returns a new input under the new key. An input already stored in a ParameterInputs is a
        /// different object and stays under its old key.
        /// </summary>
        public virtual ParameterInput setKey(string key)
        {
            schema.runtime.err.SchemaException.ensure(!(((key == null))));
            return new ParameterInput(key, this.visible, this.setToNone, this.editable, this.settings, this.input);
        }
        
        /// <summary>
        /// Any bool is accepted; the ensure(true) call cannot fail.
        /// </summary>
        public virtual ParameterInput setVisible(bool visible)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ParameterInput(this.key, visible, this.setToNone, this.editable, this.settings, this.input);
        }
        
        public virtual ParameterInput setSetToNone(bool setToNone)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ParameterInput(this.key, this.visible, setToNone, this.editable, this.settings, this.input);
        }
        
        public virtual ParameterInput setEditable(bool editable)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new ParameterInput(this.key, this.visible, this.setToNone, editable, this.settings, this.input);
        }
        
        public virtual ParameterInput setSettings(genrap.reportschema.document.ParamPrompt settings)
        {
            schema.runtime.err.SchemaException.ensure(!(((settings == null))));
            return new ParameterInput(this.key, this.visible, this.setToNone, this.editable, settings, this.input);
        }
        
        public virtual ParameterInput setInput(ParameterInputValue input)
        {
            schema.runtime.err.SchemaException.ensure(!(((input == null))));
            return new ParameterInput(this.key, this.visible, this.setToNone, this.editable, this.settings, input);
        }
        
        public override bool Equals(object obj)
        {
            return (obj is ParameterInput) && this.eq((ParameterInput)obj);
        }
        
        /// <summary>
        /// Compares key, then the three flags, then settings and input, stopping at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq(ParameterInput obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqKey(this, obj) && eqVisible(this, obj) && eqSetToNone(this, obj) && eqEditable(this, obj) && eqSettings(this, obj) && eqInput(this, obj);
        }
        
        /// <summary>
        /// Keys are compared by content through StringImpl.equals, not by reference.
        /// </summary>
        private static bool eqKey(ParameterInput o1, ParameterInput o2)
        {
            string t1 = o1.getKey();
            string t2 = o2.getKey();
            return t1 == null ? t2 == null : (t2 == null ? false : global::com.ms.vjsharp.lang.StringImpl.equals(t1, t2));
        }
        
        /// <summary>
        /// Flags compare directly; the two flag helpers below work the same way.
        /// </summary>
        private static bool eqVisible(ParameterInput o1, ParameterInput o2)
        {
            bool t1 = o1.getVisible();
            bool t2 = o2.getVisible();
            return t1 == t2;
        }
        
        private static bool eqSetToNone(ParameterInput o1, ParameterInput o2)
        {
            bool t1 = o1.getSetToNone();
            bool t2 = o2.getSetToNone();
            return t1 == t2;
        }
        
        private static bool eqEditable(ParameterInput o1, ParameterInput o2)
        {
            bool t1 = o1.getEditable();
            bool t2 = o2.getEditable();
            return t1 == t2;
        }
        
        /// <summary>
        /// Null-aware: two nulls are equal, a single null is not, and otherwise ParamPrompt.eq
        /// decides; eqInput below does the same with ParameterInputValue.eq.
        /// </summary>
        private static bool eqSettings(ParameterInput o1, ParameterInput o2)
        {
            genrap.reportschema.document.ParamPrompt t1 = o1.getSettings();
            genrap.reportschema.document.ParamPrompt t2 = o2.getSettings();
            return t1 == null ? t2 == null : (t2 == null ? false : t1.eq(t2));
        }
        
        private static bool eqInput(ParameterInput o1, ParameterInput o2)
        {
            ParameterInputValue t1 = o1.getInput();
            ParameterInputValue t2 = o2.getInput();
            return t1 == null ? t2 == null : (t2 == null ? false : t1.eq(t2));
        }
        
        /// <summary>
        /// Prints the six fields as name=value pairs in declaration order, enclosed in braces.
        /// </summary>
        public override string ToString()
        {
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(this.getKey());
            sb.append(", ");
            sb.append("visible=");
            sb.append(this.getVisible());
            sb.append(", ");
            sb.append("setToNone=");
            sb.append(this.getSetToNone());
            sb.append(", ");
            sb.append("editable=");
            sb.append(this.getEditable());
            sb.append(", ");
            sb.append("settings=");
            sb.append(this.getSettings());
            sb.append(", ");
            sb.append("input=");
            sb.append(this.getInput());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Each flag XORs in one of two fixed constants chosen by its value, so flipping a flag
        /// changes the hash. Key, settings and input each add their own hash plus a per-field
        /// constant. The result is cached and is never left at zero.
        /// </summary>
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                int h = TYPE_HASH;
                // Hashing the key through StringImpl gives keys that are equal by content equal
                // hashes, in line with eqKey.
                h ^= (global::com.ms.vjsharp.lang.StringImpl.hashCode(this.key)) + 1227380495;
                h ^= (this.visible ? -1936928478 : 1936928477);
                h ^= (this.setToNone ? 1376077829 : -1376077830);
                h ^= (this.editable ? 103031732 : -103031733);
                h ^= (this.settings.GetHashCode()) + -64753293;
                h ^= (this.input.GetHashCode()) + -1604934534;
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns the runtime's shallow copy, which shares
        /// the key, settings and input objects.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
#pragma warning restore 109
#pragma warning restore 649
#pragma warning restore 169
