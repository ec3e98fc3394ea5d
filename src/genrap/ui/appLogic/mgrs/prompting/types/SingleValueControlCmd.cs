/*
 * Routes a command to one part of the single-value settings panel: defaultVal wraps a
 * SettingsDefaultValueInputCmd and fromList wraps a ValueFromListInputCmd. A handler tests the
 * branch with isDefaultVal or isFromList and passes the result of the matching as method on to
 * that input. Commands therefore nest, for example defaultVal(transferFocus(input)). Equality and
 * the cached hash come from the branch tag and the inner command, so two wrappers of equal inner
 * commands in the same branch are equal.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable command to the single-value settings panel, routed to its default-value input or to its
    /// from-list input.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SingleValueControlCmd : ImmObject
    {
        private const int TYPE_HASH = -698922650;

        /// <summary>
        /// The tags order the branches in match, matchUnpack and ToString, and they feed the hash
        /// seed: 0 gives 1601 and 1 gives 1523.
        /// </summary>
        private const int VARIANT_DEFAULTVAL = 0;
        private const int VARIANT_FROMLIST = 1;


        /// <summary>
        /// A null inner command fails SchemaException.ensure in the constructor, so both factories
        /// always wrap a real inner command.
        /// </summary>
        public static SingleValueControlCmd createDefaultVal(SettingsDefaultValueInputCmd value)
        {
            return new SingleValueControlCmd(SingleValueControlCmd.VARIANT_DEFAULTVAL, value);
        }

        public static SingleValueControlCmd createFromList(ValueFromListInputCmd value)
        {
            return new SingleValueControlCmd(SingleValueControlCmd.VARIANT_FROMLIST, value);
        }

        /// <summary>
        /// Zero marks the hash as not yet computed.
        /// </summary>
        private int hash;
        private readonly int variant;
        /// <summary>
        /// Null only for the variants without a payload; the as methods cast it to the type chosen
        /// by variant.
        /// </summary>
        private readonly Object value;

        private SingleValueControlCmd(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private SingleValueControlCmd(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isDefaultVal()
        {
            return this.variant == VARIANT_DEFAULTVAL;
        }

        public virtual SettingsDefaultValueInputCmd asDefaultVal()
        {
            // Unwrapping the wrong branch fails here instead of producing a failing cast at the
            // caller.
            SchemaException.ensure(this.isDefaultVal());
            return (SettingsDefaultValueInputCmd)this.value;
        }

        public virtual bool isFromList()
        {
            return this.variant == VARIANT_FROMLIST;
        }

        public virtual ValueFromListInputCmd asFromList()
        {
            SchemaException.ensure(this.isFromList());
            return (ValueFromListInputCmd)this.value;
        }

        /// <summary>
        /// Only confirms that the tag is known; an unknown tag throws Err.errM carrying this
        /// command.
        /// </summary>
        public virtual void match()
        {
            if (this.isDefaultVal())
            {
                return;
            }
            if (this.isFromList())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Also runs the as accessor of the matching branch, so that accessor's check and cast take
        /// place.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isDefaultVal())
            {
                this.asDefaultVal();
            }
            else if (this.isFromList())
            {
                this.asFromList();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (this.isDefaultVal())
            {
                // The inner command prints itself inside the parentheses, so the string shows the
                // whole nested path.
                return new java.lang.StringBuffer().append("defaultVal(").append((Object)this.asDefaultVal()).append(")").ToString();
            }
            if (this.isFromList())
            {
                return new java.lang.StringBuffer().append("fromList(").append((Object)this.asFromList()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(SingleValueControlCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // A defaultVal command and a fromList command never compare equal, even if their inner
            // commands would; within one branch, the inner commands decide.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            // Null and objects of other classes fail the is test, so Equals returns false for
            // them.
            return obj is SingleValueControlCmd && this.eq((SingleValueControlCmd)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds from the branch tag and then XORs in the inner command's hash, so the same
                // inner hash under different branches starts from a different seed.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A zero result becomes TYPE_HASH so that the cache check above does not stay
                // stuck at 0.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // The copy keeps the variant, the inner command and any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
