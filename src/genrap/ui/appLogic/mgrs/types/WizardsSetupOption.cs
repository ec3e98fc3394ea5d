/*
 * Immutable value types for the wizard setup and portal link code: two tagged unions,
 * WizardsSetupOption (ok/cancel) and LinkItemOption (none/value), and four plain records. Every
 * constructor is private, so objects come only from the static factories, and those factories pass
 * each reference argument through SchemaException.ensure before building. Each setX method copies
 * the receiver into a new object with one field replaced, so callers must keep the returned
 * object. Equality goes from Equals to a typed eq, which checks for null, then for the same
 * reference, then compares variant and payload or each field in turn. GetHashCode computes its
 * value once and caches it, using zero to mean "not yet computed".
 */
namespace genrap.ui.appLogic.mgrs.types
{
	/// <summary>
	/// Two-variant union. Variant 0 is ok and carries a WizardsConfig payload. Variant 1 is cancel
	/// and has no payload. The variant integer and the payload object are the whole logical state,
	/// and both are readonly.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class WizardsSetupOption : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash when there is no payload. It is also stored in place of a computed
		/// hash of zero, so a filled cache is never zero.
		/// </summary>
		private const int TYPE_HASH = -1516550166;
		/// <summary>
		/// Lazy cache for GetHashCode, where zero means not yet computed. It is written after
		/// construction, so it cannot be readonly.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Wraps value as variant 0 through the payload constructor, which checks that value is not
		/// null.
		/// </summary>
		public static WizardsSetupOption createOk(genrap.config.WizardsConfig value)
		{
			return new WizardsSetupOption(0, (object) value);
		}
		
		/// <summary>
		/// Returns the shared cancel object instead of allocating one, so eq takes its identity
		/// shortcut when two such cancels are compared.
		/// </summary>
		public static WizardsSetupOption createCancel()
		{
			return CONST_CANCEL;
		}
		
		/// <summary>
		/// Payload-free constructor, used here only to build the cancel singleton.
		/// </summary>
		private WizardsSetupOption(int variant)
		{
			this.variant = variant;
			value = null;
		}
		
