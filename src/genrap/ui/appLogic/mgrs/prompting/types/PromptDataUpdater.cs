/*
 * Immutable value types carry the prompting form's state through a data update. PromptDataUpdater
 * bundles the query value parameters, entity parameters, external arguments, a connection flag, an
 * optional current request name, the fetch order and the fetch states. PromptErrorMsg pairs a
 * label with a validation problem. PromptingDataFetch ties a parameter name to a
 * PromptingDataFetchResult, whose display, readonly and type parts may each be null, and
 * PromptingDataFetchResults collects PromptingDataFetch entries keyed by that parameter name.
 * Instances are built through static create methods, and each set method of the record types
 * builds a new instance with one field replaced. Equality compares field by field through the
 * nested types' eq methods, and hash codes are computed on first request and cached in a mutable
 * hash field.
 */
using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
	/// <summary>Obiekt z parametrami do modyfikacji w procesie aktualizacji danych UI formatki promptowania: obliczone wartości, lista pobieranych wartości, obiektu encji z obliczonymi parametrami</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptDataUpdater : schema.runtime.datatypes.ImmObject
	{
		#region Fields
		/// <summary>
		/// Plain flag with no null state; in the hash it contributes one of two fixed constants.
		/// </summary>
		private readonly bool connected;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; it is not readonly because GetHashCode
		/// fills it lazily on first call.
		/// </summary>
		private int hash;
		private readonly genrap.odl.intf.types.query.RSQueryValueParams valueParams;
		private readonly genrap.reportschema.document.RSEntityParams entityParams;
		private readonly genrap.odl.intf.types.query.RSQueryArgs externalArgs;
		/// <summary>
		/// The only field create lets be null; null means no request is in progress, as
		/// tryGetCurrentRequest reports.
		/// </summary>
		private readonly System.String currentRequest;
		private readonly ParameterKeys fetchOrder;
		private readonly ParameterFetchStates fetchStats;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Private, so instances come only from create or the set methods; it stores the references
		/// exactly as given and checks nothing itself.
		/// </summary>
		private PromptDataUpdater(genrap.odl.intf.types.query.RSQueryValueParams valueParams, genrap.reportschema.document.RSEntityParams entityParams, genrap.odl.intf.types.query.RSQueryArgs externalArgs, bool connected, System.String currentRequest, ParameterKeys fetchOrder, ParameterFetchStates fetchStats):base()
		{
			this.hash = 0;
			this.valueParams = valueParams;
			this.entityParams = entityParams;
			this.externalArgs = externalArgs;
			this.connected = connected;
			this.currentRequest = currentRequest;
			this.fetchOrder = fetchOrder;
			this.fetchStats = fetchStats;
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Checked factory: every reference argument except currentRequestOrNull is required to be
		/// non-null through SchemaException.ensure before the instance is built.
		/// </summary>
		public static PromptDataUpdater create(genrap.odl.intf.types.query.RSQueryValueParams valueParams, genrap.reportschema.document.RSEntityParams entityParams, genrap.odl.intf.types.query.RSQueryArgs externalArgs, bool connected, System.String currentRequestOrNull, ParameterKeys fetchOrder, ParameterFetchStates fetchStats)
		{
			SchemaException.ensure(valueParams != null);
			SchemaException.ensure(entityParams != null);
			SchemaException.ensure(externalArgs != null);
			SchemaException.ensure(true);
			SchemaException.ensure(fetchOrder != null);
			SchemaException.ensure(fetchStats != null);
			return new PromptDataUpdater(valueParams, entityParams, externalArgs, connected, currentRequestOrNull, fetchOrder, fetchStats);
		}

		public virtual genrap.odl.intf.types.query.RSQueryValueParams getValueParams()
		{
			return this.valueParams;
		}

		/// <summary>encja zdefiniowana w query</summary>
		public virtual genrap.reportschema.document.RSEntityParams getEntityParams()
		{
			return this.entityParams;
		}

		public virtual genrap.odl.intf.types.query.RSQueryArgs getExternalArgs()
		{
			return this.externalArgs;
		}

		/// <summary>czy serwer został połączony</summary>
		public virtual bool getConnected()
		{
			return this.connected;
		}

		/// <summary>jeżeli wykonywane jest jakieś żądanie do serwera, null lub nazwa</summary>
		public virtual System.String tryGetCurrentRequest()
		{
			return this.currentRequest;
		}

		/// <summary>uporządkowana lista parametrów z query, graf zależności</summary>
		public virtual ParameterKeys getFetchOrder()
		{
			return this.fetchOrder;
		}

		/// <summary>status pobierania wartości parametru</summary>
		public virtual ParameterFetchStates getFetchStats()
		{
			return this.fetchStats;
		}

		/// <summary>
		/// Like every set method here, keeps all other fields, rechecks the non-null rule for the
		/// replaced field and returns a fresh instance whose hash cache starts at 0.
		/// </summary>
		public virtual PromptDataUpdater setValueParams(genrap.odl.intf.types.query.RSQueryValueParams valueParams)
		{
			SchemaException.ensure(valueParams != null);
			return new PromptDataUpdater(valueParams, this.entityParams, this.externalArgs, this.connected, this.currentRequest, this.fetchOrder, this.fetchStats);
		}

		public virtual PromptDataUpdater setEntityParams(genrap.reportschema.document.RSEntityParams entityParams)
		{
			SchemaException.ensure(entityParams != null);
			return new PromptDataUpdater(this.valueParams, entityParams, this.externalArgs, this.connected, this.currentRequest, this.fetchOrder, this.fetchStats);
		}

		public virtual PromptDataUpdater setExternalArgs(genrap.odl.intf.types.query.RSQueryArgs externalArgs)
		{
			SchemaException.ensure(externalArgs != null);
			return new PromptDataUpdater(this.valueParams, this.entityParams, externalArgs, this.connected, this.currentRequest, this.fetchOrder, this.fetchStats);
		}

		public virtual PromptDataUpdater setConnected(bool connected)
		{
			SchemaException.ensure(true);
			return new PromptDataUpdater(this.valueParams, this.entityParams, this.externalArgs, connected, this.currentRequest, this.fetchOrder, this.fetchStats);
		}

		/// <summary>
		/// No check, matching create: passing null clears the current request.
		/// </summary>
		public virtual PromptDataUpdater setCurrentRequest(System.String currentRequestOrNull)
		{
			return new PromptDataUpdater(this.valueParams, this.entityParams, this.externalArgs, this.connected, currentRequestOrNull, this.fetchOrder, this.fetchStats);
		}

		public virtual PromptDataUpdater setFetchOrder(ParameterKeys fetchOrder)
		{
			SchemaException.ensure(fetchOrder != null);
			return new PromptDataUpdater(this.valueParams, this.entityParams, this.externalArgs, this.connected, this.currentRequest, fetchOrder, this.fetchStats);
		}

		public virtual PromptDataUpdater setFetchStats(ParameterFetchStates fetchStats)
		{
			SchemaException.ensure(fetchStats != null);
			return new PromptDataUpdater(this.valueParams, this.entityParams, this.externalArgs, this.connected, this.currentRequest, this.fetchOrder, fetchStats);
		}

		/// <summary>
		/// The is test turns a null or differently typed argument into false before the typed eq
		/// runs.
		/// </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PromptDataUpdater && eq((PromptDataUpdater) obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true without comparing fields; otherwise
		/// all seven field comparisons must agree, and &amp;&amp; stops at the first mismatch in
		/// the order shown.
		/// </summary>
		public virtual System.Boolean eq(PromptDataUpdater obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			return eqValueParams(this, obj) && eqEntityParams(this, obj) && eqExternalArgs(this, obj) && eqConnected(this, obj) && eqCurrentRequest(this, obj) && eqFetchOrder(this, obj) && eqFetchStats(this, obj);
		}

		/// <summary>
		/// Null-tolerant comparison shared in shape by every reference field: both null counts as
		/// equal, exactly one null as unequal, and otherwise the field type's own eq decides.
		/// </summary>
		private static System.Boolean eqValueParams(PromptDataUpdater o1, PromptDataUpdater o2)
		{
			genrap.odl.intf.types.query.RSQueryValueParams tmp1 = o1.getValueParams();
			genrap.odl.intf.types.query.RSQueryValueParams tmp2 = o2.getValueParams();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.eq(tmp2);
		}

		private static System.Boolean eqEntityParams(PromptDataUpdater o1, PromptDataUpdater o2)
		{
			genrap.reportschema.document.RSEntityParams tmp1 = o1.getEntityParams();
			genrap.reportschema.document.RSEntityParams tmp2 = o2.getEntityParams();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.eq(tmp2);
		}

		private static System.Boolean eqExternalArgs(PromptDataUpdater o1, PromptDataUpdater o2)
		{
			genrap.odl.intf.types.query.RSQueryArgs tmp1 = o1.getExternalArgs();
			genrap.odl.intf.types.query.RSQueryArgs tmp2 = o2.getExternalArgs();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.eq(tmp2);
		}

		/// <summary>
		/// Compares the two flags by value.
		/// </summary>
		private static System.Boolean eqConnected(PromptDataUpdater o1, PromptDataUpdater o2)
		{
			System.Boolean tmp1 = o1.getConnected();
			System.Boolean tmp2 = o2.getConnected();
			return tmp1 == tmp2;
		}

		/// <summary>
		/// Compares strings by content through Equals, not by reference.
		/// </summary>
		private static System.Boolean eqCurrentRequest(PromptDataUpdater o1, PromptDataUpdater o2)
		{
			System.String tmp1 = o1.tryGetCurrentRequest();
			System.String tmp2 = o2.tryGetCurrentRequest();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.Equals(tmp2);
		}

		private static System.Boolean eqFetchOrder(PromptDataUpdater o1, PromptDataUpdater o2)
		{
			ParameterKeys tmp1 = o1.getFetchOrder();
			ParameterKeys tmp2 = o2.getFetchOrder();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.eq(tmp2);
		}

		private static System.Boolean eqFetchStats(PromptDataUpdater o1, PromptDataUpdater o2)
		{
			ParameterFetchStates tmp1 = o1.getFetchStats();
			ParameterFetchStates tmp2 = o2.getFetchStats();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.eq(tmp2);
		}

		/// <summary>
		/// Builds text of the form {valueParams=..., entityParams=..., externalArgs=...,
		/// connected=..., currentRequest=..., fetchOrder=..., fetchStats=...} from the getters in
		/// that order.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("valueParams=");
			buf.append(getValueParams());
			buf.append(", ");
			buf.append("entityParams=");
			buf.append(getEntityParams());
			buf.append(", ");
			buf.append("externalArgs=");
			buf.append(getExternalArgs());
			buf.append(", ");
			buf.append("connected=");
			buf.append(getConnected());
			buf.append(", ");
			buf.append("currentRequest=");
			buf.append(tryGetCurrentRequest());
			buf.append(", ");
			buf.append("fetchOrder=");
			buf.append(getFetchOrder());
			buf.append(", ");
			buf.append("fetchStats=");
			buf.append(getFetchStats());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Computed once and cached: starting from TYPE_HASH, each field's hash plus a fixed
		/// per-field constant is XORed in. A result of 0 is replaced by TYPE_HASH because 0 in the
		/// cache means not computed and would force a recomputation on every call.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				// No null check here; create and setValueParams require this field to be non-null,
				// and the same holds for the other required fields below.
				h ^= this.valueParams.GetHashCode() + -2031687929;
				h ^= this.entityParams.GetHashCode() + -2096881511;
				h ^= this.externalArgs.GetHashCode() + 180476056;
				// A boolean contributes one of two distinct constants rather than 0 or 1.
				h ^= this.connected?184510393:-184510394;
				// Null and non-null requests share the same offset constant; for a non-null
				// request the string's StringImpl hash is added to it.
				h ^= (this.currentRequest == null)?2124635174:StringImpl.hashCode(this.currentRequest) + 2124635174;
				h ^= this.fetchOrder.GetHashCode() + -1803299324;
				h ^= this.fetchStats.GetHashCode() + -1799548075;
				// Example: if the XORs happened to yield 0, the cache receives TYPE_HASH, so the
				// next call sees a non-zero value and skips recomputation.
				this.hash = h == 0 ?TYPE_HASH:h;
			}
			
			return this.hash;
		}

		/// <summary>
		/// Returns a shallow copy from the base MemberwiseClone after calling
		/// ObjectImpl.clone(this); the copy shares every field reference and carries the cached
		/// hash as it stands.
		/// </summary>
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Seed for GetHashCode and the value substituted when the computed hash comes out as 0.
		/// </summary>
		private const System.Int32 TYPE_HASH = -1667957349;
		#endregion Methods
	}



	/// <summary>błąd walidacji</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptErrorMsg : schema.runtime.datatypes.ImmObject
	{
		#region Fields
		/// <summary>
		/// Required text shown with the problem; compared by content in eq.
		/// </summary>
		private readonly System.String label;
		private readonly PromptingValidationProblem problem;
		/// <summary>
		/// Cached hash code, 0 meaning not yet computed.
		/// </summary>
		private int hash;
		#endregion Fields

		#region Constructors
		private PromptErrorMsg(System.String label, PromptingValidationProblem problem):base()
		{
			this.hash = 0;
			this.label = label;
			this.problem = problem;
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Both label and problem are required to be non-null; this type has no optional field.
		/// </summary>
		public static PromptErrorMsg create(System.String label, PromptingValidationProblem problem)
		{
			SchemaException.ensure(label != null);
			SchemaException.ensure(problem != null);
			return new PromptErrorMsg(label, problem);
		}

		public virtual System.String getLabel()
		{
			return this.label;
		}

		public virtual PromptingValidationProblem getProblem()
		{
			return this.problem;
		}

		public virtual PromptErrorMsg setLabel(System.String label)
		{
			SchemaException.ensure(label != null);
			return new PromptErrorMsg(label, this.problem);
		}

		public virtual PromptErrorMsg setProblem(PromptingValidationProblem problem)
		{
			SchemaException.ensure(problem != null);
			return new PromptErrorMsg(this.label, problem);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PromptErrorMsg && eq((PromptErrorMsg) obj);
		}

		/// <summary>
		/// Same reference short-circuits to true; otherwise label and then problem must both match.
		/// </summary>
		public virtual System.Boolean eq(PromptErrorMsg obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			return eqLabel(this, obj) && eqProblem(this, obj);
		}

		private static System.Boolean eqLabel(PromptErrorMsg o1, PromptErrorMsg o2)
		{
			System.String tmp1 = o1.getLabel();
			System.String tmp2 = o2.getLabel();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.Equals(tmp2);
		}

		private static System.Boolean eqProblem(PromptErrorMsg o1, PromptErrorMsg o2)
		{
			PromptingValidationProblem tmp1 = o1.getProblem();
			PromptingValidationProblem tmp2 = o2.getProblem();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.eq(tmp2);
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("label=");
			buf.append(getLabel());
			buf.append(", ");
			buf.append("problem=");
			buf.append(getProblem());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// The label is hashed with StringImpl.hashCode and the problem with its own GetHashCode,
		/// each offset by a constant and XORed into TYPE_HASH; a zero result falls back to
		/// TYPE_HASH.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				h ^= StringImpl.hashCode(this.label) + -1602565212;
				h ^= this.problem.GetHashCode() + 1581753167;
				this.hash = h == 0 ?TYPE_HASH:h;
			}
			
			return this.hash;
		}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Seed for this type's hash and fallback when the computed value is 0.
		/// </summary>
		private const System.Int32 TYPE_HASH = -314333699;
		#endregion Methods
	}



	/// <summary>wynik poszczególnych parametrów</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptingDataFetch : schema.runtime.datatypes.ImmObject
	{
		#region Fields
		/// <summary>
		/// Also serves as the key under which PromptingDataFetchResults stores this entry.
		/// </summary>
		private readonly System.String parameterName;
		private readonly PromptingDataFetchResult value;
		private int hash;
		#endregion Fields

		#region Constructors
		private PromptingDataFetch(System.String parameterName, PromptingDataFetchResult value):base()
		{
			this.hash = 0;
			this.parameterName = parameterName;
			this.value = value;
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Both the parameter name and the result are required to be non-null.
		/// </summary>
		public static PromptingDataFetch create(System.String parameterName, PromptingDataFetchResult value)
		{
			SchemaException.ensure(parameterName != null);
			SchemaException.ensure(value != null);
			return new PromptingDataFetch(parameterName, value);
		}

		public virtual System.String getParameterName()
		{
			return this.parameterName;
		}

		public virtual PromptingDataFetchResult getValue()
		{
			return this.value;
		}

		/// <summary>
		/// The returned entry carries the new name; an entry already stored in a
		/// PromptingDataFetchResults stays keyed under its old name until it is put again.
		/// </summary>
		public virtual PromptingDataFetch setParameterName(System.String parameterName)
		{
			SchemaException.ensure(parameterName != null);
			return new PromptingDataFetch(parameterName, this.value);
		}

		public virtual PromptingDataFetch setValue(PromptingDataFetchResult value)
		{
			SchemaException.ensure(value != null);
			return new PromptingDataFetch(this.parameterName, value);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PromptingDataFetch && eq((PromptingDataFetch) obj);
		}

		public virtual System.Boolean eq(PromptingDataFetch obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			// Name is compared first by string content, then the result through its eq.
			return eqParameterName(this, obj) && eqValue(this, obj);
		}

		private static System.Boolean eqParameterName(PromptingDataFetch o1, PromptingDataFetch o2)
		{
			System.String tmp1 = o1.getParameterName();
			System.String tmp2 = o2.getParameterName();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.Equals(tmp2);
		}

		private static System.Boolean eqValue(PromptingDataFetch o1, PromptingDataFetch o2)
		{
			PromptingDataFetchResult tmp1 = o1.getValue();
			PromptingDataFetchResult tmp2 = o2.getValue();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.eq(tmp2);
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("parameterName=");
			buf.append(getParameterName());
			buf.append(", ");
			buf.append("value=");
			buf.append(getValue());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// Same scheme as the other record types: name and value hashes, each offset by a constant,
		/// XORed into TYPE_HASH and cached.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				h ^= StringImpl.hashCode(this.parameterName) + 951796356;
				h ^= this.value.GetHashCode() + -1593319903;
				this.hash = h == 0 ?TYPE_HASH:h;
			}
			
			return this.hash;
		}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const System.Int32 TYPE_HASH = 442418930;
		#endregion Methods
	}



	/// <summary>wynik pobierania wartości parametru zapytania</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptingDataFetchResult : schema.runtime.datatypes.ImmObject
	{
		#region Fields
		/// <summary>
		/// java.lang.Boolean rather than bool, so each flag has three states: null, true or false.
		/// </summary>
		private readonly java.lang.Boolean display;
		private readonly java.lang.Boolean @readonly;
		private readonly PromptingTypeDataFetchResult parameterType;
		private int hash;
		#endregion Fields

		#region Constructors
		private PromptingDataFetchResult(java.lang.Boolean display, java.lang.Boolean @readonly, PromptingTypeDataFetchResult parameterType):base()
		{
			this.hash = 0;
			this.display = display;
			this.@readonly = @readonly;
			this.parameterType = parameterType;
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Unlike the other factories, accepts null for every argument and does no checks.
		/// </summary>
		public static PromptingDataFetchResult create(java.lang.Boolean displayOrNull, java.lang.Boolean readonlyOrNull, PromptingTypeDataFetchResult parameterTypeOrNull)
		{
			return new PromptingDataFetchResult(displayOrNull, readonlyOrNull, parameterTypeOrNull);
		}

		public virtual java.lang.Boolean tryGetDisplay()
		{
			return this.display;
		}

		public virtual java.lang.Boolean tryGetReadonly()
		{
			return this.@readonly;
		}

		public virtual PromptingTypeDataFetchResult tryGetParameterType()
		{
			return this.parameterType;
		}

		/// <summary>
		/// The set methods here also accept null, so any part can be cleared on the returned copy.
		/// </summary>
		public virtual PromptingDataFetchResult setDisplay(java.lang.Boolean displayOrNull)
		{
			return new PromptingDataFetchResult(displayOrNull, this.@readonly, this.parameterType);
		}

		public virtual PromptingDataFetchResult setReadonly(java.lang.Boolean readonlyOrNull)
		{
			return new PromptingDataFetchResult(this.display, readonlyOrNull, this.parameterType);
		}

		public virtual PromptingDataFetchResult setParameterType(PromptingTypeDataFetchResult parameterTypeOrNull)
		{
			return new PromptingDataFetchResult(this.display, this.@readonly, parameterTypeOrNull);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PromptingDataFetchResult && eq((PromptingDataFetchResult) obj);
		}

		public virtual System.Boolean eq(PromptingDataFetchResult obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;
			
			return eqDisplay(this, obj) && eqReadonly(this, obj) && eqParameterType(this, obj);
		}

		/// <summary>
		/// Two nulls are equal; null against a value, including false, is unequal; otherwise the
		/// Boolean values are compared with Equals.
		/// </summary>
		private static System.Boolean eqDisplay(PromptingDataFetchResult o1, PromptingDataFetchResult o2)
		{
			java.lang.Boolean tmp1 = o1.tryGetDisplay();
			java.lang.Boolean tmp2 = o2.tryGetDisplay();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.Equals(tmp2);
		}

		private static System.Boolean eqReadonly(PromptingDataFetchResult o1, PromptingDataFetchResult o2)
		{
			java.lang.Boolean tmp1 = o1.tryGetReadonly();
			java.lang.Boolean tmp2 = o2.tryGetReadonly();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.Equals(tmp2);
		}

		private static System.Boolean eqParameterType(PromptingDataFetchResult o1, PromptingDataFetchResult o2)
		{
			PromptingTypeDataFetchResult tmp1 = o1.tryGetParameterType();
			PromptingTypeDataFetchResult tmp2 = o2.tryGetParameterType();
			return tmp1 == null?tmp2 == null:tmp2 != null && tmp1.eq(tmp2);
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("display=");
			buf.append(tryGetDisplay());
			buf.append(", ");
			buf.append("readonly=");
			buf.append(tryGetReadonly());
			buf.append(", ");
			buf.append("parameterType=");
			buf.append(tryGetParameterType());
			buf.append("}");
			return buf.ToString();
		}

		/// <summary>
		/// A null field contributes only its constant, a non-null one adds its own hash to that
		/// constant, so a missing flag and a present one usually hash differently.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 h = TYPE_HASH;
				h ^= (this.display == null)?-731907726:this.display.GetHashCode() + -731907726;
				h ^= (this.@readonly == null)?1928852370:this.@readonly.GetHashCode() + 1928852370;
				h ^= (this.parameterType == null)?951998259:this.parameterType.GetHashCode() + 951998259;
				this.hash = h == 0 ?TYPE_HASH:h;
			}
			
			return this.hash;
		}

		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const System.Int32 TYPE_HASH = 17366447;
		#endregion Methods
	}



	/// <summary>wyniki pobierania wartości parametrów zapytania</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PromptingDataFetchResults : schema.runtime.datatypes.ImmObject
	{
		#region Fields
		private int hash;
		/// <summary>
		/// Holds the entries keyed by parameter name; every read, update and comparison goes
		/// through this record.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Shared empty instance over ObjectRecord.ZERO, built through the parameterless
		/// constructor and returned by create().
		/// </summary>
		public static readonly PromptingDataFetchResults EMPTY = new PromptingDataFetchResults();
		#endregion Fields

		#region Constructors
		private PromptingDataFetchResults(schema.runtime.@internal.datatypes.ObjectRecord map):base()
		{
			this.hash = 0;
			this.map = map;
		}

		private PromptingDataFetchResults():this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		#endregion Constructors

		#region Methods
		/// <summary>Pusta lista</summary>
		[JavaFlags(0x19)]
		public static PromptingDataFetchResults create()
		{
			return EMPTY;
		}

		/// <summary>
		/// Sizes must match, then each entry of this collection must be found in obj under its
		/// parameter name and be eq to it. With equal sizes and unique keys this means both hold
		/// the same keys, so order does not matter: {a, b} equals {b, a}.
		/// </summary>
		public virtual System.Boolean eq(PromptingDataFetchResults obj)
		{
			if (this == obj)
				return true;
			
			if (obj == null || this.map.size() != obj.map.size())
				return false;
			
			for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); )
			{
				System.Object os = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
				
				PromptingDataFetch o1 = castElem(os);
				
				// Looks the entry up by its own parameter name, which is the key put stored it
				// under; eq treats a null result as a missing key.
				PromptingDataFetch o2 = obj.tryGet(getKey(o1));
				
				if (o2 == null)
					return false;
				
				if (!eqElem(o1, o2))
					return false;
			}
			
			return true;
		}

		private static System.Boolean eqElem(PromptingDataFetch o1, PromptingDataFetch o2)
		{
			return o1 == null?o2 == null:o2 != null && o1.eq(o2);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is PromptingDataFetchResults && eq((PromptingDataFetchResults) obj);
		}

		/// <summary>
		/// Checks the record for the key directly, without fetching the entry.
		/// </summary>
		public virtual System.Boolean hasKey(System.String key)
		{
			return this.map.hasField(key);
		}

		private static PromptingDataFetch castElem(System.Object obj)
		{
			return (PromptingDataFetch) obj;
		}

		public virtual PromptingDataFetch tryGet(System.String key)
		{
			return (PromptingDataFetch)this.map.get(key);
		}

		/// <summary>
		/// Copies the entries into a new array sized by map.size() and filled in the record's
		/// iteration order.
		/// </summary>
		public virtual PromptingDataFetch[] getAll()
		{
			PromptingDataFetch[] result = new PromptingDataFetch[this.map.size()];
			System.Int32 i = 0;
			
			for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); )
			{
				System.Object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
				
				result[i++] = castElem(obj);
			}
			
			return result;
		}

		public virtual System.Int32 size()
		{
			return this.map.size();
		}

		/// <summary>
		/// The entry's parameter name becomes its key, and the check rejects a null entry or one
		/// without a name; returns a new collection wrapping whatever map.put returns.
		/// </summary>
		public virtual PromptingDataFetchResults put(PromptingDataFetch elem)
		{
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new PromptingDataFetchResults(this.map.put(getKey(elem), elem));
		}

		private System.String getKey(PromptingDataFetch elem)
		{
			return elem.getParameterName();
		}

		/// <summary>
		/// The key is required to be non-null; returns a new collection built from map.removeKey.
		/// </summary>
		public virtual PromptingDataFetchResults remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new PromptingDataFetchResults(this.map.removeKey(key));
		}

		/// <summary>
		/// The separator goes after every element but the last: with two entries i runs 0 and 1 and
		/// ', ' is appended only when i is 0, giving [e0, e1]; an empty collection gives [].
		/// </summary>
		public override System.String ToString()
		{
			System.Object[] objs = getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			
			for (System.Int32 i = 0; i < objs.Length; i++)
			{
				buf.append(objs[i]);
				
				if (i < size() - 1)
					buf.append(", ");
			}
			
			buf.append("]");
			return buf.ToString();
		}

		/// <summary>
		/// XOR over all entry hashes, so the result does not depend on iteration order. h starts
		/// from the cached field, which is 0 inside this branch; an empty collection yields 0,
		/// which is replaced by TYPE_HASH. Unlike the record types, TYPE_HASH is only this
		/// fallback, not a seed.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (this.hash == 0)
			{
				System.Int32 h = this.hash;
				for (java.util.Iterator iter = this.map.iterator(); iter.hasNext(); )
				{
					System.Object next = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
					
					// String values are hashed with StringImpl.hashCode and every other value with
					// ObjectImpl.hashCode.
					h ^= next is System.String?StringImpl.hashCode((System.String)next):ObjectImpl.hashCode(next);
				}
				
				this.hash = h == 0 ?TYPE_HASH:h;
			}
			
			return this.hash;
		}

		/// <summary>
		/// Shallow copy after ObjectImpl.clone(this); the copy shares the same map reference and
		/// cached hash.
		/// </summary>
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Used only as the substitute when the XOR of entry hashes is 0, for instance when the
		/// collection is empty.
		/// </summary>
		private const System.Int32 TYPE_HASH = 538359972;
		#endregion Methods
	}
}
