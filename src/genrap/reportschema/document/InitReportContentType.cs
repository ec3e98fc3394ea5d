/*
 * Models a closed choice among three shapes of content: a form carrying an InitReportForm, a
 * simple list with no payload, and a list carrying an InitReportList. The variant number picks the
 * shape and value holds its payload, which is null only for the simple list. The is methods test
 * the variant, and the as methods check it before casting. Every simple-list request returns one
 * shared instance, while the form and list factories allocate a new object per call.
 */
namespace genrap.reportschema.document
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InitReportContentType : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1621947857;
		private int hash;
		/// <summary>
		/// Single shared simple-list instance, variant 1 with no payload; createSimpleList always
		/// hands out this one.
		/// </summary>
		private static readonly InitReportContentType CONST_SIMPLELIST = new InitReportContentType(1);
		private readonly int variant;
		private readonly object value;
		private InitReportContentType(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Serves the variants that carry a payload, so a null payload is rejected here rather than
		/// in each factory.
		/// </summary>
		private InitReportContentType(int variant, object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static InitReportContentType createForm(InitReportForm value)
		{
			return new InitReportContentType(0, value);
		}
		public static InitReportContentType createSimpleList()
		{
			return CONST_SIMPLELIST;
		}
		public static InitReportContentType createList(InitReportList value)
		{
			return new InitReportContentType(2, value);
		}
		/// <summary>
		/// Builds the InitReportForm first, so a null paramName is rejected by
		/// InitReportForm.create.
		/// </summary>
		public static InitReportContentType mkForm(string paramName)
		{
			return createForm(InitReportForm.create(paramName));
		}
		public static InitReportContentType mkList(string filter, InitReportListSort sort)
		{
			return createList(InitReportList.create(filter, sort));
		}
		public virtual bool isForm()
		{
			switch (variant)
			{
				case 0: 
				{
					return true;
				}
				
				default: 
				{
					return false;
				}
				
			}
		}
		/// <summary>
		/// Calling this on a simple list or a list fails the ensure check before the cast is
		/// reached.
		/// </summary>
		public virtual InitReportForm asForm()
		{
			schema.runtime.err.SchemaException.ensure(isForm());
			return (InitReportForm)value;
		}
		public virtual bool isSimpleList()
		{
			switch (variant)
			{
				case 1: 
				{
					return true;
				}
				
				default: 
				{
					return false;
				}
				
			}
		}
		public virtual bool isList()
		{
			switch (variant)
			{
				case 2: 
				{
					return true;
				}
				
				default: 
				{
					return false;
				}
				
			}
		}
		public virtual InitReportList asList()
		{
			schema.runtime.err.SchemaException.ensure(isList());
			return (InitReportList)value;
		}
		public virtual void match()
		{
			if (isForm())
			{
			}
			else if (isSimpleList())
			{
			}
			else if (isList())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>
		/// Walks the same three branches as match but also calls the as method for each payload
		/// variant, which re-checks the variant; any other variant number reaches errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isForm())
			{
				asForm();
			}
			else if (isSimpleList())
			{
			}
			else if (isList())
			{
				asList();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString()
		{
			if (isForm())
			{
                return new java.lang.StringBuffer().append("form(").append((object)asForm()).append(")").ToString();
			}
			else if (isSimpleList())
			{
                return "simpleList";
			}
			else if (isList())
			{
                return new java.lang.StringBuffer().append("list(").append((object)asList()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(InitReportContentType obj)
		{
			if (obj == null)
			{
                return false;
			}
			if ((object)this == (object)obj)
			{
                return true;
			}
			// Variants must match and payloads are compared with Equals; for two simple lists both
			// payloads are null, so the test passes.
			if (variant == obj.variant && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value))))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		public override bool Equals(object obj)
		{
			if ((object)(obj as InitReportContentType) != null && eq((InitReportContentType)obj))
			{
                return true;
			}
			else
			{
                return false;
			}
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
                // Seeds the hash from the variant alone: variant 0 gives 0*(0-79)+1601 = 1601,
                // variant 1 gives 1523, and variant 2 gives 2*(-77)+1601 = 1447.
                int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					h ^= (value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				}
				else
				{
					// Only the simple list has no payload, so it mixes in TYPE_HASH instead.
					h ^= TYPE_HASH;
				}
				hash = (h != 0) ? h : TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
