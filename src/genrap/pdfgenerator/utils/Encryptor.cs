/*
 * Builds PDF password-security values: the owner entry, the user entry, the permission flags and
 * the file id, plus per-object RC4 encryption of data and strings. tryCreate turns null passwords
 * into empty ones and returns no instance when nothing needs protecting. The constructor derives
 * every value once, in an order where each step feeds the next. All derivations share one MD5
 * instance, and each method resets it before hashing, so concurrent calls on one instance would
 * mix digests.
 */
using com.ms.vjsharp.lang;
using java.security;
using ocean.common;
using genrap.pdfgenerator.utils;
namespace genrap.pdfgenerator.utils {
public class Encryptor {
	/// <summary>
	/// The order matters: id and flags must exist before computeEncKey, which also hashes entryO,
	/// so entryO comes first; entryU is then encrypted with encKey.
	/// </summary>
	private Encryptor(MessageDigest md5, string ownerPasswd, string userPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot) {
		
		this.md5 = md5;
		
		flags = computeFlags(flPrint, flModifyCont, flCopy, flModifyAnnot);
		
		id = createId();
		
		paddedUser = padBytes(StringImpl.getBytes(userPasswd));
		
		// An empty owner password falls back to the user password, so the owner entry is then
		// derived from the padded user password.
		if (ownerPasswd.Length == 0) {
			paddedOwner = paddedUser;
		} else {
			paddedOwner = padBytes(StringImpl.getBytes(ownerPasswd));
		}
		
		entryO = computeEntryO();
		
		encKey = computeEncKey();
		
		entryU = computeEntryU();
	}

	/// <summary>
	/// Null when there is nothing to protect: no passwords and every permission granted.
	/// </summary>
	public static Encryptor tryCreate(string ownerPasswd, string userPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot) {
		// Null passwords count as empty, so the constructor never sees null.
		string owner = (ownerPasswd == null) ? "" : ownerPasswd;
		string user = (userPasswd == null) ? "" : userPasswd;
		if (owner.Length == 0 && user.Length == 0 && flPrint && flModifyCont && flCopy && flModifyAnnot) {
			return null;
		}
		return new Encryptor(MessageDigest.getInstance("MD5"), owner, user, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}

	public sbyte[] getEntryU() {
		return entryU;
	}

	
	public sbyte[] getEntryO() {
		return entryO;
	}

	
	public int getFlags() {
		return flags;
	}

	
	/// <summary>
	/// Writes the same hex id twice inside one array, as "[&lt;hex&gt;&lt;hex&gt;]"; this id is the
	/// one hashed into encKey and entryU.
	/// </summary>
	public string printFullId() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer(128);
		
		string s = TextUtils.printHex(id);
		
		sb.append("[<");
		sb.append(s);
		sb.append("><");
		sb.append(s);
		sb.append(">]");
		
		return sb.ToString();
	}

	/// <summary>
	/// Each object gets its own RC4 key from its number and generation; only the first dataSize
	/// bytes are processed, into a new array.
	/// </summary>
	public sbyte[] encrypt(int objNo, int objGen, sbyte[] data, int dataSize) {
		sbyte[] key = computeObjKey(objNo, objGen);
		return processRC4(key, key.Length, data, 0, dataSize);
	}

	public sbyte[] encrypt(int objNo, int objGen, string str) {
		sbyte[] key = computeObjKey(objNo, objGen);
		sbyte[] bb = StringImpl.getBytes(str);
		return processRC4(key, key.Length, bb, 0, bb.Length);
	}

	
	private readonly MessageDigest md5;
	
