/*
 * Holds the immutable state of a scroll bar: its content, orientation, enabled flag and look
 * settings. create and the set* methods check that the reference fields are non-null and return
 * new instances, leaving the receiver unchanged, which is how ScrollBarLogicCmd handlers can
 * return a fresh state for each command. Equality compares the four fields in order, and the hash
 * is computed once and cached.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using seeshell.scrollbar.intf.types;
using seeshell.types;
namespace seeshell.scrollbar.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ScrollBarState : ImmObject
    {
        private const int TYPE_HASH = -1437735349;

        /// <summary>
        /// Cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly ScrollContent content;

        private readonly Orientation orientation;

        private readonly bool enabled;

        private readonly ScrollBarLookSettings lookSettings;

        /// <summary>
        /// Private, so every instance comes through create or a set* method and has non-null
        /// content, orientation and look settings.
        /// </summary>
        private ScrollBarState(ScrollContent content, Orientation orientation, bool enabled, ScrollBarLookSettings lookSettings)
        {
            this.hash = 0;
            this.content = content;
            this.orientation = orientation;
            this.enabled = enabled;
            this.lookSettings = lookSettings;
        }

        public static ScrollBarState create(ScrollContent content, Orientation orientation, bool enabled, ScrollBarLookSettings lookSettings)
        {
            SchemaException.ensure(content != null);
            SchemaException.ensure(orientation != null);
            // enabled is a bool and cannot be null, so this check always passes.
            SchemaException.ensure(true);
            SchemaException.ensure(lookSettings != null);
            return new ScrollBarState(content, orientation, enabled, lookSettings);
        }

        public virtual ScrollContent getContent()
        {
            return this.content;
        }

        public virtual Orientation getOrientation()
        {
            return this.orientation;
        }

        public virtual bool getEnabled()
        {
            return this.enabled;
        }

        public virtual ScrollBarLookSettings getLookSettings()
        {
            return this.lookSettings;
        }

        /// <summary>
        /// Copies the other three fields, e.g. s.setContent(c) leaves s as it was and returns a
        /// state that differs only in content.
        /// </summary>
        public virtual ScrollBarState setContent(ScrollContent content)
        {
            SchemaException.ensure(content != null);
            return new ScrollBarState(content, this.orientation, this.enabled, this.lookSettings);
        }

        public virtual ScrollBarState setOrientation(Orientation orientation)
        {
            SchemaException.ensure(orientation != null);
            return new ScrollBarState(this.content, orientation, this.enabled, this.lookSettings);
        }

        public virtual ScrollBarState setEnabled(bool enabled)
        {
            SchemaException.ensure(true);
            return new ScrollBarState(this.content, this.orientation, enabled, this.lookSettings);
        }

        public virtual ScrollBarState setLookSettings(ScrollBarLookSettings lookSettings)
        {
            SchemaException.ensure(lookSettings != null);
            return new ScrollBarState(this.content, this.orientation, this.enabled, lookSettings);
        }

        public override bool Equals(object obj)
        {
            return obj is ScrollBarState && this.eq((ScrollBarState) obj);
        }

        /// <summary>
        /// Stops at the first field that differs, checking content, orientation, enabled and
        /// lookSettings in that order.
        /// </summary>
        public virtual bool eq(ScrollBarState obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (!eqContent(this, obj))
            {
                return false;
            }

            if (!eqOrientation(this, obj))
            {
                return false;
            }

            if (!eqEnabled(this, obj))
            {
                return false;
            }

            if (!eqLookSettings(this, obj))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The field helpers delegate to each type's eq, and their null branches treat two null
        /// fields as equal.
        /// </summary>
        private static bool eqContent(ScrollBarState o1, ScrollBarState o2)
        {
            ScrollContent _r2 = o1.getContent();
            ScrollContent _r3 = o2.getContent();
            return _r2 == null ? _r3 == null : _r3 != null && _r2.eq(_r3);
        }

        private static bool eqOrientation(ScrollBarState o1, ScrollBarState o2)
        {
            Orientation _r2 = o1.getOrientation();
            Orientation _r3 = o2.getOrientation();
            return _r2 == null ? _r3 == null : _r3 != null && _r2.eq(_r3);
        }

        private static bool eqEnabled(ScrollBarState o1, ScrollBarState o2)
        {
            bool _r2 = o1.getEnabled();
            bool _r3 = o2.getEnabled();
            return _r2 == _r3;
        }

        private static bool eqLookSettings(ScrollBarState o1, ScrollBarState o2)
        {
            ScrollBarLookSettings _r2 = o1.getLookSettings();
            ScrollBarLookSettings _r3 = o2.getLookSettings();
            return _r2 == null ? _r3 == null : _r3 != null && _r2.eq(_r3);
        }

        /// <summary>
        /// e.g. "{content=…, orientation=…, enabled=true, lookSettings={width=10}}", with content
        /// and orientation in their own string forms.
        /// </summary>
        public override string ToString()
        {

            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("content=");
            b.append((object) this.getContent());
            b.append(", ");
            b.append("orientation=");
            b.append((object) this.getOrientation());
            b.append(", ");
            b.append("enabled=");
            b.append(this.getEnabled());
            b.append(", ");
            b.append("lookSettings=");
            b.append((object) this.getLookSettings());
            b.append("}");

            return b.ToString();

        }

        /// <summary>
        /// XORs each field's hash, plus a per-field offset, into TYPE_HASH. Calling GetHashCode on
        /// the fields directly depends on them being non-null, which the factories check.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int hash = TYPE_HASH;
                hash = hash ^ (this.content.GetHashCode() + -1452141271);
                hash = hash ^ (this.orientation.GetHashCode() + -1943142784);
                // enabled contributes one of two fixed constants, so true and false hash
                // differently.
                hash = hash ^ (!this.enabled ? -281701362 : 281701361);
                hash = hash ^ (this.lookSettings.GetHashCode() + 1766909234);
                // A 0 result becomes TYPE_HASH so that the cache check above keeps working.
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
