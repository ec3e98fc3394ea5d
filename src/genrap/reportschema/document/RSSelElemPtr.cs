/*
 * Tagged union that points at one selectable element. The int variant picks the case and value
 * carries its payload: an RSSelParPtr for a paragraph (0), a boxed int for a table row (1), an
 * RSIterRow for a grid row (2), and nothing for a page break (3) or a chart (4). The payload-free
 * cases come from shared static instances, while the other factories build new ones through the
 * constructor that rejects a null payload. Each asX accessor checks its variant through
 * SchemaException.ensure, so the matching isX test comes first.
 */
namespace genrap.reportschema.document
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using schema.runtime.err;
	using System;
	using ocean.common;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSSelElemPtr : schema.runtime.datatypes.ImmObject
	{
		private  int       hash          = 0;
		private  const int TYPE_HASH     = 1123466310;

		private static readonly RSSelElemPtr CONST_PAGEBR = new RSSelElemPtr(3);

		private static readonly RSSelElemPtr CONST_CHART = new RSSelElemPtr(4);

		/// <summary>
		/// Case tag from 0 to 4; the constructors are private and only the factories below set it.
		/// </summary>
		private readonly int variant;

		private readonly Object value;

		private RSSelElemPtr(int variant)
		{
			this.variant = variant;
			this.value = null;
		}

		private RSSelElemPtr(int variant, Object value)
		{
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static RSSelElemPtr createPar(RSSelParPtr value)
		{
			return new RSSelElemPtr(0, value);
		}

		public static RSSelElemPtr createTableRow(int value)
		{
			// Boxed as java.lang.Integer because value is typed Object; asTableRow unboxes it.
			return new RSSelElemPtr(1, new java.lang.Integer(value));
		}

		public static RSSelElemPtr createGridRow(RSIterRow value)
		{
			return new RSSelElemPtr(2, value);
		}

		public static RSSelElemPtr createPageBr()
		{
			return CONST_PAGEBR;
		}

		public static RSSelElemPtr createChart()
		{
			return CONST_CHART;
		}

		public virtual bool isPar()
		{
			return 0 == this.variant;
		}

		public virtual RSSelParPtr asPar()
		{
			SchemaException.ensure(this.isPar());
			return (RSSelParPtr)this.value;
		}

		public virtual bool isTableRow()
		{
			return 1 == this.variant;
		}

		public virtual int asTableRow()
		{
			SchemaException.ensure(this.isTableRow());
			return ((java.lang.Integer)this.value).intValue();
		}

		public virtual bool isGridRow()
		{
			return 2 == this.variant;
		}

		public virtual RSIterRow asGridRow()
		{
			SchemaException.ensure(this.isGridRow());
			return (RSIterRow)this.value;
		}

		public virtual bool isPageBr()
		{
			return 3 == this.variant;
		}

		public virtual bool isChart()
		{
			return 4 == this.variant;
		}

		public virtual void match()
		{
			// Checks only that the variant is one of the five cases; because only the factories
			// set it, the final branch is not reached through this class's own construction paths.
			if (this.isPar()) {
			} else if (this.isTableRow()) {
			} else if (this.isGridRow()) {
			} else if (this.isPageBr()) {
			} else if (this.isChart()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			// Same check as match, but it also pulls each payload out through its asX accessor,
			// which applies the cast for that case.
			if (this.isPar()) {
				RSSelParPtr par = this.asPar();
			} else if (this.isTableRow()) {
				int tableRow = this.asTableRow();
			} else if (this.isGridRow()) {
				RSIterRow gridRow = this.asGridRow();
			} else if (this.isPageBr()) {
			} else if (this.isChart()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}

		public override String ToString()
		{
			if (this.isPar()) {
				return "par(" + this.asPar() + ")";
			} else if (this.isTableRow()) {
				return "tableRow(" + this.asTableRow() + ")";
			} else if (this.isGridRow()) {
				return "gridRow(" + this.asGridRow() + ")";
			} else if (this.isPageBr()) {
				return "pageBr";
			} else if (this.isChart()) {
				return "chart";
			}
			throw SchemaException.err();
		}

		public virtual bool eq(RSSelElemPtr obj)
		{
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Different variants are never equal. Within a variant, a missing payload matches only
			// a missing payload, and present payloads compare with Equals, so boxed table rows
			// compare by value.
			if (this.variant != obj.variant) {
				return false;
			}
			if (this.value == null) {
				return obj.value == null;
			}
			return obj.value != null && this.value.Equals(obj.value);
		}

		public override bool Equals(Object obj)
		{
			return obj is RSSelElemPtr && this.eq((RSSelElemPtr)obj);
		}

		public override int GetHashCode()
		{
			if (hash == 0) {
				// The seed depends only on the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 =
				// 1523, 3 gives 1373 and 4 gives 1301; the payload-free cases then XOR in
				// TYPE_HASH.
				int result = this.variant * (this.variant - 79) + 1601;
				if (null != this.value) {
					result ^= (!((Object)(this.value) is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((String)this.value));
				} else {
					result ^= TYPE_HASH;
				}
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
