using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.reportschema.@base;
using System.Text;

namespace genrap.reportschema.document
{
    /// <summary>
    /// One grid column: an optional width plus a required cell definition.
    /// </summary>
    public class RSGridColumn : ImmObject
    {
        /// <summary>
        /// Seed for the hash, also used when the mixed result is 0.
        /// </summary>
        private const int TYPE_HASH = 1104349021;

        private int hash;
        private readonly Length width;
        private readonly RSCell detail;

        private RSGridColumn(Length width, RSCell detail)
        {
            this.width = width;
            this.detail = detail;
        }

        /// <summary>
        /// Utworzenie obiektu typu RSGridColumn.
        /// </summary>
        /// <param name="widthOrNull">.                     Dostęp: RW.        Wartość: obiekt.       </param>
        /// <param name="detail">.         Dostęp: RW.        Wartość: obiekt.  RSCell </param>
        /// <returns> Obiekt typu RSGridColumn </returns>
        public static RSGridColumn create(Length widthOrNull, RSCell detail)
        {
            SchemaException.ensure(detail != null);
            return new RSGridColumn(widthOrNull, detail);
        }

        /**
         * 
         * Oznacza dlugość płótna wszystkich komórek bazowych w kolumnie. Domyślnie długość płótna jest równa 
         * przekazanej szerokości dostępnej komponentowi. <br />    Jesli width == 0 to w tablicowaniu
         * najszerszy element w tej kolumnie determinuje jej szerokość.     Dostęp: RW.  Wartość: obiekt.       
         *       
         */
        public virtual Length tryGetWidth()
        {
            return width;
        }

        public virtual RSCell getDetail()
        {
            return detail;
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         * 
         * 
         * Oznacza dlugość płótna wszystkich komórek bazowych w kolumnie. Domyślnie długość płótna jest równa 
         * przekazanej szerokości dostępnej komponentowi. <br />    Jesli width == 0 to w tablicowaniu
         * najszerszy element w tej kolumnie determinuje jej szerokość.     Dostęp: RW.  Wartość: obiekt.       
         *    
         */
        public virtual RSGridColumn setWidth(Length widthOrNull)
        {
            return new RSGridColumn(widthOrNull, detail);
        }

        /**
         * Zwraca kopię obiektu z nowymi wartościami atrybutów.
         */
        public virtual RSGridColumn setDetail(RSCell detail)
        {
            SchemaException.ensure(detail != null);
            return new RSGridColumn(width, detail);
        }

        public override bool Equals(object obj)
        {
            return obj is RSGridColumn && eq((RSGridColumn)obj);
        }

        public virtual bool eq(RSGridColumn obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj == this)
            {
                return true;
            }
            if ((eqWidth(this, obj) && eqDetail(this, obj)))
            {
                return true;
            }
            return false;
        }

        private static bool eqWidth(RSGridColumn o1, RSGridColumn o2)
        {
            Length x1 = o1.tryGetWidth();
            Length x2 = o2.tryGetWidth();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        private static bool eqDetail(RSGridColumn o1, RSGridColumn o2)
        {
            RSCell x1 = o1.getDetail();
            RSCell x2 = o2.getDetail();
            return x1 == null ? (x2 == null) : (x2 == null ? false : x1.eq(x2));
        }

        public override string ToString()
        {
            StringBuilder sb1 = new StringBuilder();
            sb1.Append("{");
            sb1.Append("width=");
            // A missing width prints as width=null.
            sb1.Append((object)tryGetWidth() ?? "null");
            sb1.Append(", ");
            sb1.Append("detail=");
            sb1.Append(getDetail());
            sb1.Append("}");
            return sb1.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h1 = TYPE_HASH;
                // A null width still adds its offset, so it hashes differently from any width
                // whose own hash is 0.
                h1 = h1 ^ (width != null ? width.GetHashCode() + -1592165770 : -1592165770);
                h1 = h1 ^ (detail.GetHashCode() + 1635279265);
                hash = h1 == 0 ? TYPE_HASH : h1;
            }
            return hash;
        }
    }
}
