/*
 * Holds an immutable set of fourteen option values: ten booleans and four object-valued settings.
 * New instances come from the create factory or from the set methods. Each set method copies every
 * field but one into a fresh instance, so callers must keep the returned object because the
 * receiver never changes. Equality compares all fourteen fields in declaration order, using each
 * nested type's eq for the object fields. GetHashCode folds the same fields into a value cached in
 * the hash field, and ToString renders every field as a name=value pair inside braces.
 */
namespace genrap.melvoro.types
{
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CustomOptions : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode, and also the value stored in place of a hash that folds down to
		/// zero.
		/// </summary>
		private const int TYPE_HASH = 566899149;
		/// <summary>
		/// Cached hash code, where zero means not yet computed. For that reason GetHashCode never
		/// stores zero. Every new instance, including each one made by a set method, starts at zero
		/// and computes its own value on first use.
		/// </summary>
		private int hash;
		private readonly bool differentIconsForUFNames;
		/// <summary>
		/// The four object-valued fields are null-checked in create and in their own set methods.
		/// GetHashCode calls GetHashCode on them with no null test, so it depends on those checks.
		/// </summary>
		private readonly genrap.melvoro.types.AddUFNames addUFNames;
		private readonly bool isTreeEditable;
		private readonly bool canEditUFNames;
		private readonly bool useDefaultExprFormat;
		private readonly genrap.melvoro.types.ShowUFNames showUFNames;
		private readonly bool showFun;
		private readonly bool showStack;
		private readonly genrap.melvoro.types.ShowParams showParams;
		private readonly genrap.melvoro.types.ShowUserDefRel showUserDefRel;
		private readonly bool showUFExpr;
		private readonly bool showTypes;
		private readonly bool confirmRemove;
		private readonly bool showFuncHierarchy;
		
		/// <summary>
		/// Stores its arguments exactly as given, with no checks of its own. The public create and
		/// set methods run the null checks before they call it.
		/// </summary>
		private CustomOptions(bool differentIconsForUFNames, genrap.melvoro.types.AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, genrap.melvoro.types.ShowUFNames showUFNames, bool showFun, bool showStack, genrap.melvoro.types.ShowParams showParams, genrap.melvoro.types.ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove, bool showFuncHierarchy)
		{
			// Resets the cache so that the first GetHashCode call computes the hash from the
			// fields assigned below.
			this.hash = 0;
			this.differentIconsForUFNames = differentIconsForUFNames;
			this.addUFNames = addUFNames;
			this.isTreeEditable = isTreeEditable;
			this.canEditUFNames = canEditUFNames;
			this.useDefaultExprFormat = useDefaultExprFormat;
			this.showUFNames = showUFNames;
			this.showFun = showFun;
			this.showStack = showStack;
			this.showParams = showParams;
			this.showUserDefRel = showUserDefRel;
			this.showUFExpr = showUFExpr;
			this.showTypes = showTypes;
			this.confirmRemove = confirmRemove;
			this.showFuncHierarchy = showFuncHierarchy;
		}
		
