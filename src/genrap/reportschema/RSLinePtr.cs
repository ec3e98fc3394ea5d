/*
 * Points at one table layout line by its position in the vertically ordered list of lines and
 * keeps a copy of that line so the position can be checked against it. create requires a non-null
 * line but takes any int for pos. Setters return new instances and leave the original untouched.
 * Equality needs both the position and the line (through LineType.eq) to match, and the hash is
 * computed once and cached.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;

#pragma warning disable 429,162

namespace genrap.reportschema
{

    /// <summary>
    /// Pointer to table layout line.
    /// Pointer to table layout line.
    /// </summary>
    [Serializable]
    public partial class RSLinePtr:ImmObject
    {
        private const int TYPE_HASH = -1716467495;
        [NonSerialized]
        private int hash;
        /// <summary>
        /// No range check is made, so negative or out-of-range positions are stored as given.
        /// </summary>
        private readonly  int pos;
        private readonly  LineType line;
        private RSLinePtr(int pos,LineType line)
        {
            this.pos=pos;
            this.line=line;
        } 
        /// <summary>
        /// pos - position of line in (vertically) ordered list of all lines
        ///  line - copy of table layout line for validation purposes
        /// </summary>
        public static RSLinePtr create(int pos,LineType line)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(line!=null);
            return new RSLinePtr(pos,line);
        }
        /// <summary>
        /// Position of line in (vertically) ordered list of all lines.
        /// </summary>
        public virtual int getPos()
        {
            return pos;
        } 
        /// <summary>
        /// Copy of table layout line to validate pos.
        /// </summary>
        public virtual LineType getLine()
        {
            return line;
        } 
        /// <summary>
        /// Builds a new pointer that keeps the same line; the existing pointer stays as it was.
        /// </summary>
        public virtual RSLinePtr setPos(int pos)
        {
            SchemaException.ensure(true);
            return new RSLinePtr(pos,line);
        } 
        public virtual RSLinePtr setLine(LineType line)
        {
            SchemaException.ensure(line!=null);
            return new RSLinePtr(pos,line);
        } 
        public override bool Equals(object obj)
        {
            return (obj is RSLinePtr)&&eq(((RSLinePtr)(obj))); 
        } 
        public virtual bool eq(RSLinePtr obj)
        {
            if (obj==null) return false;
            if (this==obj) return true;
            // Position is compared first, so pointers with different positions skip the LineType
            // comparison.
            return eqPos(this,obj)&&eqLine(this,obj); 
        } 
        private static bool eqPos(RSLinePtr o1,RSLinePtr o2)
        { 
            int a=o1.getPos();
            int b=o2.getPos();
            return a==b; 
        } 
        private static bool eqLine(RSLinePtr o1,RSLinePtr o2)
        { 
            LineType a=o1.getLine();
            LineType b=o2.getLine();
            // Two null lines count as equal and a single null as unequal; otherwise LineType.eq
            // decides.
            return (a!=null)?(b!=null&&a.eq(b)):b==null; 
        } 
        public override string ToString()
        { 
            StringBuffer __sb=new StringBuffer();
            __sb.append("{");
            __sb.append("pos=");
            __sb.append(getPos());
            __sb.append(", "); 
            __sb.append("line=");
            __sb.append(getLine());
            __sb.append("}");
            return __sb.ToString(); 
        } 
        public override int GetHashCode()
        {
            if (hash==0)
            {
                int __hash=TYPE_HASH;
                // For a large pos the addition wraps around in C#'s default unchecked context
                // instead of throwing.
                __hash^=pos+1227385604;
                __hash^=line.GetHashCode()+-605876924;
                // A zero result is swapped for TYPE_HASH so that 0 keeps meaning not yet computed.
                hash=__hash==0?TYPE_HASH:__hash; 
            }
            return hash; 
        } 
    }
}
