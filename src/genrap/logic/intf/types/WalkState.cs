/*
 * Models a two-state walk position: Initial, which carries no data, or PreserveX, which carries a
 * long. Initial is a single shared instance. Each createPreserveX call boxes its long into a new
 * object, and asPreserveX unboxes it after checking the tag. Equality and the cached hash combine
 * the tag with the boxed value, and a null value on both sides counts as equal, which is the
 * Initial case.
 */
namespace genrap.logic.intf.types
{
    using System;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /*
      variant class WalkState {
        ofs Initial,
        ofs PreserveX(long value)
      }
    */
    public class WalkState : ImmObject
    {
        private const int TYPE_HASH = -871163864; // = WalkState.class.getName().hashCode()
        private int hash;
        /// <summary>
        /// Shared Initial instance returned by every createInitial call. All Initial values are
        /// therefore the same reference, and eq returns at its identity check.
        /// </summary>
        static private /*immof WalkState.*/ readonly WalkState CONST_INITIAL = new WalkState(0);
        private /*ure*/ readonly int variant;
        /// <summary>
        /// Null for Initial, a boxed long for PreserveX.
        /// </summary>
        private /*ure*/ readonly Object value;

        private WalkState(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            // In the code shown, only the Initial constant uses this constructor, and its null
            // value is what eq and GetHashCode treat as the no-data case.
            this.value = null;
        }

        private WalkState(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static WalkState createInitial()
        {
            return CONST_INITIAL;
        }

        public static WalkState createPreserveX(long value)
        {
            // The long is boxed here. Unboxing in asPreserveX requires the boxed type to be
            // exactly long, which this cast guarantees.
            return new WalkState(1, (Object)(((long)value)));
        }

        public virtual bool isInitial()
        {
            return this.variant == 0;
        }

        public virtual bool isPreserveX()
        {
            return this.variant == 1;
        }

        public virtual long asPreserveX()
        {
            SchemaException.ensure(this.isPreserveX() /*let PreserveX(long value)*/);
            return ((long)(((long)this.value)));
        }

        public virtual void match()
        {
            if (isInitial())
            {
            }
            else if (this.isPreserveX())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (isInitial())
            {
            }
            else if (this.isPreserveX())
            {
                long value = this.asPreserveX();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (isInitial())
            {
                return "initial";
            }
            else if (isPreserveX())
            {
                return "preserveX(" + asPreserveX() + ")";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(WalkState obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // For PreserveX, boxed longs are compared with Equals, so two separately created
            // PreserveX(5) values are equal even though their boxes differ.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))));
        }

        public override bool Equals(Object obj)
        {
            return ((obj is WalkState) && this.eq(((WalkState)obj)));
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = ((this.variant * (this.variant - 79)) + 1601);
                if (this.value != null)
                {
                    Object o__1 = this.value;
                    result ^= (((o__1 is String) ? ((String)o__1).GetHashCode() : o__1.GetHashCode()));
                }
                else
                {
                    // Initial has no value, so its hash is 1601, the seed for variant 0, XORed
                    // with TYPE_HASH.
                    result ^= TYPE_HASH;
                }
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            return this.hash;
        }

    }
}
