/*
 * Holds an immutable value with two cases: a send case that carries a non-null string, and a paste
 * case with no payload that is kept as one shared static instance. The integer variant tag is 0
 * for send and 1 for paste, and it drives every predicate, the accessor, both match methods, the
 * text form, equality and the hash. A new case would therefore need its own tag and a branch in
 * each of them. Both constructors are private, so instances come only from the two static
 * factories.
 */
namespace seeshell.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using System;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ClipboardExtCmd : ImmObject
    {
        
        /// <summary>
        /// Mixed into the hash when there is no payload. It is also stored in place of a computed
        /// 0, so that 0 can keep meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -2121615249;
        
        /// <summary>
        /// Lazily filled hash cache; 0 marks it as unset.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The single shared paste instance. Its value stays null, so eq and the hash treat all
        /// paste commands alike.
        /// </summary>
        private static readonly ClipboardExtCmd CONST_PASTE = new ClipboardExtCmd(1);
        
        private readonly int variant;
        
        private readonly object value;
        
        private ClipboardExtCmd(int variant)
        {
			this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private ClipboardExtCmd(int variant, object value)
        {
			this.hash = 0;
            // A send payload must be present; only the one-argument constructor leaves value null.
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static ClipboardExtCmd createSend(string value)
        {
            return new ClipboardExtCmd(0, ((object)(value)));
        }
        
        public static ClipboardExtCmd createPaste()
        {
            return ClipboardExtCmd.CONST_PASTE;
        }
        
        public virtual bool isSend()
        {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// Guarded by isSend, so calling this on a paste command goes through
        /// SchemaException.ensure instead of returning the null payload.
        /// </summary>
        public virtual string asSend()
        {
            SchemaException.ensure(this.isSend());
            return ((string)(this.value));
        }
        
        public virtual bool isPaste()
        {
            return (this.variant == 1);
        }
        
        public virtual void match()
        {
            if (this.isSend())
            {
                return;
            }
            if (this.isPaste())
            {
                return;
            }
            // Reached only for a variant other than 0 or 1, which neither factory produces.
            throw Err.errM(((ClipboardExtCmd)(this)));
        }
        
        public virtual void matchUnpack()
        {
            if (this.isSend())
            {
                // Reads the payload through the guarded accessor; the returned string is not kept.
                this.asSend();
                return;
            }
            if (this.isPaste())
            {
                return;
            }
            throw Err.errM(((ClipboardExtCmd)(this)));
        }
        
        public override string ToString()
        {
            if (this.isSend())
            {
                // For example, a send of "abc" prints as send(abc).
                return new StringBuffer().append("send(").append(this.asSend()).append(")").ToString();
            }
            else
            {
                if (this.isPaste())
                {
                    return "paste";
                }
                else
                {
                    throw SchemaException.err();
                }
            }
        }
        
        public virtual bool eq(ClipboardExtCmd obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            // With the same tag, the payloads are compared: null matches only null (the paste
            // case), and strings are compared with Equals.
            if ((this.variant == obj.variant))
            {
                return ((this.value == null) 
                            ? (obj.value == null) 
                            : ((obj.value != null) 
                                && this.value.Equals(obj.value)));
            }
            return false;
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is ClipboardExtCmd) 
                        && this.eq(((ClipboardExtCmd)(obj))));
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // The seed depends on the tag: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
                // gives 1*(1-79)+1601 = 1523.
                int result = ((((int)(this.variant)) * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null))
                {
                    object valueObj = this.value;
                    // createSend only ever stores a string, so the StringImpl.hashCode branch is
                    // the one taken for this type.
                    result = (result ^ ((valueObj is string) 
                                ? StringImpl.hashCode(((string)(valueObj))) 
                                : ObjectImpl.hashCode(valueObj)));
                }
                else
                {
                    // Paste has no payload, so the type constant is what separates its hash from a
                    // bare seed.
                    result = (result ^ ClipboardExtCmd.TYPE_HASH);
                }
                // A result of 0 would look unset and be recomputed on every call, so it is
                // replaced with TYPE_HASH.
                this.hash = ((result != 0) 
                            ? result 
                            : ClipboardExtCmd.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
