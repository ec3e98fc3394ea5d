/*
 * Represents the result of a printing step as a tagged value with two cases. Variant 0 is the
 * finished case and has no payload; variant 1 is an intermediate result that carries a
 * GeomPageableIntermediatePrintingResult in the untyped value field. Both constructors are
 * private, so values come only from the factories, and every finished value is the same shared
 * instance. Callers test the case with isFinished or isIntermediateResult before calling
 * asIntermediateResult, which checks the case first. Equality and hashing combine the variant
 * number with the payload.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.geom.intf.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomPageablePrintingResult : ImmObject
    {
        private const int TYPE_HASH = -1848303145;
		private int hash = 0;
		/// <summary>
		/// Every createFinished call returns this instance, so two finished results are the same
		/// reference and eq returns at its identity check.
		/// </summary>
		private static readonly GeomPageablePrintingResult CONST_FINISHED = new GeomPageablePrintingResult(0);

		private readonly int variant;
		private readonly Object value;

		private GeomPageablePrintingResult(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Only variant 1 uses this constructor. Because the payload is checked non-null here, a
		/// null value in eq and GetHashCode marks the finished case.
		/// </summary>
		private GeomPageablePrintingResult(int variant, Object value)
		{
			{var _condCheckVar5 = value != null;
			SchemaException.ensure(_condCheckVar5);}
			this.variant = variant;
			this.value = value;
		}

		public static GeomPageablePrintingResult createFinished()
		{
			return CONST_FINISHED;
		}

		public static GeomPageablePrintingResult createIntermediateResult(GeomPageableIntermediatePrintingResult value)
		{
			return new GeomPageablePrintingResult(1, (Object)value);
		}

		/// <summary>
		/// Builds the payload from a document and a page, then wraps it as variant 1.
		/// </summary>
		public static GeomPageablePrintingResult mkIntermediateResult(GeomPageablePrintDoc doc, genrap.renderschema.PrintDocPage page)
		{
			return createIntermediateResult(GeomPageableIntermediatePrintingResult.create(doc, page));
		}

		public virtual bool isFinished()
		{
			{var _tempVar6 = variant == 0 ? 1 : 0;
			return _tempVar6 != 0;}
		}

		public virtual bool isIntermediateResult()
		{
			{var _tempVar7 = variant == 1 ? 1 : 0;
			return _tempVar7 != 0;}
		}

		public virtual GeomPageableIntermediatePrintingResult asIntermediateResult()
		{
			{var _condCheckVar8 = isIntermediateResult();
			SchemaException.ensure(_condCheckVar8);}
			return (GeomPageableIntermediatePrintingResult)value;
		}

		/// <summary>
		/// Returns for both known variants and throws Err.errM for any other variant number. The
		/// shown factories produce only 0 and 1.
		/// </summary>
		public virtual void match()
		{
			if (isFinished())
			{
				return;
			}
			else if (isIntermediateResult())
			{
				return;
			}
			else
			{
				throw Err.errM((Object)this);
			}
		}

		public virtual void matchUnpack()
		{
            if (isFinished())
            {
                return;
            }
            else if (isIntermediateResult())
            {
                // The payload is fetched and dropped, but asIntermediateResult still runs its case
                // check and the cast.
                asIntermediateResult();
            }
            else
            {
                throw Err.errM((Object)this);
            }
		}

		public override string ToString()
		{
			if (isFinished())
			{
				return "finished";
			}
			else if (isIntermediateResult())
			{
				return new StringBuffer().append("intermediateResult(").append((object)asIntermediateResult()).append(")").ToString();
			}
			else
			{
				throw SchemaException.err();
			}
		}

		public virtual bool eq(GeomPageablePrintingResult obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				var _condCheckVar9 = value == null;
				// Equal variants are not enough. The payloads must both be null, or both be
				// non-null and equal by Equals.
				if (_condCheckVar9 && obj.value == null || (!_condCheckVar9 && obj.value != null && value.Equals(obj.value)))
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals( Object obj)
		{
			{var _tempVar10 = obj is GeomPageablePrintingResult && eq((GeomPageablePrintingResult)obj) ? 1 : 0;
			return _tempVar10 != 0;}
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The variant seeds the hash: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
				// gives 1*(1-79)+1601 = 1523. The payload hash is then XORed in, or TYPE_HASH when
				// there is no payload.
				int hc = variant * (variant - 79) + 1601;
				{var _caseValue11 = value;
				if (_caseValue11 != null)
				{
					{var _tempVar12 = hc;
					var boxed = (Object)_caseValue11;
					hc = _tempVar12 ^ (boxed is String ? StringImpl.hashCode((string)boxed) : ObjectImpl.hashCode(boxed));
					}
				}
				else
				{
					hc ^= GeomPageablePrintingResult.TYPE_HASH;
				}}
				this.hash = hc != 0 ? hc : GeomPageablePrintingResult.TYPE_HASH;
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
