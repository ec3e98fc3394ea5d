using System;

namespace genrap.ui.appLogic.mgrs.types
{
    /// <summary>
    /// Immutable paragraph indentation setting: the amount as entered text plus the kind of
    /// indentation; both are always non-null.
    /// </summary>
    public class Indentation : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -641434199;
        private int hash;
        /// <summary>
        /// Holds value and unit together as typed input; which values make sense depends on kind.
        /// </summary>
        private readonly genrap.ui.appLogic.dialog.types.StringInput indentationBy;
        private readonly genrap.ui.appLogic.mgrs.types.IndentationKind kind;
        /**
      * Creates instance of the class Indentation.
      * 
      * @param indentationBy - Indentation.kind zeigt, welche Werte sinnvoll sind. Der Wert umfasst den Wert und die Maßeinheit
      *
      * @param kind - Art der Einrückung
      */
        private Indentation(genrap.ui.appLogic.dialog.types.StringInput indentationBy, genrap.ui.appLogic.mgrs.types.IndentationKind kind)
        {
            // Private so that construction always goes through the null checks in create.
            this.indentationBy = indentationBy;
            this.kind = kind;
        }
        public static Indentation create(genrap.ui.appLogic.dialog.types.StringInput indentationBy, genrap.ui.appLogic.mgrs.types.IndentationKind kind)
        {
            // Both fields are required; GetHashCode dereferences them without a null check.
            schema.runtime.err.SchemaException.ensure(indentationBy != null);
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new Indentation(indentationBy, kind);
        }
        /**
      * Accesses the property indentationBy.
      * 
      * @return this.indentationBy
      */
        public virtual genrap.ui.appLogic.dialog.types.StringInput getIndentationBy()
        {
            return indentationBy;
        }
        /**
      * Accesses the property kind.
      * 
      * @return this.kind
      */
        public virtual genrap.ui.appLogic.mgrs.types.IndentationKind getKind()
        {
            return kind;
        }
        /**
      * Changes the property indentationBy.
      * 
      * @param indentationBy - the new value of indentationBy
      * @return a clone of this object with the changes made
      */
        public virtual genrap.ui.appLogic.mgrs.types.Indentation setIndentationBy(genrap.ui.appLogic.dialog.types.StringInput indentationBy)
        {
            schema.runtime.err.SchemaException.ensure(indentationBy != null);
            // Returns a copy with kind kept; the original is never changed.
            return new Indentation(indentationBy, kind);
        }
        /**
      * Changes the property kind.
      * 
      * @param kind - the new value of kind
      * @return a clone of this object with the changes made
      */
        public virtual genrap.ui.appLogic.mgrs.types.Indentation setKind(genrap.ui.appLogic.mgrs.types.IndentationKind kind)
        {
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new Indentation(indentationBy, kind);
        }
        public override bool Equals(Object obj)
        {
            return obj is Indentation && this.eq((Indentation)obj);
        }
        /**
      * Equality test.
      * Two objects of this class are equal, iff they have equal values
      * of all properties, except hashCode.
      *
      * @param obj - the potentially equal object
      * @return true iff equal
      */
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.Indentation obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Compares the text input first, then the kind; both must match.
            return genrap.ui.appLogic.mgrs.types.Indentation.eqIndentationBy(this, obj) && genrap.ui.appLogic.mgrs.types.Indentation.eqKind(this, obj);
        }
        private static bool eqIndentationBy(genrap.ui.appLogic.mgrs.types.Indentation o1, genrap.ui.appLogic.mgrs.types.Indentation o2)
        {
            genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getIndentationBy();
            genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getIndentationBy();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqKind(genrap.ui.appLogic.mgrs.types.Indentation o1, genrap.ui.appLogic.mgrs.types.Indentation o2)
        {
            genrap.ui.appLogic.mgrs.types.IndentationKind v1 = o1.getKind();
            genrap.ui.appLogic.mgrs.types.IndentationKind v2 = o2.getKind();
            // Kinds compare by variant number, so any two instances of the same kind are equal.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("indentationBy=");
            result.append((Object)this.getIndentationBy());
            result.append(", ");
            result.append("kind=");
            result.append((Object)this.getKind());
            result.append("}");
            return result.ToString();
        }
        public override int GetHashCode()
        {
            // Lazily cached; zero means not computed, and both fields are readonly so the value
            // cannot go stale.
            if (this.hash == 0)
            {
                int h = Indentation.TYPE_HASH;
                // Per-field salts keep the two fields' contributions distinct before they are
                // combined by XOR.
                h ^= indentationBy.GetHashCode() + -1705497424;
                h ^= kind.GetHashCode() + -605906716;
                // Zero is replaced by TYPE_HASH so the cache check above keeps working.
                hash = (h != 0 ? h : Indentation.TYPE_HASH);
            }
            return hash;
        }
    }
}
