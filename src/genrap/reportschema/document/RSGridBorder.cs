using schema.runtime.err;
using schema.runtime.datatypes;
using System.Text;

namespace genrap.reportschema.document
{
    /// <summary>
    /// Immutable set of the four border line groups of a grid. All four are required, and each
    /// change returns a copy.
    /// </summary>
    public class RSGridBorder : ImmObject
    {
        /// <summary>
        /// Seed for the hash, also stored in place of a computed 0, because 0 marks the cache as
        /// empty.
        /// </summary>
        private const int TYPE_HASH = 1075882035;

        private int hash;
        private readonly RSBorderLines top;
        private readonly RSBorderLines middle;
        private readonly RSBorderLines bottom;
        private readonly RSBorderLines vertical;

        private RSGridBorder(RSBorderLines top, RSBorderLines middle, RSBorderLines bottom, RSBorderLines vertical)
        {
            this.top = top;
            this.middle = middle;
            this.bottom = bottom;
            this.vertical = vertical;
        }

        /// <summary>
        /// Utworzenie obiektu typu RSGridBorder.
        /// </summary>
        /// <param name="top"> Obramowanie wierszy nagłowka, stopki oraz pierwszego wiersza w tabeli.  Default: RSBorderLines.empty.emptyBorder. </param>
        /// <param name="middle"> Obramowanie pomiędzy wierszami tabeli.                 Dostęp: RW.        Wartość: obiekt.  RSBorderLines.                 Default: RSBorderLines.empty.emptyBorder. </param>
        /// <param name="bottom"> Obramowanie wierszy stopki.                 Dostęp: RW.        Wartość: obiekt.  RSBorderLines.                 Default: RSBorderLines.empty.emptyBorder. </param>
        /// <param name="vertical"> Obramowanie pionowe.                 Dostęp: RW.        Wartość: obiekt.  RSBorderLines.                 Default: RSBorderLines.empty.emptyBorder. </param>
        /// <returns> Obiekt typu RSGridBorder </returns>
        public static RSGridBorder create(RSBorderLines top, RSBorderLines middle, RSBorderLines bottom, RSBorderLines vertical)
        {
            // All four sides must be non-null. GetHashCode calls GetHashCode on each of them
            // without a null check.
            SchemaException.ensure(top != null);
            SchemaException.ensure(middle != null);
            SchemaException.ensure(bottom != null);
            SchemaException.ensure(vertical != null);
            return new RSGridBorder(top, middle, bottom, vertical);
        }

        /**
         * 
         * Obramowanie wierszy nagłowka, stopki oraz pierwszego wiersza w tabeli.  Default: RSBorderLines.empty.emptyBorder.           Dostęp: RW.  Wartość: obiekt.  RSBorderLines.      
         *   
         */
        public virtual RSBorderLines getTop()
        {
            return top;
        }

        /**
         * 
         * Obramowanie pomiędzy wierszami tabeli.    
         *              Dostęp: RW.  Wartość: obiekt.  RSBorderLines.          
         *        Default: RSBorderLines.empty.emptyBorder.    
         *   
         */
        public virtual RSBorderLines getMiddle()
        {
            return middle;
        }

        /**
         * 
         * Obramowanie wierszy stopki.    
         *              Dostęp: RW.  Wartość: obiekt.  RSBorderLines.          
         *        Default: RSBorderLines.empty.emptyBorder.    
         *   
         */
        public virtual RSBorderLines getBottom()
        {
            return bottom;
        }

