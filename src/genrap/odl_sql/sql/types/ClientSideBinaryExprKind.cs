/*
 * Represents the operator of a client-side binary expression as an immutable tagged value.
 * Payload-free tags come from shared constants, while createDateDiff and createDateAdd build a new
 * instance holding a ClientSideDatePart. The is methods test the tag, and the as methods check the
 * tag before casting the payload. Equality compares the tag and then the payload with
 * object.Equals. The hash is computed on first use and cached, so instances can be shared freely
 * and need no call order.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Runtime.CompilerServices;

namespace genrap.odl_sql.sql.types
{
	/// <summary>
	/// Tagged union of client-side binary operators. Variant is the tag, 0 to 16; only dateDiff (7)
	/// and dateAdd (8) carry a date part in value.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ClientSideBinaryExprKind : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Used in two ways: XORed into the hash of payload-free variants, and stored in place of a
		/// computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = -1226513716;
		/// <summary>
		/// Not readonly because GetHashCode fills it on first call; zero means not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Shared instances for the variants without a payload. They are compared by variant, not
		/// by reference, so a new instance with the same tag is still equal.
		/// </summary>
		private static readonly ClientSideBinaryExprKind CONST_ADD = new ClientSideBinaryExprKind(0);
		private static readonly ClientSideBinaryExprKind CONST_SUB = new ClientSideBinaryExprKind(1);
		private static readonly ClientSideBinaryExprKind CONST_MUL = new ClientSideBinaryExprKind(2);
		private static readonly ClientSideBinaryExprKind CONST_DIV = new ClientSideBinaryExprKind(3);
		private static readonly ClientSideBinaryExprKind CONST_STRPREFIX = new ClientSideBinaryExprKind(4);
		private static readonly ClientSideBinaryExprKind CONST_STRSUFFIX = new ClientSideBinaryExprKind(5);
		private static readonly ClientSideBinaryExprKind CONST_STRPOS = new ClientSideBinaryExprKind(6);
		/// <summary>
		/// Tags 7 and 8 have no shared constant because each of those instances carries its own
		/// date part and is built per call.
		/// </summary>
		private static readonly ClientSideBinaryExprKind CONST_POW = new ClientSideBinaryExprKind(9);
		private static readonly ClientSideBinaryExprKind CONST_LOG = new ClientSideBinaryExprKind(10);
		private static readonly ClientSideBinaryExprKind CONST_ROOT = new ClientSideBinaryExprKind(11);
		private static readonly ClientSideBinaryExprKind CONST_MOD = new ClientSideBinaryExprKind(12);
		private static readonly ClientSideBinaryExprKind CONST_DIVIDE = new ClientSideBinaryExprKind(13);
		private static readonly ClientSideBinaryExprKind CONST_MINIMUM = new ClientSideBinaryExprKind(14);
		private static readonly ClientSideBinaryExprKind CONST_MAXIMUM = new ClientSideBinaryExprKind(15);
		private static readonly ClientSideBinaryExprKind CONST_EXTRACT = new ClientSideBinaryExprKind(16);
		/// <summary>
		/// The only field the is methods read; the private constructors set it, and the shown
		/// factories pass only 0 to 16.
		/// </summary>
		private readonly int variant;
		/// <summary>
		/// Null for every payload-free tag; only the two-argument constructor sets it, and only
		/// tags 7 and 8 use that constructor.
		/// </summary>
		private readonly object value;
		
		/// <summary>
		/// Leaves value null, so two payload-free instances with the same tag compare null with
		/// null in eq and are equal.
		/// </summary>
		private ClientSideBinaryExprKind(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Payload variants must carry a non-null date part.
		/// </summary>
		private ClientSideBinaryExprKind(int variant, object value)
		{
			this.hash = 0;
			// The check runs before any field is set, so a null date part given to createDateDiff
			// or createDateAdd throws here instead of building an instance.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ClientSideBinaryExprKind createAdd()
		{
			return CONST_ADD;
		}
		
		public static ClientSideBinaryExprKind createSub()
		{
			return CONST_SUB;
		}
		
		public static ClientSideBinaryExprKind createMul()
		{
			return CONST_MUL;
		}
		
		public static ClientSideBinaryExprKind createDiv()
		{
			return CONST_DIV;
		}
		
		public static ClientSideBinaryExprKind createStrPrefix()
		{
			return CONST_STRPREFIX;
		}
		
		public static ClientSideBinaryExprKind createStrSuffix()
		{
			return CONST_STRSUFFIX;
		}
		
		public static ClientSideBinaryExprKind createStrPos()
		{
			return CONST_STRPOS;
		}
		
		public static ClientSideBinaryExprKind createDateDiff(ClientSideDatePart value)
		{
			// No null check of its own; the constructor's ensure rejects null. Two calls with
			// equal date parts give distinct instances that are still equal under eq.
			return new ClientSideBinaryExprKind(7, value);
		}
		
		public static ClientSideBinaryExprKind createDateAdd(ClientSideDatePart value)
		{
			return new ClientSideBinaryExprKind(8, value);
		}
		
		public static ClientSideBinaryExprKind createPow()
		{
			return CONST_POW;
		}
		
		public static ClientSideBinaryExprKind createLog()
		{
			return CONST_LOG;
		}
		
		public static ClientSideBinaryExprKind createRoot()
		{
			return CONST_ROOT;
		}
		
		public static ClientSideBinaryExprKind createMod()
		{
			return CONST_MOD;
		}
		
		public static ClientSideBinaryExprKind createDivide()
		{
			return CONST_DIVIDE;
		}
		
		public static ClientSideBinaryExprKind createMinimum()
		{
			return CONST_MINIMUM;
		}
		
		public static ClientSideBinaryExprKind createMaximum()
		{
			return CONST_MAXIMUM;
		}
		
		public static ClientSideBinaryExprKind createExtract()
		{
			return CONST_EXTRACT;
		}
		
		public virtual bool isAdd()
		{
			return variant == 0;
		}
		
		public virtual bool isSub()
		{
			return variant == 1;
		}
		
		public virtual bool isMul()
		{
			return variant == 2;
		}
		
		public virtual bool isDiv()
		{
			return variant == 3;
		}
		
		public virtual bool isStrPrefix()
		{
			return variant == 4;
		}
		
		public virtual bool isStrSuffix()
		{
			return variant == 5;
		}
		
		public virtual bool isStrPos()
		{
			return variant == 6;
		}
		
		public virtual bool isDateDiff()
		{
			return variant == 7;
		}
		
		public virtual ClientSideDatePart asDateDiff()
		{
			SchemaException.ensure(isDateDiff());
			// Casting is sound because a value is present only for tags 7 and 8, and both
			// factories for those tags take a ClientSideDatePart.
			return (ClientSideDatePart) value;
		}
		
		public virtual bool isDateAdd()
		{
			return variant == 8;
		}
		
		public virtual ClientSideDatePart asDateAdd()
		{
			SchemaException.ensure(isDateAdd());
			return (ClientSideDatePart) value;
		}
		
		public virtual bool isPow()
		{
			return variant == 9;
		}
		
		public virtual bool isLog()
		{
			return variant == 10;
		}
		
		public virtual bool isRoot()
		{
			return variant == 11;
		}
		
		public virtual bool isMod()
		{
			return variant == 12;
		}
		
		public virtual bool isDivide()
		{
			return variant == 13;
		}
		
		public virtual bool isMinimum()
		{
			return variant == 14;
		}
		
		public virtual bool isMaximum()
		{
			return variant == 15;
		}
		
		public virtual bool isExtract()
		{
			return variant == 16;
		}
		
		/// <summary>
		/// Checks that the variant is known and throws otherwise. It is a template for exhaustive
		/// dispatch: when a variant is added, it must be added here, in matchUnpack and in
		/// ToString.
		/// </summary>
		public virtual void match()
		{
			// Every branch is empty; the only effect is the throw through Err.errM for a tag
			// outside 0 to 16.
			if (isAdd())
			;
			else if (isSub())
			;
			else if (isMul())
			;
			else if (isDiv())
			;
			else if (isStrPrefix())
			;
			else if (isStrSuffix())
			;
			else if (isStrPos())
			;
			else if (isDateDiff())
			;
			else if (isDateAdd())
			;
			else if (isPow())
			;
			else if (isLog())
			;
			else if (isRoot())
			;
			else if (isMod())
			;
			else if (isDivide())
			;
			else if (isMinimum())
			;
			else if (isMaximum())
			;
			else if (isExtract())
			;
			else
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Like match, but also reads the payload; the as methods throw if the tag does not fit.
		/// </summary>
		public virtual void matchUnpack()
		{
			// Reading the payload here makes the cast in asDateDiff or asDateAdd run, so a wrongly
			// typed payload would fail at this point.
			if (isAdd())
			;
			else if (isSub())
			;
			else if (isMul())
			;
			else if (isDiv())
			;
			else if (isStrPrefix())
			;
			else if (isStrSuffix())
			;
			else if (isStrPos())
			;
			else if (isDateDiff())
				asDateDiff();
			else if (isDateAdd())
				asDateAdd();
			else if (isPow())
			;
			else if (isLog())
			;
			else if (isRoot())
			;
			else if (isMod())
			;
			else if (isDivide())
			;
			else if (isMinimum())
			;
			else if (isMaximum())
			;
			else if (isExtract())
			;
			else
				throw Err.errM(this);
		}
		
		/// <summary>
		/// Payload-free tags print their name; tags 7 and 8 wrap the date part's own text, giving
		/// for example "dateDiff(" followed by that text and ")".
		/// </summary>
		public override string ToString()
		{
			if (isAdd())
				return "add";
			if (isSub())
				return "sub";
			if (isMul())
				return "mul";
			if (isDiv())
				return "div";
			if (isStrPrefix())
				return "strPrefix";
			if (isStrSuffix())
				return "strSuffix";
			if (isStrPos())
				return "strPos";
			if (isDateDiff())
				return new StringBuffer().append("dateDiff(").append((object) asDateDiff()).append(")").ToString();
			if (isDateAdd())
				return new StringBuffer().append("dateAdd(").append((object) asDateAdd()).append(")").ToString();
			if (isPow())
				return "pow";
			if (isLog())
				return "log";
			if (isRoot())
				return "root";
			if (isMod())
				return "mod";
			if (isDivide())
				return "divide";
			if (isMinimum())
				return "minimum";
			if (isMaximum())
				return "maximum";
			if (isExtract())
				return "extract";
			// Reached only for a variant outside 0 to 16.
			throw SchemaException.err();
		}
		
		/// <summary>
		/// A null argument gives false. Identical references return early; otherwise the tags must
		/// match and the payloads must pass object.Equals, which uses the date part's Equals when
		/// both are present.
		/// </summary>
		public virtual bool eq(ClientSideBinaryExprKind obj)
		{
			if (obj == null)
			;
			else if ((object) this == (object) obj)
				return true;
			else if (variant == obj.variant && object.Equals(value, obj.value))
				return true;
			return false;
		}
		
		public override bool Equals(object obj)
		{
			// The type test first means any non-ClientSideBinaryExprKind argument, including null,
			// gives false before eq is called.
			return obj is ClientSideBinaryExprKind && eq((ClientSideBinaryExprKind) obj);
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The tag gives a base hash, for example variant 7: 7*(7-79)+1601 = 1097. The
				// payload hash is then XORed in, or TYPE_HASH when there is no payload.
				int code = variant * (variant - 79) + 1601;
				// For a payload-free tag such as 16 the base is 16*(16-79)+1601 = 593, which is
				// then XORed with TYPE_HASH; tag 0 starts from 1601.
				if (value != null)
				{
					int previous = code;
					object content = value;
					// String payloads use the Java string hash; other payloads use the runtime
					// object hash.
					code = previous ^ (!(content is string)?ObjectImpl.hashCode(content):StringImpl.hashCode((string) content));
				}
				else
					code ^= TYPE_HASH;
				hash = (code != 0)?code:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Calls the runtime clone hook before the shallow copy; the copy keeps the same
			// variant, payload reference and cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
