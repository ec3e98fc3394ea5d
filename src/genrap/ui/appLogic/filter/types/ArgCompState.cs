/*
 * Holds an immutable pairing of a filter-expression operand with an array of data values, both
 * checked non-null by create and by the two set methods. Changing a field goes through setArg or
 * setArgDBValues, which build a fresh instance and leave the receiver untouched. Equality compares
 * both fields with their own eq methods, and the hash is computed on first request and then kept
 * in hash.
 */
namespace genrap.ui.appLogic.filter.types;
using genrap.odl.intf.types.datatypes;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

public class ArgCompState : ImmObject
{
    /// <summary>
    /// Seed for the XOR in GetHashCode, and the value stored instead when that XOR comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -1376227028;
    
    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it on first call, which is why it cannot be
    /// readonly.
    /// </summary>
    private int hash;
    private readonly FilterExprOpArg arg;
    private readonly DataValueArray argDBValues;

    /// <summary>
    /// Performs no null checks; only create and the set methods validate their input.
    /// </summary>
    private ArgCompState(FilterExprOpArg arg, DataValueArray argDBValues)
    {
        this.hash = 0;
        this.arg = arg;
        this.argDBValues = argDBValues;
    }

    public static ArgCompState create(FilterExprOpArg arg, DataValueArray argDBValues)
    {
        SchemaException.ensure(arg != null);
        SchemaException.ensure(argDBValues != null);
        return new ArgCompState(arg, argDBValues);
    }

    public FilterExprOpArg getArg()
    {
        return arg;
    }

    public DataValueArray getArgDBValues()
    {
        return argDBValues;
    }

    public ArgCompState setArg(FilterExprOpArg arg)
    {
        SchemaException.ensure(arg != null);
        return new ArgCompState(arg, argDBValues);
    }

    public ArgCompState setArgDBValues(DataValueArray argDBValues)
    {
        SchemaException.ensure(argDBValues != null);
        return new ArgCompState(arg, argDBValues);
    }

    public override bool Equals(object obj)
    {
        return (obj is ArgCompState) && eq((ArgCompState) obj);
    }

    public bool eq(ArgCompState obj)
    {
        if (obj == null)
        {
            return false;
        }
        // Same instance is equal without comparing fields.
        if (this == obj)
        {
            return true;
        }
        // Short-circuits: argDBValues is compared only when the operands already match.
        return eqArg(this, obj) && eqArgDBValues(this, obj);
    }

    private static bool eqArg(ArgCompState o1, ArgCompState o2)
    {
        FilterExprOpArg v1 = o1.getArg();
        FilterExprOpArg v2 = o2.getArg();
        return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
    }

    private static bool eqArgDBValues(ArgCompState o1, ArgCompState o2)
    {
        DataValueArray v1 = o1.getArgDBValues();
        DataValueArray v2 = o2.getArgDBValues();
        return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
    }

    public override string ToString()
    {
        StringBuffer sb = new StringBuffer();
        sb.append("{");
        sb.append("arg=");
            sb.append(this.getArg());
        sb.append(", ");
        sb.append("argDBValues=");
            sb.append(this.getArgDBValues());
        sb.append("}");
        return sb.ToString();
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int __h__ = TYPE_HASH;
            __h__ ^= ((arg != null) ? arg.GetHashCode() : 0) + 1227371270;
            __h__ ^= ((argDBValues != null) ? argDBValues.GetHashCode() : 0) + -1873442746;
            // A result of 0 would look uncomputed and be recalculated on every call, so it is
            // swapped for TYPE_HASH.
            hash = (__h__ != 0) ? __h__ : TYPE_HASH;
        }
        return hash;
    }    
}
