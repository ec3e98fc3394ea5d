/*
 * Holds an immutable record of fourteen settings and connects it to the schema runtime so it can
 * be read and written. Ten settings are bools, and four are objects of the types AddUFNames,
 * ShowUFNames, ShowParams and ShowUserDefRel. A record is built either through create or through
 * the nested Constr, whose FieldsConstr is fed one field at a time in index order 0 to 13, then
 * closed with done() before dispose() returns the record. FieldsTraverser walks an existing record
 * by the same indexes, so its output can be fed back through Constr. Setters return changed
 * copies, and eq, ToString and the cached hash each cover every field.
 */
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using System.ComponentModel;

namespace genrap.fileformat.types.config
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CustomOptions : ImmObject
	{
		/// <summary>
		/// Created once when the type is initialized, and shared by every instance because it is
		/// static and readonly.
		/// </summary>
		public static readonly Schema SCHEMA = new Schema(typeof(CustomOptions));

		public const string TYPE_NAME = "CustomOptions";

		/// <summary>
		/// This is the seed for GetHashCode, and also the value used when the mixed hash comes out
		/// as 0.
		/// </summary>
		private const int TYPE_HASH = 566899149;

		/// <summary>
		/// This cache is filled on the first call to GetHashCode. It is safe to keep because every
		/// other field is readonly.
		/// </summary>
		private int hash;

		/// <summary>
		/// The fourteen fields below are declared in index order 0 to 13. That is the order of
		/// create's arguments, of the switch cases in Constr and FieldsTraverser, of eq's chain and
		/// of the hash mixing.
		/// </summary>
		private readonly bool differentIconsForUFNames;

		/// <summary>
		/// This field and the other three object-typed fields hold non-null values in any record
		/// built through create, a setter or Constr.dispose, since each of those paths checks for
		/// null before calling the constructor.
		/// </summary>
		private readonly AddUFNames addUFNames;

		private readonly bool isTreeEditable;

		private readonly bool canEditUFNames;

		private readonly bool useDefaultExprFormat;

		private readonly ShowUFNames showUFNames;

		private readonly bool showFun;

		private readonly bool showStack;

		private readonly ShowParams showParams;

		private readonly ShowUserDefRel showUserDefRel;

		private readonly bool showUFExpr;

		private readonly bool showTypes;

		private readonly bool confirmRemove;

		private readonly bool showFuncHierarchy;

		/// <summary>
		/// This value must stay in line with the true that skipNextDefField and isDefault use for
		/// index 13.
		/// </summary>
		private const bool DEFAULT_SHOWFUNCHIERARCHY_VALUE = true;

		/// <summary>
		/// All creation goes through this method, and it rejects null for the four object fields.
		/// The ensure(true) calls stand for bool fields, which cannot fail this check.
		/// </summary>
		public static CustomOptions create(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove, bool showFuncHierarchy)
		{
			// The checks follow the argument order. Only the four object arguments can fail:
			// addUFNames, showUFNames, showParams and showUserDefRel.
			SchemaException.ensure(true);
			SchemaException.ensure(addUFNames != null ? true : false);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(showUFNames != null ? true : false);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(showParams != null ? true : false);
			SchemaException.ensure(showUserDefRel != null ? true : false);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// The constructor receives the arguments in the same order. If two same-typed bool
			// arguments are swapped here, no check catches it.
			return new CustomOptions(differentIconsForUFNames, addUFNames, isTreeEditable, canEditUFNames, useDefaultExprFormat, showUFNames, showFun, showStack, showParams, showUserDefRel, showUFExpr, showTypes, confirmRemove, showFuncHierarchy);
		}

		/// <summary>
		/// Private so that create's null checks cannot be bypassed.
		/// </summary>
		private CustomOptions(bool differentIconsForUFNames, AddUFNames addUFNames, bool isTreeEditable, bool canEditUFNames, bool useDefaultExprFormat, ShowUFNames showUFNames, bool showFun, bool showStack, ShowParams showParams, ShowUserDefRel showUserDefRel, bool showUFExpr, bool showTypes, bool confirmRemove, bool showFuncHierarchy)
		{
			// Zero marks the hash as not yet computed. GetHashCode fills it on first use.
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
		/// eq, ToString and FieldsTraverser read fields through these virtual getters. GetHashCode
		/// reads the backing fields directly.
		/// </summary>
		public virtual bool getDifferentIconsForUFNames()
		{
			return this.differentIconsForUFNames;
		}

		public virtual AddUFNames getAddUFNames()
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

		public virtual ShowUFNames getShowUFNames()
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

		public virtual ShowParams getShowParams()
		{
			return this.showParams;
		}

		public virtual ShowUserDefRel getShowUserDefRel()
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
		/// The record is immutable, so each setter returns a new copy with one field changed.
		/// Setters that take an object reject null, like create does.
		/// </summary>
		public virtual CustomOptions setDifferentIconsForUFNames(bool differentIconsForUFNames)
		{
			SchemaException.ensure(true);
			// For example, calling setDifferentIconsForUFNames(false) on a record leaves that
			// record unchanged and returns a new one that differs only in this field. The new
			// record starts with hash 0, so its hash is computed on its own.
			return new CustomOptions(differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setAddUFNames(AddUFNames addUFNames)
		{
			SchemaException.ensure(addUFNames != null ? true : false);
			// A null argument fails this check before any copy is made, so the record never holds
			// a null here.
			return new CustomOptions(this.differentIconsForUFNames, addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setIsTreeEditable(bool isTreeEditable)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setCanEditUFNames(bool canEditUFNames)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setUseDefaultExprFormat(bool useDefaultExprFormat)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setShowUFNames(ShowUFNames showUFNames)
		{
			SchemaException.ensure(showUFNames != null ? true : false);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setShowFun(bool showFun)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setShowStack(bool showStack)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setShowParams(ShowParams showParams)
		{
			SchemaException.ensure(showParams != null ? true : false);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setShowUserDefRel(ShowUserDefRel showUserDefRel)
		{
			SchemaException.ensure(showUserDefRel != null ? true : false);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setShowUFExpr(bool showUFExpr)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, showUFExpr, this.showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setShowTypes(bool showTypes)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, showTypes, this.confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setConfirmRemove(bool confirmRemove)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, confirmRemove, this.showFuncHierarchy);
		}

		public virtual CustomOptions setShowFuncHierarchy(bool showFuncHierarchy)
		{
			SchemaException.ensure(true);
			return new CustomOptions(this.differentIconsForUFNames, this.addUFNames, this.isTreeEditable, this.canEditUFNames, this.useDefaultExprFormat, this.showUFNames, this.showFun, this.showStack, this.showParams, this.showUserDefRel, this.showUFExpr, this.showTypes, this.confirmRemove, showFuncHierarchy);
		}

		/// <summary>
		/// Returns true only for another CustomOptions with every field equal. Object fields are
		/// compared by their own eq method.
		/// </summary>
		public override bool Equals(object obj)
		{
			// A null obj fails the "is" test, so the method returns false without calling eq. An
			// object of another type also gives false.
			return (!(obj is CustomOptions) || !this.eq((CustomOptions)obj)) ? false : true;
		}

		/// <summary>
		/// Compares fields in declaration order and stops at the first one that differs.
		/// </summary>
		public virtual bool eq(CustomOptions obj)
		{
			// A null record is never equal. This check keeps the field helpers from calling
			// getters on null.
			if (obj == null)
			{
				return false;
			}
			// When both references are the same record, the result is true without comparing any
			// fields.
			if (this == obj)
			{
				return true;
			}
			// The || chain stops at the first helper that returns false. For example, two records
			// that differ only in showStack run eight helpers, from differentIconsForUFNames
			// through showStack, and skip the last six.
			return (!CustomOptions.eqDifferentIconsForUFNames(this, obj) || !CustomOptions.eqAddUFNames(this, obj) || !CustomOptions.eqIsTreeEditable(this, obj) || !CustomOptions.eqCanEditUFNames(this, obj) || !CustomOptions.eqUseDefaultExprFormat(this, obj) || !CustomOptions.eqShowUFNames(this, obj) || !CustomOptions.eqShowFun(this, obj) || !CustomOptions.eqShowStack(this, obj) || !CustomOptions.eqShowParams(this, obj) || !CustomOptions.eqShowUserDefRel(this, obj) || !CustomOptions.eqShowUFExpr(this, obj) || !CustomOptions.eqShowTypes(this, obj) || !CustomOptions.eqConfirmRemove(this, obj) || !CustomOptions.eqShowFuncHierarchy(this, obj)) ? false : true;
		}

		private static bool eqDifferentIconsForUFNames(CustomOptions o1, CustomOptions o2)
		{
			// Bool fields are compared by value. The two locals simply hold each side's getter
			// result.
			bool differentIconsForUFNames = o1.getDifferentIconsForUFNames();
			bool flag = o2.getDifferentIconsForUFNames();
			return differentIconsForUFNames == flag;
		}

		private static bool eqAddUFNames(CustomOptions o1, CustomOptions o2)
		{
			AddUFNames addUFNames = o1.getAddUFNames();
			AddUFNames addUFName = o2.getAddUFNames();
			// Both null counts as equal and exactly one null counts as unequal. Only when both are
			// non-null is the type's own eq called, so eq is never called on a null reference.
			if (addUFNames == null)
			{
				return addUFName == null;
			}
			return addUFName != null && addUFNames.eq(addUFName);
		}

		private static bool eqIsTreeEditable(CustomOptions o1, CustomOptions o2)
		{
			bool isTreeEditable = o1.getIsTreeEditable();
			bool flag = o2.getIsTreeEditable();
			return isTreeEditable == flag;
		}

		private static bool eqCanEditUFNames(CustomOptions o1, CustomOptions o2)
		{
			bool canEditUFNames = o1.getCanEditUFNames();
			bool flag = o2.getCanEditUFNames();
			return canEditUFNames == flag;
		}

		private static bool eqUseDefaultExprFormat(CustomOptions o1, CustomOptions o2)
		{
			bool useDefaultExprFormat = o1.getUseDefaultExprFormat();
			bool flag = o2.getUseDefaultExprFormat();
			return useDefaultExprFormat == flag;
		}

		private static bool eqShowUFNames(CustomOptions o1, CustomOptions o2)
		{
			// Uses the same null pattern as eqAddUFNames. Here showUFName is this record's value
			// and showUFNames is the other record's.
			ShowUFNames showUFName = o1.getShowUFNames();
			ShowUFNames showUFNames = o2.getShowUFNames();
			if (showUFName == null)
			{
				return showUFNames == null;
			}
			return showUFNames != null && showUFName.eq(showUFNames);
		}

		private static bool eqShowFun(CustomOptions o1, CustomOptions o2)
		{
			bool showFun = o1.getShowFun();
			bool flag = o2.getShowFun();
			return showFun == flag;
		}

		private static bool eqShowStack(CustomOptions o1, CustomOptions o2)
		{
			bool showStack = o1.getShowStack();
			bool flag = o2.getShowStack();
			return showStack == flag;
		}

		private static bool eqShowParams(CustomOptions o1, CustomOptions o2)
		{
			// showParam holds o1's value and showParam1 holds o2's. The null handling matches the
			// other object-field helpers.
			ShowParams showParam = o1.getShowParams();
			ShowParams showParam1 = o2.getShowParams();
			if (showParam == null)
			{
				return showParam1 == null;
			}
			return showParam1 != null && showParam.eq(showParam1);
		}

		private static bool eqShowUserDefRel(CustomOptions o1, CustomOptions o2)
		{
			// showUserDefRel1 is the second record's value. Equality goes to ShowUserDefRel.eq
			// only when both sides are non-null.
			ShowUserDefRel showUserDefRel = o1.getShowUserDefRel();
			ShowUserDefRel showUserDefRel1 = o2.getShowUserDefRel();
			if (showUserDefRel == null)
			{
				return showUserDefRel1 == null;
			}
			return showUserDefRel1 != null && showUserDefRel.eq(showUserDefRel1);
		}

		private static bool eqShowUFExpr(CustomOptions o1, CustomOptions o2)
		{
			bool showUFExpr = o1.getShowUFExpr();
			bool flag = o2.getShowUFExpr();
			return showUFExpr == flag;
		}

		private static bool eqShowTypes(CustomOptions o1, CustomOptions o2)
		{
			bool showTypes = o1.getShowTypes();
			bool flag = o2.getShowTypes();
			return showTypes == flag;
		}

		private static bool eqConfirmRemove(CustomOptions o1, CustomOptions o2)
		{
			bool confirmRemove = o1.getConfirmRemove();
			bool flag = o2.getConfirmRemove();
			return confirmRemove == flag;
		}

		private static bool eqShowFuncHierarchy(CustomOptions o1, CustomOptions o2)
		{
			bool showFuncHierarchy = o1.getShowFuncHierarchy();
			bool flag = o2.getShowFuncHierarchy();
			return showFuncHierarchy == flag;
		}

		public override string ToString()
		{
			// The output has the form {differentIconsForUFNames=true, addUFNames=..., ...,
			// showFuncHierarchy=false}. Entries follow declaration order and are separated by a
			// comma and a space.
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("differentIconsForUFNames=");
			// The bool overload of append writes the value as true or false.
			stringBuffer.append(this.getDifferentIconsForUFNames());
			stringBuffer.append(", ");
			stringBuffer.append("addUFNames=");
			// The cast to object selects append's object overload, so the field is written through
			// its own string form.
			stringBuffer.append((object)this.getAddUFNames());
			stringBuffer.append(", ");
			stringBuffer.append("isTreeEditable=");
			stringBuffer.append(this.getIsTreeEditable());
			stringBuffer.append(", ");
			stringBuffer.append("canEditUFNames=");
			stringBuffer.append(this.getCanEditUFNames());
			stringBuffer.append(", ");
			stringBuffer.append("useDefaultExprFormat=");
			stringBuffer.append(this.getUseDefaultExprFormat());
			stringBuffer.append(", ");
			stringBuffer.append("showUFNames=");
			stringBuffer.append((object)this.getShowUFNames());
			stringBuffer.append(", ");
			stringBuffer.append("showFun=");
			stringBuffer.append(this.getShowFun());
			stringBuffer.append(", ");
			stringBuffer.append("showStack=");
			stringBuffer.append(this.getShowStack());
			stringBuffer.append(", ");
			stringBuffer.append("showParams=");
			stringBuffer.append((object)this.getShowParams());
			stringBuffer.append(", ");
			stringBuffer.append("showUserDefRel=");
			stringBuffer.append((object)this.getShowUserDefRel());
			stringBuffer.append(", ");
			stringBuffer.append("showUFExpr=");
			stringBuffer.append(this.getShowUFExpr());
			stringBuffer.append(", ");
			stringBuffer.append("showTypes=");
			stringBuffer.append(this.getShowTypes());
			stringBuffer.append(", ");
			stringBuffer.append("confirmRemove=");
			stringBuffer.append(this.getConfirmRemove());
			stringBuffer.append(", ");
			stringBuffer.append("showFuncHierarchy=");
			stringBuffer.append(this.getShowFuncHierarchy());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// The hash is computed lazily and cached in hash, with 0 meaning not yet computed. Each
		/// field is XORed in with its own constant, so two records that differ in one field usually
		/// hash differently. The four object fields are never null, because create and the setters
		/// reject null.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Mixing starts from TYPE_HASH, so a record's hash also depends on that seed.
				int tYPEHASH = CustomOptions.TYPE_HASH;
				// Each bool uses a constant for true and its bitwise complement for false. For
				// example, ~2144598239 is -2144598240, so the two values differ in every bit.
				tYPEHASH = tYPEHASH ^ (this.differentIconsForUFNames ? 2144598239 : -2144598240);
				// Each object field adds its own offset to its hash before the XOR. For example,
				// if addUFNames.GetHashCode() returned 5, the term would be 5 - 1643401018 =
				// -1643401013.
				tYPEHASH = tYPEHASH ^ (this.addUFNames.GetHashCode() - 1643401018);
				tYPEHASH = tYPEHASH ^ (this.isTreeEditable ? 2086941628 : -2086941629);
				tYPEHASH = tYPEHASH ^ (this.canEditUFNames ? 530809165 : -530809166);
				tYPEHASH = tYPEHASH ^ (this.useDefaultExprFormat ? -1849737738 : 1849737737);
				tYPEHASH = tYPEHASH ^ (this.showUFNames.GetHashCode() - 1572661686);
				tYPEHASH = tYPEHASH ^ (this.showFun ? -336405006 : 336405005);
				tYPEHASH = tYPEHASH ^ (this.showStack ? -1150696901 : 1150696900);
				tYPEHASH = tYPEHASH ^ (this.showParams.GetHashCode() - 1414795213);
				// This offset is added rather than subtracted. Because the terms are combined with
				// XOR, the order of the steps does not change the result.
				tYPEHASH = tYPEHASH ^ (this.showUserDefRel.GetHashCode() + 1066397228);
				tYPEHASH = tYPEHASH ^ (this.showUFExpr ? -1297902925 : 1297902924);
				tYPEHASH = tYPEHASH ^ (this.showTypes ? -1149609940 : 1149609939);
				tYPEHASH = tYPEHASH ^ (this.confirmRemove ? 1537497108 : -1537497109);
				tYPEHASH = tYPEHASH ^ (this.showFuncHierarchy ? -1042347900 : 1042347899);
				// A computed 0 is replaced by TYPE_HASH, so the cache never holds the 0 that means
				// "not computed". That lets the hash work be skipped on later calls.
				this.hash = (tYPEHASH != 0 ? tYPEHASH : CustomOptions.TYPE_HASH);
			}
			// Later calls return the cached value without touching any field.
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			// Each call wraps a new FieldsTraverser over this record. The traverser holds no
			// position of its own and answers field requests by index.
			return new SchemaTraverser((StructTraverser)new CustomOptions.FieldsTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static CustomOptions.Constr constructor()
		{
			// Each call returns a fresh builder with next at 0 and isDone false, so one builder is
			// needed per record read.
			return new CustomOptions.Constr();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The copy comes from Object.MemberwiseClone, so it is shallow. The four object fields
			// and the cached hash are copied as they are.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Builds a CustomOptions step by step while a settings file is read. Fields arrive one at
		/// a time through FieldsConstr, and the collected values are held until dispose().
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Index of the next field to start or skip. It also equals the number of fields
			/// already started or skipped, and done() requires it to be exactly 14.
			/// </summary>
			private int next;

			/// <summary>
			/// Set once by done(). dispose() checks it, and a second done() fails on it.
			/// </summary>
			private bool isDone;

			/// <summary>
			/// The sub-constructor for this field exists only between nextFieldConstr handing it
			/// out and disposePrevious collecting it. When the steps follow the normal order, at
			/// most one of these fourteen references is non-null at any time.
			/// </summary>
			private SimpleConstr differentIconsForUFNamesConstrOrNull;

			private AddUFNames.Constr addUFNamesConstrOrNull;

			private SimpleConstr isTreeEditableConstrOrNull;

			private SimpleConstr canEditUFNamesConstrOrNull;

			private SimpleConstr useDefaultExprFormatConstrOrNull;

			private ShowUFNames.Constr showUFNamesConstrOrNull;

			private SimpleConstr showFunConstrOrNull;

			private SimpleConstr showStackConstrOrNull;

			private ShowParams.Constr showParamsConstrOrNull;

			private ShowUserDefRel.Constr showUserDefRelConstrOrNull;

			private SimpleConstr showUFExprConstrOrNull;

			private SimpleConstr showTypesConstrOrNull;

			private SimpleConstr confirmRemoveConstrOrNull;

			private SimpleConstr showFuncHierarchyConstrOrNull;

			/// <summary>
			/// The collected values are filled as each field is collected by disposePrevious, or by
			/// skipNextDefField for index 13. They stay at their type defaults (false or null)
			/// until then.
			/// </summary>
			private bool differentIconsForUFNamesVal;

			private AddUFNames addUFNamesVal;

			private bool isTreeEditableVal;

			private bool canEditUFNamesVal;

			private bool useDefaultExprFormatVal;

			private ShowUFNames showUFNamesVal;

			private bool showFunVal;

			private bool showStackVal;

			private ShowParams showParamsVal;

			private ShowUserDefRel showUserDefRelVal;

			private bool showUFExprVal;

			private bool showTypesVal;

			private bool confirmRemoveVal;

			private bool showFuncHierarchyVal;

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				// A new builder has started no field, so disposePrevious will find nothing to
				// collect on the first call.
				this.next = 0;
				this.isDone = false;
				this.differentIconsForUFNamesConstrOrNull = null;
				this.addUFNamesConstrOrNull = null;
				this.isTreeEditableConstrOrNull = null;
				this.canEditUFNamesConstrOrNull = null;
				this.useDefaultExprFormatConstrOrNull = null;
				this.showUFNamesConstrOrNull = null;
				this.showFunConstrOrNull = null;
				this.showStackConstrOrNull = null;
				this.showParamsConstrOrNull = null;
				this.showUserDefRelConstrOrNull = null;
				this.showUFExprConstrOrNull = null;
				this.showTypesConstrOrNull = null;
				this.confirmRemoveConstrOrNull = null;
				this.showFuncHierarchyConstrOrNull = null;
			}

			public virtual UntypedConstr asUntyped()
			{
				// Each call creates a new FieldsConstr, but every FieldsConstr for this builder
				// works on this Constr's state. Progress made through one wrapper is therefore
				// seen through all of them.
				return new UntypedConstr((StructConstr)new CustomOptions.Constr.FieldsConstr(this));
			}

			/// <summary>
			/// May be called only after done(). It goes through create, so a null AddUFNames,
			/// ShowUFNames, ShowParams or ShowUserDefRel value from the input is rejected here.
			/// </summary>
			public virtual CustomOptions dispose()
			{
				// If done() has not run, this check fails and no record is built.
				SchemaException.ensure(this.isDone);
				// dispose() does not reset isDone. A second call builds another record from the
				// same collected values.
				return CustomOptions.create(this.differentIconsForUFNamesVal, this.addUFNamesVal, this.isTreeEditableVal, this.canEditUFNamesVal, this.useDefaultExprFormatVal, this.showUFNamesVal, this.showFunVal, this.showStackVal, this.showParamsVal, this.showUserDefRelVal, this.showUFExprVal, this.showTypesVal, this.confirmRemoveVal, this.showFuncHierarchyVal);
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[com.ms.vjsharp.cor.InnerAttribute]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/StructConstr;")]
			public class FieldsConstr : StructConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				[EditorBrowsable(EditorBrowsableState.Never)]
				private CustomOptions.Constr outer;

				/// <summary>
				/// Runs when the next field starts or at done(), and turns the sub-constructor of
				/// the field just finished into its stored value. next - 1 is that field's index,
				/// so next == 0 means no field has started yet and there is nothing to collect.
				/// </summary>
				private void disposePrevious()
				{
					// For example, with next at 3, num is 2, and the isTreeEditable
					// sub-constructor is turned into isTreeEditableVal.
					int num = this.outer.next - 1;
					if (num != -1)
					{
						switch (num)
						{
							case 0:
							{
								// A null sub-constructor here means field 0 was skipped instead of
								// started. Field 0 has no default, so the check fails.
								SchemaException.ensure(this.outer.differentIconsForUFNamesConstrOrNull != null ? true : false);
								// Bool fields come from a SimpleConstr. The value it produces is
								// read with asBool().
								this.outer.differentIconsForUFNamesVal = this.outer.differentIconsForUFNamesConstrOrNull.dispose().asBool();
								// Clearing the reference releases the finished sub-constructor and
								// keeps the one-at-a-time rule for these fields.
								this.outer.differentIconsForUFNamesConstrOrNull = null;
								return;
							}
							case 1:
							{
								SchemaException.ensure(this.outer.addUFNamesConstrOrNull != null ? true : false);
								// Object fields come from their own type's Constr, whose dispose()
								// returns the typed value directly with no conversion.
								this.outer.addUFNamesVal = this.outer.addUFNamesConstrOrNull.dispose();
								this.outer.addUFNamesConstrOrNull = null;
								return;
							}
							case 2:
							{
								SchemaException.ensure(this.outer.isTreeEditableConstrOrNull != null ? true : false);
								this.outer.isTreeEditableVal = this.outer.isTreeEditableConstrOrNull.dispose().asBool();
								this.outer.isTreeEditableConstrOrNull = null;
								return;
							}
							case 3:
							{
								SchemaException.ensure(this.outer.canEditUFNamesConstrOrNull != null ? true : false);
								this.outer.canEditUFNamesVal = this.outer.canEditUFNamesConstrOrNull.dispose().asBool();
								this.outer.canEditUFNamesConstrOrNull = null;
								return;
							}
							case 4:
							{
								SchemaException.ensure(this.outer.useDefaultExprFormatConstrOrNull != null ? true : false);
								this.outer.useDefaultExprFormatVal = this.outer.useDefaultExprFormatConstrOrNull.dispose().asBool();
								this.outer.useDefaultExprFormatConstrOrNull = null;
								return;
							}
							case 5:
							{
								SchemaException.ensure(this.outer.showUFNamesConstrOrNull != null ? true : false);
								// Case 5 follows the same pattern as case 1, with
								// ShowUFNames.Constr producing the stored value.
								this.outer.showUFNamesVal = this.outer.showUFNamesConstrOrNull.dispose();
								this.outer.showUFNamesConstrOrNull = null;
								return;
							}
							case 6:
							{
								SchemaException.ensure(this.outer.showFunConstrOrNull != null ? true : false);
								this.outer.showFunVal = this.outer.showFunConstrOrNull.dispose().asBool();
								this.outer.showFunConstrOrNull = null;
								return;
							}
							case 7:
							{
								SchemaException.ensure(this.outer.showStackConstrOrNull != null ? true : false);
								this.outer.showStackVal = this.outer.showStackConstrOrNull.dispose().asBool();
								this.outer.showStackConstrOrNull = null;
								return;
							}
							case 8:
							{
								SchemaException.ensure(this.outer.showParamsConstrOrNull != null ? true : false);
								this.outer.showParamsVal = this.outer.showParamsConstrOrNull.dispose();
								this.outer.showParamsConstrOrNull = null;
								return;
							}
							case 9:
							{
								SchemaException.ensure(this.outer.showUserDefRelConstrOrNull != null ? true : false);
								// The ShowUserDefRel value stored here is checked for null later,
								// when dispose() passes it to create.
								this.outer.showUserDefRelVal = this.outer.showUserDefRelConstrOrNull.dispose();
								this.outer.showUserDefRelConstrOrNull = null;
								return;
							}
							case 10:
							{
								SchemaException.ensure(this.outer.showUFExprConstrOrNull != null ? true : false);
								this.outer.showUFExprVal = this.outer.showUFExprConstrOrNull.dispose().asBool();
								this.outer.showUFExprConstrOrNull = null;
								return;
							}
							case 11:
							{
								SchemaException.ensure(this.outer.showTypesConstrOrNull != null ? true : false);
								this.outer.showTypesVal = this.outer.showTypesConstrOrNull.dispose().asBool();
								this.outer.showTypesConstrOrNull = null;
								return;
							}
							case 12:
							{
								SchemaException.ensure(this.outer.confirmRemoveConstrOrNull != null ? true : false);
								this.outer.confirmRemoveVal = this.outer.confirmRemoveConstrOrNull.dispose().asBool();
								this.outer.confirmRemoveConstrOrNull = null;
								return;
							}
							// Index 13 is the only field that may be skipped with its default.
							// skipNextDefField leaves no sub-constructor here, so a null one is
							// allowed and keeps the true set by the skip. Every other index
							// requires its sub-constructor.
							case 13:
							{
								// When the field was started through nextFieldConstr rather than
								// skipped, the value read from input replaces the default.
								if (this.outer.showFuncHierarchyConstrOrNull != null)
								{
									this.outer.showFuncHierarchyVal = this.outer.showFuncHierarchyConstrOrNull.dispose().asBool();
									this.outer.showFuncHierarchyConstrOrNull = null;
								}
								return;
							}
							default:
							{
								// Reached only when next has gone past 14. That happens when a
								// field call is made after all fourteen fields have been handled.
								throw SchemaException.err();
							}
						}
					}
				}

				/// <summary>
				/// Hands out a sub-constructor for each field in a fixed order from 0 to 13. The
				/// order must match the case numbers in disposePrevious, tryGetField and isDefault,
				/// and the argument order of create. Each call first collects the field before it.
				/// </summary>
				public virtual UntypedConstr nextFieldConstr()
				{
					// The steps run in a set order: first the previous field is collected, then
					// next is advanced, and then the switch uses the old value held in num2.
					CustomOptions.Constr.FieldsConstr self = this;
					self.disposePrevious();
					int num = this.outer.next;
					CustomOptions.Constr @constr = this.outer;
					int num1 = num;
					int num2 = num1;
					@constr.next = num1 + 1;
					// For example, on the first call next goes from 0 to 1, case 0 runs, and a
					// bool sub-constructor for differentIconsForUFNames is returned.
					switch (num2)
					{
						case 0:
						{
							// The SimpleConstr is kept in the builder so disposePrevious can
							// collect it. The same object is wrapped and returned to the caller to
							// fill.
							this.outer.differentIconsForUFNamesConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.differentIconsForUFNamesConstrOrNull);
						}
						case 1:
						{
							// Object fields hand back their own builder's untyped view. The input
							// is routed through that type's fields in the same way.
							this.outer.addUFNamesConstrOrNull = AddUFNames.constructor();
							return this.outer.addUFNamesConstrOrNull.asUntyped();
						}
						case 2:
						{
							this.outer.isTreeEditableConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.isTreeEditableConstrOrNull);
						}
						case 3:
						{
							this.outer.canEditUFNamesConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.canEditUFNamesConstrOrNull);
						}
						case 4:
						{
							this.outer.useDefaultExprFormatConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.useDefaultExprFormatConstrOrNull);
						}
						case 5:
						{
							this.outer.showUFNamesConstrOrNull = ShowUFNames.constructor();
							return this.outer.showUFNamesConstrOrNull.asUntyped();
						}
						case 6:
						{
							this.outer.showFunConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.showFunConstrOrNull);
						}
						case 7:
						{
							this.outer.showStackConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.showStackConstrOrNull);
						}
						case 8:
						{
							this.outer.showParamsConstrOrNull = ShowParams.constructor();
							return this.outer.showParamsConstrOrNull.asUntyped();
						}
						case 9:
						{
							this.outer.showUserDefRelConstrOrNull = ShowUserDefRel.constructor();
							return this.outer.showUserDefRelConstrOrNull.asUntyped();
						}
						case 10:
						{
							this.outer.showUFExprConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.showUFExprConstrOrNull);
						}
						case 11:
						{
							this.outer.showTypesConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.showTypesConstrOrNull);
						}
						case 12:
						{
							this.outer.confirmRemoveConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.confirmRemoveConstrOrNull);
						}
						case 13:
						{
							this.outer.showFuncHierarchyConstrOrNull = SimpleConstr.create();
							return new UntypedConstr(this.outer.showFuncHierarchyConstrOrNull);
						}
						default:
						{
							// Asking for a fifteenth field fails here. By then next has already
							// reached 15, so a later done() also fails its count check.
							throw SchemaException.err();
						}
					}
				}

				/// <summary>
				/// No field of this type is optional, so this always throws. The previous field is
				/// still collected and next still advances before the throw.
				/// </summary>
				public virtual void skipNextOptField()
				{
					CustomOptions.Constr.FieldsConstr self = this;
					// Collecting the previous field runs before the throw, so an error in that
					// field surfaces first.
					self.disposePrevious();
					int num = this.outer.next;
					CustomOptions.Constr @constr = this.outer;
					int num1 = num;
					// next advances even though the call fails, so the builder's position has
					// moved past this field.
					@constr.next = num1 + 1;
					throw SchemaException.err();
				}

				/// <summary>
				/// Fills a field with its default and does not read it from input. Only index 13
				/// (showFuncHierarchy) has a default, which is true and matches
				/// DEFAULT_SHOWFUNCHIERARCHY_VALUE. Skipping any other field throws, but next has
				/// already moved forward.
				/// </summary>
				public virtual void skipNextDefField()
				{
					CustomOptions.Constr.FieldsConstr self = this;
					self.disposePrevious();
					int num = this.outer.next;
					CustomOptions.Constr @constr = this.outer;
					int num1 = num;
					int num2 = num1;
					@constr.next = num1 + 1;
					// num2 is the index being skipped, taken before next was increased.
					if (num2 == 13)
					{
						// No sub-constructor is created, which leaves
						// showFuncHierarchyConstrOrNull null. disposePrevious relies on that to
						// keep this value.
						this.outer.showFuncHierarchyVal = true;
						return;
					}
					// Skipping any field from 0 to 12 fails here. Because next has already
					// advanced, a later collection of that index also fails on its null
					// sub-constructor.
					throw SchemaException.err();
				}

				/// <summary>
				/// Allowed only once, and only after all 14 fields (0 to 13) have been started or
				/// skipped. It collects the last field, which lets dispose() build the record.
				/// </summary>
				public virtual void done()
				{
					CustomOptions.Constr.FieldsConstr self = this;
					// isDone ^ true is the negation of isDone, so done() fails if it has already
					// run.
					SchemaException.ensure(this.outer.isDone ^ true);
					// The value 14 is the total field count. It must change if a field is added or
					// removed.
					SchemaException.ensure(this.outer.next == 14);
					// Collects field 13, the last one, whether it was read or skipped, before the
					// builder is marked done.
					self.disposePrevious();
					this.outer.isDone = true;
				}

				public FieldsConstr(Constr outerpar)
				{
					// The FieldsConstr stores no state of its own and works entirely through this
					// reference.
					this.outer = outerpar;
				}

				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/StructTraverser;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class FieldsTraverser : StructTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private CustomOptions outer;

			/// <summary>
			/// Field indexes here match the order used by Constr, so a file written by walking with
			/// this traverser reads back through Constr in the same order.
			/// </summary>
			public virtual SchemaTraverser tryGetField(int fieldIndex)
			{
				// Indexes outside 0 to 13 reach the default case. Callers are expected to ask only
				// for indexes in that range.
				int num = fieldIndex;
				switch (num)
				{
					case 0:
					{
						// A bool field is wrapped as a simple value, which is the form
						// SimpleConstr reads back on input.
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getDifferentIconsForUFNames()));
					}
					case 1:
					{
						// An object field hands back its own traverser, so nested records are
						// walked by their own field indexes.
						return this.outer.getAddUFNames().traverser();
					}
					case 2:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getIsTreeEditable()));
					}
					case 3:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getCanEditUFNames()));
					}
					case 4:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getUseDefaultExprFormat()));
					}
					case 5:
					{
						return this.outer.getShowUFNames().traverser();
					}
					case 6:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getShowFun()));
					}
					case 7:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getShowStack()));
					}
					case 8:
					{
						return this.outer.getShowParams().traverser();
					}
					case 9:
					{
						return this.outer.getShowUserDefRel().traverser();
					}
					case 10:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getShowUFExpr()));
					}
					case 11:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getShowTypes()));
					}
					case 12:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getConfirmRemove()));
					}
					case 13:
					{
						return new SchemaTraverser(SimpleVal.createBool(this.outer.getShowFuncHierarchy()));
					}
					default:
					{
						// Any index other than 0 to 13, including a negative one, fails.
						throw SchemaException.err();
					}
				}
			}

			/// <summary>
			/// Only field 13 has a default, and it is true, which is what skipNextDefField stores.
			/// A writer may leave that field out when this returns true. For any other index this
			/// returns false.
			/// </summary>
			public virtual bool isDefault(int fieldIndex)
			{
				// The default stays in a local here, separate from DEFAULT_SHOWFUNCHIERARCHY_VALUE
				// and the literal in skipNextDefField. All three must agree.
				bool flag = true;
				int num = fieldIndex;
				if (num == 13)
				{
					// The comparison with true gives back the field's own value. For example, a
					// record with showFuncHierarchy false returns false here, so that field must
					// be written.
					return flag == this.outer.getShowFuncHierarchy();
				}
				return false;
			}

			public FieldsTraverser(CustomOptions outerpar)
			{
				// The traverser keeps a reference to the live record instead of a copy. Because
				// the record is immutable, the answers do not change while walking.
				this.outer = outerpar;
			}

			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				// The copy comes from Object.MemberwiseClone, so it shares the outer record
				// reference with the original traverser.
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
