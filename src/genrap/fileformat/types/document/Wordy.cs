/*
 * Holds an immutable record of three required VarRef values (value, majorText, minorText) and two
 * optional ones (a format string and a WordyLang), and gives the schema runtime a way to read and
 * build it. Changes never alter an instance: each setter returns a new Wordy. Reading goes through
 * traverser(), which exposes the five fields by index 0 to 4. Building goes through constructor()
 * and Constr.asUntyped(). The caller then visits each field in index order, opening or skipping
 * it, calls done(), and finally calls Constr.dispose() to get the finished Wordy.
 */
namespace genrap.fileformat.types.document
{
    public class Wordy : schema.runtime.datatypes.ImmObject
    {
        public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(Wordy));
        
        public const string TYPE_NAME = "Wordy";
        
        /// <summary>
        /// Seeds GetHashCode, and is stored in its place when the mixed hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 83765903;
        
        /// <summary>
        /// Cached hash code, computed on the first GetHashCode call. Zero means not yet computed,
        /// so this field is not readonly.
        /// </summary>
        private int hash;
        
        private readonly VarRef value;
        
        private readonly VarRef majorText;
        
        private readonly VarRef minorText;
        
        private readonly string formatText;
        
        private readonly WordyLang textLang;

        /// <summary>
        /// Runs no checks of its own: create and the setters enforce the non-null rule for the
        /// three required fields before calling it.
        /// </summary>
        private Wordy(VarRef value, VarRef majorText, VarRef minorText, string formatText, WordyLang textLang)
        {
            hash = 0;
            this.value = value;
            this.majorText = majorText;
            this.minorText = minorText;
            this.formatText = formatText;
            this.textLang = textLang;
        }

        /// <summary>
        /// Throws SchemaException if any required field is null. The two optional arguments may be
        /// null, meaning absent.
        /// </summary>
        public static Wordy create(
                VarRef value, VarRef majorText, VarRef minorText, string formatTextOrNull, WordyLang textLangOrNull)
        {
            schema.runtime.err.SchemaException.ensure(value != null);
            schema.runtime.err.SchemaException.ensure(majorText != null);
            schema.runtime.err.SchemaException.ensure(minorText != null);
            
            return new Wordy(value, majorText, minorText, formatTextOrNull, textLangOrNull);
        }

        public virtual VarRef getValue()
        {
            return this.value;
        }

        public virtual VarRef getMajorText()
        {
            return this.majorText;
        }

        public virtual VarRef getMinorText()
        {
            return this.minorText;
        }

        /// <returns> null if value not present </returns>
        public virtual string tryGetFormatText()
        {
            return this.formatText;
        }

        /// <returns> null if value not present </returns>
        public virtual WordyLang tryGetTextLang()
        {
            return this.textLang;
        }
        
        /// <summary>
        /// Returns a copy with only value replaced and leaves this instance as it is. Like
        /// setMajorText and setMinorText, it rejects null because the field is required.
        /// </summary>
        public virtual Wordy setValue(VarRef value)
        {
            schema.runtime.err.SchemaException.ensure(value != null);

            return new Wordy(value, this.majorText, this.minorText, this.formatText, this.textLang);
        }

        public virtual Wordy setMajorText(VarRef majorText)
        {
            schema.runtime.err.SchemaException.ensure(majorText != null);

            return new Wordy(this.value, majorText, this.minorText, this.formatText, this.textLang);
        }

        public virtual Wordy setMinorText(VarRef minorText)
        {
            schema.runtime.err.SchemaException.ensure(minorText != null);

            return new Wordy(this.value, this.majorText, minorText, this.formatText, this.textLang);
        }

        /// <summary>
        /// Accepts null, so passing null gives a copy with no format text. setTextLang works the
        /// same way for the language.
        /// </summary>
        public virtual Wordy setFormatText(string formatTextOrNull)
        {
            return new Wordy(this.value, this.majorText, this.minorText, formatTextOrNull, this.textLang);
        }

        public virtual Wordy setTextLang(WordyLang textLangOrNull)
        {
            return new Wordy(this.value, this.majorText, this.minorText, this.formatText, textLangOrNull);
        }

