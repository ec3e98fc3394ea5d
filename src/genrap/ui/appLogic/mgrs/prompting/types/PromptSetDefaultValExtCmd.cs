/*
 * Represents the outgoing commands of the default-value editor as an immutable two-case tagged
 * union: variant 0 carries an ExprCreatorIdCmd and variant 1 a SettingsDefaultValueInputCmd. Every
 * command has a non-null payload, which the sole constructor enforces, and is compared and hashed
 * by variant plus payload in the same way as PromptSetDefaultValCmd.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types {
using System;

public class PromptSetDefaultValExtCmd
        : schema.runtime.datatypes.ImmObject {
                
    /// <summary>
    /// Stands in for a computed hash of 0, so the cached value is never 0.
    /// </summary>
    private const int TYPE_HASH = -158924553;
    
    /// <summary>
    /// Lazily computed hash, where 0 means not yet computed.
    /// </summary>
    private int hash;
    
    /// <summary>
    /// 0 is exprCreator and 1 is settingsDefault; the factories and isX tests must agree on these
    /// numbers.
    /// </summary>
    private readonly int variant;
    
    private readonly System.Object value;
    
    private PromptSetDefaultValExtCmd(int variant, System.Object value) {
        this.hash = 0;
        {
            // Both variants need a payload, so a null argument to either factory fails here.
            schema.runtime.err.SchemaException.ensure(((System.Object)(value)) != (null));
        }
        this.variant = variant;
        this.value = value;
    }
    
    public static PromptSetDefaultValExtCmd createExprCreator(genrap.ui.appLogic.mgrs.prompting.types.ExprCreatorIdCmd value) {
        return new PromptSetDefaultValExtCmd(0, value);
    }
    
    public static PromptSetDefaultValExtCmd createSettingsDefault(genrap.ui.appLogic.mgrs.prompting.types.SettingsDefaultValueInputCmd value) {
        return new PromptSetDefaultValExtCmd(1, value);
    }
    
    /// <summary>
    /// Pairs an id with an ExprCreatorCmd so callers need not build the ExprCreatorIdCmd
    /// themselves; the result is an ordinary variant-0 command.
    /// </summary>
    public static PromptSetDefaultValExtCmd mkExprCreator(genrap.ui.appLogic.mgrs.prompting.types.ExprCreatorId id, genrap.ui.appLogic.mgrs.prompting.types.ExprCreatorCmd cmd) {
        return createExprCreator(genrap.ui.appLogic.mgrs.prompting.types.ExprCreatorIdCmd.create(id, cmd));
    }
    
    public virtual bool isExprCreator() {
        return ((((variant) == (0)) ? 1 : 0) != 0);
    }
    
    public virtual genrap.ui.appLogic.mgrs.prompting.types.ExprCreatorIdCmd asExprCreator() {
        {
            // Throws via ensure unless this is variant 0, then casts the payload;
            // asSettingsDefault does the same for variant 1.
            schema.runtime.err.SchemaException.ensure(isExprCreator());
        }
        return ((genrap.ui.appLogic.mgrs.prompting.types.ExprCreatorIdCmd)(value));
    }
    
    public virtual bool isSettingsDefault() {
        return ((((variant) == (1)) ? 1 : 0) != 0);
    }
    
    public virtual genrap.ui.appLogic.mgrs.prompting.types.SettingsDefaultValueInputCmd asSettingsDefault() {
        {
            schema.runtime.err.SchemaException.ensure(isSettingsDefault());
        }
        return ((genrap.ui.appLogic.mgrs.prompting.types.SettingsDefaultValueInputCmd)(value));
    }
    
    public virtual void match() {
        if (isExprCreator()) {
            // ok
        } else if (isSettingsDefault()) {
            // ok
        } else {
            throw ocean.common.Err.errM(this);
        }
    }
    
    /// <summary>
    /// Like match, but also runs the accessor of the active variant, so its variant check and cast
    /// execute.
    /// </summary>
    public virtual void matchUnpack() {
        if (isExprCreator()) {
            asExprCreator();
        } else if (isSettingsDefault()) {
            asSettingsDefault();
        } else {
            throw ocean.common.Err.errM(this);
        }
    }

    ///<summary>
    /// Returns string representation of the object.</summary>
    ///<returns>
    /// Returns string representation of the object.</returns>
    public override System.String ToString() {
        if (isExprCreator()) {
            // Wraps the payload's own text as exprCreator(...) or settingsDefault(...).
            return ( new java.lang.StringBuffer().append("exprCreator(").append((System.Object)(asExprCreator())).append(")").ToString());
        } else if (isSettingsDefault()) {
            return ( new java.lang.StringBuffer().append("settingsDefault(").append((System.Object)(asSettingsDefault())).append(")").ToString());
        } else {
            throw schema.runtime.err.SchemaException.err();
        }
    }
    
    ///<summary>
    /// Fast equality test that does not test the type</summary>
    public virtual bool eq(PromptSetDefaultValExtCmd obj) {
        if ((((System.Object)(obj)) == (null))) {
            return (false) ? (true) : false;
        }
        if ((((System.Object)(this)) == (((System.Object)(obj))))) {
            return (true) ? (true) : false;
        }
        // Equal when the variants match and the payloads are equal by Equals; a null argument and
        // identical references are settled above.
        return ((((variant) == (obj.variant)) && (((((value) == (null)) ? 1 : 0) != 0) ? ((((obj.value) == (null)) ? 1 : 0) != 0) : (((((obj.value) == (null)) ? 1 : 0) == 0) && ((value).Equals(obj.value)))))) ? (1 != 0) : (0 != 0);
    }
    
    public override bool Equals(System.Object obj) {
        return (((((obj) is genrap.ui.appLogic.mgrs.prompting.types.PromptSetDefaultValExtCmd)) && (eq(((PromptSetDefaultValExtCmd)(obj)))))) ? (true) : false;
    }

    ///<summary>
    /// The hash function for the Java part</summary>
    public override int GetHashCode() {
        if ((hash) == 0) {
            // Seed 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1, then XORed with the
            // payload's hash.
            int h = variant * (variant - 79) + 1601;
            
            if (((System.Object)(value)) != null) {
                h ^= value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            }
            else {
                h ^= TYPE_HASH;
            }
            
            // A result of 0 becomes TYPE_HASH so the cache check does not recompute it.
            hash = (int) ((h) == (0) ? TYPE_HASH : h);
        }
        return hash;
    }
    
    public virtual System.Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
}
}
