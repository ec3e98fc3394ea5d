/*
 * Immutable value node that pairs an attribute reference with an optional UFN name, a field
 * attribute type, a UFN-only flag and an optional folder. Other code gets nodes from create, which
 * requires non-null attr and type; the private constructor checks nothing. Each set method copies
 * the other four fields into a fresh node, so a node never changes after construction and every
 * new node computes its own hash. Equality compares all five fields with null-aware helpers, and
 * GetHashCode mixes the same five fields.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using java.lang;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.erschema;

namespace genrap.ufscomp.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTFieldNd : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -320958739;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode never stores 0, so once a
		/// value is computed it is reused.
		/// </summary>
		private int hash;
		private readonly AttrRef attr;
		private readonly string ufnName;
		private readonly FieldAttrType type;
		private readonly bool isUFNOnly;
		private readonly UFFolder folder;
		
		/// <summary>
		/// attr and type must be non-null or SchemaException.ensure fails. The UFN name and folder
		/// are stored unchecked and may be null; eq, ToString and GetHashCode all handle null for
		/// them.
		/// </summary>
		public static UFTFieldNd create(AttrRef attr, string ufnNameOrNull, FieldAttrType type, bool isUFNOnly, UFFolder folderOrNull)
		{
			SchemaException.ensure(attr != null);
			SchemaException.ensure(type != null);
			SchemaException.ensure(true);
			return new UFTFieldNd(attr, ufnNameOrNull, type, isUFNOnly, folderOrNull);
		}
		
		private UFTFieldNd(AttrRef attr, string ufnName, FieldAttrType type, bool isUFNOnly, UFFolder folder)
		{
			hash = 0;
			this.attr = attr;
			this.ufnName = ufnName;
			this.type = type;
			this.isUFNOnly = isUFNOnly;
			this.folder = folder;
		}
		
		public virtual AttrRef getAttr()
		{
			return attr;
		}
		
		public virtual string tryGetUfnName()
		{
			return ufnName;
		}
		
		public virtual FieldAttrType getType()
		{
			return type;
		}
		
		public virtual bool getIsUFNOnly()
		{
			return isUFNOnly;
		}
		
		public virtual UFFolder tryGetFolder()
		{
			return folder;
		}
		
		/// <summary>
		/// Returns a copy with attr replaced and leaves the receiver as it is. The non-null rule
		/// from create applies here too.
		/// </summary>
		public virtual UFTFieldNd setAttr(AttrRef attr)
		{
			SchemaException.ensure(attr != null);
			return new UFTFieldNd(attr, ufnName, type, isUFNOnly, folder);
		}
		
		/// <summary>
		/// There is no check, so passing null gives a copy with no UFN name.
		/// </summary>
		public virtual UFTFieldNd setUfnName(string ufnNameOrNull)
		{
			return new UFTFieldNd(attr, ufnNameOrNull, type, isUFNOnly, folder);
		}
		
		public virtual UFTFieldNd setType(FieldAttrType type)
		{
			SchemaException.ensure(type != null);
			return new UFTFieldNd(attr, ufnName, type, isUFNOnly, folder);
		}
		
		public virtual UFTFieldNd setIsUFNOnly(bool isUFNOnly)
		{
			SchemaException.ensure(true);
			return new UFTFieldNd(attr, ufnName, type, isUFNOnly, folder);
		}
		
		public virtual UFTFieldNd setFolder(UFFolder folderOrNull)
		{
			return new UFTFieldNd(attr, ufnName, type, isUFNOnly, folderOrNull);
		}
		
		public override bool Equals(object obj)
		{
			return obj is UFTFieldNd && eq((UFTFieldNd) obj);
		}
		
		/// <summary>
		/// Checks identity first, then compares the five fields in order; &amp;&amp; stops at the
		/// first mismatch.
		/// </summary>
		public virtual bool eq(UFTFieldNd obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			return eqAttr(this, obj) && eqUfnName(this, obj) && eqType(this, obj) && eqIsUFNOnly(this, obj) && eqFolder(this, obj);
		}
		
		/// <summary>
		/// A null-aware comparison: two nulls are equal, a single null is unequal, and otherwise
		/// AttrRef.eq decides.
		/// </summary>
		private static bool eqAttr(UFTFieldNd o1, UFTFieldNd o2)
		{
			AttrRef a = o1.getAttr();
			AttrRef b = o2.getAttr();
			if (a == null)
			{
				return b == null;
			}
			else
			{
				return b != null && a.eq(b);
			}
		}
		
		private static bool eqUfnName(UFTFieldNd o1, UFTFieldNd o2)
		{
			string a = o1.tryGetUfnName();
			string b = o2.tryGetUfnName();
			if (a == null)
			{
				return b == null;
			}
			else
			{
				// Compares string contents through StringImpl.equals, not references.
				return b != null && com.ms.vjsharp.lang.StringImpl.equals(a, (object) b);
			}
		}
		
		private static bool eqType(UFTFieldNd o1, UFTFieldNd o2)
		{
			FieldAttrType a = o1.getType();
			FieldAttrType b = o2.getType();
			if (a == null)
			{
				return b == null;
			}
			else
			{
				return b != null && a.eq(b);
			}
		}
		
		private static bool eqIsUFNOnly(UFTFieldNd o1, UFTFieldNd o2)
		{
			bool a = o1.getIsUFNOnly();
			bool b = o2.getIsUFNOnly();
			return a == b;
		}
		
		private static bool eqFolder(UFTFieldNd o1, UFTFieldNd o2)
		{
			UFFolder a = o1.tryGetFolder();
			UFFolder b = o2.tryGetFolder();
			if (a == null)
			{
				return b == null;
			}
			else
			{
				return b != null && a.eq(b);
			}
		}
		
		/// <summary>
		/// Produces {attr=..., ufnName=..., type=..., isUFNOnly=..., folder=...}, passing a null
		/// name or folder straight to append.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("attr="); buf.append(getAttr()); buf.append(", ");
			buf.append("ufnName="); buf.append(tryGetUfnName()); buf.append(", ");
			buf.append("type="); buf.append(getType()); buf.append(", ");
			buf.append("isUFNOnly="); buf.append(getIsUFNOnly()); buf.append(", ");
			buf.append("folder="); buf.append(tryGetFolder());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
                // Because + binds tighter than ^, each step XORs h with (field hash + fixed
                // offset), and int arithmetic wraps on overflow. attr and type are dereferenced
                // without null checks, relying on create and the setters to keep them non-null.
                h = h ^ attr.GetHashCode() + -606193855;
                // A null name contributes only the offset, the same as a name whose hash is 0.
                h = h ^ (ufnName != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufnName) + 1379224792 : 1379224792);
                h = h ^ type.GetHashCode() + -605623158;
                // Each flag value XORs in its own constant, so true and false leave different bits
                // in h.
                h = h ^ (isUFNOnly ? -1273771665 : 1273771664);
                h = h ^ (folder != null ? folder.GetHashCode() + 1701537214 : 1701537214);
                // A computed 0 is replaced by TYPE_HASH, so the 0 sentinel in hash keeps meaning
                // "not computed".
                hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