		private WizardsSetupOption(int variant, object value)
		{
			// Payload variants are checked for null here, before any field is set.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public virtual bool isOk()
		{
			return variant == 0;
		}
		
		/// <summary>
		/// Checks isOk through ensure before the cast, so calling this on cancel goes to
		/// SchemaException instead of returning a null payload.
		/// </summary>
		public virtual genrap.config.WizardsConfig asOk()
		{
			schema.runtime.err.SchemaException.ensure(isOk());
			return (genrap.config.WizardsConfig) value;
		}
		
		public virtual bool isCancel()
		{
			return variant == 1;
		}
		
		/// <summary>
		/// Variants 0 and 1 take their branches. Any other variant value reaches the else branch
		/// and throws the error built by Err.errM for this object.
		/// </summary>
		public virtual void  match()
		{
			if (isOk())
			{
			}
			else if (isCancel())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Same dispatch as match, except the ok branch also calls asOk, which checks the variant
		/// again.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isOk())
			{
				asOk();
			}
			else if (isCancel())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Gives "cancel" for variant 1. For variant 0 it gives the WizardsConfig's own string form
		/// inside "ok(...)". Any other variant throws SchemaException.err instead of returning
		/// text.
		/// </summary>
		public override System.String ToString()
		{
			if (isOk())
			{
				return new java.lang.StringBuffer().append("ok(").append(asOk()).append(")").ToString();
			}
			else if (isCancel())
			{
				return "cancel";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>
		/// A null argument is unequal. The same reference is equal. Otherwise the variants must
		/// match first, and then the payloads.
		/// </summary>
		public virtual bool eq(WizardsSetupOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// Two null payloads are equal, as with two cancels. One null payload is unequal.
				// Otherwise the payload's Equals decides.
				if (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The type test comes first, so null or any other type gives false before the cast is
		/// tried.
		/// </summary>
		public  override bool Equals(object obj)
		{
			return obj is WizardsSetupOption && eq((WizardsSetupOption) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends only on the variant: 0 gives 0*(0-79)+1601 = 1601, and 1 gives
				// 1*(1-79)+1601 = 1523.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					// String payloads are hashed through StringImpl.hashCode and any other payload
					// through ObjectImpl.hashCode. A missing payload mixes in TYPE_HASH instead.
					h ^= value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// If the mix comes out as zero, TYPE_HASH is stored instead, so the zero check
				// above does not recompute on every later call.
				hash = (h == 0?TYPE_HASH:h);
			}
			return hash;
		}
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Built once during static initialization and handed out by createCancel.
		/// </summary>
		private static readonly WizardsSetupOption CONST_CANCEL = new WizardsSetupOption(1);
		/// <summary>
		/// Calls ObjectImpl.clone on this, then returns the base shallow copy, which shares the
		/// payload reference and copies the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.ui.appLogic.mgrs.types
{
	/// <summary>
	/// Immutable record of four strings and a WizardsSetupErrStat. Each field is checked for null
	/// when it enters through create or a setter.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class WizardsSetupUI : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -493039511;
		private int hash;
		
		/// <summary>
		/// The ensure calls run in parameter order, and a failing one stops creation before any
		/// object exists.
		/// </summary>
		public static WizardsSetupUI create(System.String ecWidth, System.String ecHeight, System.String pdWidth, System.String pdHeight, WizardsSetupErrStat errStat)
		{
			schema.runtime.err.SchemaException.ensure(ecWidth != null);
			schema.runtime.err.SchemaException.ensure(ecHeight != null);
			schema.runtime.err.SchemaException.ensure(pdWidth != null);
			schema.runtime.err.SchemaException.ensure(pdHeight != null);
			schema.runtime.err.SchemaException.ensure(errStat != null);
			return new WizardsSetupUI(ecWidth, ecHeight, pdWidth, pdHeight, errStat);
		}
		
		/// <summary>
		/// Stores the arguments without checks. The public entry points, create and the setters, do
		/// the null checks first.
		/// </summary>
		private WizardsSetupUI(System.String ecWidth, System.String ecHeight, System.String pdWidth, System.String pdHeight, WizardsSetupErrStat errStat)
		{
			this.ecWidth = ecWidth;
			this.ecHeight = ecHeight;
			this.pdWidth = pdWidth;
			this.pdHeight = pdHeight;
			this.errStat = errStat;
		}
		public virtual System.String getEcWidth()
		{
			return ecWidth;
		}
		
		public virtual System.String getEcHeight()
		{
			return ecHeight;
		}
		
		public virtual System.String getPdWidth()
		{
			return pdWidth;
		}
		
		public virtual System.String getPdHeight()
		{
			return pdHeight;
		}
		
		public virtual WizardsSetupErrStat getErrStat()
		{
			return errStat;
		}
		
		/// <summary>
		/// Checks the new value for null, then copies the other four fields unchanged into a new
		/// record. The receiver is left as it was.
		/// </summary>
		public virtual WizardsSetupUI setEcWidth(System.String ecWidth)
		{
			schema.runtime.err.SchemaException.ensure(ecWidth != null);
			return new WizardsSetupUI(ecWidth, ecHeight, pdWidth, pdHeight, errStat);
		}
		
		public virtual WizardsSetupUI setEcHeight(System.String ecHeight)
		{
			schema.runtime.err.SchemaException.ensure(ecHeight != null);
			return new WizardsSetupUI(ecWidth, ecHeight, pdWidth, pdHeight, errStat);
		}
		
		public virtual WizardsSetupUI setPdWidth(System.String pdWidth)
		{
			schema.runtime.err.SchemaException.ensure(pdWidth != null);
			return new WizardsSetupUI(ecWidth, ecHeight, pdWidth, pdHeight, errStat);
		}
		
		public virtual WizardsSetupUI setPdHeight(System.String pdHeight)
		{
			schema.runtime.err.SchemaException.ensure(pdHeight != null);
			return new WizardsSetupUI(ecWidth, ecHeight, pdWidth, pdHeight, errStat);
		}
		
		/// <summary>
		/// Compared through WizardsSetupErrStat.eq and hashed through its GetHashCode, so changing
		/// it changes this record's equality and hash.
		/// </summary>
		public virtual WizardsSetupUI setErrStat(WizardsSetupErrStat errStat)
		{
			schema.runtime.err.SchemaException.ensure(errStat != null);
			return new WizardsSetupUI(ecWidth, ecHeight, pdWidth, pdHeight, errStat);
		}
		public  override bool Equals(object obj)
		{
			return obj is WizardsSetupUI && eq((WizardsSetupUI) obj);
		}
		
		/// <summary>
		/// Null is unequal and the same reference is equal. Otherwise the fields are compared in
		/// declaration order with short-circuit &amp;&amp;, so the first mismatch ends the test.
		/// </summary>
		public virtual bool eq(WizardsSetupUI obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqEcWidth(this, obj) && eqEcHeight(this, obj) && eqPdWidth(this, obj) && eqPdHeight(this, obj) && eqErrStat(this, obj);
		}
		
		private static bool eqEcWidth(WizardsSetupUI o1, WizardsSetupUI o2)
		{
			System.String v1 = o1.getEcWidth();
			System.String v2 = o2.getEcWidth();
			// Null-aware test: two nulls match, one null does not, and otherwise StringImpl.equals
			// decides.
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqEcHeight(WizardsSetupUI o1, WizardsSetupUI o2)
		{
			System.String v1 = o1.getEcHeight();
			System.String v2 = o2.getEcHeight();
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqPdWidth(WizardsSetupUI o1, WizardsSetupUI o2)
		{
			System.String v1 = o1.getPdWidth();
			System.String v2 = o2.getPdWidth();
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqPdHeight(WizardsSetupUI o1, WizardsSetupUI o2)
		{
			System.String v1 = o1.getPdHeight();
			System.String v2 = o2.getPdHeight();
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqErrStat(WizardsSetupUI o1, WizardsSetupUI o2)
		{
			WizardsSetupErrStat v1 = o1.getErrStat();
			WizardsSetupErrStat v2 = o2.getErrStat();
			// Same null handling as the string fields, but the comparison goes through
			// WizardsSetupErrStat.eq instead of Equals.
			if (v1 == null?v2 != null:(v2 == null || !v1.eq(v2)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Builds text such as {ecWidth=a, ecHeight=b, pdWidth=c, pdHeight=d, errStat=...}, where
		/// errStat appears in its own string form.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("ecWidth=");
			sb.append(getEcWidth());
			sb.append(", ");
			sb.append("ecHeight=");
			sb.append(getEcHeight());
			sb.append(", ");
			sb.append("pdWidth=");
			sb.append(getPdWidth());
			sb.append(", ");
			sb.append("pdHeight=");
			sb.append(getPdHeight());
			sb.append(", ");
			sb.append("errStat=");
			sb.append(getErrStat());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from TYPE_HASH and XORs in each field's hash plus a separate constant per
				// field. The same string in two fields therefore adds different terms. The
				// additions wrap on overflow in C#'s default unchecked context.
				int h = TYPE_HASH;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(ecWidth) + - 42253192);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(ecHeight) + - 1742843723);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(pdWidth) + 1158981858);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(pdHeight) + 1135704459);
				// Calls errStat directly with no null check. This depends on the non-null rule
				// that create and setErrStat check.
				h ^= (errStat.GetHashCode() + 411478537);
				// A zero result is replaced by TYPE_HASH, so the cache reads as filled from then
				// on.
				hash = (h == 0?TYPE_HASH:h);
			}
			return hash;
		}
		private readonly System.String ecWidth;
		private readonly System.String ecHeight;
		private readonly System.String pdWidth;
		private readonly System.String pdHeight;
		private readonly WizardsSetupErrStat errStat;
		/// <summary>
		/// Same clone path as the other types: ObjectImpl.clone on this, then a shallow base copy
		/// that shares every string and the errStat reference.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.ui.appLogic.mgrs.types
{
	/// <summary>
	/// Immutable pair of xml and xsd strings. Both are checked for null at create and in each
	/// setter.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XMLDataSourceInputs : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1150151483;
		private int hash;
		
		/// <summary>
		/// Checks xml before xsd, so a call with both null fails at the xml check.
		/// </summary>
		public static XMLDataSourceInputs create(System.String xml, System.String xsd)
		{
			schema.runtime.err.SchemaException.ensure(xml != null);
			schema.runtime.err.SchemaException.ensure(xsd != null);
			return new XMLDataSourceInputs(xml, xsd);
		}
		
		private XMLDataSourceInputs(System.String xml, System.String xsd)
		{
			this.xml = xml;
			this.xsd = xsd;
		}
		public virtual System.String getXml()
		{
			return xml;
		}
		
		public virtual System.String getXsd()
		{
			return xsd;
		}

		/// <summary>
		/// Returns a new pair with the replaced xml and the same xsd reference. The receiver is
		/// unchanged.
		/// </summary>
		public virtual XMLDataSourceInputs setXml(System.String xml)
		{
			schema.runtime.err.SchemaException.ensure(xml != null);
			return new XMLDataSourceInputs(xml, xsd);
		}
		
		public virtual XMLDataSourceInputs setXsd(System.String xsd)
		{
			schema.runtime.err.SchemaException.ensure(xsd != null);
			return new XMLDataSourceInputs(xml, xsd);
		}
		public  override bool Equals(object obj)
		{
			return obj is XMLDataSourceInputs && eq((XMLDataSourceInputs) obj);
		}
		
		/// <summary>
		/// Null is unequal and the same reference is equal. Otherwise xml is compared first and,
		/// only if it matches, xsd.
		/// </summary>
		public virtual bool eq(XMLDataSourceInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqXml(this, obj) && eqXsd(this, obj);
		}
		
		private static bool eqXml(XMLDataSourceInputs o1, XMLDataSourceInputs o2)
		{
			System.String v1 = o1.getXml();
			System.String v2 = o2.getXml();
			// Two nulls match, one null does not, and otherwise StringImpl.equals decides.
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqXsd(XMLDataSourceInputs o1, XMLDataSourceInputs o2)
		{
			System.String v1 = o1.getXsd();
			System.String v2 = o2.getXsd();
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Renders as {xml=..., xsd=...} with both strings in full, however long they are.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("xml=");
			sb.append(getXml());
			sb.append(", ");
			sb.append("xsd=");
			sb.append(getXsd());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// TYPE_HASH XOR (hash of xml + its constant) XOR (hash of xsd + its constant). The
				// two constants differ, so the terms for xml and xsd differ even when the two
				// strings are equal.
				int h = TYPE_HASH;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(xml) + 1227393223);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(xsd) + 1227393401);
				hash = (h == 0?TYPE_HASH:h);
			}
			return hash;
		}
		private readonly System.String xml;
		private readonly System.String xsd;
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.ui.appLogic.portal.common.types
{
	/// <summary>
	/// Immutable pair of a name and an expression string. Both are checked for null on the way in.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExternalLinkSpec : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 745971680;
		private int hash;
		
		/// <summary>
		/// Checks name before exprString, then stores both unchanged.
		/// </summary>
		public static ExternalLinkSpec create(System.String name, System.String exprString)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(exprString != null);
			return new ExternalLinkSpec(name, exprString);
		}
		
		private ExternalLinkSpec(System.String name, System.String exprString)
		{
			this.name = name;
			this.exprString = exprString;
		}
		public virtual System.String getName()
		{
			return name;
		}
		
		public virtual System.String getExprString()
		{
			return exprString;
		}
		
		/// <summary>
		/// Copies exprString into a new spec with the new name. The receiver keeps the old name.
		/// </summary>
		public virtual ExternalLinkSpec setName(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			return new ExternalLinkSpec(name, exprString);
		}
		
		public virtual ExternalLinkSpec setExprString(System.String exprString)
		{
			schema.runtime.err.SchemaException.ensure(exprString != null);
			return new ExternalLinkSpec(name, exprString);
		}
		public  override bool Equals(object obj)
		{
			return obj is ExternalLinkSpec && eq((ExternalLinkSpec) obj);
		}
		
		/// <summary>
		/// Compares name first and exprString only if the names match, after the null and
		/// same-reference shortcuts.
		/// </summary>
		public virtual bool eq(ExternalLinkSpec obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqName(this, obj) && eqExprString(this, obj);
		}
		
		private static bool eqName(ExternalLinkSpec o1, ExternalLinkSpec o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			// Two nulls match, one null does not, and otherwise StringImpl.equals decides.
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqExprString(ExternalLinkSpec o1, ExternalLinkSpec o2)
		{
			System.String v1 = o1.getExprString();
			System.String v2 = o2.getExprString();
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("name=");
			sb.append(getName());
			sb.append(", ");
			sb.append("exprString=");
			sb.append(getExprString());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each string's hash is added to its own constant before the XOR. The addition
				// wraps on overflow, and a zero result is replaced by TYPE_HASH.
				int h = TYPE_HASH;
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(name) + - 605825061);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(exprString) + - 109372490);
				hash = (h == 0?TYPE_HASH:h);
			}
			return hash;
		}
		private readonly System.String name;
		private readonly System.String exprString;
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.ui.appLogic.portal.common.types
{
	/// <summary>
	/// Immutable record of three int indices and a title string. The title is the only field
	/// checked for null.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LinkItem : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1258518093;
		private int hash;
		
		/// <summary>
		/// The three ensure(true) calls accept any int, including negatives, so only a null title
		/// is rejected here.
		/// </summary>
		public static LinkItem create(int linkIndexInList, int linkIndexInContent, int contentIndex, System.String title)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(title != null);
			return new LinkItem(linkIndexInList, linkIndexInContent, contentIndex, title);
		}
		
		private LinkItem(int linkIndexInList, int linkIndexInContent, int contentIndex, System.String title)
		{
			this.linkIndexInList = linkIndexInList;
			this.linkIndexInContent = linkIndexInContent;
			this.contentIndex = contentIndex;
			this.title = title;
		}
		public virtual int getLinkIndexInList()
		{
			return linkIndexInList;
		}
		
		public virtual int getLinkIndexInContent()
		{
			return linkIndexInContent;
		}
		
		public virtual int getContentIndex()
		{
			return contentIndex;
		}
		
		public virtual System.String getTitle()
		{
			return title;
		}
		
		/// <summary>
		/// Builds a new item with linkIndexInList replaced and the other fields copied. No range is
		/// enforced on the index.
		/// </summary>
		public virtual LinkItem setLinkIndexInList(int linkIndexInList)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new LinkItem(linkIndexInList, linkIndexInContent, contentIndex, title);
		}
		
		public virtual LinkItem setLinkIndexInContent(int linkIndexInContent)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new LinkItem(linkIndexInList, linkIndexInContent, contentIndex, title);
		}
		
		public virtual LinkItem setContentIndex(int contentIndex)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new LinkItem(linkIndexInList, linkIndexInContent, contentIndex, title);
		}
		
		/// <summary>
		/// The only setter that can reject its argument, because title is the only reference field.
		/// </summary>
		public virtual LinkItem setTitle(System.String title)
		{
			schema.runtime.err.SchemaException.ensure(title != null);
			return new LinkItem(linkIndexInList, linkIndexInContent, contentIndex, title);
		}
		public  override bool Equals(object obj)
		{
			return obj is LinkItem && eq((LinkItem) obj);
		}
		
		/// <summary>
		/// Compares the three indices by value first and the title last, stopping at the first
		/// difference.
		/// </summary>
		public virtual bool eq(LinkItem obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqLinkIndexInList(this, obj) && eqLinkIndexInContent(this, obj) && eqContentIndex(this, obj) && eqTitle(this, obj);
		}
		
		private static bool eqLinkIndexInList(LinkItem o1, LinkItem o2)
		{
			int v1 = o1.getLinkIndexInList();
			int v2 = o2.getLinkIndexInList();
			return v1 == v2;
		}
		
		private static bool eqLinkIndexInContent(LinkItem o1, LinkItem o2)
		{
			int v1 = o1.getLinkIndexInContent();
			int v2 = o2.getLinkIndexInContent();
			return v1 == v2;
		}
		
		private static bool eqContentIndex(LinkItem o1, LinkItem o2)
		{
			int v1 = o1.getContentIndex();
			int v2 = o2.getContentIndex();
			return v1 == v2;
		}
		
		private static bool eqTitle(LinkItem o1, LinkItem o2)
		{
			System.String v1 = o1.getTitle();
			System.String v2 = o2.getTitle();
			// Two nulls match, one null does not, and otherwise StringImpl.equals decides.
			if (v1 == null?v2 != null:(v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v1, v2)))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Appends the ints as decimal text, giving for example {linkIndexInList=0,
		/// linkIndexInContent=2, contentIndex=1, title=...}.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("linkIndexInList=");
			sb.append(getLinkIndexInList());
			sb.append(", ");
			sb.append("linkIndexInContent=");
			sb.append(getLinkIndexInContent());
			sb.append(", ");
			sb.append("contentIndex=");
			sb.append(getContentIndex());
			sb.append(", ");
			sb.append("title=");
			sb.append(getTitle());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// The ints are added straight to their constants before the XOR. With
				// linkIndexInList and contentIndex both 3, the two terms still differ because
				// their constants differ.
				int h = TYPE_HASH;
				h ^= (linkIndexInList + - 922480853);
				h ^= (linkIndexInContent + - 1656672564);
				h ^= (contentIndex + - 1916668631);
				h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(title) + - 1594921208);
				// Replaces a zero result with TYPE_HASH so the cached value reads as filled.
				hash = (h == 0?TYPE_HASH:h);
			}
			return hash;
		}
		private readonly int linkIndexInList;
		private readonly int linkIndexInContent;
		private readonly int contentIndex;
		private readonly System.String title;
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
namespace genrap.ui.appLogic.portal.common.types
{
	/// <summary>
	/// Optional LinkItem. Variant 0 is none with no payload, and variant 1 is value carrying a
	/// LinkItem.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LinkItemOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1384267042;
		private int hash;
		
