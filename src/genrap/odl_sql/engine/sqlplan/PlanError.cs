/*
 * Pairs a non-null string key with a non-null DataErrorInfo as an immutable value that PlanErrors
 * stores. create and both set methods reject nulls, and each set method returns a new PlanError
 * that carries the other field over. Equality compares the key by string value and the error
 * through DataErrorInfo.eq, and the hash is mixed from both and cached.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.sqlplan
{
    public class PlanError : ImmObject
    {
        private const int TYPE_HASH = -212531137;
        /// <summary>
        /// Zero means GetHashCode has not stored a value yet.
        /// </summary>
        private int hash;
        private readonly string key;
        private readonly genrap.odl.intf.types.datatypes.DataErrorInfo error;

        private PlanError(string key, genrap.odl.intf.types.datatypes.DataErrorInfo error)
        {
            this.hash = 0;
            this.key = key;
            this.error = error;
        }
        
        /// <summary>
        /// Both arguments are required; a null one fails SchemaException.ensure, and no object is
        /// created.
        /// </summary>
        public static PlanError create(string key, genrap.odl.intf.types.datatypes.DataErrorInfo error)
        {
            SchemaException.ensure(key != null);
            SchemaException.ensure(error != null);
            return new PlanError(key, error);
        }
        
        /// <summary>
        /// Źródłowy klucz błędu
        /// </summary>
        public virtual string getKey()
        {
            return this.key;
        }

        /// <summary>
        /// Parametry błędu
        /// </summary>
        public virtual genrap.odl.intf.types.datatypes.DataErrorInfo getError()
        {
            return this.error;
        }

        /// <summary>
        /// Returns a new entry with the given key and the same error; this entry stays as it was.
        /// </summary>
        public virtual PlanError setKey(string key)
        {
            SchemaException.ensure(key != null);
            return new PlanError(key, error);
        }

        public virtual PlanError setError(genrap.odl.intf.types.datatypes.DataErrorInfo error)
        {
            SchemaException.ensure(error != null);
            return new PlanError(key, error);
        }

        public override bool Equals(object obj)
        {
            return obj is PlanError && eq((PlanError) obj);
        }
        
        public virtual bool eq(PlanError obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object) this == (object) obj)
            {
                return true;
            }
            // The key is checked first, so a key mismatch skips comparing the error info.
            return PlanError.eqKey(this, obj) && PlanError.eqError(this, obj);
        }

        private static bool eqKey(PlanError o1, PlanError o2)
        {
            string value1 = o1.getKey();
            string value2 = o2.getKey();
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            // string.Equals here is an ordinal, case-sensitive comparison, so "Key" and "key" do
            // not match.
            return value1.Equals(value2);
        }

        private static bool eqError(PlanError o1, PlanError o2)
        {
            genrap.odl.intf.types.datatypes.DataErrorInfo value1 = o1.getError();
            genrap.odl.intf.types.datatypes.DataErrorInfo value2 = o2.getError();
            if (value1 == null)
            {
                return value2 == null;
            }
            if (value2 == null)
            {
                return false;
            }
            return value1.eq(value2);
        }
        
        public override String ToString()
        {
            System.Text.StringBuilder strBuf = new System.Text.StringBuilder();
            strBuf.Append( "{" );
            strBuf.Append("key=");
            strBuf.Append(getKey());
            strBuf.Append(", ");
            strBuf.Append("error=");
            // The error is printed through its own ToString, giving text of the form "{key=k,
            // error=...}".
            strBuf.Append(getError());
            strBuf.Append( "}" );
            return strBuf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result = TYPE_HASH;
                // key and error are dereferenced directly, relying on create and the set methods
                // having refused nulls.
                result = result ^ ((this.key.GetHashCode())+ 1227380495);
                result = result ^ (this.error.GetHashCode()+ -1608507720);
                // A zero result is swapped for TYPE_HASH, so the zero marker for a hash not yet
                // computed stays unambiguous.
                this.hash = result == 0 ? TYPE_HASH : result;
            }
            return this.hash;
        }

        /// <returns>
        /// Kopia płytka bieżącego obiektu
        /// </returns>
        public new virtual object MemberwiseClone()
        {
            // Public shallow copy that shares the same key and error object.
            return base.MemberwiseClone();
        }
    }
}
