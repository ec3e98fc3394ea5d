/*
 * Walks characters through a range of bytes for one CharacterSet. The constructor clamps the range
 * to the array. Each nextCharacter call lets the set's decode read from bytes at next and move
 * next forward. A decoding SQLException is turned into NoSuchElementException.
 */
namespace oracle.sql {
    public sealed class CharacterWalker {
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal CharacterSet charSet;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal sbyte[] bytes;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int next;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int end;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int shiftstate;
        public CharacterWalker(CharacterSet set, sbyte[] data, int offset, int length) {
            charSet = set;
            bytes = data;
            // The two clamps are independent. For example, offset -2 and length 10 give next 0 and
            // end 8, so end is still worked out from the unclamped offset.
            next = offset;
            end = offset + length;
            if (next < 0) {
                next = 0;
            }
            if (end > data.Length) {
                end = data.Length;
            }
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/util/NoSuchElementException;")]
        public int nextCharacter() {
            try {
                // decode moves next itself, by however many bytes the character used, so
                // hasMoreCharacters sees the progress.
                return charSet.decode(this);
            } catch (java.sql.SQLException e) {
                // Only the message is carried over; callers see just the iterator-style exception.
                java.util.NoSuchElementException exception = new java.util.NoSuchElementException(((java.lang.Throwable)e).getMessage());
                throw exception;
            }
        }
        public bool hasMoreCharacters() {
            if (next >= end) {
                return false;
            }
            return true;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227072)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
