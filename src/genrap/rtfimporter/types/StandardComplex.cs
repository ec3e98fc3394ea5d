/*
 * Pairs a StandardState with a StandardContent in one immutable value. create and both setters
 * test each reference with ensure before construction, and each setter returns a new pair while
 * the old one stays as it was. Equality delegates to each part's eq method. The hash is built from
 * both parts' hash codes on first use and then cached.
 */
using System;

namespace genrap.rtfimporter.types
{
    public class StandardComplex : schema.runtime.datatypes.ImmObject
    {
        // Note that StandardComplex is immutable and HAS an hash,
        // because all attributes in StandardComplex are immutable.
        private const int TYPE_HASH = 404092691;
        /// <summary>
        /// Cache for GetHashCode, where 0 means not yet computed; every new instance starts at 0.
        /// </summary>
        private int hash;

        private readonly StandardState state;
        private readonly StandardContent content;

        private StandardComplex(StandardState state, StandardContent content)
        {
            this.hash = 0;
            this.state = state;
            this.content = content;
        }

        public static StandardComplex create(StandardState state, StandardContent content)
        {
            // Ensure condition 'state != null' for state.
            schema.runtime.err.SchemaException.ensure(state != null);
            // Ensure condition 'content != null' for content.
            schema.runtime.err.SchemaException.ensure(content != null);
            return new StandardComplex(state, content);
        }

        public virtual StandardState getState()
        {
            return this.state;
        }

        public virtual StandardContent getContent()
        {
            return this.content;
        }

        // Note that setters are redundant,
        // because attributes of StandardComplex are immutable.
        // They are present only to ease the transformation algorithm.
        public virtual StandardComplex setState(StandardState state)
        {
            // Ensure condition 'state != null' for state.
            schema.runtime.err.SchemaException.ensure(state != null);
            // Keeps the same content reference, so both pairs share it; only the state changes,
            // and the hash cache starts empty.
            return new StandardComplex(state, this.content);
        }

        public virtual StandardComplex setContent(StandardContent content)
        {
            // Ensure condition 'content != null' for content.
            schema.runtime.err.SchemaException.ensure(content != null);
            return new StandardComplex(this.state, content);
        }

        public override bool Equals(Object obj)
        {
            return (obj is StandardComplex && this.eq((StandardComplex) obj));
        }

        public virtual bool eq(StandardComplex obj)
        {
            // Identical references skip the part comparisons; content is compared only when the
            // states are eq.
            return obj != null && (this == obj ||
                    eqState(this, obj) && eqContent(this, obj));
        }

        private static bool eqState(StandardComplex o1, StandardComplex o2)
        {
            StandardState val1 = o1.getState();
            StandardState val2 = o2.getState();
            // Compares through StandardState.eq, so the state's own equality rules decide, not
            // reference identity.
            return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
        }

        private static bool eqContent(StandardComplex o1, StandardComplex o2)
        {
            StandardContent val1 = o1.getContent();
            StandardContent val2 = o2.getContent();
            return (val1 == null ? val2 == null : val2 != null && val1.eq(val2));
        }

        public override String ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("state=");
            buffer.append((Object) this.getState());
            buffer.append(", ");
            buffer.append("content=");
            buffer.append((Object) this.getContent());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Both parts are dereferenced without a null test, which relies on the ensure
                // checks in create and the setters. Each part's hash is offset by its own
                // constant, and the sum wraps on overflow.
                h ^= this.state.GetHashCode() + -1595535039;
                h ^= this.content.GetHashCode() + -1452141271;
                // A result of 0 would read as not computed, so the type constant is stored in its
                // place.
                this.hash = (h != 0 ? h : TYPE_HASH);
            }
            return this.hash;
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy: the clone shares the state and content references and keeps the cached
            // hash.
            return base.MemberwiseClone();
        }
    }
}