		/// <summary>
		/// Returns the shared none object, so eq takes its identity shortcut when two such nones
		/// are compared.
		/// </summary>
		public static LinkItemOption createNone()
		{
			return CONST_NONE;
		}
		
		/// <summary>
		/// Wraps the item as variant 1. The payload constructor checks that value is not null.
		/// </summary>
		public static LinkItemOption createValue(LinkItem value)
		{
			return new LinkItemOption(1, (object) value);
		}
		
		/// <summary>
		/// Builds the LinkItem through LinkItem.create, so a null title is rejected there before it
		/// is wrapped.
		/// </summary>
		public static LinkItemOption mkValue(int linkIndexInList, int linkIndexInContent, int contentIndex, System.String title)
		{
			return createValue(LinkItem.create(linkIndexInList, linkIndexInContent, contentIndex, title));
		}
		
		private LinkItemOption(int variant)
		{
			this.variant = variant;
			value = null;
		}
		
		private LinkItemOption(int variant, object value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public virtual bool isNone()
		{
			return variant == 0;
		}
		
		public virtual bool isValue()
		{
			return variant == 1;
		}
		
		/// <summary>
		/// Checks isValue through ensure before the cast, so calling this on none goes to
		/// SchemaException.
		/// </summary>
		public virtual LinkItem asValue()
		{
			schema.runtime.err.SchemaException.ensure(isValue());
			return (LinkItem) value;
		}
		
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (isValue())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Same dispatch as match, but the value branch also calls asValue, which checks the
		/// variant again. Any other variant throws via Err.errM.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isValue())
			{
				asValue();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Gives "none" for variant 0 and the item's own string form inside "value(...)" for
		/// variant 1. Any other variant throws SchemaException.err.
		/// </summary>
		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isValue())
			{
				return new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(LinkItemOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (variant == obj.variant)
			{
				// The variants must match, and then both payloads are null, as for two nones, or
				// equal by LinkItem's Equals, which goes through LinkItem.eq.
				if (value == null?obj.value == null:(obj.value != null && value.Equals(obj.value)))
				{
					return true;
				}
			}
			return false;
		}
		public  override bool Equals(object obj)
		{
			return obj is LinkItemOption && eq((LinkItemOption) obj);
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// Variant 0 seeds 1601 and then mixes in TYPE_HASH because it has no payload.
				// Variant 1 seeds 1523 and then mixes in the payload's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					h ^= TYPE_HASH;
				}
				// A zero mix is stored as TYPE_HASH so the check above treats the cache as filled.
				hash = (h == 0?TYPE_HASH:h);
			}
			return hash;
		}
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// Built once during static initialization and returned by every createNone call.
		/// </summary>
		private static readonly LinkItemOption CONST_NONE = new LinkItemOption(0);
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
