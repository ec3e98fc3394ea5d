/*
 * Holds one immutable snapshot of a PDF export form: a file name, user and owner password entries
 * each with a confirmation entry, two booleans choosing whether each password is used, and four
 * permission flags. Instances come only from create, which rejects null StringInput values. Every
 * setter returns a new object with one field replaced, so a caller must keep and pass on the
 * latest returned instance through each edit. Equality compares all eleven fields in order, and
 * the hash code is computed on first request and then cached.
 */
using System;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp;
using schema.runtime.datatypes;
using schema.runtime;

namespace genrap.ui.appLogic.mgrs.types {

/// <summary>
/// No field changes after construction except the lazily filled hash cache, so two instances built
/// from equal inputs compare equal and hash alike.
/// </summary>
public class PDFOptionsInputs : ImmObject
{
		/// <summary>
		/// Seed for GetHashCode, and also the value stored instead when the mixed result comes out
		/// as 0, because 0 in hash means not yet computed.
		/// </summary>
		private const int TYPE_HASH = -216463755;
	/// <summary>
	/// Cached hash; 0 means not computed yet. Every constructor call starts it at 0, so each object
	/// made by a setter computes its own.
	/// </summary>
	private int hash;
	private readonly genrap.ui.appLogic.dialog.types.StringInput fileName;
	/// <summary>
	/// The two use flags are stored independently of the password entries; create still requires
	/// every entry to be non-null even when the matching flag is false.
	/// </summary>
	private readonly bool useUserPasswd;
	private readonly bool useOwnerPasswd;
	private readonly genrap.ui.appLogic.dialog.types.StringInput userPasswd;
	private readonly genrap.ui.appLogic.dialog.types.StringInput userPasswdConfirm;
	private readonly genrap.ui.appLogic.dialog.types.StringInput ownerPasswd;
	/// <summary>
	/// The spelling ownerPassdwConfirm is shared by the field, getter, setter, equality helper and
	/// ToString label, so a rename has to change all of them together.
	/// </summary>
	private readonly genrap.ui.appLogic.dialog.types.StringInput ownerPassdwConfirm;
	/// <summary>
	/// The four fl booleans are carried, compared and hashed independently; nothing in this class
	/// relates them to the password choices.
	/// </summary>
	private readonly bool flPrint;
	private readonly bool flModifyCont;
	private readonly bool flCopy;
	private readonly bool flModifyAnnot;
	/// <summary>
	/// Private so that only create and the setters build instances; it does no checks of its own
	/// and relies on its callers for the null checks.
	/// </summary>
	private PDFOptionsInputs(genrap.ui.appLogic.dialog.types.StringInput fileName, bool useUserPasswd, bool useOwnerPasswd, genrap.ui.appLogic.dialog.types.StringInput userPasswd, genrap.ui.appLogic.dialog.types.StringInput userPasswdConfirm, genrap.ui.appLogic.dialog.types.StringInput ownerPasswd, genrap.ui.appLogic.dialog.types.StringInput ownerPassdwConfirm, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
	{
		hash = 0;
		this.fileName = fileName;
		this.useUserPasswd = useUserPasswd;
		this.useOwnerPasswd = useOwnerPasswd;
		this.userPasswd = userPasswd;
		this.userPasswdConfirm = userPasswdConfirm;
		this.ownerPasswd = ownerPasswd;
		this.ownerPassdwConfirm = ownerPassdwConfirm;
		this.flPrint = flPrint;
		this.flModifyCont = flModifyCont;
		this.flCopy = flCopy;
		this.flModifyAnnot = flModifyAnnot;
	}
	/// <summary>
	/// Single public entry point. Each StringInput argument must be non-null or
	/// SchemaException.ensure fails; the boolean arguments carry no constraint. The non-null
	/// StringInputs are what let GetHashCode call GetHashCode on them without a null test.
	/// </summary>
	public static genrap.ui.appLogic.mgrs.types.PDFOptionsInputs create(genrap.ui.appLogic.dialog.types.StringInput fileName, bool useUserPasswd, bool useOwnerPasswd, genrap.ui.appLogic.dialog.types.StringInput userPasswd, genrap.ui.appLogic.dialog.types.StringInput userPasswdConfirm, genrap.ui.appLogic.dialog.types.StringInput ownerPasswd, genrap.ui.appLogic.dialog.types.StringInput ownerPassdwConfirm, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
	{
		SchemaException.ensure(fileName != null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(userPasswd != null);
		SchemaException.ensure(userPasswdConfirm != null);
		SchemaException.ensure(ownerPasswd != null);
		SchemaException.ensure(ownerPassdwConfirm != null);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.dialog.types.StringInput getFileName()
	{
		return fileName;
	}
	public virtual bool getUseUserPasswd()
	{
		return useUserPasswd;
	}
	public virtual bool getUseOwnerPasswd()
	{
		return useOwnerPasswd;
	}
	public virtual genrap.ui.appLogic.dialog.types.StringInput getUserPasswd()
	{
		return userPasswd;
	}
	public virtual genrap.ui.appLogic.dialog.types.StringInput getUserPasswdConfirm()
	{
		return userPasswdConfirm;
	}
	public virtual genrap.ui.appLogic.dialog.types.StringInput getOwnerPasswd()
	{
		return ownerPasswd;
	}
	public virtual genrap.ui.appLogic.dialog.types.StringInput getOwnerPassdwConfirm()
	{
		return ownerPassdwConfirm;
	}
	public virtual bool getFlPrint()
	{
		return flPrint;
	}
	public virtual bool getFlModifyCont()
	{
		return flModifyCont;
	}
	public virtual bool getFlCopy()
	{
		return flCopy;
	}
	public virtual bool getFlModifyAnnot()
	{
		return flModifyAnnot;
	}
	/// <summary>
	/// Setters never change this object: each copies every field into a new instance with only the
	/// named one replaced, and that instance starts with an empty hash cache. Setters taking a
	/// StringInput repeat the null check from create, so the non-null rule holds through any chain
	/// of edits.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setFileName(genrap.ui.appLogic.dialog.types.StringInput fileName)
	{
		SchemaException.ensure(fileName != null);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	/// <summary>
	/// Boolean setters accept either value; the ensure(true) call places no condition on it.
	/// </summary>
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setUseUserPasswd(bool useUserPasswd)
	{
		SchemaException.ensure(true);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setUseOwnerPasswd(bool useOwnerPasswd)
	{
		SchemaException.ensure(true);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setUserPasswd(genrap.ui.appLogic.dialog.types.StringInput userPasswd)
	{
		SchemaException.ensure(userPasswd != null);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setUserPasswdConfirm(genrap.ui.appLogic.dialog.types.StringInput userPasswdConfirm)
	{
		SchemaException.ensure(userPasswdConfirm != null);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setOwnerPasswd(genrap.ui.appLogic.dialog.types.StringInput ownerPasswd)
	{
		SchemaException.ensure(ownerPasswd != null);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setOwnerPassdwConfirm(genrap.ui.appLogic.dialog.types.StringInput ownerPassdwConfirm)
	{
		SchemaException.ensure(ownerPassdwConfirm != null);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setFlPrint(bool flPrint)
	{
		SchemaException.ensure(true);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setFlModifyCont(bool flModifyCont)
	{
		SchemaException.ensure(true);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setFlCopy(bool flCopy)
	{
		SchemaException.ensure(true);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	public virtual genrap.ui.appLogic.mgrs.types.PDFOptionsInputs setFlModifyAnnot(bool flModifyAnnot)
	{
		SchemaException.ensure(true);
		return new PDFOptionsInputs(fileName, useUserPasswd, useOwnerPasswd, userPasswd, userPasswdConfirm, ownerPasswd, ownerPassdwConfirm, flPrint, flModifyCont, flCopy, flModifyAnnot);
	}
	/// <summary>
	/// Value equality: any object that is not a PDFOptionsInputs, null included, gives false;
	/// otherwise eq decides.
	/// </summary>
	public override bool Equals(Object  obj)
	{
		return obj is genrap.ui.appLogic.mgrs.types.PDFOptionsInputs && eq((genrap.ui.appLogic.mgrs.types.PDFOptionsInputs) obj);
	}
	/// <summary>
	/// Returns true at once for the same reference; otherwise it ANDs the eleven field comparisons
	/// in declaration order and stops at the first mismatch.
	/// </summary>
	public virtual bool eq(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  obj)
	{
		if (obj == null)
			return false;
		if ((Object) this == (Object) obj)
			return true;
		return eqFileName(this, obj) && eqUseUserPasswd(this, obj) && eqUseOwnerPasswd(this, obj) && eqUserPasswd(this, obj) && eqUserPasswdConfirm(this, obj) && eqOwnerPasswd(this, obj) && eqOwnerPassdwConfirm(this, obj) && eqFlPrint(this, obj) && eqFlModifyCont(this, obj) && eqFlCopy(this, obj) && eqFlModifyAnnot(this, obj);
	}
	/// <summary>
	/// StringInput fields compare through StringInput.eq, with null matching only null; the boolean
	/// fields further down compare with ==.
	/// </summary>
	private static bool eqFileName(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getFileName();
		genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getFileName();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqUseUserPasswd(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		bool v1 = o1.getUseUserPasswd();
		bool v2 = o2.getUseUserPasswd();
		return v1 == v2;
	}
	private static bool eqUseOwnerPasswd(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		bool v1 = o1.getUseOwnerPasswd();
		bool v2 = o2.getUseOwnerPasswd();
		return v1 == v2;
	}
	private static bool eqUserPasswd(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getUserPasswd();
		genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getUserPasswd();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqUserPasswdConfirm(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getUserPasswdConfirm();
		genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getUserPasswdConfirm();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqOwnerPasswd(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getOwnerPasswd();
		genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getOwnerPasswd();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqOwnerPassdwConfirm(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		genrap.ui.appLogic.dialog.types.StringInput v1 = o1.getOwnerPassdwConfirm();
		genrap.ui.appLogic.dialog.types.StringInput v2 = o2.getOwnerPassdwConfirm();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
	}
	private static bool eqFlPrint(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		bool v1 = o1.getFlPrint();
		bool v2 = o2.getFlPrint();
		return v1 == v2;
	}
	private static bool eqFlModifyCont(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		bool v1 = o1.getFlModifyCont();
		bool v2 = o2.getFlModifyCont();
		return v1 == v2;
	}
	private static bool eqFlCopy(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		bool v1 = o1.getFlCopy();
		bool v2 = o2.getFlCopy();
		return v1 == v2;
	}
	private static bool eqFlModifyAnnot(genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o1, genrap.ui.appLogic.mgrs.types.PDFOptionsInputs  o2)
	{
		bool v1 = o1.getFlModifyAnnot();
		bool v2 = o2.getFlModifyAnnot();
		return v1 == v2;
	}
	/// <summary>
	/// Builds a brace-wrapped, comma-separated list of name=value pairs in field order, for example
	/// {fileName=..., useUserPasswd=true, ...}.
	/// </summary>
	public override String ToString()
	{
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("fileName=");
		buf.append((Object) getFileName());
		buf.append(", ");
		buf.append("useUserPasswd=");
		buf.append(getUseUserPasswd());
		buf.append(", ");
		buf.append("useOwnerPasswd=");
		buf.append(getUseOwnerPasswd());
		buf.append(", ");
		buf.append("userPasswd=");
		buf.append((Object) getUserPasswd());
		buf.append(", ");
		buf.append("userPasswdConfirm=");
		buf.append((Object) getUserPasswdConfirm());
		buf.append(", ");
		buf.append("ownerPasswd=");
		buf.append((Object) getOwnerPasswd());
		buf.append(", ");
		buf.append("ownerPassdwConfirm=");
		buf.append((Object) getOwnerPassdwConfirm());
		buf.append(", ");
		buf.append("flPrint=");
		buf.append(getFlPrint());
		buf.append(", ");
		buf.append("flModifyCont=");
		buf.append(getFlModifyCont());
		buf.append(", ");
		buf.append("flCopy=");
		buf.append(getFlCopy());
		buf.append(", ");
		buf.append("flModifyAnnot=");
		buf.append(getFlModifyAnnot());
		buf.append("}");
		return buf.ToString();
	}
	/// <summary>
	/// Lazily computes and caches the hash. Starting from TYPE_HASH, each field's share is XORed
	/// in: a StringInput adds a per-field constant to its own hash, and a boolean picks one of two
	/// constants that are bitwise complements of each other.
	/// </summary>
	public override int GetHashCode()
	{
		if (hash == 0)
		{
			int t = TYPE_HASH;
			t = t ^ (fileName.GetHashCode() + 2059860855);
			// Worked case: false gives -1406371809, which is ~1406371808, the value for true;
			// since a ^ ~b equals ~(a ^ b), toggling any one flag complements the whole result.
			t = t ^ ((!useUserPasswd) ? (-1406371809) : 1406371808);
			t = t ^ ((!useOwnerPasswd) ? (-1391685755) : 1391685754);
			t = t ^ (userPasswd.GetHashCode() + (-605722727));
			t = t ^ (userPasswdConfirm.GetHashCode() + 856033511);
			t = t ^ (ownerPasswd.GetHashCode() + (-853702687));
			t = t ^ (ownerPassdwConfirm.GetHashCode() + 73441049);
			t = t ^ ((!flPrint) ? (-1096720952) : 1096720951);
			t = t ^ ((!flModifyCont) ? 39328317 : -39328318);
			t = t ^ ((!flCopy) ? (-1697556140) : 1697556139);
			t = t ^ ((!flModifyAnnot) ? 1221054729 : -1221054730);
			// If the XOR chain lands exactly on 0, TYPE_HASH is stored instead so the check above
			// does not take the result as missing and recompute it on every call.
			hash = t == 0 ? TYPE_HASH : t;
		}
		return hash;
	}
	/// <summary>
	/// Declared virtual rather than override, so it hides Object.MemberwiseClone for calls typed as
	/// this class. The copy comes from base.MemberwiseClone, a shallow copy that shares the same
	/// StringInput references and carries over the cached hash value.
	/// </summary>
	public virtual Object  MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}
}
