/*
 * Collects the encoded bytes of characters appended one at a time. append hands this buffer to the
 * CharacterSet's encode. next counts the valid bytes in bytes, and getBytes returns the first next
 * of them through useOrCopy.
 */
namespace oracle.sql
{
    public sealed class CharacterBuffer
    {
        internal CharacterSet charSet;
        internal sbyte[] bytes;
        internal int next;
        public CharacterBuffer(CharacterSet c)
        {
            this.charSet = c;
            this.next = 0;
            int size = 32;
            // Starts with 32 bytes and next at 0, so getBytes on a fresh buffer covers zero bytes.
            this.bytes = new sbyte[size];
        }
        public void append(int i)
        {
            this.charSet.encode(this, i);
        }
        public sbyte[] getBytes()
        {
            return CharacterSet.useOrCopy(this.bytes, 0, this.next);
        }
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        public object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
