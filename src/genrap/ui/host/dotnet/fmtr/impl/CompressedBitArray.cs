/*
 * Packs booleans into 32-bit words, so key 70 lives in word 70/32 = 2 at bit 70%32 = 6. put XORs
 * the bit in, so on the fresh all-zero array, writing each key once leaves true keys set and false
 * keys clear.
 */
namespace genrap.ui.host.dotnet.fmtr.impl
{

    using ocean.common;
    using java = java;
    public class CompressedBitArray {
        private readonly uint[] arr;
        public CompressedBitArray(int size) {
            Err.ensure(size % 32 == 0);
            arr = new uint[size / 32];
        }
        public virtual  void put(int key, bool value) {
            int mod = key % 32;
            uint bVal = value ? 1u : 0u;
            bVal <<= mod;
            arr[key / 32] ^= bVal;
        }
        public virtual  bool get(int key) {
            uint uVal = 1u << key % 32;
            return (arr[key / 32] & uVal) != 0u;
        }
    }
}
