/*
 * Pairs an RSPlace with a canDrop flag as an immutable value. Both create and setPlace refuse a
 * null place, and each set method returns a new instance with the other field copied. Equality
 * defers to the place's own eq and compares the flag. The hash mixes the place hash with a flag
 * constant into a cached int.
 */
namespace genrap.logic.types
{
    using System;
    using genrap.reportschema.selAndPtrs;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /*
      type DropPlace {
        S_RSAggregation place,
        bool canDrop
      }
    */
    public class DropPlace : ImmObject
    {
        private const int TYPE_HASH = 1476384568; // = DropPlace.class.getName().hashCode()
        private int hash;

        /// <summary>
        /// Never null, since create and setPlace reject null; GetHashCode relies on this when it
        /// calls place.GetHashCode without a check.
        /// </summary>
        private /*ure*/ readonly RSPlace place;
        private /*ure*/ readonly bool canDrop;

        private DropPlace(RSPlace place, bool canDrop)
        {
            this.hash = 0;
            this.place = place;
            this.canDrop = canDrop;
        }

        public static DropPlace create(RSPlace place, bool canDrop)
        {
            SchemaException.ensure(place != null);
            SchemaException.ensure(true /*let is place S_RSAggregation or_else S_RSObjTable*/);
            return new DropPlace(place, canDrop);
        }

        public virtual RSPlace getPlace()
        {
            return this.place;
        }

        public virtual bool getCanDrop()
        {
            return this.canDrop;
        }

        public virtual DropPlace setPlace(RSPlace place)
        {
            SchemaException.ensure(place != null);
            return new DropPlace(place, this.canDrop);
        }

        /// <summary>
        /// Returns a copy with only the flag changed, and the new instance refers to the same place
        /// object as this one.
        /// </summary>
        public virtual DropPlace setCanDrop(bool canDrop)
        {
            SchemaException.ensure(true);
            return new DropPlace(this.place, canDrop);
        }

        public override bool Equals(Object obj)
        {
            return ((obj is DropPlace) && this.eq(((DropPlace)obj)));
        }

        public virtual bool eq(DropPlace obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqPlace(this, obj) && eqCanDrop(this, obj));
        }

        static private bool eqPlace(DropPlace o1, DropPlace o2)
        {
            RSPlace v1 = o1.getPlace();
            RSPlace v2 = o2.getPlace();
            // Uses RSPlace.eq rather than reference comparison, so two drop places built from
            // equal but distinct places compare equal.
            return (v1 == null) ? (v2 == null) : ((v2 != null) && v1.eq(v2));
        }

        static private bool eqCanDrop(DropPlace o1, DropPlace o2)
        {
            bool v1 = o1.getCanDrop();
            bool v2 = o2.getCanDrop();
            return v1 == v2;
        }

        public override String ToString()
        {

            return "{" + "place=" + this.getPlace() + ", " + "canDrop=" + (this.getCanDrop() ? "true" : "false") + "}";
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                result ^= ((this.place.GetHashCode() + -1598544457));
                // The true and false cases contribute different constants, so the flag affects the
                // hash.
                result ^= ((this.canDrop) ? -1854366833 : 1854366832);
                // Zero is replaced because 0 marks the cache as empty.
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