		/// <summary>
		/// Validates the arguments, then constructs the instance. Only the four object-valued
		/// arguments have real conditions. The boolean positions pass a literal true to ensure, so
		/// any bool value is accepted. The argument order matches the constructor and the field
		/// order.
		/// </summary>
		public static genrap.melvoro.types.CustomOptions create(bool differentIconsForUFNames, genrap.melvoro.types.AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, genrap.melvoro.types.ShowUFNames showUFNames, bool showFun, bool showStack, genrap.melvoro.types.ShowParams showParams, genrap.melvoro.types.ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove, bool showFuncHierarchy)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// A null addUFNames, showUFNames, showParams or showUserDefRel is passed to ensure as
			// a false condition, before any object is built.
			schema.runtime.err.SchemaException.ensure(addUFNames != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(showUFNames != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(showParams != null);
			schema.runtime.err.SchemaException.ensure(showUserDefRel != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove, showFuncHierarchy);
		}
		
		/// <summary>
		/// The getters return the stored fields directly. The eq helpers and ToString read through
		/// these virtual getters, but GetHashCode reads the fields. An override of a getter would
		/// therefore change equality and text but not the hash.
		/// </summary>
		public virtual bool getDifferentIconsForUFNames()
		{
			return this.differentIconsForUFNames;
		}
		
		public virtual genrap.melvoro.types.AddUFNames getAddUFNames()
		{
			return this.addUFNames;
		}
		
		public virtual bool getIsTreeEditable()
		{
			return this.isTreeEditable;
		}
		
		public virtual bool getCanEditUFNames()
		{
			return this.canEditUFNames;
		}
		
		public virtual bool getUseDefaultExprFormat()
		{
			return this.useDefaultExprFormat;
		}
		
		public virtual genrap.melvoro.types.ShowUFNames getShowUFNames()
		{
			return this.showUFNames;
		}
		
		public virtual bool getShowFun()
		{
			return this.showFun;
		}
		
		public virtual bool getShowStack()
		{
			return this.showStack;
		}
		
		public virtual genrap.melvoro.types.ShowParams getShowParams()
		{
			return this.showParams;
		}
		
		public virtual genrap.melvoro.types.ShowUserDefRel getShowUserDefRel()
		{
			return this.showUserDefRel;
		}
		
		public virtual bool getShowUFExpr()
		{
			return this.showUFExpr;
		}
		
		public virtual bool getShowTypes()
		{
			return this.showTypes;
		}
		
		public virtual bool getConfirmRemove()
		{
			return this.confirmRemove;
		}
		
		public virtual bool getShowFuncHierarchy()
		{
			return this.showFuncHierarchy;
		}
		
		/// <summary>
		/// Copy-with-one-change: returns a new instance with this flag replaced and every other
		/// field copied from the receiver, which is left untouched. The other boolean set methods
		/// follow the same pattern, each for its own field.
		/// </summary>
		public virtual genrap.melvoro.types.CustomOptions setDifferentIconsForUFNames(bool differentIconsForUFNames)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		/// <summary>
		/// Checks the new value for null before copying, which keeps the non-null rule that create
		/// set up for this field.
		/// </summary>
		public virtual genrap.melvoro.types.CustomOptions setAddUFNames(genrap.melvoro.types.AddUFNames addUFNames)
		{
			schema.runtime.err.SchemaException.ensure(addUFNames != null);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		public virtual genrap.melvoro.types.CustomOptions setIsTreeEditable(bool isTreeEditable)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		public virtual genrap.melvoro.types.CustomOptions setCanEditUFNames(bool canEditUFNames)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		public virtual genrap.melvoro.types.CustomOptions setUseDefaultExprFormat(bool useDefaultExprFormat)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		/// <summary>
		/// Like setAddUFNames, this null check keeps the rule that GetHashCode relies on.
		/// setShowParams and setShowUserDefRel do the same for their fields.
		/// </summary>
		public virtual genrap.melvoro.types.CustomOptions setShowUFNames(genrap.melvoro.types.ShowUFNames showUFNames)
		{
			schema.runtime.err.SchemaException.ensure(showUFNames != null);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		public virtual genrap.melvoro.types.CustomOptions setShowFun(bool showFun)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		public virtual genrap.melvoro.types.CustomOptions setShowStack(bool showStack)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		/// <summary>
		/// Replaces only showParams. The non-null check matches the one in create.
		/// </summary>
		public virtual genrap.melvoro.types.CustomOptions setShowParams(genrap.melvoro.types.ShowParams showParams)
		{
			schema.runtime.err.SchemaException.ensure(showParams != null);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		/// <summary>
		/// Replaces only showUserDefRel, under the same non-null check.
		/// </summary>
		public virtual genrap.melvoro.types.CustomOptions setShowUserDefRel(genrap.melvoro.types.ShowUserDefRel showUserDefRel)
		{
			schema.runtime.err.SchemaException.ensure(showUserDefRel != null);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		public virtual genrap.melvoro.types.CustomOptions setShowUFExpr(bool showUFExpr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		public virtual genrap.melvoro.types.CustomOptions setShowTypes(bool showTypes)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, showTypes, this.confirmRemove, this.showFuncHierarchy);
		}
		
		public virtual genrap.melvoro.types.CustomOptions setConfirmRemove(bool confirmRemove)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, confirmRemove, this.showFuncHierarchy);
		}
		
		/// <summary>
		/// Last of the copy methods. Its argument goes into the final constructor position, after
		/// confirmRemove.
		/// </summary>
		public virtual genrap.melvoro.types.CustomOptions setShowFuncHierarchy(bool showFuncHierarchy)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new genrap.melvoro.types.CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, showFuncHierarchy);
		}
		
