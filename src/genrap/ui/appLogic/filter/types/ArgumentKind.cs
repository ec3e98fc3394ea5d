/*
 * Represents how a filter argument is supplied as a tagged value, where a variant number selects a
 * value list carrying a DataValueArray payload or one of the payload-free value, param and
 * expresion cases. The payload-free cases are shared singletons, while createValueList builds a
 * new instance each call. Callers test the case with the is methods and reach the payload only
 * through asValueList, which rejects every other variant; eq, ToString and GetHashCode branch on
 * the same numbers.
 */
namespace genrap.ui.appLogic.filter.types;
using genrap.odl.intf.types.datatypes;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

public class ArgumentKind : ImmObject
{
    private const int TYPE_HASH = 716618769;

    /// <summary>
    /// Zero means not yet computed; GetHashCode fills it in lazily.
    /// </summary>
    private int hash;
    /// <summary>
    /// Built once and reused, so every createValue call returns the same instance; variants 1 to 3
    /// must match isValue, isParam and isExpresion.
    /// </summary>
    private static readonly ArgumentKind CONST_VALUE = new ArgumentKind(1);
    private static readonly ArgumentKind CONST_PARAM = new ArgumentKind(2);
    private static readonly ArgumentKind CONST_EXPRESION = new ArgumentKind(3);
    private readonly int variant;
    private readonly object value;

    private ArgumentKind(int variant)
    {
        this.hash = 0;
        this.variant = variant;
        this.value = null;
    }

    private ArgumentKind(int variant, object value)
    {
        this.hash = 0;
        // Only the value-list case uses this constructor, so a null array is rejected here instead
        // of in createValueList.
        SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }

    public static ArgumentKind createValueList(DataValueArray value)
    {
        return new ArgumentKind(0, value);
    }

    public static ArgumentKind createValue()
    {
        return CONST_VALUE;
    }

    public static ArgumentKind createParam()
    {
        return CONST_PARAM;
    }

    public static ArgumentKind createExpresion()
    {
        return CONST_EXPRESION;
    }

    public bool isValueList()
    {
        return variant == 0;
    }

    public DataValueArray asValueList()
    {
        SchemaException.ensure(isValueList());
        // The cast holds because variant 0 is only created through createValueList with a
        // DataValueArray.
        return (DataValueArray) value;
    }

    public bool isValue()
    {
        return variant == 1;
    }

    public bool isParam()
    {
        return variant == 2;
    }

    public bool isExpresion()
    {
        return variant == 3;
    }

    public void match()
    {
        if ((((isValueList() || isValue()) || isParam()) || isExpresion()))
        {
            return;
        }
        // A variant outside 0 to 3 is reported through Err.errM.
        throw Err.errM(this);
    }

    public void matchUnpack()
    {
        if (isValueList())
        {
            // Unpacking goes through asValueList so the variant check and cast run.
            asValueList();
        }
        else if (isValue())
        {
            ;
        }
        else if (isParam())
        {
            ;
        }
        else if (isExpresion())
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
        if (isValueList())
        {
            // Prints the payload inline, as "valueList(...)" around the array's own text.
            return new StringBuffer().append("valueList(").append(asValueList()).append(")").ToString();
        }
        if (isValue())
        {
            return "value";
        }
        if (isParam())
        {
            return "param";
        }
        if (isExpresion())
        {
            return "expresion";
        }
        throw SchemaException.err();
    }

    public bool eq(ArgumentKind obj)
    {
        // Variants must match, then payloads compare with Equals; singletons of one case are equal
        // through the identity check.
        return (obj != null) && ((this == obj) || ((variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value != null) && value.Equals(obj.value)))));
    }

    public override bool Equals(object obj)
    {
        return (obj is ArgumentKind) && eq((ArgumentKind) obj);
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int h = 0;
            // Base value from the variant: 0 gives 1601, 1 gives 1523, 2 gives 1447, and 3 gives
            // 3*(3-79)+1601 = 1373.
            h = variant * (variant - 79) + 1601;
            if (value != null)
            {
                h ^= (value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
            }
            else
            {
                h ^= TYPE_HASH;
            }
            // A zero result is replaced so the lazy cache is not recomputed each call.
            hash = (h != 0) ? h : TYPE_HASH;
        }
        return hash;
    }    
}
