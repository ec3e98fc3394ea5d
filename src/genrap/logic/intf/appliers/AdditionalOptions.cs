/*
 * Holds three display switches about gaps as an immutable value: whether to show a gap, whether to
 * show a gap range, and whether null counts as a gap. create sets all three, each set method
 * returns a new instance with one switch changed, and equality and hashing use the switch values.
 * The hash is computed lazily and cached in the one field that is not readonly.
 */
using System;
using System.Text;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
#pragma warning disable 109
#pragma warning disable 219
#pragma warning disable 162
namespace genrap.logic.intf.appliers{
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AdditionalOptions:schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Seed for the hash and the fallback stored when the XOR comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 828980311;
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly bool showGap;
		private readonly bool showGapRange;
		private readonly bool treatNullAsGap;
		
		/// <summary>
		/// Private, so instances come only from create or the set methods.
		/// </summary>
		private AdditionalOptions(bool showGap, bool showGapRange, bool treatNullAsGap)		{
			
			hash = 0;
			this.showGap = showGap;
			this.showGapRange = showGapRange;
			this.treatNullAsGap = treatNullAsGap;
		}
		
		/// <summary>
		/// Arguments go to the constructor in the same order. All three are bool, so swapping them
		/// still compiles.
		/// </summary>
		public static genrap.logic.intf.appliers.AdditionalOptions create(bool showGap, bool showGapRange, bool treatNullAsGap)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new AdditionalOptions(showGap, showGapRange, treatNullAsGap);
		}
		
		public virtual bool getShowGap()		{
			
			return showGap;
		}
		
		public virtual bool getShowGapRange()		{
			
			return showGapRange;
		}
		
		public virtual bool getTreatNullAsGap()		{
			
			return treatNullAsGap;
		}
		
		/// <summary>
		/// Copies showGapRange and treatNullAsGap from this instance; the receiver keeps its own
		/// values.
		/// </summary>
		public virtual genrap.logic.intf.appliers.AdditionalOptions setShowGap(bool showGap)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new AdditionalOptions(showGap, showGapRange, treatNullAsGap);
		}
		
		public virtual genrap.logic.intf.appliers.AdditionalOptions setShowGapRange(bool showGapRange)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new AdditionalOptions(showGap, showGapRange, treatNullAsGap);
		}
		
		public virtual genrap.logic.intf.appliers.AdditionalOptions setTreatNullAsGap(bool treatNullAsGap)		{
			
			schema.runtime.err.SchemaException.ensure(true);
			return new AdditionalOptions(showGap, showGapRange, treatNullAsGap);
		}
		
		public override bool Equals(System.Object obj)		{
			
			return obj is genrap.logic.intf.appliers.AdditionalOptions && eq((genrap.logic.intf.appliers.AdditionalOptions) obj);
		}
		
		public virtual bool eq(genrap.logic.intf.appliers.AdditionalOptions obj)		{
			
			if (obj == null)				return false;
			if ((System.Object) this == (System.Object) obj)				return true;
			// All three switches must match, checked in declaration order; the same reference
			// returns true early.
			return AdditionalOptions.eqShowGap(this, obj) && AdditionalOptions.eqShowGapRange(this, obj) && AdditionalOptions.eqTreatNullAsGap(this, obj);
		}
		
		private static bool eqShowGap(genrap.logic.intf.appliers.AdditionalOptions o1, genrap.logic.intf.appliers.AdditionalOptions o2)		{
			
			bool a = o1.getShowGap();
			bool b = o2.getShowGap();
			return a == b;
		}
		
		private static bool eqShowGapRange(genrap.logic.intf.appliers.AdditionalOptions o1, genrap.logic.intf.appliers.AdditionalOptions o2)		{
			
			bool a = o1.getShowGapRange();
			bool b = o2.getShowGapRange();
			return a == b;
		}
		
		private static bool eqTreatNullAsGap(genrap.logic.intf.appliers.AdditionalOptions o1, genrap.logic.intf.appliers.AdditionalOptions o2)		{
			
			bool a = o1.getTreatNullAsGap();
			bool b = o2.getTreatNullAsGap();
			return a == b;
		}
		
		/// <summary>
		/// Produces text such as {showGap=true, showGapRange=false, treatNullAsGap=false}, with
		/// lowercase words from the ternaries rather than bool's True/False.
		/// </summary>
		public override System.String ToString()		{
			
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("{");
			b.Append("showGap=");
			b.Append(getShowGap() ? "true" : "false");
			b.Append(", ");
			b.Append("showGapRange=");
			b.Append(getShowGapRange() ? "true" : "false");
			b.Append(", ");
			b.Append("treatNullAsGap=");
			b.Append(getTreatNullAsGap() ? "true" : "false");
			b.Append("}");
			
			return b.ToString();
		}
		
		public override int GetHashCode()		{
			
			if (hash == 0)			{
				int h__ = TYPE_HASH;
				// Each switch XORs in one of two bitwise-complement constants (-336404663 and
				// 336404662, since ~x equals -x-1), so toggling one switch flips every bit.
				// Toggling two switches restores the hash, and only Equals separates those
				// combinations.
				h__ = h__ ^ ((showGap)?-336404663:336404662);
				h__ = h__ ^ ((showGapRange)?-985428108:985428107);
				h__ = h__ ^ ((treatNullAsGap)?65962579:-65962580);
				// A zero result is replaced by TYPE_HASH so the cache check does not recompute on
				// every call.
				hash = h__ != 0?h__:TYPE_HASH;
			}
			
			return hash;
		}
		/// <summary>
		/// Public method hiding the protected Object.MemberwiseClone. It returns a shallow copy
		/// with the same switches and cached hash, after a call to ObjectImpl.clone(this) whose
		/// result is discarded.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()		{
			
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
