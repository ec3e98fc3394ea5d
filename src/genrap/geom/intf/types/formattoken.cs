/*
 * An immutable string value with an integer position, compared by content and hashed once on
 * demand. create and setVal reject a null val through SchemaException.ensure. lastPos accepts any
 * int, because its check is ensure(true). The setters return new instances instead of changing
 * this one.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using java.lang;

namespace genrap.geom.intf.types
{
	public class FormatToken : ImmObject
	{
		private const int TYPE_HASH = unchecked((int)-1178805214);
		private int hash = 0;
		private readonly String val;
		private readonly int lastPos;
		
		private FormatToken(String val, int lastPos) : base()
		{
		    this.val = val;
		    this.lastPos = lastPos;
		}
		public static FormatToken create(String val, int lastPos)
		{
		    SchemaException.ensure(val != null);
		    SchemaException.ensure(true);
		    return new FormatToken(val, lastPos);
		}
		public virtual String getVal()
		{
		    return val;
		}
		public virtual int getLastPos()
		{
		    return lastPos;
		}
		public virtual FormatToken setVal(String val)
		{
		    SchemaException.ensure(val != null);
		    return new FormatToken(val, lastPos);
		}
		public virtual FormatToken setLastPos(int lastPos)
		{
		    SchemaException.ensure(true);
		    return new FormatToken(val, lastPos);
		}
		public override bool Equals(object obj)
		{
		    return (obj is FormatToken) && eq((FormatToken)obj);
		}
		public virtual bool eq(FormatToken obj)
		{
		    if (obj == null)
		    {
		        return false;
		    }
		    if (this == obj)
		    {
		        return true;
		    }
		    return eqVal(this, obj) && eqLastPos(this, obj);
		}
		private static bool eqVal(FormatToken o1, FormatToken o2)
		{
		    String val1 = o1.getVal();
		    String val2 = o2.getVal();
		    // Compares the string contents through the J# runtime helper, not the references, so
		    // equal text held in separate string objects still matches.
		    return val1 == null ? val2 == null : val2 != null && com.ms.vjsharp.lang.StringImpl.equals(val1, (object)val2);
		}
		private static bool eqLastPos(FormatToken o1, FormatToken o2)
		{
		    int val1 = o1.getLastPos();
		    int val2 = o2.getLastPos();
		    return val1 == val2;
		}
		public override String ToString()
		{
		    // For val "ab" and lastPos 3 this yields {val=ab, lastPos=3}.
		    StringBuffer sb = new StringBuffer();
		    sb.append("{");
		    sb.append("val=");
		    sb.append(getVal());
		    sb.append(", ");
		    sb.append("lastPos=");
		    sb.append(getLastPos());
		    sb.append("}");
		    return sb.ToString();
		}
		public override int GetHashCode()
		{
		    if (hash == 0)
		    {
		        int result = TYPE_HASH;
		        // Uses the same runtime's string hash that eqVal uses for equality, so tokens with
		        // equal text hash alike.
		        result ^= com.ms.vjsharp.lang.StringImpl.hashCode(val) + unchecked((int)1227390929);
		        result ^= lastPos + unchecked((int)1844213902);
		        // Zero is swapped for TYPE_HASH, so the cached value is never mistaken for the
		        // not-yet-computed marker.
		        hash = (result != 0) ? result : TYPE_HASH;
		    }
		    return hash;
		}
	}
}
