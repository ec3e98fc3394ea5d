/*
 * Models a record of three required, readonly parts: a type variant, its attributes and its
 * primary keys, each rejected if null at creation and in every setter. Setters return a new
 * XSDType with one part replaced. Equality compares the three parts in order, and the hash is
 * computed once and cached. The nested Constr assembles a record field by field in the fixed order
 * type, attributes, primaryKeys through FieldConstr, disposing each field's sub-constructor when
 * the next field is requested or at done, and Constr.dispose then builds the record through
 * create. Traver exposes the same three fields by index 0 to 2.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.fileformatold.types.xml;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using java.lang;
using Object = System.Object;

namespace genrap.fileformatold.types.xml
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XSDType : ImmObject
    {
        public static readonly Schema SCHEMA = new Schema(typeof(XSDType));
        
        public const string TYPE_NAME = "XSDType";
        
        /// <summary>
        /// Seed for GetHashCode, and the value stored instead whenever the mixed result comes out
        /// as 0.
        /// </summary>
        private const int TYPE_HASH = -1062413437;
        
        /// <summary>
        /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        private readonly XSDTypeVariant type;
        
        private readonly XSDAttributes attributes;
        
        private readonly XSDKeys primaryKeys;
        
        /// <summary>
        /// Does no checks itself; create and the three setters call it only after rejecting null
        /// arguments.
        /// </summary>
        private XSDType(XSDTypeVariant type, XSDAttributes attributes, XSDKeys primaryKeys)
        {
            hash = 0;
            this.type = type;
            this.attributes = attributes;
            this.primaryKeys = primaryKeys;
        }
        
        /// <summary>
        /// Entry point that enforces the non-null rule for all three parts; Constr.dispose goes
        /// through it as well.
        /// </summary>
        public static XSDType create(XSDTypeVariant type, XSDAttributes attributes, XSDKeys primaryKeys)
        {
            SchemaException.ensure(type != null);
            SchemaException.ensure(attributes != null);
            SchemaException.ensure(primaryKeys != null);
            return new XSDType(type, attributes, primaryKeys);
        }

        public virtual XSDTypeVariant getType()
        {
            return type;
        }

        public virtual XSDAttributes getAttributes()
        {
            return attributes;
        }

        public virtual XSDKeys getPrimaryKeys()
        {
            return primaryKeys;
        }
        
        /// <summary>
        /// Returns a new record with only the type replaced; the new instance starts with hash 0
        /// and computes its own hash on first use.
        /// </summary>
        public virtual XSDType setType(XSDTypeVariant type)
        {
            SchemaException.ensure(type != null);
            return new XSDType(type, attributes, primaryKeys);
        }
        
        public virtual XSDType setAttributes(XSDAttributes attributes)
        {
            SchemaException.ensure(attributes != null);
            return new XSDType(type, attributes, primaryKeys);
        }
        
        public virtual XSDType setPrimaryKeys(XSDKeys primaryKeys)
        {
            SchemaException.ensure(primaryKeys != null);
            return new XSDType(type, attributes, primaryKeys);
        }
        
        public override bool Equals(Object obj)
        {
            return obj is XSDType&&eq((XSDType) obj);
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true without further work. Otherwise type,
        /// attributes and primaryKeys are compared in that order, and the first mismatch stops the
        /// comparison.
        /// </summary>
        public virtual bool eq(XSDType obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqType(this, obj)&&eqAttributes(this, obj)&&eqPrimaryKeys(this, obj);
        }
        
        /// <summary>
        /// Treats two null types as equal and a single null as unequal; fields set through create
        /// and the setters are never null.
        /// </summary>
        private static bool eqType(XSDType o1, XSDType o2)
        {
            var val = o1.getType();
            XSDTypeVariant type = o2.getType();
            if (val == null)
            {
                return type == null;
            }
            return type != null&&val.eq(type);
        }
        
        private static bool eqAttributes(XSDType o1, XSDType o2)
        {
            XSDAttributes val = o1.getAttributes();
            XSDAttributes attributes = o2.getAttributes();
            if (val == null)
            {
                return attributes == null;
            }
            return attributes != null&&val.eq(attributes);
        }
        
        private static bool eqPrimaryKeys(XSDType o1, XSDType o2)
        {
            XSDKeys val = o1.getPrimaryKeys();
            XSDKeys primaryKeys = o2.getPrimaryKeys();
            if (val == null)
            {
                return primaryKeys == null;
            }
            return primaryKeys != null&&val.eq(primaryKeys);
        }
        
        public override string ToString()
        {
            var buf = new StringBuffer();
            buf.append("{");
            buf.append("type=");
            buf.append(getType());
            buf.append(", ");
            buf.append("attributes=");
            buf.append(getAttributes());
            buf.append(", ");
            buf.append("primaryKeys=");
            buf.append(getPrimaryKeys());
            buf.append("}");
            return buf.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed offset for that field.
        /// Because 0 marks the cache as empty, a mixed result of 0 is replaced by TYPE_HASH, so the
        /// value is not recomputed on every call.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                var result = TYPE_HASH;
                result ^= type.GetHashCode() + -605623158;
                result ^= attributes.GetHashCode() + -1688810841;
                hash = (result ^= primaryKeys.GetHashCode() + -1371478074) != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        /// <summary>
        /// Returns a traverser that reads the three fields by index through Traver.
        /// </summary>
        public virtual SchemaTraverser traverser()
        {
            return new SchemaTraverser(new Traver(this));
        }
        
        [JavaFlags(25)]
        public static Constr constructor()
        {
            return new Constr();
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Collects the three field values one at a time. next counts how many field constructors
        /// have been handed out, and each ConstrOrNull field holds the one still being filled.
        /// </summary>
        [JavaFlags(41)]
        public class Constr
        {
            private int next;
            private bool isDone;
            private XSDTypeVariant.Constr typeConstrOrNull;
            private XSDAttributes.Constr attributesConstrOrNull;
            private XSDKeys.Constr primaryKeysConstrOrNull;
            private XSDTypeVariant typeVal;
            private XSDAttributes attributesVal;
            private XSDKeys primaryKeysVal;
            
            [JavaFlags(2)]
            public Constr()
            {
                next = 0;
                isDone = false;
                typeConstrOrNull = null;
                attributesConstrOrNull = null;
                primaryKeysConstrOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new FieldConstr(this));
            }
            
            /// <summary>
            /// Requires done to have run; create then checks again that all three values are
            /// non-null, so a field whose sub-constructor yielded null is rejected here.
            /// </summary>
            public virtual XSDType dispose()
            {
                SchemaException.ensure(isDone);
                return create(typeVal, attributesVal, primaryKeysVal);
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        
            [JavaFlags(32)]
            [JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
            [InnerAttribute]
            public class FieldConstr: StructConstr
            {
                [JavaFlags(32770)]
                [EditorBrowsable(EditorBrowsableState.Never)]
                private XSDType.Constr owner;
                
                /// <summary>
                /// Finishes the field handed out last, whose index is next - 1. A value of -1 means
                /// none yet; 0 to 2 dispose the type, attributes or primaryKeys constructor into
                /// its value slot and clear it. Any other index throws, for example after a fourth
                /// nextFieldConstr left next at 4.
                /// </summary>
                private void disposePrevious()
                {
                    switch (owner.next - 1)
                    {
                        case -1:
                        break;
                            
                        case 0:
                        SchemaException.ensure(owner.typeConstrOrNull != null);
                        owner.typeVal = owner.typeConstrOrNull.dispose();
                        owner.typeConstrOrNull = null;
                        break;
                            
                        case 1:
                        SchemaException.ensure(owner.attributesConstrOrNull != null);
                        owner.attributesVal = owner.attributesConstrOrNull.dispose();
                        owner.attributesConstrOrNull = null;
                        break;
                            
                        case 2:
                        SchemaException.ensure(owner.primaryKeysConstrOrNull != null);
                        owner.primaryKeysVal = owner.primaryKeysConstrOrNull.dispose();
                        owner.primaryKeysConstrOrNull = null;
                        break;
                            
                        default:
                        throw SchemaException.err();
                    }
                }
                
                /// <summary>
                /// Disposes the previous field, then hands out a constructor for field number next
                /// and increments it, so fields must be built in the order type, attributes,
                /// primaryKeys. A fourth call finds no case for 3, but next has already moved to 4
                /// before the throw.
                /// </summary>
                public virtual UntypedConstr nextFieldConstr()
                {
                    var self = this;
                    self.disposePrevious();
                    switch (owner.next++)
                    {
                        case 0:
                        owner.typeConstrOrNull = XSDTypeVariant.constructor();
                        return owner.typeConstrOrNull.asUntyped();
                            
                        case 1:
                        owner.attributesConstrOrNull = XSDAttributes.constructor();
                        return owner.attributesConstrOrNull.asUntyped();
                            
                        case 2:
                        owner.primaryKeysConstrOrNull = XSDKeys.constructor();
                        return owner.primaryKeysConstrOrNull.asUntyped();
                    }
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// None of the three fields is optional, so after finishing the previous field and
                /// advancing, this always throws.
                /// </summary>
                public virtual void skipNextOptField()
                {
                    var self = this;
                    self.disposePrevious();
                    owner.next++;
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// No field has a default, so this always throws.
                /// </summary>
                public virtual void skipNextDefField()
                {
                    throw SchemaException.err();
                }
                
                /// <summary>
                /// invert is true, so the first check requires the owner not to be done yet. All
                /// three fields must have been requested (next == 3) before the last one is
                /// disposed and isDone is set; for example, done after only two nextFieldConstr
                /// calls fails with next at 2.
                /// </summary>
                public virtual void done()
                {
                    var invert = true;
                    var self = this;
                    SchemaException.ensure(owner.isDone ^ invert);
                    SchemaException.ensure(owner.next == 3);
                    self.disposePrevious();
                    owner.isDone = true;
                }
                
                public
                FieldConstr(XSDType.Constr owner)
                {
                    this.owner = owner;
                    object val = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(val);
                    }
                }
                
                [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [JavaFlags(4227077)]
                public virtual object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }
                
                [JavaFlags(4227073)]
                public override string ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
            }
        }
        
        [JavaFlags(32)]
        [JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
        [InnerAttribute]
        public class Traver: StructTraverser
        {
            [JavaFlags(32770)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            private XSDType owner;
            
            /// <summary>
            /// Maps index 0 to type, 1 to attributes and 2 to primaryKeys, matching the order in
            /// which FieldConstr builds them; any other index throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex)
            {
                switch (fieldIndex)
                {
                    case 0:
                    return owner.getType().traverser();
                        
                    case 1:
                    return owner.getAttributes().traverser();
                        
                    case 2:
                    return owner.getPrimaryKeys().traverser();
                }
                throw SchemaException.err();
            }
            
            /// <summary>
            /// No field has a default value, so this is false for every index, in line with
            /// FieldConstr.skipNextDefField always throwing.
            /// </summary>
            public virtual bool isDefault(int fieldIndex)
            {
                return false;
            }
            
            public
            Traver(XSDType owner)
            {
                this.owner = owner;
                object th = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(th);
                }
            }
            
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