	private const int RC4_KEY_SIZE = 16;
	private const int MD5_ROUNDS = 50;
	private const int RC4_ROUNDS = 20;
	private const int OBJ_NO_SIZE = 3;
	private const int OBJ_GEN_SIZE = 2;
	private const int RC4_S_SIZE = 256;
	private const int ID_RAND_SIZE = 64;
	
	
	private const int FLAG_PRINT = 4;
	private const int FLAG_MODIFY_CONT = 8;
	private const int FLAG_COPY = 16;
	private const int FLAG_MODIFY_ANNOT = 32;
	// Revision 3 grants these apart from the four above; each follows the one that granted it in revision 2.
	private const int FLAG_FILL_FORMS = 256;
	private const int FLAG_COPY_ACCESSIBLE = 512;
	private const int FLAG_ASSEMBLE = 1024;
	private const int FLAG_PRINT_HIGH = 2048;
	private static readonly sbyte[] PADDING = new sbyte[] {40, -65, 78, 94, 78, 117, -118, 65, 100, 0, 78, 86, -1, -6, 1, 8, 46, 46, 0, -74, -48, 104, 62, -128, 47, 12, -87, -2, 100, 83, 105, 122};
	
	private readonly int flags;
	private readonly sbyte[] id;
	private readonly sbyte[] paddedOwner;
	private readonly sbyte[] paddedUser;
	private readonly sbyte[] encKey;
	private readonly sbyte[] entryO;
	private readonly sbyte[] entryU;
	
	/// <summary>
	/// Truncates to 32 bytes, or fills the tail from the start of PADDING; an empty password yields
	/// a copy of PADDING itself.
	/// </summary>
	private static sbyte[] padBytes(sbyte[] src) {
		int len = PADDING.Length;
		sbyte[] result = new sbyte[len];
		if (src.Length >= len) {
			java.lang.System.arraycopy(src, 0, result, 0, len);
		} else {
			int n = src.Length;
			java.lang.System.arraycopy(src, 0, result, 0, n);
			java.lang.System.arraycopy(PADDING, 0, result, n, len - n);
		}
		return result;
	}

	private sbyte[] createId() {
		string s = TextUtils.getRandomName(ID_RAND_SIZE);
		md5.reset();
		return md5.digest(StringImpl.getBytes(s));
	}

	/// <summary>
	/// Hashes the padded owner password 51 times in all, then encrypts the 32-byte padded user
	/// password over 20 RC4 rounds with the 16-byte digest as key.
	/// </summary>
	private sbyte[] computeEntryO() {
		md5.reset();
		sbyte[] bb = md5.digest(paddedOwner);
		for (int i = 0; i < MD5_ROUNDS; i++) {
			bb = md5.digest(bb);
		}
		return processRC4Rounds(bb, paddedUser);
	}

	/// <summary>
	/// The first 16 bytes are the padding string's and the id's digest, encrypted; the other 16 are
	/// zero, as a reader compares only the first 16.
	/// </summary>
	private sbyte[] computeEntryU() {
		md5.reset();
		md5.update(PADDING);
		// The update before digest(id) makes this the digest of the padding followed by the id.
		sbyte[] bb = processRC4Rounds(encKey, md5.digest(id));
		sbyte[] result = new sbyte[PADDING.Length];
		java.lang.System.arraycopy(bb, 0, result, 0, bb.Length);
		return result;
	}

	/// <summary>
	/// RC4 with the key, then again with the key's bytes xor'ed with 1, 2 and so on up to 19.
	/// </summary>
	private sbyte[] processRC4Rounds(sbyte[] key, sbyte[] pt) {
		sbyte[] res = pt;
		sbyte[] k = new sbyte[RC4_KEY_SIZE];
		for (int i = 0; i < RC4_ROUNDS; i++) {
			for (int j = 0; j < RC4_KEY_SIZE; j++) {
				k[j] = (sbyte)(key[j] ^ i);
			}
			res = processRC4(k, RC4_KEY_SIZE, res);
		}
		return res;
	}

	private sbyte[] computeEncKey() {
		md5.reset();
		md5.update(paddedUser);
		md5.update(entryO);
		// Flags go in as 4 bytes, least significant first; since computeFlags always leaves the
		// top bit set, the last byte is always 0xFF.
		md5.update(getLowOrderBytes(flags, 4));
		md5.update(id);
		sbyte[] tmp = md5.digest();
		for (int i = 0; i < MD5_ROUNDS; i++) {
			tmp = md5.digest(tmp);
		}
		sbyte[] result = new sbyte[RC4_KEY_SIZE];
		java.lang.System.arraycopy(tmp, 0, result, 0, RC4_KEY_SIZE);
		return result;
	}

