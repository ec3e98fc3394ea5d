/*
 * Pairs an ODDLSchema with a UFSchema in one immutable value. Both parts are required: create
 * rejects null for either one. setOddl and setUfs each return a new instance with one part
 * replaced and the other copied. Equality needs both schemas to match by their eq methods, and the
 * hash is computed once and then cached.
 */
namespace genrap.ui.appLogic.metadataEditor.types
{
    using System;
    using genrap.odl.intf.types.erschema;
    using genrap.ufn.intf.types;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    public class MetadataEditorMainDialogResult : ImmObject
    {
        private const int TYPE_HASH = 516532634;
        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly ODDLSchema oddl;
        private readonly UFSchema ufs;

        private MetadataEditorMainDialogResult(ODDLSchema oddl, UFSchema ufs)
        {
            this.oddl = oddl;
            this.ufs = ufs;
        }

        /* Constructors: */

        public static MetadataEditorMainDialogResult create(ODDLSchema oddl, UFSchema ufs)
        {
            SchemaException.ensure(oddl != null);
            SchemaException.ensure(ufs != null);
            return new MetadataEditorMainDialogResult(oddl, ufs);
        }

        /* Public instance methods: */

        public virtual ODDLSchema getOddl()
        {
            return this.oddl;
        }

        public virtual UFSchema getUfs()
        {
            return this.ufs;
        }

        public virtual MetadataEditorMainDialogResult setOddl(ODDLSchema oddl)
        {
            SchemaException.ensure(oddl != null);
            // Copies ufs from this instance, so only oddl changes.
            return new MetadataEditorMainDialogResult(oddl, this.ufs);
        }

        public virtual MetadataEditorMainDialogResult setUfs(UFSchema ufs)
        {
            SchemaException.ensure(ufs != null);
            return new MetadataEditorMainDialogResult(this.oddl, ufs);
        }

        public override bool Equals(Object obj)
        {
            return obj is MetadataEditorMainDialogResult && this.eq((MetadataEditorMainDialogResult) obj);
        }

        public virtual bool eq(MetadataEditorMainDialogResult obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            // eqUfs runs only when eqOddl has already succeeded.
            return eqOddl(this, obj) && eqUfs(this, obj);
        }

        private static bool eqOddl(MetadataEditorMainDialogResult o1, MetadataEditorMainDialogResult o2)
        {
            ODDLSchema h1 = o1.getOddl();
            ODDLSchema h2 = o2.getOddl();
            return h1 == null ? (h2 == null) : (h2 != null && h1.eq(h2));
        }

        private static bool eqUfs(MetadataEditorMainDialogResult o1, MetadataEditorMainDialogResult o2)
        {
            UFSchema h1 = o1.getUfs();
            UFSchema h2 = o2.getUfs();
            return h1 == null ? (h2 == null) : (h2 != null && h1.eq(h2));
        }

        public override String ToString()
        {
            // Gives text such as "{oddl=..., ufs=...}" using each schema's ToString.
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            s.Append("{");
            s.Append("oddl=");
            s.Append(this.getOddl());
            s.Append(", ");
            s.Append("ufs=");
            s.Append(this.getUfs());
            s.Append("}");
            return s.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // Neither field is null-checked here because create and both setters reject null.
                // Each field gets its own offset so that identical hashes in the two fields do not
                // XOR to zero.
                h = h ^ (this.oddl.GetHashCode() + -605792659);
                h = h ^ (this.ufs.GetHashCode() + 1227390130);
                // A computed 0 is swapped for TYPE_HASH so the hash == 0 check keeps meaning "not
                // yet computed".
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
    }
}
