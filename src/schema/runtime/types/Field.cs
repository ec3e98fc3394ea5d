/*
 * Holds one immutable field description: a name, a type string, an optional flag and a HintArray
 * of hints. Instances come from create, which checks that name, type and hints are non-null. Each
 * set method checks its argument the same way and returns a fresh Field. Equality compares all
 * four parts through eq, and GetHashCode combines the same four parts into a value cached in hash.
 */
#pragma warning disable 1591

using System;
using vjc = global::com.ms.vjsharp.cor;
using vjl = global::com.ms.vjsharp.lang;
using vju = global::com.ms.vjsharp.util;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace schema.runtime.types
{
    [vjc::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public partial class Field: ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and also the value stored instead when the combined hash works out
        /// to zero.
        /// </summary>
        private const int TYPE_HASH = 67875034;
        /// <summary>
        /// Cached hash code, filled in lazily on first use, which is why it is not readonly; zero
        /// means not yet computed.
        /// </summary>
        private int hash;
        private readonly System.String name;
        private readonly System.String type;
        private readonly bool optional;
        private readonly HintArray hints;
        /// <summary>
        /// Private, so callers build instances through create or a setter, where the arguments are
        /// checked.
        /// </summary>
        private Field(System.String name, System.String type, bool optional, HintArray hints)
        {
            this.hash = 0;
            this.name = name;
            this.type = type;
            this.optional = optional;
            this.hints = hints;
        }
        static public Field create(System.String name, System.String type, bool optional, HintArray hints)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(type != null);
            SchemaException.ensure(true);
            SchemaException.ensure(hints != null);
            return new Field(name, type, optional, hints);
        }
        virtual public System.String getName()
        {
            return this.name;
        }
        virtual public System.String getType()
        {
            return this.type;
        }
        virtual public bool getOptional()
        {
            return this.optional;
        }
        virtual public HintArray getHints()
        {
            return this.hints;
        }
        /// <summary>
        /// Like the other setters, builds a new Field with one part replaced and the other parts
        /// shared by reference; callers must keep the returned value, because this instance keeps
        /// its old name.
        /// </summary>
        virtual public Field setName(System.String name)
        {
            SchemaException.ensure(name != null);
            return new Field(name, this.type, this.optional, this.hints);
        }
        virtual public Field setType(System.String type)
        {
            SchemaException.ensure(type != null);
            return new Field(this.name, type, this.optional, this.hints);
        }
        virtual public Field setOptional(bool optional)
        {
            SchemaException.ensure(true);
            return new Field(this.name, this.type, optional, this.hints);
        }
        virtual public Field setHints(HintArray hints)
        {
            SchemaException.ensure(hints != null);
            return new Field(this.name, this.type, this.optional, hints);
        }
        public override bool Equals(System.Object obj)
        {
            var a = obj;
            return (a != null) && (a is Field && this.eq((Field) a));
        }
        virtual public bool eq(Field obj)
        {
            if (obj == null) {
                return false;
            }
            if ((System.Object) this == (System.Object) obj) {
                return true;
            }
            // The same reference is equal at once; otherwise the parts are compared in order name,
            // type, optional, hints, and the first mismatch ends the check.
            return Field.eqName(this, obj) && Field.eqType(this, obj) && Field.eqOptional(this, obj) && Field.eqHints(this, obj);
        }
        static private bool eqName(Field o1, Field o2)
        {
            var x1 = o1.getName();
            var x2 = o2.getName();
            // String.Equals here is ordinal and case-sensitive, so "Id" and "id" are different
            // names.
            return ((x1 == null) ? x2 == null : ((x2 != null) && System.String.Equals(x1, x2)));
        }
        static private bool eqType(Field o1, Field o2)
        {
            var x1 = o1.getType();
            var x2 = o2.getType();
            return ((x1 == null) ? x2 == null : ((x2 != null) && System.String.Equals(x1, x2)));
        }
        static private bool eqOptional(Field o1, Field o2)
        {
            var x1 = o1.getOptional();
            var x2 = o2.getOptional();
            return (x1 == x2);
        }
        static private bool eqHints(Field o1, Field o2)
        {
            var x1 = o1.getHints();
            var x2 = o2.getHints();
            // Delegates to HintArray.eq, so hints are compared by the equality of their arrays
            // rather than by reference.
            return ((x1 == null) ? x2 == null : ((x2 != null) && x1.eq(x2)));
        }
        /// <summary>
        /// Produces text such as {Name=id, Type=int, Optional=false, Hints=[]}, with the hints
        /// rendered by HintArray.ToString.
        /// </summary>
        public override System.String ToString()
        {
            var sb = new global::java.lang.StringBuffer();
            sb.append("{");
            sb.append("Name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("Type=");
            sb.append(this.getType());
            sb.append(", ");
            sb.append("Optional=");
            sb.append(this.getOptional());
            sb.append(", ");
            sb.append("Hints=");
            sb.append((System.Object) this.getHints());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            // Each part is offset by its own constant and XORed into TYPE_HASH; optional adds
            // -1578401616 when true and 1578401615 when false. A result of 0 is replaced by
            // TYPE_HASH, so the zero test above never triggers a second computation.
            if (this.hash == 0) {
                var h = Field.TYPE_HASH;
                h = h ^ (vjl::StringImpl.hashCode(this.name) - 605825061);
                h = h ^ (vjl::StringImpl.hashCode(this.type) - 605623158);
                h = h ^ (this.optional ? -1578401616 : 1578401615);
                h = h ^ (this.hints.GetHashCode() - 1606008964);
                this.hash = (h != 0) ? h : Field.TYPE_HASH;
            }
            return this.hash;
        }
        [vjc::JavaFlags(4227077)]
        [vjc::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        virtual public Object MemberwiseClone()
        {
            // Returns a shallow copy that shares name, type and hints with this Field and keeps
            // its cached hash.
            vjl::ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
