/*
 * Holds an immutable combination of a DocumentLogicState, a ViewportDoc and a UFSchema. create and
 * each set method check their argument with SchemaException.ensure and build a fresh instance,
 * leaving the receiver unchanged. Equality compares all three parts through their own eq methods.
 * The hash code is worked out on first use and then cached.
 */
namespace genrap.logic.intf.appliers
{
	using com.ms.vjsharp.lang;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LogicDoc : ImmObject
	{
		private const int TYPE_HASH = 2087050522;

		/// <summary>
		/// Cached hash code, where 0 means not computed yet; this is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash;

		private readonly DocumentLogicState documentLogicState;

		private readonly ViewportDoc viewport;

		private readonly genrap.ufn.intf.types.UFSchema ufs;

		/// <summary>
		/// Does no null checks itself. Every call site in this class checks first, and GetHashCode
		/// depends on all three fields being non-null.
		/// </summary>
		private LogicDoc(DocumentLogicState documentLogicState, ViewportDoc viewport, genrap.ufn.intf.types.UFSchema ufs)
		{
			hash = 0;
			this.documentLogicState = documentLogicState;
			this.viewport = viewport;
			this.ufs = ufs;
		}

		public static LogicDoc create(DocumentLogicState documentLogicState, ViewportDoc viewport, genrap.ufn.intf.types.UFSchema ufs)
		{
			SchemaException.ensure(documentLogicState != null);
			SchemaException.ensure(viewport != null);
			SchemaException.ensure(ufs != null);
			return new LogicDoc(documentLogicState, viewport, ufs);
		}

		public virtual DocumentLogicState getDocumentLogicState()
		{
			return documentLogicState;
		}

		public virtual ViewportDoc getViewport()
		{
			return viewport;
		}

		public virtual genrap.ufn.intf.types.UFSchema getUfs()
		{
			return ufs;
		}

		/// <summary>
		/// Copy-on-write: the new instance starts with hash 0, so its hash is recomputed from the
		/// new parts rather than carried over.
		/// </summary>
		public virtual LogicDoc setDocumentLogicState(DocumentLogicState documentLogicState)
		{
			SchemaException.ensure(documentLogicState != null);
			return new LogicDoc(documentLogicState, viewport, ufs);
		}

		public virtual LogicDoc setViewport(ViewportDoc viewport)
		{
			SchemaException.ensure(viewport != null);
			return new LogicDoc(documentLogicState, viewport, ufs);
		}

		public virtual LogicDoc setUfs(genrap.ufn.intf.types.UFSchema ufs)
		{
			SchemaException.ensure(ufs != null);
			return new LogicDoc(documentLogicState, viewport, ufs);
		}

		public override bool Equals(object obj)
		{
			return ((obj is LogicDoc ? 1 : 0) != 0 && eq((LogicDoc)obj) ? 1 : 0) != 0;
		}

		public virtual bool eq(LogicDoc obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Stops at the first part that differs, so viewport and ufs are not compared when
			// documentLogicState already differs.
			return ((eqDocumentLogicState(this, obj) ? 1 : 0) != 0 && (eqViewport(this, obj) ? 1 : 0) != 0 && (eqUfs(this, obj) ? 1 : 0) != 0 ? 1 : 0) != 0;
		}

		private static bool eqDocumentLogicState(LogicDoc o1, LogicDoc o2)
		{
			DocumentLogicState documentLogicState = o1.getDocumentLogicState();
			DocumentLogicState documentLogicState2 = o2.getDocumentLogicState();
			// Two nulls count as equal and a single null as unequal, so eq is never called on a
			// null part.
			return ((documentLogicState != null) ? ((documentLogicState2 != null && documentLogicState.eq(documentLogicState2)) ? 1 : 0) : ((documentLogicState2 == null) ? 1 : 0)) != 0;
		}

		private static bool eqViewport(LogicDoc o1, LogicDoc o2)
		{
			ViewportDoc viewport = o1.getViewport();
			ViewportDoc viewport2 = o2.getViewport();
			return ((viewport != null) ? ((viewport2 != null && viewport.eq(viewport2)) ? 1 : 0) : ((viewport2 == null) ? 1 : 0)) != 0;
		}

		private static bool eqUfs(LogicDoc o1, LogicDoc o2)
		{
			genrap.ufn.intf.types.UFSchema ufs = o1.getUfs();
			genrap.ufn.intf.types.UFSchema ufs2 = o2.getUfs();
			return ((ufs != null) ? ((ufs2 != null && ufs.eq(ufs2)) ? 1 : 0) : ((ufs2 == null) ? 1 : 0)) != 0;
		}

		public override string ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("documentLogicState=");
			stringBuffer.append(getDocumentLogicState());
			stringBuffer.append(", ");
			stringBuffer.append("viewport=");
			stringBuffer.append(getViewport());
			stringBuffer.append(", ");
			stringBuffer.append("ufs=");
			stringBuffer.append(getUfs());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int num = 2087050522;
				// Each part's hash is offset by its own constant before the XOR, so equal hashes
				// in two fields do not simply cancel out as they would with a plain XOR.
				num ^= documentLogicState.GetHashCode() + -2021791586;
				num ^= viewport.GetHashCode() + -302699018;
				num ^= ufs.GetHashCode() + 1227390130;
				// A mix of exactly 0 is replaced by the type constant, because storing 0 would
				// make every later call compute the hash again.
				hash = ((num != 0) ? num : 2087050522);
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			// The J# clone hook runs before the shallow copy, and the attribute above declares
			// CloneNotSupportedException. The copy shares the same three parts and the cached
			// hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
