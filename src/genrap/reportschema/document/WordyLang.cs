/*
 * Models a closed set of four language tags as shared instances keyed by a variant from 0 to 3.
 * The four create methods hand out these instances. The is methods test the variant, and ToString
 * maps it to its two-letter tag; match and ToString throw for any variant outside 0 to 3. Equality
 * and hashing depend on the variant alone, so comparisons do not rely on reference identity.
 */
namespace genrap.reportschema.document
{
	using System;
	using schema.runtime.err;
	using ocean.common;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class WordyLang : schema.runtime.datatypes.ImmObject
	{
    /// <summary>
    /// Each factory returns one of these four shared instances, so two createPl calls give the same
    /// object.
    /// </summary>
    private static readonly genrap.reportschema.document.WordyLang CONST_PL = new WordyLang(0);

    private static readonly genrap.reportschema.document.WordyLang CONST_EN = new WordyLang(1);

    private static readonly genrap.reportschema.document.WordyLang CONST_FR = new WordyLang(2);

    private static readonly genrap.reportschema.document.WordyLang CONST_DE = new WordyLang(3);
    private const int TYPE_HASH = -1378070243;
    private readonly int variant;

		private WordyLang(int variant)
		{
			this.variant = variant;
		}

		public static genrap.reportschema.document.WordyLang createPl()
		{
			return CONST_PL;
		}

		public static genrap.reportschema.document.WordyLang createEn()
		{
			return CONST_EN;
		}

		public static genrap.reportschema.document.WordyLang createFr()
		{
			return CONST_FR;
		}

		public static genrap.reportschema.document.WordyLang createDe()
		{
			return CONST_DE;
		}

		public virtual void match()
		{
			if (isPl())
			{
			}
			else
			{
				if (isEn())
				{
				}
				else
				{
					if (isFr())
					{
					}
					else
					{
						if (isDe())
						{
						}
						else
						{
							throw ocean.common.Err.errM(this);
						}
					}
				}
			}
		}

		public virtual bool isPl()
		{
			return variant==0;
		}

		public virtual bool isEn()
		{
			return variant==1;
		}

		public virtual bool isFr()
		{
			return variant==2;
		}

		public virtual bool isDe()
		{
			return variant==3;
		}

		public override String ToString()
		{
			if (isPl())
			{
				return "pl";
			}
			else
			{
				if (isEn())
				{
					return "en";
				}
				else
				{
					if (isFr())
					{
						return "fr";
					}
					else
					{
						if (isDe())
						{
							return "de";
						}
						else
						{
							throw schema.runtime.err.SchemaException.err();
						}
					}
				}
			}
		}

		/// <summary>
		/// Compares variants, not references, so a MemberwiseClone copy still equals the shared
		/// instance it came from.
		/// </summary>
		public virtual bool eq(genrap.reportschema.document.WordyLang obj)
		{
			if (obj==null)
			{
				return false;
			}
			return variant==obj.variant;
		}

		public override bool Equals(Object obj)
		{
			return ( (obj is genrap.reportschema.document.WordyLang) && eq( (genrap.reportschema.document.WordyLang) obj));
		}

		public override int GetHashCode()
		{
			// Computed on every call rather than cached: variants 0, 1, 2 and 3 give 1601, 1523,
			// 1447 and 1373 before the XOR with -1378070243, so the four hashes differ.
			return  ( variant* (variant-79)+1601)^ ( -1378070243);
		}



		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}		
	}
}
