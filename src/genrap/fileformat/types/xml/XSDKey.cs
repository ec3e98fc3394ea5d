/*
 * Represents an immutable key made of an XPath selector and its XPath fields, with value equality,
 * a cached hash, and schema-driven reading and building. Instances come only from create or a
 * setter, and both check the new part with SchemaException.ensure; the setters return new
 * instances rather than changing this one. FieldTraverser exposes the two parts by index (0
 * selector, 1 fields) for generic walking. Constr and its FieldConstr rebuild a key step by step:
 * each nextFieldConstr call finishes the previous part's constructor and opens the next, done
 * finishes the last, and only then does dispose return the key.
 */
namespace genrap.fileformat.types.xml
{
    using System.ComponentModel;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.types;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDKey : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(XSDKey));
        public const string TYPE_NAME = "XSDKey";
        private const int TYPE_HASH = -1696848650;
        /// <summary>
        /// Cached hash code; zero means not yet computed, which is why GetHashCode never stores
        /// zero.
        /// </summary>
        private int hash;
        private readonly XPathSelector selector;
        private readonly XPathFields fields;

        /// <summary>
        /// Private so that every instance passes through create or a setter, each of which checks
        /// its new part with SchemaException.ensure before calling here.
        /// </summary>
        private XSDKey(XPathSelector selector_, XPathFields fields_)
        {
            this.hash = 0;
            this.selector = selector_;
            this.fields = fields_;
        }
        
        public static XSDKey create(XPathSelector selector_, XPathFields fields_)
        {
            SchemaException.ensure(selector_ != null);
            SchemaException.ensure(fields_ != null);
            return new XSDKey(selector_, fields_);
        }

        public virtual XPathSelector getSelector()
        {
            return this.selector;
        }

        public virtual XPathFields getFields()
        {
            return this.fields;
        }

        /// <summary>
        /// Copy-on-write: the result shares this key's fields and takes the new selector, while
        /// this instance is left unchanged; setFields mirrors it for the other part.
        /// </summary>
        public virtual XSDKey setSelector(XPathSelector selector_)
        {
            SchemaException.ensure(selector_ != null);
            return new XSDKey(selector_, this.fields);
        }

        public virtual XSDKey setFields(XPathFields fields_)
        {
            SchemaException.ensure(fields_ != null);
            return new XSDKey(this.selector, fields_);
        }
        
        /// <summary>
        /// Any object that is not an XSDKey, including null, compares unequal; otherwise comparison
        /// goes to eq, so Equals and GetHashCode both rest on selector and fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is XSDKey && this.eq((XSDKey)obj));
        }

        /// <summary>
        /// Reference identity short-circuits before the part-by-part comparison; both parts must
        /// then match through their own eq methods.
        /// </summary>
        public virtual bool eq(XSDKey obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqSelector(this, obj) && eqFields(this, obj));
        }

        /// <summary>
        /// Treats two null selectors as equal and a null against a non-null as unequal before
        /// calling eq on the first, so eq is never invoked on null; eqFields applies the same rule
        /// to the fields.
        /// </summary>
        private static bool eqSelector(XSDKey o1, XSDKey o2)
        {
            XPathSelector a1_ = o1.getSelector();
            XPathSelector a2_ = o2.getSelector();
            if (a1_ == null)
            {
                return (a2_ == null);
            }
            else
            {
                return (a2_ != null && a1_.eq(a2_));
            }
        }

        private static bool eqFields(XSDKey o1, XSDKey o2)
        {
            XPathFields a1_ = o1.getFields();
            XPathFields a2_ = o2.getFields();
            if (a1_ == null)
            {
                return (a2_ == null);
            }
            else
            {
                return (a2_ != null && a1_.eq(a2_));
            }
        }

        /// <summary>
        /// Formats as {selector=..., fields=...} using each part's own string form.
        /// </summary>
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("selector=");
            sb.append((object)this.getSelector());
            sb.append(", ");
            sb.append("fields=");
            sb.append((object)this.getFields());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Computes the hash once and caches it: the type constant is XORed with each part's hash
        /// plus a different fixed offset, so the same hash contributes differently in the selector
        /// slot than in the fields slot.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= this.selector.GetHashCode() + -307812049;
                result ^= this.fields.GetHashCode() + 1695795209;
                // A combined value of zero would look uncomputed and be recalculated on every
                // call, so it is replaced by TYPE_HASH; e.g. if the XORs cancel to 0, hash becomes
                // TYPE_HASH and later calls return it directly.
                this.hash = (result != 0? result:TYPE_HASH);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Wraps a FieldTraverser over this key so schema code can visit its parts by index.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new FieldTraverser(this));
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Index-based view of a key's two parts for SchemaTraverser; it holds the key and reads
        /// the part again on each request.
        /// </summary>
        [com.ms.vjsharp.cor.InnerAttribute]
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        public class FieldTraverser : StructTraverser
        {

            [EditorBrowsable(EditorBrowsableState.Never)]
            [com.ms.vjsharp.cor.JavaFlags(32770)]
            private XSDKey key;
            
            /// <summary>
            /// Index 0 yields the selector's traverser and 1 the fields'; any other index,
            /// negatives included, leads to throwing SchemaException.err.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                int index = fieldIndex;
                switch (index)
                {
                    case 0: 
                        return this.key.getSelector().traverser();
                    case 1: 
                        return this.key.getFields().traverser();
                    default: 
                        throw SchemaException.err();
                }
            }

            /// <summary>
            /// No part of a key has a default value, so this reports false for every index.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
        public FieldTraverser(XSDKey key)
        {
    if (key == null)
            {
                com.ms.vjsharp.lang.ObjectImpl.getClass(key);
            }
    this.key = key;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
        
        /// <summary>
        /// Mutable builder that collects a selector and fields in that order and produces an XSDKey
        /// through dispose; its state is advanced by FieldConstr, not by callers directly.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(41)]
        public class Constr
        {
            /// <summary>
            /// Index of the next part to open: 0 before the selector, 1 before the fields, 2 once
            /// both are opened; the part still pending is next - 1.
            /// </summary>
            private int next;
            private bool isDone;
            private XPathSelector.Constr selectorConstrOrNull;
            private XPathFields.Constr fieldsConstrOrNull;
            private XPathSelector selectorVal;
            private XPathFields fieldsVal;
            
            [com.ms.vjsharp.cor.JavaFlags(2)]
            public Constr()
            {
                this.next = 0;
                this.isDone = false;
                this.selectorConstrOrNull = null;
                this.fieldsConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }

            /// <summary>
            /// Valid only after FieldConstr.done has set isDone; the collected values still pass
            /// through create's checks.
            /// </summary>
            public virtual XSDKey dispose()
            {
                SchemaException.ensure(this.isDone);
                return XSDKey.create(this.selectorVal, this.fieldsVal);
            }
            
            [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            
            /// <summary>
            /// Drives the enclosing Constr as a struct constructor; instances obtained from
            /// separate asUntyped calls share and advance the same outer state.
            /// </summary>
            [com.ms.vjsharp.cor.InnerAttribute]
            [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [com.ms.vjsharp.cor.JavaFlags(32)]
            public class FieldConstr : StructConstr
            {

                [EditorBrowsable(EditorBrowsableState.Never)]
                [com.ms.vjsharp.cor.JavaFlags(32770)]
                private XSDKey.Constr outer;
                
                /// <summary>
                /// Finishes the constructor of the part opened last, index next - 1, storing its
                /// result in selectorVal or fieldsVal and clearing the reference; with next at 0
                /// there is nothing pending and nothing happens.
                /// </summary>
                private void disposePrevious()
                {
                    int previous = this.outer.next - 1;
                    if (previous != -1)
                    {
                        switch (previous)
                        {
                            
                            case 0: 
                                SchemaException.ensure(this.outer.selectorConstrOrNull != null);
                                this.outer.selectorVal = this.outer.selectorConstrOrNull.dispose();
                                this.outer.selectorConstrOrNull = null;
                                break;
                            case 1: 
                                SchemaException.ensure(this.outer.fieldsConstrOrNull != null);
                                this.outer.fieldsVal = this.outer.fieldsConstrOrNull.dispose();
                                this.outer.fieldsConstrOrNull = null;
                                break;
                            default: 
                                throw SchemaException.err();
                        }
                    }
                }

                /// <summary>
                /// Trace: the first call sees next 0, disposes nothing, opens a selector
                /// constructor and sets next to 1; the second disposes that selector into
                /// selectorVal, opens the fields constructor and sets next to 2. A third call
                /// disposes the fields and then reaches the default case and throws.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    XSDKey.Constr.FieldConstr self = this;
                    self.disposePrevious();
                    int current = this.outer.next;
                    this.outer.next = current + 1;
                    switch (current)
                    {
                        case 0: 
                            this.outer.selectorConstrOrNull = XPathSelector.constructor();
                            return this.outer.selectorConstrOrNull.asUntyped();
                        case 1: 
                            this.outer.fieldsConstrOrNull = XPathFields.constructor();
                            return this.outer.fieldsConstrOrNull.asUntyped();
                        default: 
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Both parts are required, so skipping one ends in SchemaException.err, after the
                /// previous part has been disposed and next advanced.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    XSDKey.Constr.FieldConstr self = this;
                    self.disposePrevious();
                    int current = this.outer.next;
                    this.outer.next = current + 1;
                    throw SchemaException.err();
                }

                /// <summary>
                /// No part has a default, so this always throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }

                /// <summary>
                /// Expects both parts opened (next == 2), finishes the fields constructor, and
                /// marks the builder complete so dispose can run.
                /// </summary>
                public virtual void done()
                {
                    bool flag = true;
                    XSDKey.Constr.FieldConstr self = this;
                    // isDone XOR true equals not isDone, so done is accepted only once.
                    SchemaException.ensure(this.outer.isDone ^ flag);
                    SchemaException.ensure(this.outer.next == 2);
                    self.disposePrevious();
                    this.outer.isDone = true;
                }
        public FieldConstr(XSDKey.Constr outer)
        {
    if (outer == null)
                {
                    com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
                }
    this.outer = outer;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [com.ms.vjsharp.cor.JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
            }
        }
    }
}