	/// <summary>
	/// Takes the c lowest bytes of n, least significant first; for example, n = 300 and c = 3 give
	/// 44, 1, 0.
	/// </summary>
	private static sbyte[] getLowOrderBytes(int n, int c) {
		sbyte[] result = new sbyte[c];
		for (int i = 0, j = 0; i < c; i++, j += 8) {
			result[i] = (sbyte)((n >> j) & 255);
		}
		return result;
	}

	private sbyte[] computeObjKey(int objNo, int objGen) {
		md5.reset();
		md5.update(encKey);
		sbyte[] c2 = getLowOrderBytes(objNo, OBJ_NO_SIZE);
		md5.update(c2);
		c2 = getLowOrderBytes(objGen, OBJ_GEN_SIZE);
		
		md5.update(c2);
		c2 = md5.digest();
		// The key is 5 bytes longer than the document's, but no longer than the digest.
		int size = java.lang.Math.min(RC4_KEY_SIZE + OBJ_NO_SIZE + OBJ_GEN_SIZE, c2.Length);
		sbyte[] ss = new sbyte[size];
		java.lang.System.arraycopy(c2, 0, ss, 0, size);
		return ss;
	}

	private sbyte[] processRC4(sbyte[] key, int keyLength, sbyte[] pt) {
		return processRC4(key, keyLength, pt, 0, pt.Length);
	}

	private sbyte[] processRC4(sbyte[] key, int keyLength, sbyte[] pt, int ptOff, int ptLength) {
		sbyte[] s = new sbyte[RC4_S_SIZE];
		int i, j, ii;
		sbyte bb;
		int x = 0;
		int y = 0;
		for (i = 0; i < s.Length; i++) {
			s[i] = (sbyte) i;
		}
		j = 0;
		y = 0;
		for (i = 0; i < s.Length; ++i) {
			// The state holds signed bytes, but sums wrap the same way modulo 256, so masking with
			// 255 still yields valid indices from 0 to 255.
			y = (y + s[i] + key[j]) & 255;
			bb = s[i];
			s[i] = s[y];
			s[y] = bb;
			// A key shorter than 256 bytes is reused cyclically.
			j = (j + 1) % keyLength;
		}
		y = 0;
		sbyte[] res = new sbyte[ptLength];
		for (int k = 0; k < ptLength; ++k) {
			x = (x + 1) & 255;
			y = (y + s[x]) & 255;
			bb = s[x];
			s[x] = s[y];
			s[y] = bb;
			ii = (s[x] + s[y]) & 255;
			sbyte d = s[ii];
			// The keystream is regenerated from the key on every call, so encrypting the result
			// again with the same key restores the input.
			res[k] = (sbyte)((int)pt[k + ptOff] ^ (int)d);
		}
		return res;
	}

	private static int computeFlags(bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot) {
		// -64 sets every bit worth 64 or more and clears the lower six; subtracting the four
		// revision-3 bits clears them too, giving -3904 when nothing is granted. Print alone then
		// gives -3904 + 4 + 2048 = -1852.
		int flags = -64 - FLAG_FILL_FORMS - FLAG_COPY_ACCESSIBLE - FLAG_ASSEMBLE - FLAG_PRINT_HIGH;
		
		if (flPrint) {
			flags += FLAG_PRINT + FLAG_PRINT_HIGH;
		}
		
		if (flModifyCont) {
			flags += FLAG_MODIFY_CONT + FLAG_ASSEMBLE;
		}
		
		if (flCopy) {
			flags += FLAG_COPY + FLAG_COPY_ACCESSIBLE;
		}
		
		if (flModifyAnnot) {
			flags += FLAG_MODIFY_ANNOT + FLAG_FILL_FORMS;
		}
		return flags;
	}
}
}
