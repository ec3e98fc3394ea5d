/*
 * Holds a non-null string soFar and two boolean flags as an immutable value. create and setSoFar
 * reject a null string, and every set method returns a new instance with one field replaced, so a
 * caller building up the text passes the returned instance into each next step. Equality compares
 * the string by value and the two flags directly. The hash mixes all three fields, is computed
 * once and is then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.data.expr.number_to_words.impl.types
{
    public class FrenchWords : ImmObject
    {
        private const int TYPE_HASH = -864196337;

        private int hash;
        private readonly string soFar;
        private readonly bool pluralPossible;
        private readonly bool pluralForm;

        private FrenchWords(string soFar, bool pluralPossible, bool pluralForm)
        {
            hash = 0;
            this.soFar = soFar;
            this.pluralPossible = pluralPossible;
            this.pluralForm = pluralForm;
        }

        public static FrenchWords create(string soFar, bool pluralPossible, bool pluralForm)
        {
            // Only soFar is checked; the two flags accept either value.
            SchemaException.ensure(soFar != null);
            return new FrenchWords(soFar, pluralPossible, pluralForm);
        }

        public virtual string getSoFar()
        {
            return soFar;
        }

        public virtual bool getPluralPossible()
        {
            return pluralPossible;
        }

        public virtual bool getPluralForm()
        {
            return pluralForm;
        }

        public virtual FrenchWords setSoFar(string soFar)
        {
            SchemaException.ensure(soFar != null);
            return new FrenchWords(soFar, pluralPossible, pluralForm);
        }

        public virtual FrenchWords setPluralPossible(bool pluralPossible)
        {
            return new FrenchWords(soFar, pluralPossible, pluralForm);
        }

        public virtual FrenchWords setPluralForm(bool pluralForm)
        {
            return new FrenchWords(soFar, pluralPossible, pluralForm);
        }

        public override bool Equals(object obj)
        {
            return obj is FrenchWords && eq((FrenchWords)obj);
        }

        public virtual bool eq(FrenchWords obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqSoFar(this, obj) && eqPluralPossible(this, obj) && eqPluralForm(this, obj);
        }

        private static bool eqSoFar(FrenchWords o1, FrenchWords o2)
        {
            string first = o1.getSoFar();
            string second = o2.getSoFar();
            if (first == null)
            {
                return second == null;
            }
            // string.Equals is ordinal here, so case and accented characters must match exactly.
            return second != null && first.Equals(second);
        }

        private static bool eqPluralPossible(FrenchWords o1, FrenchWords o2)
        {
            return o1.getPluralPossible() == o2.getPluralPossible();
        }

        private static bool eqPluralForm(FrenchWords o1, FrenchWords o2)
        {
            return o1.getPluralForm() == o2.getPluralForm();
        }

        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("soFar=");
            buffer.append(getSoFar());
            buffer.append(", ");
            buffer.append("pluralPossible=");
            buffer.append(getPluralPossible());
            buffer.append(", ");
            buffer.append("pluralForm=");
            buffer.append(getPluralForm());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int value = TYPE_HASH;
                // soFar is hashed with StringImpl.hashCode rather than string.GetHashCode; equal
                // strings still give equal contributions, which matches eqSoFar.
                value ^= com.ms.vjsharp.lang.StringImpl.hashCode(soFar) + -1595710517;
                // Each flag maps to one of two constants that are bitwise complements (~739678821
                // is -739678822), so flipping the flag flips every bit of its contribution.
                value ^= !pluralPossible ? -739678822 : 739678821;
                // Same scheme for the second flag: ~1540171847 is -1540171848.
                value ^= !pluralForm ? 1540171847 : -1540171848;
                // A zero result falls back to TYPE_HASH so that the not-computed marker 0 is never
                // stored.
                hash = value != 0 ? value : TYPE_HASH;
            }
            return hash;
        }
    }
}
