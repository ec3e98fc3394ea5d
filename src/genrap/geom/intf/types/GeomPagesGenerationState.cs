/*
 * Holds the progress of page generation as an immutable record of page limits, the current break,
 * the last generated page number and the printing scope. create checks the three object fields for
 * null through SchemaException.ensure. Each setter checks only its own argument and builds a fresh
 * instance that reuses the other three fields, so the object fields of instances built here are
 * never null. eq walks the four fields with short-circuit, and GetHashCode mixes the same four
 * fields and caches the result in the only mutable field.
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
    /// <summary>
    /// Immutable snapshot of page generation: limits, current break, last generated page number and
    /// printing scope.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomPagesGenerationState : ImmObject
    {
        /// <summary>
        /// Seeds the hash mix and is also the value stored when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 1335074673;
		/// <summary>
		/// Holds 0 until GetHashCode first runs; because the other fields are readonly, the cached
		/// value stays valid for the life of the instance.
		/// </summary>
		private int hash = 0;
		private readonly PageLimits limits;
		private readonly LBreak currentBreak;
		private readonly int lastGeneratedPageNr;
		private readonly GeomPrintingScope scope;

		/// <summary>
		/// Runs no checks of its own; every null check sits in create and the setters, so this
		/// constructor must stay private.
		/// </summary>
		private GeomPagesGenerationState(PageLimits limits, LBreak currentBreak, int lastGeneratedPageNr, GeomPrintingScope scope)
		{
			this.limits = limits;
			this.currentBreak = currentBreak;
			this.lastGeneratedPageNr = lastGeneratedPageNr;
			this.scope = scope;
		}

		/// <summary>
		/// Limits, break and scope must be non-null; the page number has no range check, so zero or
		/// negative values are accepted.
		/// </summary>
		public static GeomPagesGenerationState create(PageLimits limits, LBreak currentBreak, int lastGeneratedPageNr, GeomPrintingScope scope)
		{
			{var _condCheckVar3 = limits != null;
			SchemaException.ensure(_condCheckVar3);}
			{var _condCheckVar4 = currentBreak != null;
			SchemaException.ensure(_condCheckVar4);}
			// Always passes; the page number carries no precondition.
			SchemaException.ensure(true);
			{var _condCheckVar6 = scope != null;
			SchemaException.ensure(_condCheckVar6);}
			// The checks run in field order (limits, break, scope), so with several null arguments
			// the first ensure to fail is the one for limits.
			return new GeomPagesGenerationState(limits, currentBreak, lastGeneratedPageNr, scope);
		}

		public virtual PageLimits getLimits()
		{
			return limits;
		}

		public virtual LBreak getCurrentBreak()
		{
			return currentBreak;
		}

		public virtual int getLastGeneratedPageNr()
		{
			return lastGeneratedPageNr;
		}

		public virtual GeomPrintingScope getScope()
		{
			return scope;
		}

		public virtual GeomPagesGenerationState setLimits(PageLimits limits)
		{
			{var _condCheckVar7 = limits != null;
			SchemaException.ensure(_condCheckVar7);}
			// Builds a new instance that shares the existing break, page number and scope; the
			// receiver and its cached hash stay untouched.
			return new GeomPagesGenerationState(limits, currentBreak, lastGeneratedPageNr, scope);
		}

		public virtual GeomPagesGenerationState setCurrentBreak(LBreak currentBreak)
		{
			{var _condCheckVar8 = currentBreak != null;
			SchemaException.ensure(_condCheckVar8);}
			return new GeomPagesGenerationState(limits, currentBreak, lastGeneratedPageNr, scope);
		}

		/// <summary>
		/// Any int is accepted here, including values below earlier ones; ordering is left to the
		/// caller.
		/// </summary>
		public virtual GeomPagesGenerationState setLastGeneratedPageNr(int lastGeneratedPageNr)
		{
			SchemaException.ensure(true);
			// Example: a state holding 3 that calls setLastGeneratedPageNr(4) returns a new state
			// holding 4 with the same limits, break and scope, while the original still reports 3.
			return new GeomPagesGenerationState(limits, currentBreak, lastGeneratedPageNr, scope);
		}

		public virtual GeomPagesGenerationState setScope(GeomPrintingScope scope)
		{
			{var _condCheckVar10 = scope != null;
			SchemaException.ensure(_condCheckVar10);}
			return new GeomPagesGenerationState(limits, currentBreak, lastGeneratedPageNr, scope);
		}

		public override bool Equals( object obj)
		{
			{var _tempVar11 = obj is GeomPagesGenerationState && eq((GeomPagesGenerationState)obj) ? 1 : 0;
			return _tempVar11 != 0;}
		}

		/// <summary>
		/// Fields are compared in the order limits, break, page number, scope, and the first
		/// mismatch ends the comparison.
		/// </summary>
		public virtual bool eq(GeomPagesGenerationState obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object) this == (object) obj)
			{
				return true;
			}
			{var _tempVar12 = eqLimits(this, obj) && eqCurrentBreak(this, obj) && eqLastGeneratedPageNr(this, obj) && eqScope(this, obj) ? 1 : 0;
			return _tempVar12 != 0;}
		}

		/// <summary>
		/// Treats two nulls as equal and a single null as unequal; otherwise it defers to
		/// PageLimits.eq, which is the only case reached for instances built by create.
		/// </summary>
		private static bool eqLimits( GeomPagesGenerationState o1, GeomPagesGenerationState o2)
		{
			PageLimits v1 = o1.getLimits();
			PageLimits v2 = o2.getLimits();
			{var _tempVar13 = v1 == null ? v2 == null ? 1 : 0 : v2 != null && v1.eq(v2) ? 1 : 0;
			return _tempVar13 != 0;}
		}

		private static bool eqCurrentBreak( GeomPagesGenerationState o1, GeomPagesGenerationState o2)
		{
			LBreak v1 = o1.getCurrentBreak();
			LBreak v2 = o2.getCurrentBreak();
			{var _tempVar14 = v1 == null ? v2 == null ? 1 : 0 : v2 != null && v1.eq(v2) ? 1 : 0;
			return _tempVar14 != 0;}
		}

		/// <summary>
		/// Page numbers are plain ints, so equality is exact value comparison with no null
		/// handling.
		/// </summary>
		private static bool eqLastGeneratedPageNr( GeomPagesGenerationState o1, GeomPagesGenerationState o2)
		{
			int v1 = o1.getLastGeneratedPageNr();
			int v2 = o2.getLastGeneratedPageNr();
			{var _tempVar15 = v1 == v2 ? 1 : 0;
			return _tempVar15 != 0;}
		}

		private static bool eqScope( GeomPagesGenerationState o1, GeomPagesGenerationState o2)
		{
			GeomPrintingScope v1 = o1.getScope();
			GeomPrintingScope v2 = o2.getScope();
			{var _tempVar16 = v1 == null ? v2 == null ? 1 : 0 : v2 != null && v1.eq(v2) ? 1 : 0;
			return _tempVar16 != 0;}
		}

		public override string ToString()
		{
			StringBuffer v1 = new StringBuffer();
			v1.append("{");
			v1.append("limits=");
			v1.append((object)getLimits());
			v1.append(", ");
			v1.append("currentBreak=");
			v1.append((object)getCurrentBreak());
			v1.append(", ");
			v1.append("lastGeneratedPageNr=");
			// The page number goes through the int overload of append, unlike the object fields,
			// which rely on their own ToString.
			v1.append(getLastGeneratedPageNr());
			v1.append(", ");
			v1.append("scope=");
			v1.append((object)getScope());
			v1.append("}");
			return v1.ToString();
		}

		public override int GetHashCode()
		{
			// Computed lazily and cached; a zero result falls back to TYPE_HASH.
			if (this.hash == 0)
			{
				int hc = GeomPagesGenerationState.TYPE_HASH;
				// Each field's hash gets its own additive constant before it is XORed in. Example:
				// if the whole mix ends at 0, the stored hash becomes 1335074673.
				hc ^= limits.GetHashCode() + 1867806056;
				hc ^= currentBreak.GetHashCode() + -1285931946;
				// The page number is mixed in directly; addition may overflow and wraps, which is
				// harmless for hashing.
				hc ^= lastGeneratedPageNr + 1229660764;
				// The object fields must be non-null here, which create and the setters guarantee.
				hc ^= scope.GetHashCode() + -1596028156;
				this.hash = hc != 0 ? hc : GeomPagesGenerationState.TYPE_HASH;
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			// The base copy is shallow, so the clone shares all four field references and also
			// carries over any hash already cached.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
