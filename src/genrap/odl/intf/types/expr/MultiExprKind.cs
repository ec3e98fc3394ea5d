/*
 * Represents a closed choice among twelve kinds of multi-argument expression as an int variant
 * from 0 to 11 plus an optional payload. Eleven kinds carry no data and are served as shared
 * singletons by their create methods. Only the user-function kind, variant 3, carries a
 * FunctionRef and gets a new instance per call. The is methods test the tag and asUserFunc
 * extracts the payload, while match, matchUnpack and ToString walk the same list of tags and throw
 * when none fits. Equality compares tag and payload, so separately created user-function kinds
 * with equal FunctionRefs are equal.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.expr {
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class MultiExprKind : ImmObject {
    private const int TYPE_HASH = 613648226;

    /// <summary>
    /// Cached hash: 0 until the first GetHashCode, and never left at 0 afterwards.
    /// </summary>
    private int hash;

    /// <summary>
    /// Kinds without a payload are singletons, so reference equality also holds between them;
    /// variant 3 is absent here because it needs a FunctionRef.
    /// </summary>
    private static readonly MultiExprKind CONST_SUBSTRING = new MultiExprKind(0);

    private static readonly MultiExprKind CONST_INLIST = new MultiExprKind(1);

    private static readonly MultiExprKind CONST_IFELSE = new MultiExprKind(2);

    private static readonly MultiExprKind CONST_TODAY = new MultiExprKind(4);

    private static readonly MultiExprKind CONST_CREATEDATE = new MultiExprKind(5);

    private static readonly MultiExprKind CONST_CREATETIME = new MultiExprKind(6);

    private static readonly MultiExprKind CONST_STRCAT = new MultiExprKind(7);

    private static readonly MultiExprKind CONST_INFIXSTRCAT = new MultiExprKind(8);

    private static readonly MultiExprKind CONST_REPLACE = new MultiExprKind(9);

    private static readonly MultiExprKind CONST_LPAD = new MultiExprKind(10);

    private static readonly MultiExprKind CONST_RPAD = new MultiExprKind(11);

    /// <summary>
    /// Tag values: 0 substring, 1 inList, 2 ifElse, 3 userFunc, 4 today, 5 createDate, 6
    /// createTime, 7 strCat, 8 infixStrCat, 9 replace, 10 lpad, 11 rpad.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Null for every singleton kind and a FunctionRef for variant 3.
    /// </summary>
    private readonly object value;

    private MultiExprKind(int variant) {
        hash = 0;
        this.variant = variant;
        value = null;
    }

    /// <summary>
    /// Used only for kinds that carry a payload; it passes a null payload to SchemaException.ensure
    /// as a failed check.
    /// </summary>
    private MultiExprKind(int variant, object value) {
        hash = 0;
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static MultiExprKind createSubstring() {
        return CONST_SUBSTRING;
    }

    public static MultiExprKind createInList() {
        return CONST_INLIST;
    }

    public static MultiExprKind createIfElse() {
        return CONST_IFELSE;
    }

    public static MultiExprKind createUserFunc(FunctionRef value) {
        return new MultiExprKind(3, value);
    }

    public static MultiExprKind createToday() {
        return CONST_TODAY;
    }

    public static MultiExprKind createCreateDate() {
        return CONST_CREATEDATE;
    }

    public static MultiExprKind createCreateTime() {
        return CONST_CREATETIME;
    }

    public static MultiExprKind createStrCat() {
        return CONST_STRCAT;
    }

    public static MultiExprKind createInfixStrCat() {
        return CONST_INFIXSTRCAT;
    }

    public static MultiExprKind createReplace() {
        return CONST_REPLACE;
    }

    public static MultiExprKind createLpad() {
        return CONST_LPAD;
    }

    public static MultiExprKind createRpad() {
        return CONST_RPAD;
    }

    /// <summary>
    /// Builds the user-function kind from a function name by first wrapping the name with
    /// FunctionRef.create.
    /// </summary>
    public static MultiExprKind mkUserFunc(string fn) {
        return createUserFunc(FunctionRef.create(fn));
    }

    public virtual bool isSubstring() {
        return variant == 0;
    }

    public virtual bool isInList() {
        return variant == 1;
    }

    public virtual bool isIfElse() {
        return variant == 2;
    }

    public virtual bool isUserFunc() {
        return variant == 3;
    }

    /// <summary>
    /// Fails SchemaException.ensure for any other kind; the cast matches the FunctionRef stored by
    /// createUserFunc.
    /// </summary>
    public virtual FunctionRef asUserFunc() {
        SchemaException.ensure(isUserFunc());
        return (FunctionRef) value;
    }

    public virtual bool isToday() {
        return variant == 4;
    }

    public virtual bool isCreateDate() {
        return variant == 5;
    }

    public virtual bool isCreateTime() {
        return variant == 6;
    }

    public virtual bool isStrCat() {
        return variant == 7;
    }

    public virtual bool isInfixStrCat() {
        return variant == 8;
    }

    public virtual bool isReplace() {
        return variant == 9;
    }

    public virtual bool isLpad() {
        return variant == 10;
    }

    public virtual bool isRpad() {
        return variant == 11;
    }

    /// <summary>
    /// Returns without touching the payload for any of the twelve tags, so the Err.errM throw is
    /// reached only by a variant outside 0 to 11.
    /// </summary>
    public virtual void match() {
        if (isSubstring()) {
            return;
        }
        if (isInList()) {
            return;
        }
        if (isIfElse()) {
            return;
        }
        if (isUserFunc()) {
            return;
        }
        if (isToday()) {
            return;
        }
        if (isCreateDate()) {
            return;
        }
        if (isCreateTime()) {
            return;
        }
        if (isStrCat()) {
            return;
        }
        if (isInfixStrCat()) {
            return;
        }
        if (isReplace()) {
            return;
        }
        if (isLpad()) {
            return;
        }
        if (isRpad()) {
            return;
        }
        throw Err.errM(this);
    }

    /// <summary>
    /// Follows the same dispatch as match, except that for variant 3 it also calls asUserFunc, so
    /// the user-function payload goes through that method's check and cast.
    /// </summary>
    public virtual void matchUnpack() {
        if (isSubstring()) {
            return;
        }
        if (isInList()) {
            return;
        }
        if (isIfElse()) {
            return;
        }
        if (isUserFunc()) {
            asUserFunc();
        } else if (isToday()) {
            return;
        } else if (isCreateDate()) {
            return;
        } else if (isCreateTime()) {
            return;
        } else if (isStrCat()) {
            return;
        } else if (isInfixStrCat()) {
            return;
        } else if (isReplace()) {
            return;
        } else if (isLpad()) {
            return;
        } else if (isRpad()) {
            return;
        } else {
            throw Err.errM(this);
        }
    }

    /// <summary>
    /// Returns the kind's name, except that the user-function kind prints as "userFunc(" plus the
    /// FunctionRef text plus ")".
    /// </summary>
    public override string ToString() {
        if (isSubstring()) {
            return "substring";
        }
        if (isInList()) {
            return "inList";
        }
        if (isIfElse()) {
            return "ifElse";
        }
        if (isUserFunc()) {
            return new StringBuffer().append("userFunc(").append(asUserFunc()).append(")")
                .ToString();
        }
        if (isToday()) {
            return "today";
        }
        if (isCreateDate()) {
            return "createDate";
        }
        if (isCreateTime()) {
            return "createTime";
        }
        if (isStrCat()) {
            return "strCat";
        }
        if (isInfixStrCat()) {
            return "infixStrCat";
        }
        if (isReplace()) {
            return "replace";
        }
        if (isLpad()) {
            return "lpad";
        }
        if (isRpad()) {
            return "rpad";
        }
        throw SchemaException.err();
    }

    public virtual bool eq(MultiExprKind obj) {
        if (obj == null) {
            return false;
        }
        if (this == obj) {
            return true;
        }
        // Requires the same tag, and either both payloads null or both non-null and equal by
        // Equals; singletons already match on the reference test above.
        return variant == obj.variant && ((value == null)
            ? (obj.value == null)
            : (obj.value != null && value.Equals(obj.value)));
    }

    public override bool Equals(object obj) {
        return (obj is MultiExprKind) && eq((MultiExprKind) obj);
    }

    /// <summary>
    /// Starts from variant * (variant - 79) + 1601, then XORs in the payload's hash, or TYPE_HASH
    /// when there is no payload. Example: variant 0 gives 1601 ^ TYPE_HASH, and variant 3 gives 3 *
    /// -76 + 1601 = 1373, XORed with the FunctionRef's hash. A zero result is stored as TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
        if (hash == 0) {
            int hashVal = variant * (variant - 79) + 1601;
            object o = value;
            if (o != null) {
                hashVal ^= ((!(o is string)) ? ObjectImpl.hashCode(o) : StringImpl
                    .hashCode((string) o));
            } else {
                hashVal ^= TYPE_HASH;
            }
            hash = (hashVal != 0) ? hashVal : TYPE_HASH;
        }
        return hash;
    }

    [JavaFlags(0x408005)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
} //class MultiExprKind
} //namespace genrap.odl.intf.types.expr
