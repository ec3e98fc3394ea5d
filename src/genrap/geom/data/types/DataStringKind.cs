/*
 * Models a three-way choice with an integer variant: 0 is normal, 1 is info and carries an Info
 * payload, and 2 is err. Normal and err are shared singletons returned by their factories, while
 * createInfo builds a new instance on each call. Comparisons should therefore go through eq or
 * Equals, which compare the variant and the payload's Equals, not references.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.geom.data.types
{
	public class DataStringKind : ImmObject
	{
		private const int TYPE_HASH = 1589652143;
		private int hash = 0;
		/// <summary>
		/// The payload-free variants use the one-argument constructor, so their value field stays
		/// null.
		/// </summary>
		private static readonly DataStringKind CONST_NORMAL = new DataStringKind(0);
		private static readonly DataStringKind CONST_ERR = new DataStringKind(2);
		private readonly int variant;
		private readonly object value;

		private DataStringKind(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		private DataStringKind(int variant, object value)
		{
			// Only the info variant takes this path, and its payload must be present for asInfo to
			// return something.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static DataStringKind createNormal()
		{
			return CONST_NORMAL;
		}

		public static DataStringKind createInfo(Info value)
		{
			return new DataStringKind(1, value);
		}

		public static DataStringKind createErr()
		{
			return CONST_ERR;
		}

		public virtual bool isNormal()
		{
			return variant == 0;
		}

		public virtual bool isInfo()
		{
			return variant == 1;
		}

		public virtual Info asInfo()
		{
			// Throws through ensure when called on a normal or err kind, so callers check isInfo
			// first.
			schema.runtime.err.SchemaException.ensure(isInfo());
			return (Info)value;
		}

		public virtual bool isErr()
		{
			return variant == 2;
		}

		public virtual void match()
		{
			// The empty branches only validate the variant; any value outside 0 to 2 reaches the
			// throw.
			if (isNormal()) {
			}
			else if (isInfo()) {
			}
			else if (isErr()) {
			}
			else {
				throw Err.errM(this);
			} 
		}

		public virtual void matchUnpack()
		{
			if (isNormal()) {
			}
			else if (isInfo()) {
				// The result is discarded; the call only checks that the info payload can be read.
				asInfo();
			}
			else if (isErr()) {
			}
			else {
				throw Err.errM(this);
			} 
		}

		public override string ToString()
			{
			if (isNormal()) {
				return "normal";}
			else if (isInfo()) {
				return "info(" + asInfo() + ")";}
			else if (isErr()) {
				return "err";}
			throw schema.runtime.err.SchemaException.err();
		}

		public virtual bool eq(DataStringKind obj)
			{
			if (obj == null) {
				return false;}
			if (this == obj) {
				return true;}
			// Two info kinds from separate createInfo calls compare equal when their Info payloads
			// have the same variant, because Info.Equals compares variants.
			return (
			  variant == obj.variant
			  && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))
			);
		}

		public override bool Equals(object obj)
			{
			if (!(obj is DataStringKind && eq((DataStringKind)obj))) {
				return false;}
			return true;
		}

		public override int GetHashCode()
			{
			if (hash == 0) {
				// Seeds the hash from the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and
				// 2 gives 2*(2-79)+1601 = 1447. The payload's hash, or TYPE_HASH when there is no
				// payload, is then XORed in.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
				}
				else {
					h ^= TYPE_HASH;
				}
				this.hash = (h != 0 ? h : TYPE_HASH);
			} 
			return hash;
		}

		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}

}
