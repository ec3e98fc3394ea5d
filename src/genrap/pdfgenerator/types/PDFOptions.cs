/*
 * Bundles two password strings and four permission flags into an immutable value. create and every
 * setter build a fresh instance: only the password arguments are checked for null through
 * SchemaException.ensure, and the flags accept any value. eq compares all six fields and stops at
 * the first mismatch. Equals and GetHashCode use the same six fields, so equal instances hash
 * alike. The hash is computed on first request and then cached in the instance.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;

namespace genrap.pdfgenerator.types
{
	public class PDFOptions : ImmObject
	{
		private const int TYPE_HASH = 963787116;
		/// <summary>
		/// Cached hash code. 0 marks "not computed yet", so GetHashCode substitutes TYPE_HASH for a
		/// computed 0.
		/// </summary>
		private       int hash;
		
		/// <summary>
		/// create, setOwnerPasswd and setUserPasswd all require their password argument to be
		/// non-null via SchemaException.ensure. An empty string still passes.
		/// </summary>
		private readonly System.String ownerPasswd;
		private readonly System.String userPasswd;
		private readonly bool flPrint;
		private readonly bool flModifyCont;
		private readonly bool flCopy;
		private readonly bool flModifyAnnot;
		private PDFOptions(System.String ownerPasswd, System.String userPasswd, bool flPrint,
		                   bool flModifyCont, bool flCopy, bool flModifyAnnot)
		{
			this.hash = 0;
			this.ownerPasswd     = ownerPasswd;
			this.userPasswd      = userPasswd;
			this.flPrint         = flPrint;
			this.flModifyCont    = flModifyCont;
			this.flCopy          = flCopy;
			this.flModifyAnnot   = flModifyAnnot;
		}
		
		// --- Constructor
		public static PDFOptions create(System.String ownerPasswd, System.String userPasswd, bool flPrint,
		                                bool flModifyCont, bool flCopy, bool flModifyAnnot)
		{
			// Only the two passwords are constrained here. The four checks on constant true put no
			// condition on the flags.
			SchemaException.ensure(ownerPasswd != null);
			SchemaException.ensure(userPasswd != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new PDFOptions(ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
		}

		// --- Getters
		public virtual System.String getOwnerPasswd()
		{
			return ownerPasswd;
		}
		public virtual System.String getUserPasswd()
		{
			return userPasswd;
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
		
		// --- Changers
		public virtual PDFOptions setOwnerPasswd(System.String ownerPasswd)
		{
			SchemaException.ensure(ownerPasswd != null);
			// Every field except the one being set is copied into the new instance unchanged, and
			// the receiver stays as it was.
			return new PDFOptions(ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
		}
		public virtual PDFOptions setUserPasswd(System.String userPasswd)
		{
			SchemaException.ensure(userPasswd != null);
			return new PDFOptions(ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
		}
		public virtual PDFOptions setFlPrint(bool flPrint)
		{
			SchemaException.ensure(true);
			return new PDFOptions(ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
		}
		public virtual PDFOptions setFlModifyCont(bool flModifyCont)
		{
			SchemaException.ensure(true);
			return new PDFOptions(ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
		}
		public virtual PDFOptions setFlCopy(bool flCopy)
		{
			SchemaException.ensure(true);
			return new PDFOptions(ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
		}
		public virtual PDFOptions setFlModifyAnnot(bool flModifyAnnot)
		{
			SchemaException.ensure(true);
			return new PDFOptions(ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
		}


		public override bool Equals(Object obj)
		{
			return (obj is PDFOptions && eq((PDFOptions)obj));
		}
		public virtual bool eq(PDFOptions obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;

			// Fields are compared in declaration order, and && stops at the first difference, so
			// later getters are not called once a password differs.
			return eqOwnerPasswd(this, obj) && eqUserPasswd(this, obj) && eqFlPrint(this, obj)
				&& eqFlModifyCont(this, obj) && eqFlCopy(this, obj) && eqFlModifyAnnot(this, obj);
		}
		
		private static bool eqOwnerPasswd(PDFOptions o1, PDFOptions o2)
		{
			System.String ownerPasswd1 = o1.getOwnerPasswd();
			System.String ownerPasswd2 = o2.getOwnerPasswd();
			// Two null strings count as equal, and null against non-null as unequal. Otherwise
			// String.Equals compares ordinally and case-sensitively.
			if (ownerPasswd1 == null) { return ownerPasswd2 == null; } else
			if (ownerPasswd2 == null) { return false; }
			return ownerPasswd1.Equals(ownerPasswd2);
		}
		private static bool eqUserPasswd(PDFOptions o1, PDFOptions o2)
		{
			System.String userPasswd1 = o1.getUserPasswd();
			System.String userPasswd2 = o2.getUserPasswd();
			if (userPasswd1 == null) { return userPasswd2 == null; } else
			if (userPasswd2 == null) { return false; }
			return userPasswd1.Equals(userPasswd2);
		}
		private static bool eqFlPrint(PDFOptions o1, PDFOptions o2)
		{
			bool flPrint1 = o1.getFlPrint();
			bool flPrint2 = o2.getFlPrint();
			return flPrint1 == flPrint2;
		}
		private static bool eqFlModifyCont(PDFOptions o1, PDFOptions o2)
		{
			bool flModifyCont1 = o1.getFlModifyCont();
			bool flModifyCont2 = o2.getFlModifyCont();
			return flModifyCont1 == flModifyCont2;
		}
		private static bool eqFlCopy(PDFOptions o1, PDFOptions o2)
		{
			bool flCopy1 = o1.getFlCopy();
			bool flCopy2 = o2.getFlCopy();
			return flCopy1 == flCopy2;
		}
		private static bool eqFlModifyAnnot(PDFOptions o1, PDFOptions o2)
		{
			bool flModifyAnnot1 = o1.getFlModifyAnnot();
			bool flModifyAnnot2 = o2.getFlModifyAnnot();
			return flModifyAnnot1 == flModifyAnnot2;
		}

		public override String ToString()
		{
			// Produces text of the form {ownerPasswd=..., userPasswd=..., flPrint=...,
			// flModifyCont=..., flCopy=..., flModifyAnnot=...}, with both password strings written
			// out as stored.
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("ownerPasswd="); buf.append(getOwnerPasswd());
			buf.append(", ");
			buf.append("userPasswd="); buf.append(getUserPasswd());
			buf.append(", ");
			buf.append("flPrint="); buf.append(getFlPrint());
			buf.append(", ");
			buf.append("flModifyCont="); buf.append(getFlModifyCont());
			buf.append(", ");
			buf.append("flCopy="); buf.append(getFlCopy());
			buf.append(", ");
			buf.append("flModifyAnnot="); buf.append(getFlModifyAnnot());
			buf.append("}");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each password's hash is offset by a different constant before XOR. Because H+c1
				// never equals H+c2, two identical passwords do not cancel each other out.
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ownerPasswd) + -853702687 /* PDFOptions.ownerPasswd*/;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(userPasswd) + -605722727 /* PDFOptions.userPasswd*/;
				// Each flag contributes one of two constants that are bitwise complements, for
				// example -1096720952 for false and 1096720951 for true. Toggling one flag
				// therefore flips every bit of its share of the hash.
				h ^= !flPrint ? -1096720952 /* PDFOptions.flPrint*/ : 1096720951;
				h ^= !flModifyCont ? 39328317 /* PDFOptions.flModifyCont*/ : -39328318;
				h ^= !flCopy ? -1697556140 /* PDFOptions.flCopy*/ : 1697556139;
				h ^= !flModifyAnnot ? 1221054729 /* PDFOptions.flModifyAnnot*/ : -1221054730;
				// 0 is reserved as the "not computed" marker, so a zero result is stored as
				// TYPE_HASH instead.
				hash = h == 0 ? TYPE_HASH : h;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// The helper's return value is ignored. The copy returned is a shallow field copy,
			// including the cached hash and the password references.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
