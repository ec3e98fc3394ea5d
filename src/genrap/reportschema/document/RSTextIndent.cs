namespace genrap.reportschema.document
{
	using System;
	using IEnumerator = System.Collections.IEnumerator;
	using ocean.common;
	/// <summary>
	/// Represents a text indent as a variant code plus an optional value: 0 is none with no value,
	/// 1 is a first-line indent and 2 a hanging indent, each carrying a Length. The constructors
	/// are private, so the static factories build each instance, and createNone hands out one
	/// shared object. The is methods test the code, the as methods check it before casting the
	/// value, and match, matchUnpack and ToString branch over the same three cases. Equality
	/// compares code and value, and GetHashCode caches a mix of both.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSTextIndent : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mixed in when value is null and used in place of a computed zero hash.
        /// </summary>
        private const int TYPE_HASH = -1865116326;
		/// <summary>
		/// Hash cache; zero means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Built once with variant 0 and no value; every createNone call returns this object.
		/// </summary>
		private static readonly RSTextIndent CONST_NONE = new RSTextIndent(0);
		public static RSTextIndent createNone()
		{
			return CONST_NONE;
		}
		
		public static RSTextIndent createFirstLine(genrap.reportschema.@base.Length value)
		{
			return new RSTextIndent(1, value);
		}
		
		public static RSTextIndent createHanging(genrap.reportschema.@base.Length value)
		{
			return new RSTextIndent(2, value);
		}
		
		/// <Project-specific>
		/// ================================================================
		/// Project-specific
		/// ================================================================
		/// </Project-specific>
		private readonly int variant;
		/// <summary>
		/// Null only for variant 0; the two-argument constructor refuses null, so variants 1 and 2
		/// always carry a value.
		/// </summary>
		private readonly System.Object value;
		private RSTextIndent(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private RSTextIndent(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public virtual bool isNone()
		{
			return variant == 0;
		}
		
		public virtual bool isFirstLine()
		{
			return variant == 1;
		}
		
		public virtual genrap.reportschema.@base.Length asFirstLine()
		{
			// Throws SchemaException unless this is a first-line indent; only then is value the
			// Length given to createFirstLine.
			schema.runtime.err.SchemaException.ensure(isFirstLine());
			return (genrap.reportschema.@base.Length) value;
		}
		
		public virtual bool isHanging()
		{
			return variant == 2;
		}
		
		public virtual genrap.reportschema.@base.Length asHanging()
		{
			schema.runtime.err.SchemaException.ensure(isHanging());
			return (genrap.reportschema.@base.Length) value;
		}
		
		/// <summary>
		/// Only checks that the variant is one of the three cases; any other code throws through
		/// Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isFirstLine())
			{
			}
			else if (isHanging())
			{
			}
			else
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Like match, but also runs asFirstLine or asHanging, so the variant check and the Length
		/// cast happen; their results are discarded.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNone())
				return ;
			else if (isFirstLine())
				this.asFirstLine();
			else if (isHanging())
				this.asHanging();
			else
				throw ocean.common.Err.errM(this);
		}
		
		public  override System.String ToString()
		{
			if (isNone())
				return "none";
			else if (isFirstLine())
				return new System.Text.StringBuilder().Append("firstLine(").Append(asFirstLine()).Append(")").ToString();
			else if (isHanging())
				return new System.Text.StringBuilder().Append("hanging(").Append(asHanging()).Append(")").ToString();
			else
				throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(RSTextIndent obj)
		{
			
			if (obj == null)
			return false;
			
			
			if (this == obj)
			return true;
			
			
			// Needs the same variant and equal values; a null value matches only another null,
			// which happens when both sides are none.
			return variant == obj.variant && ((value == null)?obj.value == null:(obj.value != null && value.Equals(obj.value)));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is RSTextIndent) && eq((RSTextIndent) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Base per variant: 0 gives 0*(-79)+1601 = 1601, 1 gives 1*(-78)+1601 = 1523, 2
				// gives 2*(-77)+1601 = 1447.
				int h = this.variant * (this.variant - 79) + 1601;


                h = value != null?h ^ (!(value is System.String)?com.ms.vjsharp.lang.ObjectImpl.hashCode(value):com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value)):h ^ TYPE_HASH;
				// A zero result becomes TYPE_HASH, so the check at the top does not treat it as
				// uncomputed and recompute on every call.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
