/*
 * Holds an immutable filter made of a field, an operator option and the operator's arguments, all
 * three checked non-null by create and by the matching set method. Each set method copies the
 * other two fields into a new instance. eq checks null and identity first, then compares field,
 * operator and arguments in that order with each one's own eq, stopping at the first difference.
 * The hash XORs each field's hash plus a per-field constant into TYPE_HASH and caches the result.
 */
namespace genrap.ui.appLogic.filter.types;
using genrap.logic.intf.types;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

public class BasicFilterM : ImmObject
{
    private const int TYPE_HASH = 1340165095;
    
    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it lazily, so the field is not readonly.
    /// </summary>
    private int hash;
    private readonly BasicFilterField arg;
    private readonly FilterExprOpKindOption op;
    private readonly FilterExprOpArgs args;

    /// <summary>
    /// Performs no checks; validation lives in create and the set methods.
    /// </summary>
    private BasicFilterM(BasicFilterField arg,
            FilterExprOpKindOption op,
            FilterExprOpArgs args)
    {
        this.hash = 0;
        this.arg = arg;
        this.op = op;
        this.args = args;
    }

    public static BasicFilterM create(BasicFilterField arg,
            FilterExprOpKindOption op,
            FilterExprOpArgs args)
    {
        SchemaException.ensure(arg != null);
        SchemaException.ensure(op != null);
        SchemaException.ensure(args != null);
        return new BasicFilterM(arg, op, args);
    }

    public BasicFilterField getArg()
    {
        return arg;
    }

    public FilterExprOpKindOption getOp()
    {
        return op;
    }

    public FilterExprOpArgs getArgs()
    {
        return args;
    }

    public BasicFilterM setArg(BasicFilterField arg)
    {
        SchemaException.ensure(arg != null);
        return new BasicFilterM(arg, op, args);
    }

    public BasicFilterM setOp(FilterExprOpKindOption op)
    {
        SchemaException.ensure(op != null);
        return new BasicFilterM(arg, op, args);
    }

    public BasicFilterM setArgs(FilterExprOpArgs args)
    {
        SchemaException.ensure(args != null);
        return new BasicFilterM(arg, op, args);
    }

    public override bool Equals(object obj)
    {
        return (obj is BasicFilterM) && eq((BasicFilterM) obj);
    }

    public bool eq(BasicFilterM obj)
    {
        if (obj == null)
        {
            return false;
        }
        if (this == obj)
        {
            return true;
        }
        // Short-circuits left to right, so args are only compared when field and operator already
        // match.
        return (eqArg(this, obj) && eqOp(this, obj)) && eqArgs(this, obj);
    }

    private static bool eqArg(BasicFilterM o1, BasicFilterM o2)
    {
        BasicFilterField v1 = o1.getArg();
        BasicFilterField v2 = o2.getArg();
        // Both null counts as equal; otherwise both must be non-null and equal by eq.
        return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
    }

    private static bool eqOp(BasicFilterM o1, BasicFilterM o2)
    {
        FilterExprOpKindOption v1 = o1.getOp();
        FilterExprOpKindOption v2 = o2.getOp();
        return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
    }

    private static bool eqArgs(BasicFilterM o1, BasicFilterM o2)
    {
        FilterExprOpArgs v1 = o1.getArgs();
        FilterExprOpArgs v2 = o2.getArgs();
        return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
    }

    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("arg=");
            sb.append(this.getArg());
        sb.append(", ");
        sb.append("op=");
            sb.append(this.getOp());
        sb.append(", ");
        sb.append("args=");
            sb.append(this.getArgs());
        // Output reads as "{arg=..., op=..., args=...}" using each field's own ToString.
        sb.append("}");
        return sb.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int __h__ = TYPE_HASH;
            // Each field's hash gets its own offset before the XOR, so swapping equal-hashing
            // values between fields changes the result.
            __h__ ^= ((arg != null) ? arg.GetHashCode() : 0) + 1227371270;
            __h__ ^= ((op != null) ? op.GetHashCode() : 0) + -1345880271;
            __h__ ^= ((args != null) ? args.GetHashCode() : 0) + -606196179;
            // A zero result is swapped for TYPE_HASH so the cache is not recomputed on every call.
            hash = (__h__ != 0) ? __h__ : TYPE_HASH;
        }
        return hash;
    }    
}
