/*
 * Represents a two-valued choice, showEditor or unknownVariant, as an immutable object that holds
 * an integer variant code, with one shared instance per code. Constr rebuilds a value for the
 * schema runtime: asUntyped hands out a VariantConstrImpl, which takes one variant name and then
 * done, after which dispose returns the result. Traverser goes the other way, reporting the
 * variant name and no payload.
 */
using System;
using ocean.common;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.datatypes;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.constructors;

namespace genrap.fileformat.ui {
/// <summary>
/// This action displays the file metadata editor.
/// </summary>
public class MetadataEditorAction 
    :   ImmObject {
    public static readonly Schema SCHEMA = GeneratedSchemas.schema_ui;
    public const String TYPE_NAME = "MetadataEditorAction";
    private const int TYPE_HASH = -21579022;

    /// <summary>
    /// Code 0 is showEditor and code 1 is unknownVariant. The factories return these shared
    /// instances, and the private constructor is called only here, so no other codes exist.
    /// </summary>
    private static readonly MetadataEditorAction CONST_SHOWEDITOR = new MetadataEditorAction(0);
    private static readonly MetadataEditorAction CONST_UNKNOWNVARIANT = new MetadataEditorAction(1);

    private readonly int variant;
    private MetadataEditorAction(int variant) {
        this.variant = variant;
    }

    public static MetadataEditorAction createShowEditor() {
        return CONST_SHOWEDITOR;
    }
    
    public static MetadataEditorAction createUnknownVariant() {
        return CONST_UNKNOWNVARIANT;
    }

    /// <summary>
    /// Throws through Err.errM for any code other than 0 or 1. Both known variants fall through
    /// without action.
    /// </summary>
    public virtual void match() {
        if (isShowEditor()) {

        }
        else if (isUnknownVariant()) {

        }
        else
            throw Err.errM(this);
    }


    public virtual bool isShowEditor() {
        return 0==variant;
    }

    public virtual bool isUnknownVariant() {
        return 1==variant;
    }
    


    public override String ToString() {
        if (isShowEditor()) {
            return "showEditor";
        }
        if (isUnknownVariant()) {
            return "unknownVariant";
        }
        else 
            throw SchemaException.err();
    }

    public virtual bool eq(MetadataEditorAction obj) {

        if (obj==null) {
            return false;
        }
        // Only the code is compared, so two values are equal exactly when they name the same
        // variant.
        return variant==obj.variant;
    }

    public override bool Equals(Object obj) {
        return obj is MetadataEditorAction && eq((MetadataEditorAction)obj);
    }

    public override int GetHashCode() {
        // The XOR binds after the addition. Code 0 gives 1601 ^ TYPE_HASH, and code 1 gives
        // (1*(1-79)+1601) = 1523 ^ TYPE_HASH.
        return variant*(variant-79)+1601^TYPE_HASH;
    }

    public virtual SchemaTraverser traverser() {
        return new SchemaTraverser(new Traverser(this));
    }

    public static Constr constructor() {
        return new Constr();
    }

    public class Constr {
            
        /// <summary>
        /// -1 means no variant name has been received yet. resultOrNull stays null until done
        /// succeeds.
        /// </summary>
        private int chosen = -1;
        private MetadataEditorAction resultOrNull = null;
        
        internal Constr() {
        }
        
        public virtual UntypedConstr asUntyped() {
            return new UntypedConstr(new VariantConstrImpl(this));
        }
        
        /// <summary>
        /// Fails unless done has already produced a value.
        /// </summary>
        public virtual MetadataEditorAction dispose() {
            SchemaException.ensure(null!=resultOrNull);
            return resultOrNull;
        }                

        public class VariantConstrImpl : VariantConstr {

            private Constr parent;

            public VariantConstrImpl(Constr parent) {
                this.parent = parent;
            }
            
            /// <summary>
            /// Always throws, since neither variant carries a value to construct.
            /// </summary>
            public virtual UntypedConstr typedVariantConstr(String variantName) {
                throw SchemaException.err();
            }

            public virtual void untypedVariantConstr(String variantName) {
                // A second name on the same constructor fails, and names other than the two known
                // ones also throw.
                SchemaException.ensure(parent.chosen == -1);

                if (variantName.Equals("showEditor")) {
                    parent.chosen = 0;
                }
                else if (variantName.Equals("unknownVariant")) {
                    parent.chosen = 1;
                }
                else 
                    throw SchemaException.err();
                
            }

            public virtual void done() {
                // done may run only once. If no name was chosen, chosen is still -1 and the
                // default case throws.
                SchemaException.ensure(null==parent.resultOrNull);

                switch(parent.chosen) {
                    case 0:
                        parent.resultOrNull = MetadataEditorAction.createShowEditor();
                        break;
                    case 1:
                        parent.resultOrNull = MetadataEditorAction.createUnknownVariant();
                        break;
                    default:
                        throw SchemaException.err();
                }
            }
        }
    }

    public class Traverser : VariantTraverser {

        private MetadataEditorAction source;

        public Traverser(MetadataEditorAction source) {
            this.source = source;
        }

        /// <summary>
        /// Returns null because the variants carry no nested value.
        /// </summary>
        public virtual SchemaTraverser tryGetValue() {
            return null;
        }

        public virtual string getVariantName() {
            if (source.isShowEditor()) {
                return "showEditor";
            }
            if (source.isUnknownVariant()) {
                return "unknownVariant";
            }
            else
                throw SchemaException.err();
        }

    }

}
}
