/*
 * Wraps a FunctionDefs value in an immutable holder that never carries null: create and setFuns
 * both check their argument. setFuns returns a new instance instead of changing this one. Equality
 * uses FunctionDefs.eq, and the hash is computed once and cached.
 */
namespace genrap.ui.appLogic.metadataEditor.types
{
    using System;
    using genrap.odl.intf.types.erschema;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    public class FunctionsData : ImmObject
    {
        private const int TYPE_HASH = -1425320507;
        private int hash;
        private readonly FunctionDefs funs;

        private FunctionsData(FunctionDefs funs)
        {
            this.funs = funs;
        }

        /* Constructors: */

        public static FunctionsData create(FunctionDefs funs)
        {
            SchemaException.ensure(funs != null);
            return new FunctionsData(funs);
        }

        /* Public instance methods: */

        public virtual FunctionDefs getFuns()
        {
            return this.funs;
        }

        public virtual FunctionsData setFuns(FunctionDefs funs)
        {
            SchemaException.ensure(funs != null);
            // funs is the only field, so the new instance takes nothing from the current one.
            return new FunctionsData(funs);
        }

        public override bool Equals(Object obj)
        {
            return obj is FunctionsData && this.eq((FunctionsData) obj);
        }

        public virtual bool eq(FunctionsData obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            return eqFuns(this, obj);
        }

        private static bool eqFuns(FunctionsData o1, FunctionsData o2)
        {
            FunctionDefs h1 = o1.getFuns();
            FunctionDefs h2 = o2.getFuns();
            // The null branches never match for instances built by create or setFuns.
            return h1 == null ? (h2 == null) : (h2 != null && h1.eq(h2));
        }

        public override String ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("{");
            s.Append("funs=");
            s.Append(this.getFuns());
            s.Append("}");
            return s.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // funs is dereferenced without a null check, relying on the checks in create and
                // setFuns.
                h = h ^ (this.funs.GetHashCode() + -606044124);
                // A computed 0 becomes TYPE_HASH so the cached value is not recomputed on every
                // call.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
