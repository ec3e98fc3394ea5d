/*
 * Represents a working mode as a tagged choice: an int variant tag plus an optional payload, which
 * only the custom variant carries as a CustomOptions. The four payload-free modes are shared
 * static instances handed out by their create methods, while createCustom and mkCustom allocate a
 * new wrapper on each call. The is methods test the tag, and asCustom unwraps the payload. match,
 * ToString, eq and GetHashCode all branch on the same tag.
 */
namespace genrap.config;
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
///<summary>
/// Class UFSWorkingMode<br>
///<br>
/// DTO-Object with values:
/// fullEdit Type {} 
/// withReady Type {} 
/// readOnly Type {} 
/// onlyUFN Type {} 
/// custom Type CustomOptions *
/// 
/// 
/// </summary>
public class UFSWorkingMode : ImmObject {

    /// <summary>
    /// Used for the payload-free variants; value stays null, which eq and GetHashCode use to tell
    /// them apart from custom.
    /// </summary>
    UFSWorkingMode(int variant){//UFSWorkingMode
        this.variant = variant;
        this.value = null;
    }
    UFSWorkingMode(int variant, object value){//UFSWorkingMode
        // A payload variant must carry a value, so a null CustomOptions passed to createCustom
        // fails this condition.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    public static UFSWorkingMode createFullEdit(){//UFSWorkingMode
        // Returns the shared instance, so repeated calls give the same reference and eq takes its
        // ReferenceEquals shortcut.
        return CONST_FULLEDIT;
    }
    public static UFSWorkingMode createWithReady(){//UFSWorkingMode
        return CONST_WITHREADY;
    }
    public static UFSWorkingMode createReadOnly(){//UFSWorkingMode
        return CONST_READONLY;
    }
    public static UFSWorkingMode createOnlyUFN(){//UFSWorkingMode
        return CONST_ONLYUFN;
    }
    public static UFSWorkingMode createCustom(CustomOptions value){//UFSWorkingMode
        // Allocates a new instance on each call; two customs with equal options still compare
        // equal through value.Equals in eq.
        return new UFSWorkingMode(variant_CUSTOM, (object)value);
    }
    public static UFSWorkingMode mkCustom(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove, bool showFuncHierarchy){//UFSWorkingMode
        // Builds the CustomOptions from its arguments, passed through in the same order, and wraps
        // it as the custom variant.
        return createCustom(CustomOptions.create(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove, showFuncHierarchy));
    }
    public virtual bool isFullEdit(){//boolean
        return variant == variant_FULLEDIT;
    }
    public virtual bool isWithReady(){//boolean
        return variant == variant_WITHREADY;
    }
    public virtual bool isReadOnly(){//boolean
        return variant == variant_READONLY;
    }
    public virtual bool isOnlyUFN(){//boolean
        return variant == variant_ONLYUFN;
    }
    public virtual bool isCustom(){//boolean
        return variant == variant_CUSTOM;
    }
    public virtual CustomOptions asCustom(){//CustomOptions
        // Stops a non-custom mode, whose value is null, from being unwrapped and cast.
        SchemaException.ensure(isCustom());
        return (CustomOptions)value;
    }
    /// <summary>
    /// Branches on the tag with no action for each known case; any tag outside 0 to 4 goes to
    /// Err.errM.
    /// </summary>
    public virtual void match(){//void
        var cv = variant;
        switch (cv) {
            case variant_FULLEDIT:
                return;
            case variant_WITHREADY:
                return;
            case variant_READONLY:
                return;
            case variant_ONLYUFN:
                return;
            case variant_CUSTOM:
                return;
            default:
                throw Err.errM(this);
        }
    }
    public virtual void matchUnpack(){//void
        var cv = variant;
        switch (cv) {
            case variant_FULLEDIT:
                return;
            case variant_WITHREADY:
                return;
            case variant_READONLY:
                return;
            case variant_ONLYUFN:
                return;
            case variant_CUSTOM:
                // Unlike match, the custom case unwraps its payload through asCustom, which
                // re-checks the tag; the result is discarded.
                asCustom();
                break;
            default:
                throw Err.errM(this);
        }
    }
    /// <summary>
    /// Payload-free modes print their name, e.g. readOnly; custom prints custom( followed by the
    /// options' text and a closing parenthesis.
    /// </summary>
    public override string ToString(){//String
        if (isFullEdit())
            return "fullEdit";
        if (isWithReady())
            return "withReady";
        if (isReadOnly())
            return "readOnly";
        if (isOnlyUFN())
            return "onlyUFN";
        if (isCustom())
            return new StringBuffer().append("custom(").append((object)asCustom()).append(")").ToString();
        // Reached only for a tag outside the five known values.
        throw SchemaException.err();
    }
    public virtual bool eq(UFSWorkingMode obj){//boolean
        if (obj == null)
            return false;
        if (object.ReferenceEquals(this, obj))
            return true;
        // Tags must match, and payloads compare by Equals with two nulls equal; for the plain
        // variants both values are null, so the tag alone decides.
        if (variant != obj.variant || 
            (value == null ? obj.value != null :
            obj.value == null || !value.Equals(obj.value)))
            return false;
        return true;
    }
    public override bool Equals(Object obj){//boolean
        if (obj is UFSWorkingMode && eq((UFSWorkingMode) obj))
            return true;
        return false; 
    }
    const int TYPE_HASH = 539744050/*genrap.config.UFSWorkingMode*/;
    int hash;
    public override int GetHashCode(){
        int h = hash;
        if (h == 0) {
            // Mixes in the tag as variant*(variant-79)+1601: fullEdit 0 gives 1601, withReady 1
            // gives 1523, readOnly 2 gives 1447, onlyUFN 3 gives 1373, and custom 4 gives
            // 4*(-75)+1601 = 1301.
            h = variant * (variant - 79) + 1601;
            // Custom XORs in the payload's hash, choosing the helper by whether the payload is a
            // String; payload-free variants XOR in TYPE_HASH instead.
            if (value != null)
                h ^= ((value is String) ? StringImpl.hashCode((String)value) : ObjectImpl.hashCode(value));
            else
                h ^= TYPE_HASH;
            // A result of 0 is replaced by TYPE_HASH so the cache is never left at its
            // not-computed value.
            hash = h != 0 ? h : TYPE_HASH;
        }
        return hash;
    }

    /// <summary>
    /// The variant_ values are const, so these static fields can use them even though they are
    /// declared further down.
    /// </summary>
    static readonly UFSWorkingMode CONST_FULLEDIT = new UFSWorkingMode(variant_FULLEDIT);//UFSWorkingMode
    static readonly UFSWorkingMode CONST_WITHREADY = new UFSWorkingMode(variant_WITHREADY);//UFSWorkingMode
    static readonly UFSWorkingMode CONST_READONLY = new UFSWorkingMode(variant_READONLY);//UFSWorkingMode
    static readonly UFSWorkingMode CONST_ONLYUFN = new UFSWorkingMode(variant_ONLYUFN);//UFSWorkingMode
    const int variant_FULLEDIT = 0;//int
    const int variant_WITHREADY = 1;//int
    const int variant_READONLY = 2;//int
    const int variant_ONLYUFN = 3;//int
    const int variant_CUSTOM = 4;//int
    readonly int variant;
    readonly object value;

}