        public override bool Equals(object obj)
        {
            return ((obj is Wordy) && eq((Wordy)obj));
        }
        
        /// <summary>
        /// Tries the null and same-reference shortcuts first, then compares every field in
        /// declaration order. The comparison stops at the first field that differs.
        /// </summary>
        public virtual bool eq(Wordy obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }

            return eqValue(this, obj) && eqMajorText(this, obj) && eqMinorText(this, obj) && eqFormatText(this, obj)
                && eqTextLang(this, obj);
        }

        /// <summary>
        /// Compares through VarRef.eq rather than by reference. The null branch treats two nulls as
        /// equal, although create never lets value be null.
        /// </summary>
        private static bool eqValue(Wordy o1, Wordy o2)
        {
            VarRef a = o1.getValue();
            VarRef b = o2.getValue();

            return (a == null) ? b == null : (b != null) && a.eq(b);
        }

        private static bool eqMajorText(Wordy o1, Wordy o2)
        {
            VarRef a = o1.getMajorText();
            VarRef b = o2.getMajorText();

            return (a == null) ? b == null : (b != null) && a.eq(b);
        }

        private static bool eqMinorText(Wordy o1, Wordy o2)
        {
            VarRef a = o1.getMinorText();
            VarRef b = o2.getMinorText();

            return (a == null) ? b == null : (b != null) && a.eq(b);
        }

        private static bool eqFormatText(Wordy o1, Wordy o2)
        {
            string a = o1.tryGetFormatText();
            string b = o2.tryGetFormatText();

            // Strings are compared by content, and two absent format texts count as equal.
            return (a == null) ? b == null : (b != null) && com.ms.vjsharp.lang.StringImpl.equals(a, b);
        }

        private static bool eqTextLang(Wordy o1, Wordy o2)
        {
            WordyLang a = o1.tryGetTextLang();
            WordyLang b = o2.tryGetTextLang();

            return (a == null) ? b == null : (b != null) && a.eq(b);
        }

        /// <summary>
        /// Produces text of the form {value=..., majorText=..., minorText=..., formatText=...,
        /// textLang=...}, with each part supplied by the field's own string conversion.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("value");
            sb.append("=");
            sb.append(this.getValue());
            sb.append(", ");
            sb.append("majorText");
            sb.append("=");
            sb.append(this.getMajorText());
            sb.append(", ");
            sb.append("minorText");
            sb.append("=");
            sb.append(this.getMinorText());
            sb.append(", ");
            sb.append("formatText");
            sb.append("=");
            sb.append(this.tryGetFormatText());
            sb.append(", ");
            sb.append("textLang");
            sb.append("=");
            sb.append(this.tryGetTextLang());
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in one term per field, each offset by its own constant.
        /// An absent optional field adds only its constant, so absent and present fields hash
        /// differently.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                hash = hash ^ (value.GetHashCode() + -1593319903);
                hash = hash ^ (majorText.GetHashCode() + 1445420854);
                hash = hash ^ (minorText.GetHashCode() + 1758049074);
                hash = hash ^ ((this.formatText != null) ? (com.ms.vjsharp.lang.StringImpl.hashCode(this.formatText) + -1770651884) : -1770651884);
                hash = hash ^ ((this.textLang != null) ? (this.textLang.GetHashCode() + 1791697419) : 1791697419);
                // If the mix happens to be exactly 0, TYPE_HASH is stored instead. Otherwise the
                // zero check above would recompute the hash on every call.
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// The traverser reads fields from this instance through StructTraverserImpl and holds no
        /// copy of them.
        /// </summary>
        public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
        {
            return new schema.runtime.accessors.traversers.SchemaTraverser(new Wordy.StructTraverserImpl(this));
        }
        
        public static Wordy.Constr constructor()
        {
            return new Wordy.Constr();
        }
        
        /// <summary>
        /// A mutable, single-use builder. next counts the fields visited so far (0 to 5). For the
        /// field currently open, a *ConstrOrNull member holds its sub-builder. Finished values
        /// collect in the *Val members until dispose builds the Wordy.
        /// </summary>
        public class Constr
        {
            /// <summary>
            /// Index of the next field to visit: 0 value, 1 majorText, 2 minorText, 3 formatText, 4
            /// textLang. The value 5 means all fields have been visited.
            /// </summary>
            private int next;
            
            /// <summary>
            /// Set by StructConstrImpl.done. dispose refuses to build until it is true.
            /// </summary>
            private bool isDone;
            
            /// <summary>
            /// Non-null only while field 0 is open, that is, between nextFieldConstr and the next
            /// call that runs disposePrevious.
            /// </summary>
            private VarRef.Constr valueConstrOrNull;
            
            private VarRef.Constr majorTextConstrOrNull;
            
            private VarRef.Constr minorTextConstrOrNull;
            
            private schema.runtime.accessors.constructors.SimpleConstr formatTextConstrOrNull;
            
            private WordyLang.Constr textLangConstrOrNull;
            
            /// <summary>
            /// Finished field values. For the optional fields, null means skipped or absent.
            /// </summary>
            private VarRef valueVal;
            
            private VarRef majorTextVal;
            
            private VarRef minorTextVal;
            
            private string formatTextVal;
            
            private WordyLang textLangVal;
            
            public Constr() 
            {
                this.next = 0;
                this.isDone = false;
                this.valueConstrOrNull = null;
                this.majorTextConstrOrNull = null;
                this.minorTextConstrOrNull = null;
                this.formatTextConstrOrNull = null;
                this.textLangConstrOrNull = null;
            }
            
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
            {
                return new schema.runtime.accessors.constructors.UntypedConstr(new Wordy.Constr.StructConstrImpl(this));
            }
            
            
            /// <summary>
            /// Fails unless done() has run. Wordy.create checks again that the three required
            /// values were filled in.
            /// </summary>
            public virtual Wordy dispose()
            {
                schema.runtime.err.SchemaException.ensure(this.isDone);

                return Wordy.create(this.valueVal, this.majorTextVal, this.minorTextVal, this.formatTextVal,
                    this.textLangVal);
            }
            
            /// <summary>
            /// Adapts the typed builder to the runtime's struct-builder interface. All of its state
            /// lives in the owning Constr, which it changes in place.
            /// </summary>
            public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr
            {
                public StructConstrImpl(Wordy.Constr a) : base()
                {
                    if (a == null)
                        {
                            com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                        }
                    this.owner = a;
                }
                
                [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
                private Wordy.Constr owner;

                /// <summary>
                /// Finishes the field visited last, which has index next - 1. For example, with
                /// next = 3 it disposes the minorText sub-builder into minorTextVal. For next = 0
                /// (case -1) nothing has been visited yet. Required fields must have a sub-builder
                /// here. Optional fields may have none because they were skipped, and then nothing
                /// is overwritten.
                /// </summary>
                private void disposePrevious()
                {
                    switch (this.owner.next - 1)
                    {
                        default: throw schema.runtime.err.SchemaException.err();
                        case -1:
                            break;
                        case 0:
                            schema.runtime.err.SchemaException.ensure(this.owner.valueConstrOrNull != null);
                            this.owner.valueVal = this.owner.valueConstrOrNull.dispose();
                            this.owner.valueConstrOrNull = null;
                            break;
                        case 1:
                            schema.runtime.err.SchemaException.ensure(this.owner.majorTextConstrOrNull != null);
                            this.owner.majorTextVal = this.owner.majorTextConstrOrNull.dispose();
                            this.owner.majorTextConstrOrNull = null;
                            break;
                        case 2:
                            schema.runtime.err.SchemaException.ensure(this.owner.minorTextConstrOrNull != null);
                            this.owner.minorTextVal = this.owner.minorTextConstrOrNull.dispose();
                            this.owner.minorTextConstrOrNull = null;
                            break;
                        // No sub-builder means skipNextOptField already set formatTextVal to null.
                        case 3:
                            if (this.owner.formatTextConstrOrNull != null)
                            {
                                this.owner.formatTextVal = this.owner.formatTextConstrOrNull.dispose().asString();
                                this.owner.formatTextConstrOrNull = null;
                            }
                            break;
                        case 4:
                            if (this.owner.textLangConstrOrNull != null)
                            {
                                this.owner.textLangVal = this.owner.textLangConstrOrNull.dispose();
                                this.owner.textLangConstrOrNull = null;
                            }
                            break;
                    }
                }
                
                /// <summary>
                /// Finishes the previous field first, then opens a fresh sub-builder for field next
                /// and advances next. Calling it a sixth time reaches the default case and throws.
                /// </summary>
                public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        default: throw schema.runtime.err.SchemaException.err();
                        case 0:
                            this.owner.valueConstrOrNull = VarRef.constructor();
                            return this.owner.valueConstrOrNull.asUntyped();
                        case 1:
                            this.owner.majorTextConstrOrNull = VarRef.constructor();
                            return this.owner.majorTextConstrOrNull.asUntyped();
                        case 2:
                            this.owner.minorTextConstrOrNull = VarRef.constructor();
                            return this.owner.minorTextConstrOrNull.asUntyped();
                        case 3:
                            this.owner.formatTextConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
                            return new schema.runtime.accessors.constructors.UntypedConstr(this.owner.formatTextConstrOrNull);
                        case 4:
                            this.owner.textLangConstrOrNull = WordyLang.constructor();
                            return this.owner.textLangConstrOrNull.asUntyped();
                    }
                }
                
                /// <summary>
                /// Only indexes 3 and 4 are optional. Skipping index 0, 1 or 2 hits the default
                /// case and throws. Example sequence: three nextFieldConstr calls, then skip (next
                /// goes from 3 to 4 and formatTextVal becomes null), then nextFieldConstr for
                /// textLang, then done.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    this.disposePrevious();
                    switch (this.owner.next++)
                    {
                        default: throw schema.runtime.err.SchemaException.err();
                        case 3:
                            this.owner.formatTextVal = null;
                            break;
                        case 4:
                            this.owner.textLangVal = null;
                            break;
                    }
                }
                
                /// <summary>
                /// Always throws, because no field of this type has a default value. This matches
                /// isDefault always returning false.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw schema.runtime.err.SchemaException.err();
                }
                
                /// <summary>
                /// Must follow all five fields (next == 5) and may run only once. It finishes the
                /// last field, textLang, which no later nextFieldConstr call would otherwise
                /// finish.
                /// </summary>
                public virtual void done()
                {
                    schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
                    schema.runtime.err.SchemaException.ensure(this.owner.next == 5);
                    this.disposePrevious();
                    this.owner.isDone = true;
                }
            }
        }
        
        /// <summary>
        /// Read-only view of a Wordy for the schema runtime. Field indexes match those used by
        /// Constr.
        /// </summary>
        public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser
        {
            public StructTraverserImpl(Wordy a) : base()
            {
                if (a == null)
                    {
                        com.ms.vjsharp.lang.ObjectImpl.getClass(a);
                    }
                this.owner = a;
            }
            
            
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private Wordy owner;
            
            /// <summary>
            /// Returns null for an absent optional field. An index outside 0 to 4 throws.
            /// </summary>
            public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    default: throw schema.runtime.err.SchemaException.err();
                    case 0:
                        return this.owner.getValue().traverser();
                    case 1:
                        return this.owner.getMajorText().traverser();
                    case 2:
                        return this.owner.getMinorText().traverser();
                    // The format string has no traverser of its own, so it is wrapped as a simple
                    // string value.
                    case 3:
                        if (this.owner.tryGetFormatText() == null)
                        {
                            return null;
                        }
                        return new schema.runtime.accessors.traversers.SchemaTraverser(
                            schema.runtime.accessors.types.SimpleVal.createString(this.owner.tryGetFormatText()));
                    case 4:
                        if (this.owner.tryGetTextLang() == null)
                        {
                            return null;
                        }
                        return this.owner.tryGetTextLang().traverser();
                }
            }
            
            /// <summary>
            /// Always false: no field has a default.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
        }
    }
}
