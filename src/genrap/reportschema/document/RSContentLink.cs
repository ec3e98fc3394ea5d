/*
 * Holds an immutable link record of three parts: a title, an RSCondSel selection and an
 * RSContentLinkDest destination. Instances come from create, and each setter returns a new copy
 * with one part replaced, so callers must keep the returned object; the receiver is left as it
 * was. Equality compares the three parts in order, and GetHashCode folds the same three parts into
 * a value cached in the hash field after its first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
namespace genrap.reportschema.document {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSContentLink: schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// The same value is written as a literal in GetHashCode, where it seeds the result and
        /// replaces a computed zero.
        /// </summary>
        private const int TYPE_HASH = 818204434;

        /// <summary>
        /// Cached hash code. 0 means it has not been computed yet, and GetHashCode never stores 0,
        /// so the value is computed at most once per instance.
        /// </summary>
        private int hash;

        private readonly string title;

        private readonly genrap.reportschema.document.RSCondSel selection;

        private readonly genrap.reportschema.document.RSContentLinkDest linkDest;

        /// <summary>
        /// Assigns without any checks, because create and the setters run the null checks before
        /// calling it. Every new instance, including each setter copy, starts with an empty hash
        /// cache.
        /// </summary>
        private RSContentLink(string title, genrap.reportschema.document.RSCondSel selection, genrap.reportschema.document.RSContentLinkDest linkDest) {
            this.hash = 0;
            this.title = title;
            this.selection = selection;
            this.linkDest = linkDest;
        }

        /// <summary>
        /// Each of the three arguments must be non-null, and each is checked with
        /// SchemaException.ensure before the instance is built.
        /// </summary>
        public static genrap.reportschema.document.RSContentLink create(string title, genrap.reportschema.document.RSCondSel selection, genrap.reportschema.document.RSContentLinkDest linkDest) {
            schema.runtime.err.SchemaException.ensure(title != null);
            schema.runtime.err.SchemaException.ensure(selection != null);
            schema.runtime.err.SchemaException.ensure(linkDest != null);
            return new genrap.reportschema.document.RSContentLink(title, selection, linkDest);
        }

        public virtual string getTitle() {
            return this.title;
        }

        public virtual genrap.reportschema.document.RSCondSel getSelection() {
            return this.selection;
        }

        public virtual genrap.reportschema.document.RSContentLinkDest getLinkDest() {
            return this.linkDest;
        }

        /// <summary>
        /// Copies selection and linkDest from this link into a new instance, which computes its own
        /// hash later. setSelection and setLinkDest follow the same copy-one-field pattern.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentLink setTitle(string title) {
            schema.runtime.err.SchemaException.ensure(title != null);
            return new genrap.reportschema.document.RSContentLink(title, this.selection, this.linkDest);
        }

        public virtual genrap.reportschema.document.RSContentLink setSelection(genrap.reportschema.document.RSCondSel selection) {
            schema.runtime.err.SchemaException.ensure(selection != null);
            return new genrap.reportschema.document.RSContentLink(this.title, selection, this.linkDest);
        }

        public virtual genrap.reportschema.document.RSContentLink setLinkDest(genrap.reportschema.document.RSContentLinkDest linkDest) {
            schema.runtime.err.SchemaException.ensure(linkDest != null);
            return new genrap.reportschema.document.RSContentLink(this.title, this.selection, linkDest);
        }

        /// <summary>
        /// The type test comes first, so null or any other type gives false without calling eq.
        /// </summary>
        public override bool Equals(object obj) {
            return obj is genrap.reportschema.document.RSContentLink && this.eq((genrap.reportschema.document.RSContentLink) obj);
        }

        public virtual bool eq(genrap.reportschema.document.RSContentLink obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == obj) {
                return true;
            }
            // The && chain compares title, then selection, then link destination, and stops at the
            // first part that differs.
            return genrap.reportschema.document.RSContentLink.eqTitle(this, obj) && genrap.reportschema.document.RSContentLink.eqSelection(this, obj) && genrap.reportschema.document.RSContentLink.eqLinkDest(this, obj);
        }

        /// <summary>
        /// Two null titles count as equal and one null title counts as unequal. Instances built
        /// through create never hold null, so in practice the final branch decides.
        /// </summary>
        private static bool eqTitle(genrap.reportschema.document.RSContentLink o1, genrap.reportschema.document.RSContentLink o2) {
            string first = o1.getTitle();
            string second = o2.getTitle();
            if (first == null) {
                return second == null;
            }
            else if (second == null) {
                return false;
            }
            else {
                // Uses the vjsharp runtime's Java string equality, which compares the two titles
                // character by character.
                return com.ms.vjsharp.lang.StringImpl.equals(first, (object) second);
            }
        }

        private static bool eqSelection(genrap.reportschema.document.RSContentLink o1, genrap.reportschema.document.RSContentLink o2) {
            genrap.reportschema.document.RSCondSel first = o1.getSelection();
            genrap.reportschema.document.RSCondSel second = o2.getSelection();
            if (first == null) {
                return second == null;
            }
            else if (second == null) {
                return false;
            }
            else {
                return first.eq(second);
            }
        }

        private static bool eqLinkDest(genrap.reportschema.document.RSContentLink o1, genrap.reportschema.document.RSContentLink o2) {
            genrap.reportschema.document.RSContentLinkDest first = o1.getLinkDest();
            genrap.reportschema.document.RSContentLinkDest second = o2.getLinkDest();
            if (first == null) {
                return second == null;
            }
            else if (second == null) {
                return false;
            }
            else {
                return first.eq(second);
            }
        }

        /// <summary>
        /// Produces text such as {title=Sales, selection=…, linkDest=repository(…)}. Each nested
        /// part is printed by its own ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("title=");
            buffer.append(this.getTitle());
            buffer.append(", ");
            buffer.append("selection=");
            buffer.append((object) this.getSelection());
            buffer.append(", ");
            buffer.append("linkDest=");
            buffer.append((object) this.getLinkDest());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Runs only while hash is 0. It starts from the type seed, then XORs in each part's hash
        /// after adding a fixed constant for that part, so the same hash in different parts
        /// contributes differently.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int result = 818204434;
                // The title is hashed with the Java string hash, which matches the Java string
                // equality used in eqTitle.
                result ^= -1594921208 + com.ms.vjsharp.lang.StringImpl.hashCode(this.title);
                result ^= -952244676 + this.selection.GetHashCode();
                result ^= -305673460 + this.linkDest.GetHashCode();
                // A result of exactly 0 is replaced by the seed. Storing 0 would leave the cache
                // looking empty and force a recompute on every call.
                this.hash = result != 0 ? result : 818204434;
            }
            return this.hash;
        }

        /// <summary>
        /// Returns the copy made by base.MemberwiseClone. This is a shallow copy: it shares the
        /// field objects and carries over the cached hash. The attributes record a Java-style
        /// CloneNotSupportedException declaration.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }

}
