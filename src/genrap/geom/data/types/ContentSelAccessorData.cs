/*
 * Bundles two RSContentModifierArray values, parentModif and selections, an int elem and an
 * ExprValues into one immutable record. The three reference fields must be non-null: create checks
 * all of them, and each matching set method checks its new value, while elem takes any int,
 * negatives included. Each set method builds a new instance with one field swapped, so the
 * receiver and anything already holding it stay unchanged. Equality uses the eq method of each
 * field's type plus == on elem. The hash is built once from all four fields and then cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using RSContentModifierArray = genrap.reportschema.document.RSContentModifierArray;

namespace genrap.geom.data.types
{
    public class ContentSelAccessorData : ImmObject
    {
        private const int TYPE_HASH = 1610009202;

        /// <summary>
        /// Hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly RSContentModifierArray parentModif;
        private readonly RSContentModifierArray selections;
        /// <summary>
        /// No range is enforced on this value; any int is stored, compared and hashed as it is.
        /// </summary>
        private readonly int elem;
        private readonly ExprValues selValues;

        /// <summary>
        /// Stores the arguments as given without checks; it is reached only through create and the
        /// setters, which validate first.
        /// </summary>
        private ContentSelAccessorData(RSContentModifierArray parentModif, RSContentModifierArray selections, int elem, ExprValues selValues)
        {
            hash = 0;
            this.parentModif = parentModif;
            this.selections = selections;
            this.elem = elem;
            this.selValues = selValues;
        }

        public static ContentSelAccessorData create(RSContentModifierArray parentModif, RSContentModifierArray selections, int elem, ExprValues selValues)
        {
            SchemaException.ensure(parentModif != null);
            SchemaException.ensure(selections != null);
            SchemaException.ensure(selValues != null);
            return new ContentSelAccessorData(parentModif, selections, elem, selValues);
        }

        public virtual RSContentModifierArray getParentModif()
        {
            return parentModif;
        }

        public virtual RSContentModifierArray getSelections()
        {
            return selections;
        }

        public virtual int getElem()
        {
            return elem;
        }

        public virtual ExprValues getSelValues()
        {
            return selValues;
        }

        public virtual ContentSelAccessorData setParentModif(RSContentModifierArray parentModif)
        {
            SchemaException.ensure(parentModif != null);
            return new ContentSelAccessorData(parentModif, selections, elem, selValues);
        }

        public virtual ContentSelAccessorData setSelections(RSContentModifierArray selections)
        {
            SchemaException.ensure(selections != null);
            return new ContentSelAccessorData(parentModif, selections, elem, selValues);
        }

        /// <summary>
        /// Unlike the other setters, this one needs no check, because an int cannot be null.
        /// </summary>
        public virtual ContentSelAccessorData setElem(int elem)
        {
            return new ContentSelAccessorData(parentModif, selections, elem, selValues);
        }

        public virtual ContentSelAccessorData setSelValues(ExprValues selValues)
        {
            SchemaException.ensure(selValues != null);
            return new ContentSelAccessorData(parentModif, selections, elem, selValues);
        }

        public override bool Equals(object obj)
        {
            return obj is ContentSelAccessorData && eq((ContentSelAccessorData)obj);
        }

        public virtual bool eq(ContentSelAccessorData obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            // Fields are compared in declared order, and the && chain stops at the first unequal
            // one, so selValues is compared only when the first three fields match.
            return eqParentModif(this, obj) && eqSelections(this, obj) && eqElem(this, obj) && eqSelValues(this, obj);
        }

        private static bool eqParentModif(ContentSelAccessorData o1, ContentSelAccessorData o2)
        {
            RSContentModifierArray first = o1.getParentModif();
            RSContentModifierArray second = o2.getParentModif();
            if (first == null)
            {
                return second == null;
            }
            // Delegates to RSContentModifierArray.eq, so two arrays count as equal by that type's
            // rule rather than by reference.
            return second != null && first.eq(second);
        }

        private static bool eqSelections(ContentSelAccessorData o1, ContentSelAccessorData o2)
        {
            RSContentModifierArray first = o1.getSelections();
            RSContentModifierArray second = o2.getSelections();
            if (first == null)
            {
                return second == null;
            }
            return second != null && first.eq(second);
        }

        private static bool eqElem(ContentSelAccessorData o1, ContentSelAccessorData o2)
        {
            return o1.getElem() == o2.getElem();
        }

        private static bool eqSelValues(ContentSelAccessorData o1, ContentSelAccessorData o2)
        {
            ExprValues first = o1.getSelValues();
            ExprValues second = o2.getSelValues();
            if (first == null)
            {
                return second == null;
            }
            // ExprValues.eq decides whether the two selected value sets are equal.
            return second != null && first.eq(second);
        }

        public override string ToString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("parentModif=");
            buffer.append((object)getParentModif());
            buffer.append(", ");
            buffer.append("selections=");
            buffer.append((object)getSelections());
            buffer.append(", ");
            buffer.append("elem=");
            buffer.append(getElem());
            buffer.append(", ");
            buffer.append("selValues=");
            buffer.append((object)getSelValues());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int value = TYPE_HASH;
                value ^= parentModif.GetHashCode() + 494790085;
                value ^= selections.GetHashCode() + 545186231;
                // elem is mixed in as a plain int plus an offset; for example, an elem of 0
                // contributes -606082849.
                value ^= elem + -606082849;
                value ^= selValues.GetHashCode() + -1383756084;
                // A zero result is swapped for TYPE_HASH so that the cached value can never be
                // mistaken for "not computed".
                hash = value != 0 ? value : TYPE_HASH;
            }
            return hash;
        }
    }
}