		/// <summary>
		/// Uses an is test, so a subclass instance is accepted and a null argument gives false
		/// before eq runs. Otherwise it hands off to the typed eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is genrap.melvoro.types.CustomOptions && this.eq((genrap.melvoro.types.CustomOptions) obj);
		}
		
		/// <summary>
		/// Returns false for null and true at once for the same reference. Otherwise it ANDs the
		/// per-field comparisons in declaration order and stops at the first mismatch.
		/// </summary>
		public virtual bool eq(genrap.melvoro.types.CustomOptions obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (((object) this) == ((object) obj))
			{
				return true;
			}
			// Because of && short-circuiting, a difference in differentIconsForUFNames returns
			// false before any nested eq is called.
			return genrap.melvoro.types.CustomOptions.eqDifferentIconsForUFNames(this, obj) && genrap.melvoro.types.CustomOptions.eqAddUFNames(this, obj) && genrap.melvoro.types.CustomOptions.eqIsTreeEditable(this, obj) && genrap.melvoro.types.CustomOptions.eqCanEditUFNames(this, obj) && genrap.melvoro.types.CustomOptions.eqUseDefaultExprFormat(this, obj) && genrap.melvoro.types.CustomOptions.eqShowUFNames(this, obj) && genrap.melvoro.types.CustomOptions.eqShowFun(this, obj) && genrap.melvoro.types.CustomOptions.eqShowStack(this, obj) && genrap.melvoro.types.CustomOptions.eqShowParams(this, obj) && genrap.melvoro.types.CustomOptions.eqShowUserDefRel(this, obj) && genrap.melvoro.types.CustomOptions.eqShowUFExpr(this, obj) && genrap.melvoro.types.CustomOptions.eqShowTypes(this, obj) && genrap.melvoro.types.CustomOptions.eqConfirmRemove(this, obj) && genrap.melvoro.types.CustomOptions.eqShowFuncHierarchy(this, obj);
		}
		
		/// <summary>
		/// Each eq helper reads one field from both objects through its getter. Boolean fields are
		/// compared with ==.
		/// </summary>
		private static bool eqDifferentIconsForUFNames(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getDifferentIconsForUFNames();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getDifferentIconsForUFNames();
			return value1 == value2;
		}
		
		private static bool eqAddUFNames(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			genrap.melvoro.types.AddUFNames value1 = ((genrap.melvoro.types.CustomOptions) o1).getAddUFNames();
			genrap.melvoro.types.AddUFNames value2 = ((genrap.melvoro.types.CustomOptions) o2).getAddUFNames();
			// Two nulls count as equal and a single null counts as unequal. Otherwise the
			// comparison goes to the nested type's eq. For example, a null value against a
			// non-null one gives false without calling eq.
			return value1 == null?value2 == null:value2 != null && value1.eq(((genrap.melvoro.types.AddUFNames) value2));
		}
		
		private static bool eqIsTreeEditable(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getIsTreeEditable();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getIsTreeEditable();
			return value1 == value2;
		}
		
		private static bool eqCanEditUFNames(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getCanEditUFNames();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getCanEditUFNames();
			return value1 == value2;
		}
		
		private static bool eqUseDefaultExprFormat(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getUseDefaultExprFormat();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getUseDefaultExprFormat();
			return value1 == value2;
		}
		
		private static bool eqShowUFNames(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			genrap.melvoro.types.ShowUFNames value1 = ((genrap.melvoro.types.CustomOptions) o1).getShowUFNames();
			genrap.melvoro.types.ShowUFNames value2 = ((genrap.melvoro.types.CustomOptions) o2).getShowUFNames();
			return value1 == null?value2 == null:value2 != null && value1.eq(((genrap.melvoro.types.ShowUFNames) value2));
		}
		
		private static bool eqShowFun(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getShowFun();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getShowFun();
			return value1 == value2;
		}
		
		private static bool eqShowStack(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getShowStack();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getShowStack();
			return value1 == value2;
		}
		
		private static bool eqShowParams(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			genrap.melvoro.types.ShowParams value1 = ((genrap.melvoro.types.CustomOptions) o1).getShowParams();
			genrap.melvoro.types.ShowParams value2 = ((genrap.melvoro.types.CustomOptions) o2).getShowParams();
			return value1 == null?value2 == null:value2 != null && value1.eq(((genrap.melvoro.types.ShowParams) value2));
		}
		
		private static bool eqShowUserDefRel(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			genrap.melvoro.types.ShowUserDefRel value1 = ((genrap.melvoro.types.CustomOptions) o1).getShowUserDefRel();
			genrap.melvoro.types.ShowUserDefRel value2 = ((genrap.melvoro.types.CustomOptions) o2).getShowUserDefRel();
			return value1 == null?value2 == null:value2 != null && value1.eq(((genrap.melvoro.types.ShowUserDefRel) value2));
		}
		
		private static bool eqShowUFExpr(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getShowUFExpr();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getShowUFExpr();
			return value1 == value2;
		}
		
		private static bool eqShowTypes(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getShowTypes();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getShowTypes();
			return value1 == value2;
		}
		
		private static bool eqConfirmRemove(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getConfirmRemove();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getConfirmRemove();
			return value1 == value2;
		}
		
		private static bool eqShowFuncHierarchy(genrap.melvoro.types.CustomOptions o1, genrap.melvoro.types.CustomOptions o2)
		{
			bool value1 = ((genrap.melvoro.types.CustomOptions) o1).getShowFuncHierarchy();
			bool value2 = ((genrap.melvoro.types.CustomOptions) o2).getShowFuncHierarchy();
			return value1 == value2;
		}
		
		/// <summary>
		/// Builds text such as {differentIconsForUFNames=true, addUFNames=..., ...} with the fields
		/// in declaration order, separated by a comma and a space. The object fields are appended
		/// as objects, so their own string form appears.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("differentIconsForUFNames=");
			sb.append(this.getDifferentIconsForUFNames());
			sb.append(", ");
			sb.append("addUFNames=");
			sb.append((object) this.getAddUFNames());
			sb.append(", ");
			sb.append("isTreeEditable=");
			sb.append(this.getIsTreeEditable());
			sb.append(", ");
			sb.append("canEditUFNames=");
			sb.append(this.getCanEditUFNames());
			sb.append(", ");
			sb.append("useDefaultExprFormat=");
			sb.append(this.getUseDefaultExprFormat());
			sb.append(", ");
			sb.append("showUFNames=");
			sb.append((object) this.getShowUFNames());
			sb.append(", ");
			sb.append("showFun=");
			sb.append(this.getShowFun());
			sb.append(", ");
			sb.append("showStack=");
			sb.append(this.getShowStack());
			sb.append(", ");
			sb.append("showParams=");
			sb.append((object) this.getShowParams());
			sb.append(", ");
			sb.append("showUserDefRel=");
			sb.append((object) this.getShowUserDefRel());
			sb.append(", ");
			sb.append("showUFExpr=");
			sb.append(this.getShowUFExpr());
			sb.append(", ");
			sb.append("showTypes=");
			sb.append(this.getShowTypes());
			sb.append(", ");
			sb.append("confirmRemove=");
			sb.append(this.getConfirmRemove());
			sb.append(", ");
			sb.append("showFuncHierarchy=");
			sb.append(this.getShowFuncHierarchy());
			sb.append("}");
			// There is no separator after the last field, only the closing brace.
			return sb.ToString();
		}
		
		/// <summary>
		/// Computes the hash once and caches it. It starts from TYPE_HASH and XORs in one term per
		/// field. For a boolean, the true and false constants are bitwise complements: 2144598239
		/// against -2144598240, which is ~2144598239. Toggling one flag therefore flips every bit
		/// of its term. For an object field, the term is the nested hash plus a fixed per-field
		/// constant.
		/// </summary>
		public override int GetHashCode()
		{
			// Zero marks an uncomputed cache. The final step never stores zero, so once a value is
			// stored this block does not run again for the instance.
			if (this.hash == 0)
			{
				// Fields are combined only with XOR, so the result does not depend on the order in
				// which the terms are applied.
				int result = genrap.melvoro.types.CustomOptions.TYPE_HASH;
				result ^= ((this.differentIconsForUFNames)?2144598239:-2144598240);
				// Instances that are equal under eq get equal terms here as long as the nested
				// type's GetHashCode agrees with its eq.
				result ^= this.addUFNames.GetHashCode() + -1643401018;
				result ^= ((this.isTreeEditable)?2086941628:-2086941629);
				result ^= ((this.canEditUFNames)?530809165:-530809166);
				result ^= ((this.useDefaultExprFormat)?-1849737738:1849737737);
				result ^= this.showUFNames.GetHashCode() + -1572661686;
				result ^= ((this.showFun)?-336405006:336405005);
				result ^= ((this.showStack)?-1150696901:1150696900);
				result ^= this.showParams.GetHashCode() + -1414795213;
				result ^= this.showUserDefRel.GetHashCode() + 1066397228;
				result ^= ((this.showUFExpr)?-1297902925:1297902924);
				result ^= ((this.showTypes)?-1149609940:1149609939);
				result ^= ((this.confirmRemove)?1537497108:-1537497109);
				result ^= ((this.showFuncHierarchy)?-1042347900:1042347899);
				// If every term cancels to zero, TYPE_HASH is stored instead, so the zero check
				// above still sees a computed value.
				this.hash = (((result == 0))?genrap.melvoro.types.CustomOptions.TYPE_HASH:result);
			}
			// Returns the cached value. Because every field is readonly, the cached hash stays
			// consistent with the fields.
			return this.hash;
		}
		
		/// <summary>
		/// Calls ObjectImpl.clone and discards its result, so only its exceptions or side effects
		/// matter here; the attribute declares CloneNotSupportedException. The object returned is
		/// whatever base.MemberwiseClone produces, with the cached hash field copied along with the
		/// rest.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
