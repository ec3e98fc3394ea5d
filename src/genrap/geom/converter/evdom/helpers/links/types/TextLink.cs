/*
 * Immutable triple of a begin RSSelTextPtr, an end RSSelTextPtr and a LinkData. Instances are
 * built through create and changed through setBegin, setEnd and setData. Each of these returns a
 * fresh TextLink after checking its argument with SchemaException.ensure, so no field is left
 * unset. Equality goes field by field using each field's eq. The hash is built lazily from the
 * field hashes and then reused.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using genrap.reportschema.document;

namespace genrap.geom.converter.evdom.helpers.links.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextLink : ImmObject
    {
        private const int TYPE_HASH = -939233561;

        /// <summary>
        /// Holds the computed hash, or zero before the first GetHashCode call.
        /// </summary>
        private int hash;
        
        private TextLink(RSSelTextPtr begin, RSSelTextPtr end, LinkData data)
        {
            this.hash = 0;
            this.begin = begin;
            this.end = end;
            this.data = data;
        }
     
        /// <summary>
        /// The only public way to build a TextLink; every argument must be non-null.
        /// </summary>
        public static TextLink create(RSSelTextPtr begin, RSSelTextPtr end, LinkData data)
        {
            SchemaException.ensure(begin != null);
            SchemaException.ensure(end != null);
            SchemaException.ensure(data != null);
            return new TextLink(begin, end, data);
        }

        /** Required. */
        private readonly RSSelTextPtr begin;
        /** Required. */
        private readonly RSSelTextPtr end;
        /** Required. */
        private readonly LinkData data;

        public virtual RSSelTextPtr getBegin()
        {
            return this.begin;
        }
        public virtual RSSelTextPtr getEnd()
        {
            return this.end;
        }
        public virtual LinkData getData()
        {
            return this.data;
        }
        public virtual TextLink setBegin(RSSelTextPtr begin)
        {
            SchemaException.ensure(begin != null);
            return new TextLink(begin, this.end, this.data);
        }
        /// <summary>
        /// Gives a new TextLink with end replaced and begin and data carried over; this instance
        /// stays as it was.
        /// </summary>
        public virtual TextLink setEnd(RSSelTextPtr end)
        {
            SchemaException.ensure(end != null);
            return new TextLink(this.begin, end, this.data);
        }
        public virtual TextLink setData(LinkData data)
        {
            SchemaException.ensure(data != null);
            return new TextLink(this.begin, this.end, data);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is TextLink && this.eq((TextLink)obj);
        }
        /// <summary>
        /// A null argument is never equal and the same reference always is. Other pairs need begin,
        /// end and data all equal, and later fields are not compared once one differs.
        /// </summary>
        public virtual bool eq(TextLink obj)
        {
            if (null == obj)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return TextLink.eqBegin(this, obj) && TextLink.eqEnd(this, obj) && 
                TextLink.eqData(this, obj);
        }
        private static bool eqBegin(TextLink o1, TextLink o2)
        {
            RSSelTextPtr f1 = o1.getBegin();
            RSSelTextPtr f2 = o2.getBegin();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        private static bool eqEnd(TextLink o1, TextLink o2)
        {
            RSSelTextPtr f1 = o1.getEnd();
            RSSelTextPtr f2 = o2.getEnd();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        /// <summary>
        /// Null on both sides counts as a match; otherwise LinkData.eq on the first value decides.
        /// </summary>
        private static bool eqData(TextLink o1, TextLink o2)
        {
            genrap.geom.converter.evdom.helpers.links.types.LinkData f1 = o1.getData();
            genrap.geom.converter.evdom.helpers.links.types.LinkData f2 = o2.getData();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        /// <summary>
        /// Writes the fields in the order begin, end, data, producing {begin=…, end=…, data=…}.
        /// </summary>
        public override System.String ToString()
        {
            StringBuffer _sb = new StringBuffer();
            _sb.append("{");
            _sb.append("begin=");
            _sb.append(this.getBegin());
            _sb.append(", ");
            _sb.append("end=");
            _sb.append(this.getEnd());
            _sb.append(", ");
            _sb.append("data=");
            _sb.append(this.getData());
            _sb.append("}");
            return _sb.ToString();
        }
        /// <summary>
        /// Each field hash gets its own fixed offset before being XORed in, so begin and end do not
        /// contribute in the same way even though they share a type.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int _hash = TYPE_HASH;
                _hash ^= this.begin.GetHashCode() + -1611676327;
                _hash ^= this.end.GetHashCode() + 1227374987;
                _hash ^= this.data.GetHashCode() + -606122758;
                // Never stores zero, because zero marks an empty cache; a zero mix becomes
                // TYPE_HASH.
                this.hash = _hash == 0 ? TYPE_HASH : _hash;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone runs first, and the object returned is base.MemberwiseClone's
            // shallow copy of this one.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
