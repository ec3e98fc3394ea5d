/*
 * Represents the kind of a filter argument as a tagged value, where a variant number picks a data
 * type carrying a DataType payload or the payload-free month and year cases. Month and year are
 * shared singletons returned by their create methods, while createDataType builds a new instance
 * each time. Callers test the case with the is methods and read the payload only through
 * asDataType, which rejects other variants. eq, ToString and GetHashCode all branch on the same
 * variant number.
 */
namespace genrap.ui.appLogic.filter.types;
using genrap.odl.intf.types.datatypes;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

public class ArgType : ImmObject
{
    private const int TYPE_HASH = 919665296;
    
    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it in lazily.
    /// </summary>
    private int hash;
    /// <summary>
    /// Payload-free cases are built once; their variant numbers 1 and 2 must stay in step with
    /// isMonth and isYear.
    /// </summary>
    private static readonly ArgType CONST_MONTH = new ArgType(1);
    private static readonly ArgType CONST_YEAR = new ArgType(2);
    private readonly int variant;
    private readonly object value;

    private ArgType(int variant)
    {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }

    private ArgType(int variant, object value)
    {
        this.hash = 0;
        // Only the payload case uses this constructor, so a null payload is rejected here rather
        // than in createDataType.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static ArgType createDataType(DataType value)
    {
        return new ArgType(0, value);
    }

    public static ArgType createMonth()
    {
        return CONST_MONTH;
    }

    public static ArgType createYear()
    {
        return CONST_YEAR;
    }

    public bool isDataType()
    {
        return variant == 0;
    }

    public DataType asDataType()
    {
        SchemaException.ensure(isDataType());
        return (DataType) value;
    }

    public bool isMonth()
    {
        return variant == 1;
    }

    public bool isYear()
    {
        return variant == 2;
    }

    public void match()
    {
        if ((isDataType() || isMonth()) || isYear())
        {
            return;
        }
        // Any variant other than 0, 1 or 2 is reported through Err.errM.
        throw Err.errM(this);
    }

    public void matchUnpack()
    {
        if (isDataType())
        {
            // Runs the variant check and cast in asDataType, so a payload that is not a DataType
            // fails here.
            asDataType();
        }
        else if (isMonth())
        {
            ;
        }
        else if (isYear())
        {
            ;
        }
        else
        {
            throw Err.errM(this);
        }
    }

    public override string ToString()
    {
        if (isDataType())
        {
            return new StringBuffer().append("dataType(").append(asDataType()).append(")").ToString();
        }
        if (isMonth())
        {
            return "month";
        }
        if (isYear())
        {
            return "year";
        }
        throw SchemaException.err();
    }

    public bool eq(ArgType obj)
    {
        // Variants must match and payloads compare with Equals; two payload-free values of one
        // variant, such as month and month, are equal.
        return (obj != null) && ((this == obj) || ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))));
    }

    public override bool Equals(object obj)
    {
        return (obj is ArgType) && eq((ArgType) obj);
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int h = 0;
            // Spreads the variant into a base value: variant 0 gives 1601, 1 gives 1*(1-79)+1601 =
            // 1523, and 2 gives 2*(2-79)+1601 = 1447.
            h = variant * (variant - 79) + 1601;
            if (value != null)
            {
                // Strings hash with StringImpl.hashCode and other payloads with
                // ObjectImpl.hashCode; payload-free cases mix in TYPE_HASH instead.
                h ^= (value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            }
            else
            {
                h ^= TYPE_HASH;
            }
            // A zero result is replaced so the cache check does not repeat the work.
            hash = (h != 0) ? h : TYPE_HASH;
        }
        return hash;
    }   
}
