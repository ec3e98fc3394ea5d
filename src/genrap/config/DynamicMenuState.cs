/*
 * Holds four non-null settings in readonly fields: two FileHistoryArray values, a Langs value and
 * toolbar properties. Instances come only from create or the set methods. Each of these checks its
 * argument with SchemaException.ensure and returns a new instance instead of changing the
 * receiver. Equality compares the four fields pairwise through their own eq methods. The hash code
 * is built from the fields' hash codes on first request and cached in the only non-readonly field.
 */
using System;

namespace genrap.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.err;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DynamicMenuState : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Starting value for GetHashCode, and also the value stored when the mixed result comes
        /// out as zero.
        /// </summary>
        private const int TYPE_HASH = -1123672813;

        /// <summary>
        /// Cached hash code, where zero means not yet computed; GetHashCode fills it on its first
        /// call.
        /// </summary>
        private int hash;
        private readonly FileHistoryArray grsHistory;
        private readonly FileHistoryArray ufnHistory;
        private readonly genrap.lang.Langs lang;
        private readonly genrap.config.ui.types.ToolbarsProperties toolbar;
        
        /// <summary>
        /// Performs no checks of its own; create and the setters make sure every argument is
        /// non-null before calling it.
        /// </summary>
        private DynamicMenuState(FileHistoryArray grsHistory, FileHistoryArray ufnHistory, genrap.lang.Langs lang, genrap.config.ui.types.ToolbarsProperties toolbar)
        {
            this.hash = 0;
            this.grsHistory = grsHistory;
            this.ufnHistory = ufnHistory;
            this.lang = lang;
            this.toolbar = toolbar;
        }

        /// <summary>
        /// Any null argument fails its ensure check, so every instance built here has four non-null
        /// fields for GetHashCode to dereference.
        /// </summary>
        public static DynamicMenuState create(FileHistoryArray grsHistory, FileHistoryArray ufnHistory, genrap.lang.Langs lang, genrap.config.ui.types.ToolbarsProperties toolbar)
        {
            SchemaException.ensure(grsHistory != null);
            SchemaException.ensure(ufnHistory != null);
            SchemaException.ensure(lang != null);
            SchemaException.ensure(toolbar != null);
            return new DynamicMenuState(grsHistory, ufnHistory, lang, toolbar);
        }

        public virtual FileHistoryArray getGrsHistory()
        {
            return grsHistory;
        }

        public virtual FileHistoryArray getUfnHistory()
        {
            return ufnHistory;
        }

        public virtual genrap.lang.Langs getLang()
        {
            return lang;
        }

        public virtual genrap.config.ui.types.ToolbarsProperties getToolbar()
        {
            return toolbar;
        }

        /// <summary>
        /// Copies the other three fields into a new instance and leaves the receiver unchanged, so
        /// callers must keep the returned object; the three setters below follow the same pattern.
        /// </summary>
        public virtual DynamicMenuState setGrsHistory(FileHistoryArray grsHistory)
        {
            SchemaException.ensure(grsHistory != null);
            return new DynamicMenuState(grsHistory, ufnHistory, lang, toolbar);
        }
        
        public virtual DynamicMenuState setUfnHistory(FileHistoryArray ufnHistory)
        {
            SchemaException.ensure(ufnHistory != null);
            return new DynamicMenuState(grsHistory, ufnHistory, lang, toolbar);
        }
        
        public virtual DynamicMenuState setLang(genrap.lang.Langs lang)
        {
            SchemaException.ensure(lang != null);
            return new DynamicMenuState(grsHistory, ufnHistory, lang, toolbar);
        }
        
        public virtual DynamicMenuState setToolbar(genrap.config.ui.types.ToolbarsProperties toolbar)
        {
            SchemaException.ensure(toolbar != null);
            return new DynamicMenuState(grsHistory, ufnHistory, lang, toolbar);
        }

        /// <summary>
        /// A null or a different type fails the type test and yields false without reaching eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is DynamicMenuState && eq((DynamicMenuState) obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true before any field is read; otherwise
        /// the four field comparisons run in declaration order and stop at the first mismatch.
        /// </summary>
        public virtual bool eq(DynamicMenuState obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return (eqGrsHistory(this, obj)) && (eqUfnHistory(this, obj)) && (eqLang(this, obj)) && (eqToolbar(this, obj));
        }

        /// <summary>
        /// Two nulls count as equal and a single null as unequal; otherwise FileHistoryArray.eq
        /// decides. The other three eq helpers repeat this pattern for their own field.
        /// </summary>
        private static bool eqGrsHistory(DynamicMenuState o1, DynamicMenuState o2)
        {
            FileHistoryArray a = o1.getGrsHistory();
            FileHistoryArray b = o2.getGrsHistory();
            if (a == null)
            {
                return b == null;
            }
            else
            {
                return b != null && (a.eq(b));
            }
        }

        private static bool eqUfnHistory(DynamicMenuState o1, DynamicMenuState o2)
        {
            FileHistoryArray a = o1.getUfnHistory();
            FileHistoryArray b = o2.getUfnHistory();
            if (a == null)
            {
                return b == null;
            }
            else
            {
                return b != null && (a.eq(b));
            }
        }

        private static bool eqLang(DynamicMenuState o1, DynamicMenuState o2)
        {
            genrap.lang.Langs a = o1.getLang();
            genrap.lang.Langs b = o2.getLang();
            if (a == null)
            {
                return b == null;
            }
            else
            {
                return b != null && (a.eq(b));
            }
        }

        private static bool eqToolbar(DynamicMenuState o1, DynamicMenuState o2)
        {
            genrap.config.ui.types.ToolbarsProperties a = o1.getToolbar();
            genrap.config.ui.types.ToolbarsProperties b = o2.getToolbar();
            if (a == null)
            {
                return b == null;
            }
            else
            {
                return b != null && (a.eq(b));
            }
        }

        /// <summary>
        /// Builds text of the form {grsHistory=..., ufnHistory=..., lang=..., toolbar=...},
        /// appending each field through its getter.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("grsHistory=");
            sb.append(getGrsHistory());
            sb.append(", ");
            sb.append("ufnHistory=");
            sb.append(getUfnHistory());
            sb.append(", ");
            sb.append("lang=");
            sb.append(getLang());
            sb.append(", ");
            sb.append("toolbar=");
            sb.append(getToolbar());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and, field by field in declaration order, adds a fixed offset to
        /// the field's hash and XORs the sum into the running value. The fields are dereferenced
        /// directly, which depends on the non-null rule kept by create and the setters. Since the
        /// fields are readonly, one computation per instance is enough.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h = h ^ ((this.grsHistory.GetHashCode()) + 399423452);
                h = h ^ ((this.ufnHistory.GetHashCode()) + 2033701671);
                h = h ^ ((this.lang.GetHashCode()) + -605884610);
                h = h ^ ((this.toolbar.GetHashCode()) + 751201323);
                // Zero marks the cache as empty, so a zero result is replaced by TYPE_HASH;
                // otherwise such an instance would recompute on every call.
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new Object MemberwiseClone()
        {
            // base.MemberwiseClone makes a shallow copy, so the copy shares the same field objects
            // and carries over the cached hash value.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
