/*
 * Represents a choice among three value-less variants, none, folder and unknownVariant, stored as
 * the integers 0, 1 and 2 in a single field. Each variant has one shared instance created when the
 * class loads, and the create methods return those instances rather than allocating. The nested
 * Constr builds a value by name: its ChoiceConstr records which name was chosen and, on done,
 * stores the matching shared instance for dispose to return. ChoiceTraverser reads the variant
 * back under the same names that ToString prints and untypedVariantConstr accepts.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.types;
using schema.runtime.err;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using ocean.common;

namespace genrap.fileformat.types.config
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowParams : ImmObject    {
        /// <summary> Schema </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(ShowParams));
        /// <summary> Type name </summary>
        public const  string TYPE_NAME = "ShowParams";
        /// <summary>
        /// Seed XORed into every hash code.
        /// </summary>
        private const  int TYPE_HASH = -1621841149;
        
        /// <summary>
        /// 0 for none, 1 for folder and 2 for unknownVariant; set once by the private constructor.
        /// </summary>
        private readonly /* final  */int variant;
        
        /// <summary>
        /// The constructor is private and is only called in these three initializers, so these
        /// shared instances are the only ShowParams values.
        /// </summary>
        private static readonly ShowParams CONST_NONE = new ShowParams(0);
        
        private static readonly ShowParams CONST_FOLDER = new ShowParams(1);
        
        private static readonly ShowParams CONST_UNKNOWNVARIANT = new ShowParams(2);
        
        private ShowParams(int variant)
        {
            this.variant = variant;
        }        
        
        public static ShowParams createNone()
        {
            return CONST_NONE;
        }
        
        public static ShowParams createFolder()
        {
            return CONST_FOLDER;
        }
        
        public static ShowParams createUnknownVariant()
        {
            return CONST_UNKNOWNVARIANT;
        }    
        
        /// <summary>
        /// Every branch is empty, so calling this only checks that the variant is one of the three
        /// known values, raising Err.errM otherwise.
        /// </summary>
        public virtual void match()
        {
            if (this.isNone())
            {
            }
            else if (this.isFolder())
            {
            }
            else if (this.isUnknownVariant())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        
        public virtual  bool isNone()
        {
            return variant == 0;
        }
        
        public virtual  bool isFolder()
        {
            return variant == 1;
        }
        
        public virtual  bool isUnknownVariant()
        {
            return variant == 2;
        }
        
        /// <summary>
        /// These names are the same strings that ChoiceConstr accepts and ChoiceTraverser reports,
        /// so text and construction round-trip.
        /// </summary>
        public override  String ToString()
        {
            if (this.isNone())
                return "none";
            if (this.isFolder())
                return "folder";
            if (this.isUnknownVariant())
                return "unknownVariant";
            throw SchemaException.err();
        }
        
        public virtual  bool eq(ShowParams obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Compares the variant number, so equality does not depend on both sides being the
            // same shared constant.
            return variant == obj.variant;
        }
        
        public override  bool Equals(Object obj)
        {
            return obj is ShowParams && this.eq((ShowParams) obj);
        }
        
        public override  int GetHashCode()
        {
            // Worked values before the XOR: variant 0 gives 0 * -79 + 1601 = 1601, variant 1 gives
            // 1 * -78 + 1601 = 1523, and variant 2 gives 2 * -77 + 1601 = 1447. The three stay
            // distinct after the XOR with the same TYPE_HASH.
            return ((variant * (variant - 79) + 1601) ^ TYPE_HASH);
        }
    
        public virtual  SchemaTraverser traverser()
        {
            return new SchemaTraverser(new ChoiceTraverser(this));
        }         
        
        [ JavaFlags(25) ]
        public static Constr constructor()
        {
            return new Constr();
        }
        
        [ JavaFlags(4227077) ]
        [ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Single-use builder: choose a variant by name, call done, then dispose. chosen stays -1
        /// until a name is accepted, and resultOrNull stays null until done succeeds.
        /// </summary>
        [ JavaFlags(41) ]
        public class Constr {
            [ JavaFlags(2) ]
            public Constr()
            {
                this.chosen = - 1;
                this.resultOrNull = null;
            }
            
            public virtual UntypedConstr asUntyped()
            {
                return new UntypedConstr(new ChoiceConstr(this));
            }
            
            public virtual ShowParams dispose()
            {
                // Calling dispose before a successful done throws instead of returning null.
                SchemaException.ensure((resultOrNull) != null);
                return this.resultOrNull;
            } 
            [ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
            
            [ JavaFlags(4227077) ]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            } 
            
            [ JavaFlags(4227073) ]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }  
            [ InnerAttribute() ] [ JavaFlags(32) ] [ JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;") ]
            public class ChoiceConstr : VariantConstr {
                public virtual UntypedConstr typedVariantConstr(String variantName)
                {
                    // No variant carries a value, so there is never a nested constructor to hand
                    // out.
                    throw SchemaException.err();
                }
                
                public virtual void untypedVariantConstr(String variantName)
                {
                    // A variant may be chosen only once per builder; a second call fails here.
                    SchemaException.ensure(owner.chosen == - 1);

                    if (StringImpl.equals(variantName, "none"))
                    {
                        owner.chosen = 0;
                        return ;
                    }
                    if (StringImpl.equals(variantName, "folder"))
                    {
                        owner.chosen = 1;
                        return ;
                    }
                    if (StringImpl.equals(variantName, "unknownVariant"))
                    {
                        owner.chosen = 2;
                        return ;
                    }
                    // Names are matched exactly; any other string, including one in a different
                    // case, throws.
                    throw SchemaException.err();
                }
                
                public virtual void done()
                {
                    // Calling done twice fails here. If no name was chosen, chosen is still -1, no
                    // case matches and the throw below runs.
                    SchemaException.ensure(owner.resultOrNull == null);
                    switch (owner.chosen) 
                    {
                        case 0:
                            owner.resultOrNull = ShowParams.createNone();
                            return ;
                        case 1:
                            owner.resultOrNull = ShowParams.createFolder();
                            return ;
                        case 2:
                            owner.resultOrNull = ShowParams.createUnknownVariant();
                            return ;
                    }
                    throw SchemaException.err();
                } 
                public ChoiceConstr(Constr owner) 
                {
                    this.owner = owner;
                    if (owner == null)
                    {
                        ObjectImpl.getClass(owner);
                    }
                } 
                [ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
                
                [ JavaFlags(4227077) ]
                public virtual Object MemberwiseClone()
                {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                } 
                
                [ JavaFlags(4227073) ]
                public override String ToString()
                {
                    return ObjectImpl.jloToString(this);
                }
                [ EditorBrowsable(EditorBrowsableState.Never) ] [ JavaFlags(32770) ]
                private Constr owner;
            }       
            
            /// <summary>
            /// Index of the chosen variant, using the same numbering as ShowParams.variant, or -1
            /// before any choice.
            /// </summary>
            private int chosen;
            private ShowParams resultOrNull;
        }
        
        [ JavaFlags(32) ]
        [ JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;") ]
        [ InnerAttribute() ]
        public class ChoiceTraverser : VariantTraverser {
            public virtual SchemaTraverser tryGetValue()
            {
                // Variants carry no payload, so there is no nested value to traverse.
                return null;
            }
            
            public virtual String getVariantName()
            {
                if (owner.isNone())
                    return "none";
                if (owner.isFolder())
                    return "folder";
                if (owner.isUnknownVariant())
                    return "unknownVariant";
                throw SchemaException.err();
            } 
            public ChoiceTraverser(ShowParams owner) 
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            } 
            [ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
            
            [ JavaFlags(4227077) ]
            public virtual Object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            } 
            
            [ JavaFlags(4227073) ]
            public override String ToString()
            {
                return ObjectImpl.jloToString(this);
            }
            [ EditorBrowsable(EditorBrowsableState.Never) ] [ JavaFlags(32770) ]
            private ShowParams owner;
        }
    }
}
