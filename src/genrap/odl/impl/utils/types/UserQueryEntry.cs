/*
 * Pairs a non-null string key with a non-null UQEState as a value object. Setters return a new
 * entry with one field replaced. eq requires matching key text and a matching state variant. The
 * hash combines both fields and is cached after the first call.
 */
using com.ms.vjsharp.lang;
using ocean.common;

namespace genrap.odl.impl.utils.types
{
    public class UserQueryEntry : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -439824683;
        private int hash = 0;
        private readonly string key;
        private readonly UQEState state;

        // constructors

        private UserQueryEntry(string key, UQEState state)
        {
            this.hash = 0;
            this.key = key;
            this.state = state;
        }

        /// <summary>
        /// create and setState both check state for null and setKey copies the existing one, so
        /// state is non-null in every instance; GetHashCode depends on this when it calls
        /// state.GetHashCode().
        /// </summary>
        public static UserQueryEntry create(string key, UQEState state)
        {
            schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
            schema.runtime.err.SchemaException.ensure((state != null ? 1 : 0) != 0);
            return new UserQueryEntry(key, state);
        }

        // selectors

        public virtual string getKey()
        {
            return this.key;
        }

        public virtual UQEState getState()
        {
            return this.state;
        }

        // setters

        public virtual UserQueryEntry setKey(string key)
        {
            schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
            return new UserQueryEntry(key, this.state);
        }

        public virtual UserQueryEntry setState(UQEState state)
        {
            schema.runtime.err.SchemaException.ensure((state != null ? 1 : 0) != 0);
            return new UserQueryEntry(this.key, state);
        }

        // logical

        public override bool Equals(object obj)
        {
            if (!(obj is UserQueryEntry) || !this.eq((UserQueryEntry)obj))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns false for null and true for the same reference; otherwise both fields must
        /// match, so entries sharing a key, one in cpFromOld and one in rmFromCurr, are not equal.
        /// </summary>
        public virtual bool eq(UserQueryEntry obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            if (!(eqKey(this, obj)) || !(eqState(this, obj)))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private static bool eqKey(UserQueryEntry o1, UserQueryEntry o2)
        {
            string _v1 = o1.getKey();
            string _v2 = o2.getKey();
            return _v1 != null ? StringImpl.equals(_v1, _v2) : _v2 == null;
        }

        private static bool eqState(UserQueryEntry o1, UserQueryEntry o2)
        {
            UQEState _v1 = o1.getState();
            UQEState _v2 = o2.getState();
            // UQEState.eq compares variants, so any two cpFromOld states match.
            return _v1 != null ? _v1.eq(_v2) : _v2 == null;
        }

        // string

        public override string ToString()
        {
            System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
            _sb_.Append("{");
            _sb_.Append("key=");
            _sb_.Append(this.getKey());
            _sb_.Append(", ");
            _sb_.Append("state=");
            // Appends the state's ToString, which prints cpFromOld or rmFromCurr.
            _sb_.Append(this.getState());
            _sb_.Append("}");
            return _sb_.ToString();
        }

        // hash

        public override int GetHashCode()
        {
            if (this.hash != 0)
            {
                return this.hash;
            }
            int _h_ = UserQueryEntry.TYPE_HASH;
            // The key term comes first; the next line folds in the state's hash plus a fixed
            // offset, so entries that share a key but differ in state mix in different values.
            _h_ = _h_ ^ (StringImpl.hashCode(this.key) + 1227380495);

            _h_ = _h_ ^ (this.state.GetHashCode() + -1595535039);

            // Zero is reserved as the uncached marker, so a zero result is stored as TYPE_HASH
            // instead.
            this.hash = _h_ != 0 ? _h_ : UserQueryEntry.TYPE_HASH;
            return this.hash;
        }
    }
}