        /**
         * 
         * Obramowanie pionowe.    
         *              Dostęp: RW.  Wartość: obiekt.  RSBorderLines.          
         *        Default: RSBorderLines.empty.emptyBorder.    
         *   
         */
        public virtual RSBorderLines getVertical()
        {
            return vertical;
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Obramowanie wierszy nagłowka, stopki oraz pierwszego wiersza w tabeli.  Default: RSBorderLines.empty.emptyBorder.           Dostęp: RW.  Wartość: obiekt.  RSBorderLines.      
         *    
         */
        public virtual RSGridBorder setTop(RSBorderLines top)
        {
            SchemaException.ensure(top != null);
            return new RSGridBorder(top, middle, bottom, vertical);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Obramowanie pomiędzy wierszami tabeli.    
         *              Dostęp: RW.  Wartość: obiekt.  RSBorderLines.          
         *        Default: RSBorderLines.empty.emptyBorder.    
         *    
         */
        public virtual RSGridBorder setMiddle(RSBorderLines middle)
        {
            SchemaException.ensure(middle != null);
            return new RSGridBorder(top, middle, bottom, vertical);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Obramowanie wierszy stopki.    
         *              Dostęp: RW.  Wartość: obiekt.  RSBorderLines.          
         *        Default: RSBorderLines.empty.emptyBorder.    
         *    
         */
        public virtual RSGridBorder setBottom(RSBorderLines bottom)
        {
            SchemaException.ensure(bottom != null);
            return new RSGridBorder(top, middle, bottom, vertical);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Obramowanie pionowe.    
         *              Dostęp: RW.  Wartość: obiekt.  RSBorderLines.          
         *        Default: RSBorderLines.empty.emptyBorder.    
         *    
         */
        public virtual RSGridBorder setVertical(RSBorderLines vertical)
        {
            SchemaException.ensure(vertical != null);
            return new RSGridBorder(top, middle, bottom, vertical);
        }

        public override bool Equals(object obj)
        {
            return obj is RSGridBorder && eq((RSGridBorder)obj);
        }

        /// <summary>
        /// Value equality over top, middle, bottom and vertical, matching the fields mixed into
        /// GetHashCode.
        /// </summary>
        public virtual bool eq(RSGridBorder obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj == this)
            {
                return true;
            }
            if ((eqTop(this, obj) && eqMiddle(this, obj) && eqBottom(this, obj) && eqVertical(this, obj)))
            {
                return true;
            }
            return false;
        }

        private static bool eqTop(RSGridBorder o1, RSGridBorder o2)
        {
            RSBorderLines x1 = o1.getTop();
            RSBorderLines x2 = o2.getTop();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqMiddle(RSGridBorder o1, RSGridBorder o2)
        {
            RSBorderLines x1 = o1.getMiddle();
            RSBorderLines x2 = o2.getMiddle();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqBottom(RSGridBorder o1, RSGridBorder o2)
        {
            RSBorderLines x1 = o1.getBottom();
            RSBorderLines x2 = o2.getBottom();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqVertical(RSGridBorder o1, RSGridBorder o2)
        {
            RSBorderLines x1 = o1.getVertical();
            RSBorderLines x2 = o2.getVertical();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        public override string ToString()
        {
            StringBuilder sb1 = new StringBuilder();
            sb1.Append("{");
            sb1.Append("top=");
            sb1.Append(getTop());
            sb1.Append(", ");
            sb1.Append("middle=");
            sb1.Append(getMiddle());
            sb1.Append(", ");
            sb1.Append("bottom=");
            sb1.Append(getBottom());
            sb1.Append(", ");
            sb1.Append("vertical=");
            sb1.Append(getVertical());
            sb1.Append("}");
            return sb1.ToString();
        }

        /// <summary>
        /// Lazily cached. The per-field offsets keep equal line sets on different sides from
        /// cancelling in the XOR.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h1 = TYPE_HASH;
                h1 = h1 ^ (top.GetHashCode() + 1227389445);
                h1 = h1 ^ (middle.GetHashCode() + 1896162021);
                h1 = h1 ^ (bottom.GetHashCode() + 1587274619);
                h1 = h1 ^ (vertical.GetHashCode() + 811441350);
                // Maps a computed 0 to TYPE_HASH so the cache check at the top stays valid.
                hash = h1 == 0 ? TYPE_HASH : h1;
            }
            return hash;
        }
    }
}
