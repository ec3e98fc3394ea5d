/*
 * Holds an immutable value of three non-null strings: a decimal point, a default text and default
 * data. Instances come only from create or from the setters, which each build a new object instead
 * of changing the receiver. Equality compares all three strings, and the hash code is computed
 * once from them and cached.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
	using Object = System.Object;
	
	using schema.runtime.err;
	
	using com.ms.vjsharp.cor;
	
	using com.ms.vjsharp.lang;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptingDefValConst : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, also used as the hash when mixing the three fields gives zero.
		/// </summary>
		private const int TYPE_HASH =  - 636429015;
		
		/// <summary>
		/// Cached hash; zero means it has not been computed yet for this instance.
		/// </summary>
		private int hash;
		
		private readonly System.String decimalPoint;
		
		private readonly System.String defaultText;
		
		private readonly System.String defaultData;
		
		/// <summary>
		/// Does no null checks itself, so callers must pass non-null strings, as create and the
		/// setters do.
		/// </summary>
		private PromptingDefValConst(System.String decimalPoint, System.String defaultText, System.String defaultData)
		{
			this.hash = 0;
			this.decimalPoint = decimalPoint;
			this.defaultText = defaultText;
			this.defaultData = defaultData;
		}
		
		public static genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst create(System.String decimalPoint, System.String defaultText, System.String defaultData)
		{
			// The instance is only built after all three arguments pass SchemaException.ensure.
			SchemaException.ensure(decimalPoint != null);
			SchemaException.ensure(defaultText != null);
			SchemaException.ensure(defaultData != null);
			
			return new genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst(decimalPoint, defaultText, defaultData);
		}
		
		public virtual System.String getDecimalPoint()
		{
			return decimalPoint;
		}
		
		public virtual System.String getDefaultText()
		{
			return defaultText;
		}
		
		public virtual System.String getDefaultData()
		{
			return defaultData;
		}
		
		/// <summary>
		/// Returns a copy with only the decimal point replaced; the receiver keeps its value, and
		/// the copy starts with hash 0 and computes its own.
		/// </summary>
		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst setDecimalPoint(System.String decimalPoint)
		{
			SchemaException.ensure(decimalPoint != null);
			
			return new genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst(decimalPoint, defaultText, defaultData);
		}
		
		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst setDefaultText(System.String defaultText)
		{
			SchemaException.ensure(defaultText != null);
			
			return new genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst(decimalPoint, defaultText, defaultData);
		}
		
		public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst setDefaultData(System.String defaultData)
		{
			SchemaException.ensure(defaultData != null);
			
			return new genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst(decimalPoint, defaultText, defaultData);
		}
		
		private static bool eqDecimalPoint(genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst o1, genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst o2)
		{
			System.String v1 = o1.getDecimalPoint();
			System.String v2 = o2.getDecimalPoint();
			
			// Two nulls count as equal and one null as unequal; otherwise the strings are compared
			// with StringImpl.equals.
			return v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, (Object) v2));
		}
		
		private static bool eqDefaultText(genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst o1, genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst o2)
		{
			System.String v1 = o1.getDefaultText();
			System.String v2 = o2.getDefaultText();
			
			return v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, (Object) v2));
		}
		
		private static bool eqDefaultData(genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst o1, genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst o2)
		{
			System.String v1 = o1.getDefaultData();
			System.String v2 = o2.getDefaultData();
			
			return v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, (Object) v2));
		}
		
		public  override bool Equals(Object obj)
		{
			// Any object of another type gives false; a matching type is passed to eq.
			return (obj is genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst && eq((genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst) obj));
		}
		
		public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst obj)
		{
			// A null argument gives false and the same reference gives true; otherwise all three
			// fields must match, and checking stops at the first mismatch.
			return obj == null?false:(this == obj?true:(eqDecimalPoint(this, obj) && eqDefaultText(this, obj) && eqDefaultData(this, obj)));
		}
		
		public  override System.String ToString()
		{
			// For example, values ".", "abc" and "1" give {decimalPoint=., defaultText=abc,
			// defaultData=1}.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			
			buf.Append("{");
			buf.Append("decimalPoint=");
			buf.Append(getDecimalPoint());
			buf.Append(", ");
			buf.Append("defaultText=");
			buf.Append(getDefaultText());
			buf.Append(", ");
			buf.Append("defaultData=");
			buf.Append(getDefaultData());
			
			buf.Append("}");
			
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int v = genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst.TYPE_HASH;
				
				// Each field's string hash is offset by its own constant and XORed into the seed,
				// so equal values always give equal hashes.
				v ^= StringImpl.hashCode(decimalPoint) + 1753270799;
				v ^= StringImpl.hashCode(defaultText) + - 940601410;
				v ^= StringImpl.hashCode(defaultData) + - 941082053;
				
				// A zero result is replaced by TYPE_HASH so the cached value is never zero and is
				// not recomputed on later calls.
				hash = v == 0?genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst.TYPE_HASH:v;
			}
			
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(0x00408005)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is not used; the returned copy comes from
			// base.MemberwiseClone.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
