/*
 * Immutable value holding a begin and an end RSSelParPtr plus a LinkData. Instances are made only
 * by create or by the setBegin, setEnd and setData copies, and each of these passes its argument
 * through SchemaException.ensure against null first. Equality compares the three fields with their
 * own eq methods. The hash mixes their hash codes once and keeps the result, which stays valid
 * because the fields are readonly.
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
    public class ParLink : ImmObject
    {
        private const int TYPE_HASH = 870528027;

        /// <summary>
        /// Cached hash; zero means not yet computed, so GetHashCode never stores zero.
        /// </summary>
        private int hash;
        
        private ParLink(RSSelParPtr begin, RSSelParPtr end, LinkData data)
        {
            this.hash = 0;
            this.begin = begin;
            this.end = end;
            this.data = data;
        }
        public static ParLink create(RSSelParPtr begin, RSSelParPtr end, LinkData data)
        {
            SchemaException.ensure(begin != null);
            SchemaException.ensure(end != null);
            SchemaException.ensure(data != null);
            return new ParLink(begin, end, data);
        }

        /** Required. */
        private readonly RSSelParPtr begin;
        /** Required. */
        private readonly RSSelParPtr end;
        /** Required. */
        private readonly LinkData data;

        public virtual RSSelParPtr getBegin()
        {
            return this.begin;
        }
        public virtual RSSelParPtr getEnd()
        {
            return this.end;
        }
        public virtual LinkData getData()
        {
            return this.data;
        }
        /// <summary>
        /// Returns a new link with only begin replaced and leaves this one untouched, so the caller
        /// must keep the result.
        /// </summary>
        public virtual ParLink setBegin(RSSelParPtr begin)
        {
            SchemaException.ensure(begin != null);
            return new ParLink(begin, this.end, this.data);
        }
        public virtual ParLink setEnd(RSSelParPtr end)
        {
            SchemaException.ensure(end != null);
            return new ParLink(this.begin, end, this.data);
        }
        public virtual ParLink setData(LinkData data)
        {
            SchemaException.ensure(data != null);
            return new ParLink(this.begin, this.end, data);
        }
        public override bool Equals(System.Object obj)
        {
            return obj is ParLink && this.eq((ParLink)obj);
        }
        /// <summary>
        /// Null gives false and the same reference gives true without looking at fields; otherwise
        /// begin, end and data must all match, compared in that order and stopping at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq(ParLink obj)
        {
            if (null == obj)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return ParLink.eqBegin(this, obj) && ParLink.eqEnd(this, obj) && 
                ParLink.eqData(this, obj);
        }
        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise the field's own eq decides.
        /// </summary>
        private static bool eqBegin(ParLink o1, ParLink o2)
        {
            RSSelParPtr f1 = o1.getBegin();
            RSSelParPtr f2 = o2.getBegin();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        private static bool eqEnd(ParLink o1, ParLink o2)
        {
            RSSelParPtr f1 = o1.getEnd();
            RSSelParPtr f2 = o2.getEnd();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        private static bool eqData(ParLink o1, ParLink o2)
        {
            genrap.geom.converter.evdom.helpers.links.types.LinkData f1 = o1.getData();
            genrap.geom.converter.evdom.helpers.links.types.LinkData f2 = o2.getData();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }
        /// <summary>
        /// Produces text such as {begin=…, end=…, data=…} from each field's own string form.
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
        /// On first call, starts from TYPE_HASH and XORs in each field's hash plus a fixed offset;
        /// the additions wrap on overflow in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int _hash = TYPE_HASH;
                _hash ^= this.begin.GetHashCode() + -1611676327;
                _hash ^= this.end.GetHashCode() + 1227374987;
                _hash ^= this.data.GetHashCode() + -606122758;
                // A mix of exactly zero is stored as TYPE_HASH, since a stored zero would be taken
                // as no cache and recomputed on every call.
                this.hash = _hash == 0 ? TYPE_HASH : _hash;
            }
            return this.hash;
        }
        /// <summary>
        /// The copy comes from base.MemberwiseClone, so it shares begin, end, data and the cached
        /// hash with this instance.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
