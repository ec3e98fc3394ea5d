/*
 * Defines two immutable schema data types with value equality and cached hashes. AttrOrExpr is a
 * tagged value that holds either an attribute string or an ExprWithName. BaseNumberFormat is a
 * four-field record whose setters return modified copies. Each type has a Constr builder that a
 * schema reader fills through an untyped adapter, calling it field by field or by variant name and
 * finishing with done and then dispose. Each type also has a traverser that exposes the same
 * fields or variant names to schema walkers, so a written value can be read back through its
 * builder.
 */
using System;

namespace genrap.fileformatold.types.ufn {
	
	//-------------------------
	// class AttrOrExpr
	//-------------------------
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrOrExpr : schema.runtime.datatypes.ImmObject {
		
		public static readonly /* final */ schema.runtime.types.Schema SCHEMA ;
		
		public /* const */ const String TYPE_NAME = "AttrOrExpr";
		private /* const */ const int TYPE_HASH = 1668103145;
		
		
		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet, so GetHashCode never stores
		/// zero.
		/// </summary>
		private  int hash = 0;
		
		/// <summary>
		/// 0 marks attr, whose value is a String, and 1 marks expr, whose value is an ExprWithName.
		/// The is and as methods test and cast by this tag alone.
		/// </summary>
		private readonly int variant;
		private readonly Object value;
		
		
		public virtual bool isAttr()
		{
		return (variant == 0);
		}
		
		/// <summary>
		/// Fails with a schema error unless this is an attr value, so callers check isAttr first.
		/// </summary>
		public virtual String asAttr()
		{
		schema.runtime.err.SchemaException.ensure(isAttr());
		return ((String)value);
		}
		
		public virtual bool isExpr()
		{
		return (variant == 1);
		}
		
		public virtual ExprWithName asExpr()
		{
		schema.runtime.err.SchemaException.ensure(isExpr());
		return ((ExprWithName)value);
		}
		
		/// <summary>
		/// The ensure runs after the fields are assigned, but a null value still throws before the
		/// caller gets an instance. Every AttrOrExpr that exists therefore holds a non-null
		/// payload.
		/// </summary>
		private AttrOrExpr(int variant, Object value)
		{
		this.variant = variant;
		this.value = value;
		schema.runtime.err.SchemaException.ensure(value != null);
		}
		
		public static AttrOrExpr createAttr(String value)
		{
		return new AttrOrExpr(0, value);
		}
		
		public static AttrOrExpr createExpr(ExprWithName value)
		{
		return new AttrOrExpr(1, value);
		}
		
		/// <summary>
		/// Builds the ExprWithName from its two parts and wraps it as the expr variant in one call.
		/// </summary>
		public static AttrOrExpr mkExpr(genrap.fileformatold.types.query.ValueExpr expr, String name)
		{
		return createExpr(ExprWithName.create(expr, name));
		}
		
		/// <summary>
		/// Only checks that the tag is a known variant. A tag other than 0 or 1 raises the error
		/// built by Err.errM from this value.
		/// </summary>
		public virtual void match()
		{
			if (isAttr()) {
				
			} else if (isExpr()) {
				
			} else {
				
				throw ocean.common.Err.errM((Object)(this));
			}
		
		}
		
		/// <summary>
		/// Like match, but also runs the matching accessor, so a payload of the wrong runtime type
		/// fails on its cast.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isAttr()) {
				asAttr();
				
			} else if (isExpr()) {
				asExpr();
				
			} else {
				
				throw ocean.common.Err.errM((Object)(this));
			}
		
		}
		
		
		/// <summary>
		/// An attr holding "a" prints as attr(a). An expr prints as expr(...), with the
		/// ExprWithName's own ToString inside the parentheses.
		/// </summary>
		public override String ToString()
		{
			if (isAttr()) {
				return new java.lang.StringBuffer().append("attr(").append(asAttr()).append(")").ToString();
			}
			else if (isExpr()) {
				return new java.lang.StringBuffer().append("expr(").append((Object)asExpr()).append(")").ToString();
			}
			else {
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>
		/// Two values are equal when their tags match and their payloads are equal by the payload's
		/// Equals. For attr this is ordinal string equality. A reference match returns true early
		/// without comparing payloads.
		/// </summary>
		public virtual bool eq(AttrOrExpr obj)
		{
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if ((variant == obj.variant) && ((value == null) ? (obj.value == null) : (((obj.value != null) && value.Equals(obj.value)) ? true : false))) {
				return true;
			}
			return false;
		}
		
		public override bool Equals(Object obj)
		{
		return (obj is AttrOrExpr) && eq(((AttrOrExpr)obj));
		}
		
		/// <summary>
		/// The base is variant*(variant-79)+1601, giving 1601 for attr and 1523 for expr. It is
		/// then XORed with the payload's hash, using StringImpl.hashCode for strings and
		/// ObjectImpl.hashCode otherwise.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0) {
				hash = (variant * (variant - 79) + 1601);
				if (value != null) {
					hash ^= ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
				}
				else {
					hash ^= TYPE_HASH;
				}
				// A computed zero would look like "not cached" and be recomputed on every call, so
				// it is replaced by TYPE_HASH.
				hash = ((hash != 0) ? hash : TYPE_HASH);
			}
			return hash;
		}
		
		
		/// <summary>
		/// Wraps this value so schema walkers see a variant name plus its payload, through
		/// VariantTraverserImpl.
		/// </summary>
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
		return new schema.runtime.accessors.traversers.SchemaTraverser(new VariantTraverserImpl(this));
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  Constr constructor()
		{
		return new Constr();
		}
		
		
		[System.Diagnostics.DebuggerStepThrough()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			object result;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			result = base.MemberwiseClone();
			return result;
		}
		
		
		/// <summary>
		/// Step-by-step builder for AttrOrExpr. Pick exactly one variant through the adapter from
		/// asUntyped, fill the nested constructor it returns, call done once, and then dispose
		/// returns the result.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr {
			
			private schema.runtime.accessors.constructors.SimpleConstr attrConstr = null;
			private ExprWithName.Constr exprConstr = null;
			/// <summary>
			/// -1 means no variant has been picked yet. The adapter's ensures reject picking a
			/// second variant.
			/// </summary>
			private int chosen = ((-1));
			private AttrOrExpr resultOrNull = null;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
			
			}
			
			
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
			return new schema.runtime.accessors.constructors.UntypedConstr(new VariantConstrImpl(this));
			}
			
			/// <summary>
			/// Fails unless done has already run and stored a result. It can be called repeatedly
			/// and returns the same instance each time.
			/// </summary>
			public virtual AttrOrExpr dispose()
			{
			schema.runtime.err.SchemaException.ensure(resultOrNull != null);
			return resultOrNull;
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				object result;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				result = base.MemberwiseClone();
				return result;
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/VariantConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute()]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class VariantConstrImpl : schema.runtime.accessors.constructors.VariantConstr {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private /*final*/ AttrOrExpr.Constr owner;
				
				/// <summary>
				/// Both variants carry a payload, so both are chosen here. "attr" returns a simple
				/// constructor that must receive a string, and "expr" returns a nested ExprWithName
				/// builder. Any other name is a schema error.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(String variantName)
				{
				schema.runtime.err.SchemaException.ensure(owner.chosen == (-1));
				if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"attr")) {
					owner.chosen = 0;
					owner.attrConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
					return new schema.runtime.accessors.constructors.UntypedConstr(owner.attrConstr);
				}
				if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object)"expr")) {
					owner.chosen = 1;
					owner.exprConstr = genrap.fileformatold.types.ufn.ExprWithName.constructor();
					return owner.exprConstr.asUntyped();
				}
				throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// Every AttrOrExpr variant carries a payload, so no name is accepted here. After
				/// the check that nothing was chosen yet, the call always fails.
				/// </summary>
				public virtual void untypedVariantConstr(String variantName)
				{
				schema.runtime.err.SchemaException.ensure(owner.chosen == (-1));
				throw schema.runtime.err.SchemaException.err();
				}
				
				/// <summary>
				/// May run only once per builder. It reads the chosen nested constructor back
				/// through its dispose, so the nested value must be complete by now. An unpicked
				/// variant (-1) falls to the default case and fails.
				/// </summary>
				public virtual void done()
				{
				schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
				switch (owner.chosen) {
					case 0:
						owner.resultOrNull = AttrOrExpr.createAttr(owner.attrConstr.dispose().asString());
						break;
					
					case 1:
						owner.resultOrNull = AttrOrExpr.createExpr(owner.exprConstr.dispose());
						break;
					
					default:
						throw schema.runtime.err.SchemaException.err();
				}
				}
				
				
				public VariantConstrImpl(AttrOrExpr.Constr outer)
				{
				 owner = outer;
				if (outer == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
				}
				
				}
				
				[System.Diagnostics.DebuggerStepThrough()]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual Object MemberwiseClone()
				{
					object result;
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					result = base.MemberwiseClone();
					return result;
				}
				
				[System.Diagnostics.DebuggerStepThrough()]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override String ToString()
				{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				
			}	// end class VariantConstrImpl
			
		}	// end class Constr
		
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/VariantTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class VariantTraverserImpl : schema.runtime.accessors.traversers.VariantTraverser {
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private /*final*/ AttrOrExpr owner;
			
			/// <summary>
			/// Attr is wrapped as a simple string value. Expr hands over the ExprWithName's own
			/// traverser, so walkers descend into its fields.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetValue()
			{
			if (owner.isAttr()) {
				String attr = owner.asAttr();
				return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(attr));
			}
			if (owner.isExpr()) {
				ExprWithName expr = owner.asExpr();
				return expr.traverser();
			}
			throw schema.runtime.err.SchemaException.err();
			}
			
			/// <summary>
			/// These names must match the ones accepted by typedVariantConstr, or written values
			/// cannot be read back.
			/// </summary>
			public virtual String getVariantName()
			{
			if (owner.isAttr()) {
				return "attr";
			}
			if (owner.isExpr()) {
				return "expr";
			}
			throw schema.runtime.err.SchemaException.err();
			}
			
			
			public VariantTraverserImpl(AttrOrExpr outer)
			{
			 owner = outer;
			if (outer == null) {
				com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
			}
			
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				object result;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				result = base.MemberwiseClone();
				return result;
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
		}	// end class VariantTraverserImpl
		
	}	// end class AttrOrExpr
	
	
	//-------------------------
	// class BaseNumberFormat
	//-------------------------
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BaseNumberFormat : schema.runtime.datatypes.ImmObject {
		
		public static readonly /* final */ schema.runtime.types.Schema SCHEMA ;
		
		public /* const */ const String TYPE_NAME = "BaseNumberFormat";
		private /* const */ const int TYPE_HASH = -162442703;
		
		private  int hash = 0;
		
		private readonly String digtSep;
		private readonly int digtsAfterSep;
		private readonly GroupFormat grouping;
		private readonly NumberFormat numberFormat;
		
		/// <summary>
		/// Value used when the numberFormat field is skipped during building, and the value
		/// isDefault compares against. It is created once and shared by all instances.
		/// </summary>
		private static readonly NumberFormat DEFAULT_NUMBERFORMAT_VALUE = NumberFormat.createEuropean();
		
		
		public virtual String getDigtSep()
		{
		return digtSep;
		}
		
		public virtual int getDigtsAfterSep()
		{
		return digtsAfterSep;
		}
		
		public virtual GroupFormat getGrouping()
		{
		return grouping;
		}
		
		public virtual NumberFormat getNumberFormat()
		{
		return numberFormat;
		}
		
		/// <summary>
		/// Performs no checks of its own. create and the setters validate their arguments before
		/// calling it, so GetHashCode can call grouping and numberFormat without null checks.
		/// </summary>
		private BaseNumberFormat(String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat)
		{
		this.digtSep = digtSep;
		this.digtsAfterSep = digtsAfterSep;
		this.grouping = grouping;
		this.numberFormat = numberFormat;
		}
		
		/// <summary>
		/// Rejects null digtSep, grouping and numberFormat with a schema error. The builder's
		/// dispose also ends here, so built values get the same checks.
		/// </summary>
		public static BaseNumberFormat create(String digtSep, int digtsAfterSep, GroupFormat grouping, NumberFormat numberFormat)
		{
		schema.runtime.err.SchemaException.ensure(digtSep != null);
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure(grouping != null);
		schema.runtime.err.SchemaException.ensure(numberFormat != null);
		return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}
		
		/// <summary>
		/// Returns a new instance with only digtSep replaced and leaves this one unchanged. The
		/// copy starts with an empty hash cache. The other setters follow the same pattern.
		/// </summary>
		public virtual BaseNumberFormat setDigtSep(String digtSep)
		{
		schema.runtime.err.SchemaException.ensure(digtSep != null);
		return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}
		
		public virtual BaseNumberFormat setDigtsAfterSep(int digtsAfterSep)
		{
		schema.runtime.err.SchemaException.ensure(true);
		return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}
		
		public virtual BaseNumberFormat setGrouping(GroupFormat grouping)
		{
		schema.runtime.err.SchemaException.ensure(grouping != null);
		return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}
		
		public virtual BaseNumberFormat setNumberFormat(NumberFormat numberFormat)
		{
		schema.runtime.err.SchemaException.ensure(numberFormat != null);
		return new BaseNumberFormat(digtSep, digtsAfterSep, grouping, numberFormat);
		}
		
		public override bool Equals(Object obj)
		{
		return (obj is BaseNumberFormat) && eq(((BaseNumberFormat)obj));
		}
		
		/// <summary>
		/// Compares all four fields in declaration order and stops at the first mismatch. grouping
		/// and numberFormat are compared with their own eq, not by reference.
		/// </summary>
		public virtual bool eq(BaseNumberFormat obj)
		{
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (eqDigtSep(this, obj) && eqDigtsAfterSep(this, obj) && eqGrouping(this, obj) && eqNumberFormat(this, obj)) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Null on both sides counts as equal, and null against non-null as unequal. Otherwise the
		/// strings are compared by content through StringImpl.equals.
		/// </summary>
		private static bool eqDigtSep(BaseNumberFormat o1, BaseNumberFormat o2)
		{
			String objA = o1.digtSep;
			String objB = o2.digtSep;
			if (objA == null) {
				if (objB == null) {
				return true;
			}
			}
			else {
				if (objB != null && com.ms.vjsharp.lang.StringImpl.equals(objA, (object)objB))
					return true;
			}
			return false;
		}
		
		private static bool eqDigtsAfterSep(BaseNumberFormat o1, BaseNumberFormat o2)
		{
			int objA = o1.digtsAfterSep;
			int objB = o2.digtsAfterSep;
			if ((objA == objB)) {
				return true;
			}
			return false;
		}
		
		private static bool eqGrouping(BaseNumberFormat o1, BaseNumberFormat o2)
		{
			GroupFormat objA = o1.grouping;
			GroupFormat objB = o2.grouping;
			if (objA == null) {
				if (objB == null) {
				return true;
			}
			}
			else {
				if (objB != null && objA.eq(objB))
					return true;
			}
			return false;
		}
		
		private static bool eqNumberFormat(BaseNumberFormat o1, BaseNumberFormat o2)
		{
			NumberFormat objA = o1.numberFormat;
			NumberFormat objB = o2.numberFormat;
			if (objA == null) {
				if (objB == null) {
				return true;
			}
			}
			else {
				if (objB != null && objA.eq(objB))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// With digtSep "," and digtsAfterSep 2 the output starts {digtSep=,, digtsAfterSep=2, and
		/// then lists grouping and numberFormat through their own ToString.
		/// </summary>
		public override String ToString()
		{
			java.lang.StringBuffer buff = new java.lang.StringBuffer();
			buff.append("{");
			buff.append("digtSep=");
			buff.append(getDigtSep());
			buff.append(", ");
			buff.append("digtsAfterSep=");
			buff.append(getDigtsAfterSep());
			buff.append(", ");
			buff.append("grouping=");
			buff.append((Object)getGrouping());
			buff.append(", ");
			buff.append("numberFormat=");
			buff.append((Object)getNumberFormat());
			buff.append("}");
			return buff.ToString();
		}
		
		/// <summary>
		/// Starts from TYPE_HASH and XORs in each field's hash minus a fixed per-field offset, so
		/// equal hashes in different fields do not simply cancel. As above, a zero result is
		/// replaced by TYPE_HASH so the cache sticks.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0) {
				int _t = TYPE_HASH;
				_t ^= com.ms.vjsharp.lang.StringImpl.hashCode(digtSep) - 742894724;
				_t ^= digtsAfterSep - (-370051891);
				_t ^= grouping.GetHashCode() - 993013165;
				_t ^= numberFormat.GetHashCode() - 2049281552;
				hash = ((_t != 0) ? _t : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static  Constr constructor()
		{
		return new Constr();
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
		return new schema.runtime.accessors.traversers.SchemaTraverser(new StructTraverserImpl(this));
		}
		
		
		[System.Diagnostics.DebuggerStepThrough()]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			object result;
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			result = base.MemberwiseClone();
			return result;
		}
		
		/// <summary>
		/// Field-by-field builder. Fields are visited strictly in order 0 digtSep, 1 digtsAfterSep,
		/// 2 grouping and 3 numberFormat, through the StructConstrImpl from asUntyped. Each field
		/// gets either a nested constructor or a skip, then done and dispose follow.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr {
			
			/// <summary>
			/// Index of the next field to visit, from 0 to 4. next-1 is the field whose nested
			/// constructor may still be open.
			/// </summary>
			private int next = 0;
			
			/// <summary>
			/// Set by done. dispose refuses to build before it.
			/// </summary>
			private bool isDone = false;
			
			private schema.runtime.accessors.constructors.SimpleConstr digtSepConstrOrNull = null;
			
			private schema.runtime.accessors.constructors.SimpleConstr digtsAfterSepConstrOrNull = null;
			
			private GroupFormat.Constr groupingConstrOrNull = null;
			
			private NumberFormat.Constr numberFormatConstrOrNull = null;
			
			private String digtSepVal;
			
			private int digtsAfterSepVal;
			
			private GroupFormat groupingVal;
			
			private NumberFormat numberFormatVal;
			
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
			 digtSepVal = null;
			 groupingVal = null;
			 numberFormatVal = null;
			
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
			return new schema.runtime.accessors.constructors.UntypedConstr(new StructConstrImpl(this));
			}
			
			/// <summary>
			/// Turns the nested constructor of field next-1 into its final value and drops it. It
			/// runs before moving to another field and at done, so each field is read once its
			/// builder is complete. With next at 0 nothing has been opened, so case -1 does
			/// nothing.
			/// </summary>
			private void disposePrevious()
			{
				switch (next - 1) {
					case -1:
						break;
					
					case 0:
						{
						
						schema.runtime.err.SchemaException.ensure(digtSepConstrOrNull != null);
						digtSepVal = digtSepConstrOrNull.dispose().asString();
						digtSepConstrOrNull = null;
						break;
					}
					
					case 1:
						{
							
						schema.runtime.err.SchemaException.ensure(digtsAfterSepConstrOrNull != null);
						digtsAfterSepVal = digtsAfterSepConstrOrNull.dispose().asInt();
						digtsAfterSepConstrOrNull = null;
						break;
					}
					
					case 2:
						{
							
						schema.runtime.err.SchemaException.ensure(groupingConstrOrNull != null);
						groupingVal = groupingConstrOrNull.dispose();
						groupingConstrOrNull = null;
						break;
					}
					
					// Field 3 is the only one that may be skipped, in which case no constructor
					// was opened and skipNextDefField has already stored the default.
					case 3:
						{
							
						if (numberFormatConstrOrNull != null) {
							numberFormatVal = numberFormatConstrOrNull.dispose();
							numberFormatConstrOrNull = null;
						}
						break;
					}
					
					default:
						{
						throw schema.runtime.err.SchemaException.err();}
				}
			
			}
			
			/// <summary>
			/// Fails until done has run. The collected values then pass through create, so a
			/// missing field still fails there.
			/// </summary>
			public virtual BaseNumberFormat dispose()
			{
			schema.runtime.err.SchemaException.ensure(isDone);
			return BaseNumberFormat.create(digtSepVal, digtsAfterSepVal, groupingVal, numberFormatVal);
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				object result;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				result = base.MemberwiseClone();
				return result;
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute()]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			public class StructConstrImpl : schema.runtime.accessors.constructors.StructConstr {
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private /*final*/ BaseNumberFormat.Constr owner;
				
				/// <summary>
				/// Closes the previous field first, then opens a constructor for the current one.
				/// Primitive fields get a SimpleConstr, and the two nested types get their own
				/// builders.
				/// </summary>
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr()
				{
				owner.disposePrevious();
				// The switch sees the old value of next before it is incremented. The first call
				// therefore opens field 0 and leaves next at 1.
				switch (owner.next++) {
					case 0:
						{
						
						owner.digtSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.digtSepConstrOrNull);
					}
					
					
					
					case 1:
						{
						
						owner.digtsAfterSepConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
						return new schema.runtime.accessors.constructors.UntypedConstr(owner.digtsAfterSepConstrOrNull);
					}
					
					
					
					
					case 2:
						{
						
						owner.groupingConstrOrNull = GroupFormat.constructor();
						return owner.groupingConstrOrNull.asUntyped();
					}
					
					
					
					
					case 3:
						{
						
						owner.numberFormatConstrOrNull = NumberFormat.constructor();
						return owner.numberFormatConstrOrNull.asUntyped();
					}
					
					
					
					
					default:
						{
						throw schema.runtime.err.SchemaException.err();}
				}
				}
				
				/// <summary>
				/// BaseNumberFormat has no optional fields, so every call fails, after closing the
				/// previous field and advancing next.
				/// </summary>
				public virtual void skipNextOptField()
				{
				owner.disposePrevious();
				switch (owner.next++) {
					default:
					throw schema.runtime.err.SchemaException.err();
				}
				}
				
				/// <summary>
				/// Only field 3 has a default. Skipping it stores DEFAULT_NUMBERFORMAT_VALUE
				/// directly, and skipping any other field is a schema error.
				/// </summary>
				public virtual void skipNextDefField()
				{
				owner.disposePrevious();
				switch (owner.next++) {
					case 3:
						{
						
						owner.numberFormatVal = genrap.fileformatold.types.ufn.BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE;
						break;
					}
					
					default:
					throw schema.runtime.err.SchemaException.err();
				}
				}
				
				/// <summary>
				/// Requires all four fields visited. For example, three nextFieldConstr calls and
				/// skipNextDefField leave next at 4. disposePrevious then sees field 3 with no open
				/// constructor and keeps the default. A second call to done fails the first ensure.
				/// </summary>
				public virtual void done()
				{
				schema.runtime.err.SchemaException.ensure(!owner.isDone);
				schema.runtime.err.SchemaException.ensure(owner.next == 4);
				owner.disposePrevious();
				owner.isDone = true;
				}
				
				
				public StructConstrImpl(BaseNumberFormat.Constr outer)
				{
				 owner = outer;
				if (outer == null) {
					com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
				}
				
				}
				
				[System.Diagnostics.DebuggerStepThrough()]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				public virtual Object MemberwiseClone()
				{
					object result;
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					result = base.MemberwiseClone();
					return result;
				}
				
				[System.Diagnostics.DebuggerStepThrough()]
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override String ToString()
				{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				
			}	// end class StructConstrImpl
			
		}	// end class Constr
		
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute()]
		public class StructTraverserImpl : schema.runtime.accessors.traversers.StructTraverser {
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private /*final*/ BaseNumberFormat owner;
			
			/// <summary>
			/// Field indexes follow the builder's order. Primitive fields are wrapped as simple
			/// values, and nested fields return their own traversers. An index outside 0 to 3 is a
			/// schema error.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex)
			{
			switch (fieldIndex) {
				case 0:
					{
					
					String digtSep = owner.getDigtSep();
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createString(digtSep));
				}
				
				case 1:
					{
						
					int digtsAfterSep = owner.getDigtsAfterSep();
					return new schema.runtime.accessors.traversers.SchemaTraverser(schema.runtime.accessors.types.SimpleVal.createInt(digtsAfterSep));
				}
				
				case 2:
					{
						
					GroupFormat grouping = owner.getGrouping();
					return grouping.traverser();
				}
				
				case 3:
					{
						
					NumberFormat numberFormat = owner.getNumberFormat();
					return numberFormat.traverser();
				}
				
				default:
					{
					throw schema.runtime.err.SchemaException.err();}
			}
			}
			/// <summary>
			/// Only field 3 has a default. It reports true when numberFormat equals
			/// DEFAULT_NUMBERFORMAT_VALUE by eq, so a writer can leave the field out. Every other
			/// index returns false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
			switch (fieldIndex) {
				case 3:
					{
						
					NumberFormat objA = genrap.fileformatold.types.ufn.BaseNumberFormat.DEFAULT_NUMBERFORMAT_VALUE;
					NumberFormat objB = owner.getNumberFormat();
					if (objA == null) {
						return objB == null;
					}
					return (objB != null) && objA.eq(objB);
				}
				
				default:
					{
					
					return false;}
			}
			}
			
			
			public StructTraverserImpl(BaseNumberFormat outer)
			{
			 owner = outer;
			if (outer == null) {
				com.ms.vjsharp.lang.ObjectImpl.getClass(outer);
			}
			
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public virtual Object MemberwiseClone()
			{
				object result;
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				result = base.MemberwiseClone();
				return result;
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			
		}	// end class StructTraverserImpl
		
	}	// end class BaseNumberFormat
	
}	// end package
