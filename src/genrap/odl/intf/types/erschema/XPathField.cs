/*
 * Groups a flag isAllPrefixed, a non-null XPathSteps and a non-null XPathFieldAccessor named last
 * into one immutable value. create and the setters validate their input and build a new instance,
 * so changing one part yields a copy with the other two carried over. Equality checks the flag,
 * then steps, then last. The hash mixes all three with distinct constants and is cached on first
 * use.
 */
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{
    public class XPathField : ImmObject
    {
        private const int TYPE_HASH = 1489641053;

        private int hash;

        private readonly bool isAllPrefixed;

        private readonly XPathSteps steps;

        private readonly XPathFieldAccessor last;

        /// <summary>
        /// This constructor is private, so each instance passes the null checks in create or a
        /// setter.
        /// </summary>
        private XPathField(bool isAllPrefixed, XPathSteps steps, XPathFieldAccessor last)
        {
            {
                hash = 0;
                this.isAllPrefixed = isAllPrefixed;
                this.steps = steps;
                this.last = last;
            }
        }

        /// <summary>
        /// The only public way to construct one; steps and last must be non-null, while the flag
        /// needs no check.
        /// </summary>
        public static XPathField create(bool isAllPrefixed, XPathSteps steps, XPathFieldAccessor last)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(steps != null);
            SchemaException.ensure(last != null);
            return new XPathField(isAllPrefixed, steps, last);
        }

        public virtual bool getIsAllPrefixed()
        {
            return isAllPrefixed;
        }

        public virtual XPathSteps getSteps()
        {
            return steps;
        }

        public virtual XPathFieldAccessor getLast()
        {
            return last;
        }

        /// <summary>
        /// Replaces only the flag; setSteps and setLast likewise copy the two fields they do not
        /// change.
        /// </summary>
        public virtual XPathField setIsAllPrefixed(bool isAllPrefixed)
        {
            {
                SchemaException.ensure(true);
                return new XPathField(isAllPrefixed, steps, last);
            }
        }


        public virtual XPathField setSteps(XPathSteps steps)
        {
            {
                SchemaException.ensure(steps != null);
                return new XPathField(isAllPrefixed, steps, last);
            }
        }


        public virtual XPathField setLast(XPathFieldAccessor last)
        {
            {
                SchemaException.ensure(last != null);
                return new XPathField(isAllPrefixed, steps, last);
            }
        }


        public override bool Equals(object obj)
        {
            if (!(obj is XPathField) || !eq((XPathField)obj))
            {
                return false;
            }
            return true;
        }


        public virtual bool eq(XPathField obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Returns false at the first differing part, so the cheap flag comparison runs before
            // the nested steps and last comparisons.
            if (!eqIsAllPrefixed(this, obj) || !eqSteps(this, obj) || !eqLast(this, obj))
            {
                return false;
            }
            return true;
        }

        private static bool eqIsAllPrefixed(XPathField o1, XPathField o2)
        {
            bool x1 = o1.getIsAllPrefixed();
            bool x2 = o2.getIsAllPrefixed();
            return (x1 == x2);
        }

        /// <summary>
        /// Treats two nulls as equal and one null as unequal, and otherwise defers to
        /// XPathSteps.eq; eqLast does the same with XPathFieldAccessor.eq.
        /// </summary>
        private static bool eqSteps(XPathField o1, XPathField o2)
        {
            XPathSteps x1 = o1.getSteps();
            XPathSteps x2 = o2.getSteps();
            if (x1 == null)
            {
                if (x2 != null)
                {
                    return false;
                }
            }
            else if (x2 == null || !x1.eq(x2))
            {
                return false;
            }
            return true;
        }

        private static bool eqLast(XPathField o1, XPathField o2)
        {
            XPathFieldAccessor x1 = o1.getLast();
            XPathFieldAccessor x2 = o2.getLast();
            if (x1 == null)
            {
                if (x2 != null)
                {
                    return false;
                }
            }
            else if (x2 == null || !x1.eq(x2))
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Output looks like {isAllPrefixed=true, steps=S, last=L}, with the flag written as
        /// lowercase true or false.
        /// </summary>
        public override string ToString()
        {
            global::System.Text.StringBuilder buf = new global::System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("isAllPrefixed=");
            buf.Append(getIsAllPrefixed() ? "true" : "false");
            buf.Append(", ");
            buf.Append("steps=");
            buf.Append((object)getSteps());
            buf.Append(", ");
            buf.Append("last=");
            buf.Append((object)getLast());
            buf.Append("}");
            return buf.ToString();
        }


        public override int GetHashCode()
        {
            {
                if (hash == 0)
                {
                    int x = TYPE_HASH;
                    // The flag contributes one of two fixed constants, so true and false give
                    // different hashes. steps and last add their own hashes plus separate offsets,
                    // so matching hashes of steps and last do not simply cancel. A 0 total becomes
                    // TYPE_HASH to keep 0 meaning not yet computed.
                    x ^= ((!isAllPrefixed) ? 1193326439 : -1193326440);
                    x ^= steps.GetHashCode() + -1595531305;
                    x ^= last.GetHashCode() + -605884442;
                    hash = (x != 0) ? x : TYPE_HASH;
                }
                return hash;
            }
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
