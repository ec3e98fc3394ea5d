/*
 * An immutable row style with a single optional field, the row height as a Length. create and
 * setHeight both accept null to mean no height. Because height is the only field, setHeight builds
 * its result from its argument alone. Two styles are equal when both lack a height or both heights
 * match by eq, and the hash is cached after it is first computed.
 */
using genrap.reportschema.@base;
using schema.runtime.err;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace genrap.geom.clipboard.html.importHtml.types
{
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA1801:ReviewUnusedParameters", Justification = "<Pending>")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "out", Justification = "<Pending>")]
    public class SimplifiedHTMLTableRowStyle : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the style hash, and also the value stored when the combined hash would be zero.
        /// </summary>
        private const int TYPE_HASH = (-686464126);

        /// <summary>
        /// Cached hash, which stays zero until the first call to GetHashCode.
        /// </summary>
        private volatile int hash;

        private readonly Length height;

        private SimplifiedHTMLTableRowStyle(
        Length height)
        {
            hash = (0);
            this.height = height;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public static SimplifiedHTMLTableRowStyle create(
        Length heightOrNull)
        {
            return new SimplifiedHTMLTableRowStyle(
            heightOrNull);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual Length tryGetHeight()
        {
            return height;
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual SimplifiedHTMLTableRowStyle setHeight(
        Length heightOrNull)
        {
            // Height is the only field, so nothing from the current instance carries over, and the
            // result is the same as create(heightOrNull).
            return new SimplifiedHTMLTableRowStyle(
            heightOrNull);
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is SimplifiedHTMLTableRowStyle) && eq((SimplifiedHTMLTableRowStyle)obj));
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public virtual bool eq(SimplifiedHTMLTableRowStyle obj)
        {
            if (obj == null) return false;
            // The same object is equal to itself without reading the height.
            if (this == obj) return true;

            return
            eqHeight(this, obj);
        }

        private static bool eqHeight(SimplifiedHTMLTableRowStyle o1, SimplifiedHTMLTableRowStyle o2)
        {
            Length v1 = o1.tryGetHeight();
            Length v2 = o2.tryGetHeight();

            // Both null is equal, one null is different, and otherwise Length.eq decides.
            return v1 == null
            ? v2 == null
            : v2 != null && v1.eq(v2);
        }

        public override string ToString()
        {
            StringBuilder __tmp_b = new StringBuilder();

            __tmp_b.Append("{");
            __tmp_b.Append("height=");
            // Prints {height=null} when no height is set.
            __tmp_b.Append((object)this.tryGetHeight() ?? "null");
            __tmp_b.Append("}");

            return __tmp_b.ToString();
        }

        /// <summary>
        /// Generated method
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int tmp = TYPE_HASH;
                // With no height, the value before the zero check is TYPE_HASH XOR 1749473911.
                // Otherwise, the height's hash plus 1749473911 is XORed in.
                tmp = tmp ^ (this.height == null ? 1749473911 : this.height.GetHashCode() + 1749473911);

                // A zero value is stored as TYPE_HASH instead, so the cache never holds its own
                // not-computed marker.
                hash = tmp != 0 ? tmp : TYPE_HASH;
            }
            return hash;
        }

    }
}
