/*
 * Pairs an int position with a non-null RSRegularElemPtrBody as an immutable value. create and
 * setElemBody reject a null body, pos takes any int, and each set* method returns a new object. eq
 * compares pos and then the body through the body's own eq. GetHashCode mixes both with fixed
 * offsets and caches the result.
 */
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using static ocean.common.Err;

namespace genrap.reportschema.selAndPtrs
{
    public class RSRegularElemPtr : ImmObject
    {
        const int TYPE_HASH = 2044924484;
        int hash;
        readonly int pos;
        readonly RSRegularElemPtrBody elemBody;
        /// <summary>
        /// Private; the checks are done in create and the set* methods.
        /// </summary>
        RSRegularElemPtr(int pos, RSRegularElemPtrBody elemBody)
        {
            hash = 0;
            this.pos = pos;
            this.elemBody = elemBody;
        }

        public static RSRegularElemPtr create(int pos, RSRegularElemPtrBody elemBody)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(elemBody != null);
            return new RSRegularElemPtr(pos, elemBody);
        }

        public virtual int getPos()
        {
            return this.pos;
        }

        public virtual RSRegularElemPtrBody getElemBody()
        {
            return this.elemBody;
        }

        /// <summary>
        /// Returns a copy sharing the same body; the new object's hash is computed afresh.
        /// </summary>
        public virtual RSRegularElemPtr setPos(int pos)
        {
            SchemaException.ensure(true);
            return new RSRegularElemPtr(pos, this.elemBody);
        }

        public virtual RSRegularElemPtr setElemBody(RSRegularElemPtrBody elemBody)
        {
            SchemaException.ensure(elemBody != null);
            return new RSRegularElemPtr(this.pos, elemBody);
        }

        public override bool Equals(object obj)
        {
            return obj is RSRegularElemPtr && this.eq((RSRegularElemPtr)obj);
        }

        public virtual bool eq(RSRegularElemPtr obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            // pos is compared first, so the body's eq runs only when the positions match.
            return eqPos(this, obj) && eqElemBody(this, obj);
        }

        private static bool eqPos(RSRegularElemPtr o1, RSRegularElemPtr o2)
        {
            int _o1 = o1.getPos();
            int _o2 = o2.getPos();
            return _o1 == _o2;
        }

        private static bool eqElemBody(RSRegularElemPtr o1, RSRegularElemPtr o2)
        {
            RSRegularElemPtrBody _o1 = o1.getElemBody();
            RSRegularElemPtrBody _o2 = o2.getElemBody();
            return _o1 == null ? _o2 == null : _o1.eq(_o2);
        }

        public override string ToString()
        {
            // For example, position 2 prints as {pos=2, elemBody=...}, with the body's own text.
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("pos=");
            sb.append(this.getPos());
            sb.append(", ");
            sb.append("elemBody=");
            sb.append((object)this.getElemBody());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Calls elemBody.GetHashCode without a null check, relying on create and setElemBody.
            // A zero result is swapped for TYPE_HASH so that caching still works.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.pos + 1227385604;
                h ^= this.elemBody.GetHashCode() + -1508765919;
                this.hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
