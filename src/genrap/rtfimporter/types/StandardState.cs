/*
 * Holds twenty values as one immutable record: nesting and brace levels, the current row, cell,
 * font, border and paragraph-style objects, indents, spacing, tab index, flags, link type and
 * position. Instances come only from create or from one of the set methods. Each of these checks
 * its argument and then calls the private constructor, so an existing instance never changes, and
 * a setter returns a new instance that differs in one field. Equals and eq compare the fields one
 * by one through the private eq helpers. GetHashCode folds the same twenty fields into a lazily
 * cached int, and ToString prints them in declaration order.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using java.lang;
using genrap.reportschema.@base;
namespace genrap.rtfimporter.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StandardState : ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode. It is also stored in place of a folded result of 0, so a computed
		/// hash is never 0, and 0 can keep meaning "not yet computed".
		/// </summary>
		private const int TYPE_HASH = -1204776012;

		/// <summary>
		/// Lazily filled hash cache, where 0 means not computed. It is the only field that is not
		/// readonly, because GetHashCode writes it on first call. The constructor sets it to 0, so
		/// every copy made by a setter computes its own hash instead of reusing a stale one.
		/// </summary>
		private int hash;

		/// <summary>
		/// Plain int with no range check in create or setCurNesting, so any value, including a
		/// negative one, is accepted; eq compares it with == and GetHashCode adds it into the fold.
		/// </summary>
		private readonly int curNesting;

		/// <summary>
		/// Like every reference field here, this is required to be non-null by create and by its
		/// setter, and GetHashCode relies on that by calling GetHashCode on it without a null test.
		/// </summary>
		private readonly genrap.convertschema.rtf.RtfRowDef curRowDef;

		private readonly genrap.convertschema.rtf.RtfCellDef curCellDef;

		private readonly genrap.convertschema.rtf.RtfFont curFont;

		private readonly BorderOwner curBorderOwner;

		private readonly DefinedBorder curDefinedBorder;

		/// <summary>
		/// Boolean fields compare with == in eq, and in GetHashCode each contributes either a
		/// constant or that constant's bitwise complement.
		/// </summary>
		private readonly bool firstSection;

		private readonly genrap.reportschema.@base.Length firstIndent;

		private readonly genrap.reportschema.@base.Length leftMargin;

		private readonly bool lineSpacingMultiple;

		private readonly genrap.reportschema.@base.Length lineSpacingValue;

		/// <summary>
		/// No range check on this int in create or setTabIndex; it is compared with == and added to
		/// a constant in GetHashCode, where the sum may wrap.
		/// </summary>
		private readonly int tabIndex;

		private readonly bool fieldProcess;

		private readonly LinkType linkType;

		private readonly genrap.convertschema.rtf.RtfParStyles curParStyles;

		private readonly bool specialFirstPage;

		private readonly genrap.reportschema.@base.Length topSpace;

		private readonly genrap.reportschema.@base.Length bottomSpace;

		/// <summary>
		/// Accepted as any int, like curNesting and tabIndex; no relation between it and curNesting
		/// is checked anywhere in this class.
		/// </summary>
		private readonly int topBraceLevel;

		/// <summary>
		/// Last field in every listing: the constructor, eq, ToString and GetHashCode all end with
		/// it, and it is required non-null like the other references.
		/// </summary>
		private readonly ActPosition pos;

		/// <summary>
		/// Private, so every instance passes through create or a setter, and those apply the
		/// non-null requirements first. It assigns all twenty fields as given and resets the hash
		/// cache.
		/// </summary>
		private StandardState(int curNesting, genrap.convertschema.rtf.RtfRowDef curRowDef, genrap.convertschema.rtf.RtfCellDef curCellDef, genrap.convertschema.rtf.RtfFont curFont, BorderOwner curBorderOwner, DefinedBorder curDefinedBorder, bool firstSection, genrap.reportschema.@base.Length firstIndent, genrap.reportschema.@base.Length leftMargin, bool lineSpacingMultiple, genrap.reportschema.@base.Length lineSpacingValue, int tabIndex, bool fieldProcess, LinkType linkType, genrap.convertschema.rtf.RtfParStyles curParStyles, bool specialFirstPage, genrap.reportschema.@base.Length topSpace, genrap.reportschema.@base.Length bottomSpace, int topBraceLevel, ActPosition pos)
		{
			hash = 0;
			this.curNesting = curNesting;
			this.curRowDef = curRowDef;
			this.curCellDef = curCellDef;
			this.curFont = curFont;
			this.curBorderOwner = curBorderOwner;
			this.curDefinedBorder = curDefinedBorder;
			this.firstSection = firstSection;
			this.firstIndent = firstIndent;
			this.leftMargin = leftMargin;
			this.lineSpacingMultiple = lineSpacingMultiple;
			this.lineSpacingValue = lineSpacingValue;
			this.tabIndex = tabIndex;
			this.fieldProcess = fieldProcess;
			this.linkType = linkType;
			this.curParStyles = curParStyles;
			this.specialFirstPage = specialFirstPage;
			this.topSpace = topSpace;
			this.bottomSpace = bottomSpace;
			this.topBraceLevel = topBraceLevel;
			this.pos = pos;
		}

		/// <summary>
		/// Public entry point for a first instance. It passes the non-null requirement of each
		/// reference argument to SchemaException.ensure, in parameter order, and only then builds
		/// the object; the int and bool parameters carry no requirement.
		/// </summary>
		public static StandardState create(int curNesting, genrap.convertschema.rtf.RtfRowDef curRowDef, genrap.convertschema.rtf.RtfCellDef curCellDef, genrap.convertschema.rtf.RtfFont curFont, BorderOwner curBorderOwner, DefinedBorder curDefinedBorder, bool firstSection, genrap.reportschema.@base.Length firstIndent, genrap.reportschema.@base.Length leftMargin, bool lineSpacingMultiple, genrap.reportschema.@base.Length lineSpacingValue, int tabIndex, 
			bool fieldProcess, LinkType linkType, genrap.convertschema.rtf.RtfParStyles curParStyles, bool specialFirstPage, genrap.reportschema.@base.Length topSpace, genrap.reportschema.@base.Length bottomSpace, int topBraceLevel, ActPosition pos)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(curRowDef != null);
			SchemaException.ensure(curCellDef != null);
			SchemaException.ensure(curFont != null);
			SchemaException.ensure(curBorderOwner != null);
			SchemaException.ensure(curDefinedBorder != null);
			SchemaException.ensure(true);
			SchemaException.ensure(firstIndent != null);
			SchemaException.ensure(leftMargin != null);
			SchemaException.ensure(true);
			SchemaException.ensure(lineSpacingValue != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(linkType != null);
			SchemaException.ensure(curParStyles != null);
			SchemaException.ensure(true);
			SchemaException.ensure(topSpace != null);
			SchemaException.ensure(bottomSpace != null);
			SchemaException.ensure(true);
			SchemaException.ensure(pos != null);
			// The argument order must match the constructor's parameter list exactly. Several
			// neighbours share a type, for example firstIndent and leftMargin are both Length and
			// topSpace and bottomSpace likewise, so a swap would still compile but would store
			// values in the wrong fields.
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// The getters return the stored field values directly, so callers receive the same
		/// RtfRowDef, Length and other objects held by this state, with no copy taken here.
		/// </summary>
		public virtual int getCurNesting()
		{
			return curNesting;
		}

		public virtual genrap.convertschema.rtf.RtfRowDef getCurRowDef()
		{
			return curRowDef;
		}

		public virtual genrap.convertschema.rtf.RtfCellDef getCurCellDef()
		{
			return curCellDef;
		}

		public virtual genrap.convertschema.rtf.RtfFont getCurFont()
		{
			return curFont;
		}

		public virtual BorderOwner getCurBorderOwner()
		{
			return curBorderOwner;
		}

		public virtual DefinedBorder getCurDefinedBorder()
		{
			return curDefinedBorder;
		}

		public virtual bool getFirstSection()
		{
			return firstSection;
		}

		public virtual genrap.reportschema.@base.Length getFirstIndent()
		{
			return firstIndent;
		}

		public virtual genrap.reportschema.@base.Length getLeftMargin()
		{
			return leftMargin;
		}

		public virtual bool getLineSpacingMultiple()
		{
			return lineSpacingMultiple;
		}

		public virtual genrap.reportschema.@base.Length getLineSpacingValue()
		{
			return lineSpacingValue;
		}

		public virtual int getTabIndex()
		{
			return tabIndex;
		}

		public virtual bool getFieldProcess()
		{
			return fieldProcess;
		}

		public virtual LinkType getLinkType()
		{
			return linkType;
		}

		public virtual genrap.convertschema.rtf.RtfParStyles getCurParStyles()
		{
			return curParStyles;
		}

		public virtual bool getSpecialFirstPage()
		{
			return specialFirstPage;
		}

		public virtual genrap.reportschema.@base.Length getTopSpace()
		{
			return topSpace;
		}

		public virtual genrap.reportschema.@base.Length getBottomSpace()
		{
			return bottomSpace;
		}

		public virtual int getTopBraceLevel()
		{
			return topBraceLevel;
		}

		public virtual ActPosition getPos()
		{
			return pos;
		}

		/// <summary>
		/// Every setter follows one pattern: check the new value, then build a fresh instance that
		/// copies every other field from this one. This instance is left unchanged, so callers must
		/// keep the returned state; for example, s.setCurNesting(2) returns a state whose
		/// getCurNesting() is 2 while s.getCurNesting() still returns the old value.
		/// </summary>
		public virtual StandardState setCurNesting(int curNesting)
		{
			SchemaException.ensure(true);
			// The parameter shadows the field of the same name, so the first constructor argument
			// is the new value while all the others read this instance's fields.
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// Applies the same non-null requirement as create, which keeps the invariant that
		/// GetHashCode depends on for curRowDef.
		/// </summary>
		public virtual StandardState setCurRowDef(genrap.convertschema.rtf.RtfRowDef curRowDef)
		{
			SchemaException.ensure(curRowDef != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// Same copy-with-one-change pattern; only curCellDef differs in the result, and it must be
		/// non-null.
		/// </summary>
		public virtual StandardState setCurCellDef(genrap.convertschema.rtf.RtfCellDef curCellDef)
		{
			SchemaException.ensure(curCellDef != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// Returns a state with a new font, while row, cell and all other fields stay shared with
		/// this instance.
		/// </summary>
		public virtual StandardState setCurFont(genrap.convertschema.rtf.RtfFont curFont)
		{
			SchemaException.ensure(curFont != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setCurBorderOwner(BorderOwner curBorderOwner)
		{
			SchemaException.ensure(curBorderOwner != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setCurDefinedBorder(DefinedBorder curDefinedBorder)
		{
			SchemaException.ensure(curDefinedBorder != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// Boolean setters have no requirement on their argument; passing the current value yields
		/// a new instance that is equal to this one under eq.
		/// </summary>
		public virtual StandardState setFirstSection(bool firstSection)
		{
			SchemaException.ensure(true);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setFirstIndent(genrap.reportschema.@base.Length firstIndent)
		{
			SchemaException.ensure(firstIndent != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setLeftMargin(genrap.reportschema.@base.Length leftMargin)
		{
			SchemaException.ensure(leftMargin != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setLineSpacingMultiple(bool lineSpacingMultiple)
		{
			SchemaException.ensure(true);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setLineSpacingValue(genrap.reportschema.@base.Length lineSpacingValue)
		{
			SchemaException.ensure(lineSpacingValue != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// Accepts any int, including a negative one, since no range is enforced for tabIndex.
		/// </summary>
		public virtual StandardState setTabIndex(int tabIndex)
		{
			SchemaException.ensure(true);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setFieldProcess(bool fieldProcess)
		{
			SchemaException.ensure(true);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// linkType must be non-null here as in create, which keeps eqLinkType and GetHashCode from
		/// meeting a null.
		/// </summary>
		public virtual StandardState setLinkType(LinkType linkType)
		{
			SchemaException.ensure(linkType != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setCurParStyles(genrap.convertschema.rtf.RtfParStyles curParStyles)
		{
			SchemaException.ensure(curParStyles != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setSpecialFirstPage(bool specialFirstPage)
		{
			SchemaException.ensure(true);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setTopSpace(genrap.reportschema.@base.Length topSpace)
		{
			SchemaException.ensure(topSpace != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		public virtual StandardState setBottomSpace(genrap.reportschema.@base.Length bottomSpace)
		{
			SchemaException.ensure(bottomSpace != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// Like setCurNesting, this takes any int and leaves every other field, including
		/// curNesting, as it was.
		/// </summary>
		public virtual StandardState setTopBraceLevel(int topBraceLevel)
		{
			SchemaException.ensure(true);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// Last setter; pos must be non-null because GetHashCode calls pos.GetHashCode()
		/// unconditionally.
		/// </summary>
		public virtual StandardState setPos(ActPosition pos)
		{
			SchemaException.ensure(pos != null);
			return new StandardState(curNesting, curRowDef, curCellDef, curFont, curBorderOwner, curDefinedBorder, firstSection, firstIndent, leftMargin, lineSpacingMultiple, lineSpacingValue, tabIndex, fieldProcess, linkType, curParStyles, specialFirstPage, topSpace, bottomSpace, topBraceLevel, pos);
		}

		/// <summary>
		/// A null argument or an object of another type fails the is test and gives false. A
		/// subclass instance passes it and is then compared field by field through eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			return obj is StandardState && eq((StandardState)obj);
		}

		public virtual bool eq(StandardState obj)
		{
			// eq is public, so it may be called directly with null, and that returns false.
			if (obj == null)
			{
				return false;
			}
			// Casting to object forces a reference comparison. The same instance then skips all
			// twenty field checks.
			if ((object)this == (object)obj)
			{
				return true;
			}
			// Compares fields in declaration order with &&, so the first mismatch ends the test.
			// Reference fields are judged by their own eq methods, so two states built from
			// distinct but equal objects compare equal.
			return eqCurNesting(this, obj) && eqCurRowDef(this, obj) && eqCurCellDef(this, obj) && eqCurFont(this, obj) && eqCurBorderOwner(this, obj) && eqCurDefinedBorder(this, obj) && eqFirstSection(this, obj) && eqFirstIndent(this, obj) && eqLeftMargin(this, obj) && eqLineSpacingMultiple(this, obj) && eqLineSpacingValue(this, obj) && eqTabIndex(this, obj) && eqFieldProcess(this, obj) && eqLinkType(this, obj) && eqCurParStyles(this, obj) && eqSpecialFirstPage(this, obj) && eqTopSpace(this, obj) && eqBottomSpace(this, obj) && eqTopBraceLevel(this, obj) && eqPos(this, obj);
		}

		/// <summary>
		/// Int fields are equal only when the values are identical.
		/// </summary>
		private static bool eqCurNesting(StandardState o1, StandardState o2)
		{
			int num = o1.getCurNesting();
			int num2 = o2.getCurNesting();
			return num == num2;
		}

		/// <summary>
		/// Shared null rule for every reference field: both null count as equal, exactly one null
		/// counts as unequal, and otherwise the field type's eq decides. With the factory's
		/// non-null requirement, the null branches only act as a guard.
		/// </summary>
		private static bool eqCurRowDef(StandardState o1, StandardState o2)
		{
			genrap.convertschema.rtf.RtfRowDef rtfRowDef = o1.getCurRowDef();
			genrap.convertschema.rtf.RtfRowDef rtfRowDef2 = o2.getCurRowDef();
			if (rtfRowDef == null)
			{
				if (rtfRowDef2 != null)
				{
					return false;
				}
			}
			else if (rtfRowDef2 == null || !rtfRowDef.eq(rtfRowDef2))
			{
				return false;
			}
			return true;
		}

		private static bool eqCurCellDef(StandardState o1, StandardState o2)
		{
			genrap.convertschema.rtf.RtfCellDef rtfCellDef = o1.getCurCellDef();
			genrap.convertschema.rtf.RtfCellDef rtfCellDef2 = o2.getCurCellDef();
			if (rtfCellDef == null)
			{
				if (rtfCellDef2 != null)
				{
					return false;
				}
			}
			else if (rtfCellDef2 == null || !rtfCellDef.eq(rtfCellDef2))
			{
				return false;
			}
			return true;
		}

		private static bool eqCurFont(StandardState o1, StandardState o2)
		{
			genrap.convertschema.rtf.RtfFont rtfFont = o1.getCurFont();
			genrap.convertschema.rtf.RtfFont rtfFont2 = o2.getCurFont();
			if (rtfFont == null)
			{
				if (rtfFont2 != null)
				{
					return false;
				}
			}
			else if (rtfFont2 == null || !rtfFont.eq(rtfFont2))
			{
				return false;
			}
			return true;
		}

		private static bool eqCurBorderOwner(StandardState o1, StandardState o2)
		{
			BorderOwner borderOwner = o1.getCurBorderOwner();
			BorderOwner borderOwner2 = o2.getCurBorderOwner();
			if (borderOwner == null)
			{
				if (borderOwner2 != null)
				{
					return false;
				}
			}
			else if (borderOwner2 == null || !borderOwner.eq(borderOwner2))
			{
				return false;
			}
			return true;
		}

		private static bool eqCurDefinedBorder(StandardState o1, StandardState o2)
		{
			DefinedBorder definedBorder = o1.getCurDefinedBorder();
			DefinedBorder definedBorder2 = o2.getCurDefinedBorder();
			if (definedBorder == null)
			{
				if (definedBorder2 != null)
				{
					return false;
				}
			}
			else if (definedBorder2 == null || !definedBorder.eq(definedBorder2))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Boolean fields match only when both flags are the same.
		/// </summary>
		private static bool eqFirstSection(StandardState o1, StandardState o2)
		{
			bool num = o1.getFirstSection();
			bool flag = o2.getFirstSection();
			return num == flag;
		}

		private static bool eqFirstIndent(StandardState o1, StandardState o2)
		{
			genrap.reportschema.@base.Length length = o1.getFirstIndent();
			genrap.reportschema.@base.Length length2 = o2.getFirstIndent();
			if (length == null)
			{
				if (length2 != null)
				{
					return false;
				}
			}
			else if (length2 == null || !length.eq(length2))
			{
				return false;
			}
			return true;
		}

		private static bool eqLeftMargin(StandardState o1, StandardState o2)
		{
			genrap.reportschema.@base.Length length = o1.getLeftMargin();
			genrap.reportschema.@base.Length length2 = o2.getLeftMargin();
			if (length == null)
			{
				if (length2 != null)
				{
					return false;
				}
			}
			else if (length2 == null || !length.eq(length2))
			{
				return false;
			}
			return true;
		}

		private static bool eqLineSpacingMultiple(StandardState o1, StandardState o2)
		{
			bool num = o1.getLineSpacingMultiple();
			bool flag = o2.getLineSpacingMultiple();
			return num == flag;
		}

		private static bool eqLineSpacingValue(StandardState o1, StandardState o2)
		{
			genrap.reportschema.@base.Length length = o1.getLineSpacingValue();
			genrap.reportschema.@base.Length length2 = o2.getLineSpacingValue();
			if (length == null)
			{
				if (length2 != null)
				{
					return false;
				}
			}
			else if (length2 == null || !length.eq(length2))
			{
				return false;
			}
			return true;
		}

		private static bool eqTabIndex(StandardState o1, StandardState o2)
		{
			int num = o1.getTabIndex();
			int num2 = o2.getTabIndex();
			return num == num2;
		}

		private static bool eqFieldProcess(StandardState o1, StandardState o2)
		{
			bool num = o1.getFieldProcess();
			bool flag = o2.getFieldProcess();
			return num == flag;
		}

		/// <summary>
		/// Applies the same three-way null rule as the other reference helpers, written as separate
		/// checks; the outcome for each case is identical.
		/// </summary>
		private static bool eqLinkType(StandardState o1, StandardState o2)
		{
			LinkType linkType = o1.getLinkType();
			LinkType linkType2 = o2.getLinkType();
			if (linkType == null)
			{
				if (linkType2 != null)
				{
					return false;
				}
			}
			else
			{
				if (linkType2 == null)
				{
					return false;
				}
				if (!linkType.eq(linkType2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqCurParStyles(StandardState o1, StandardState o2)
		{
			genrap.convertschema.rtf.RtfParStyles rtfParStyles = o1.getCurParStyles();
			genrap.convertschema.rtf.RtfParStyles rtfParStyles2 = o2.getCurParStyles();
			if (rtfParStyles == null)
			{
				if (rtfParStyles2 != null)
				{
					return false;
				}
			}
			else if (rtfParStyles2 == null || !rtfParStyles.eq(rtfParStyles2))
			{
				return false;
			}
			return true;
		}

		private static bool eqSpecialFirstPage(StandardState o1, StandardState o2)
		{
			bool num = o1.getSpecialFirstPage();
			bool flag = o2.getSpecialFirstPage();
			return num == flag;
		}

		private static bool eqTopSpace(StandardState o1, StandardState o2)
		{
			genrap.reportschema.@base.Length length = o1.getTopSpace();
			genrap.reportschema.@base.Length length2 = o2.getTopSpace();
			if (length == null)
			{
				if (length2 != null)
				{
					return false;
				}
			}
			else if (length2 == null || !length.eq(length2))
			{
				return false;
			}
			return true;
		}

		private static bool eqBottomSpace(StandardState o1, StandardState o2)
		{
			genrap.reportschema.@base.Length length = o1.getBottomSpace();
			genrap.reportschema.@base.Length length2 = o2.getBottomSpace();
			if (length == null)
			{
				if (length2 != null)
				{
					return false;
				}
			}
			else if (length2 == null || !length.eq(length2))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// topBraceLevel must match exactly, with no tolerance.
		/// </summary>
		private static bool eqTopBraceLevel(StandardState o1, StandardState o2)
		{
			int num = o1.getTopBraceLevel();
			int num2 = o2.getTopBraceLevel();
			return num == num2;
		}

		/// <summary>
		/// Last check in eq; it runs only when all nineteen earlier fields have matched.
		/// </summary>
		private static bool eqPos(StandardState o1, StandardState o2)
		{
			ActPosition actPosition = o1.getPos();
			ActPosition actPosition2 = o2.getPos();
			if (actPosition == null)
			{
				if (actPosition2 != null)
				{
					return false;
				}
			}
			else if (actPosition2 == null || !actPosition.eq(actPosition2))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds "{curNesting=…, curRowDef=…, …, pos=…}" with the fields in declaration order,
		/// separated by ", ". Ints and bools use their own append overloads, while references are
		/// cast to object so that append(Object) prints each one's string form.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("curNesting=");
			stringBuffer.append(getCurNesting());
			stringBuffer.append(", ");
			stringBuffer.append("curRowDef=");
			stringBuffer.append((object)getCurRowDef());
			stringBuffer.append(", ");
			stringBuffer.append("curCellDef=");
			stringBuffer.append((object)getCurCellDef());
			stringBuffer.append(", ");
			stringBuffer.append("curFont=");
			stringBuffer.append((object)getCurFont());
			stringBuffer.append(", ");
			stringBuffer.append("curBorderOwner=");
			stringBuffer.append((object)getCurBorderOwner());
			stringBuffer.append(", ");
			stringBuffer.append("curDefinedBorder=");
			stringBuffer.append((object)getCurDefinedBorder());
			stringBuffer.append(", ");
			stringBuffer.append("firstSection=");
			stringBuffer.append(getFirstSection());
			stringBuffer.append(", ");
			stringBuffer.append("firstIndent=");
			stringBuffer.append((object)getFirstIndent());
			stringBuffer.append(", ");
			stringBuffer.append("leftMargin=");
			stringBuffer.append((object)getLeftMargin());
			stringBuffer.append(", ");
			stringBuffer.append("lineSpacingMultiple=");
			stringBuffer.append(getLineSpacingMultiple());
			stringBuffer.append(", ");
			stringBuffer.append("lineSpacingValue=");
			stringBuffer.append((object)getLineSpacingValue());
			stringBuffer.append(", ");
			stringBuffer.append("tabIndex=");
			stringBuffer.append(getTabIndex());
			stringBuffer.append(", ");
			stringBuffer.append("fieldProcess=");
			stringBuffer.append(getFieldProcess());
			stringBuffer.append(", ");
			stringBuffer.append("linkType=");
			stringBuffer.append((object)getLinkType());
			stringBuffer.append(", ");
			stringBuffer.append("curParStyles=");
			stringBuffer.append((object)getCurParStyles());
			stringBuffer.append(", ");
			stringBuffer.append("specialFirstPage=");
			stringBuffer.append(getSpecialFirstPage());
			stringBuffer.append(", ");
			stringBuffer.append("topSpace=");
			stringBuffer.append((object)getTopSpace());
			stringBuffer.append(", ");
			stringBuffer.append("bottomSpace=");
			stringBuffer.append((object)getBottomSpace());
			stringBuffer.append(", ");
			stringBuffer.append("topBraceLevel=");
			stringBuffer.append(getTopBraceLevel());
			stringBuffer.append(", ");
			stringBuffer.append("pos=");
			stringBuffer.append((object)getPos());
			// Closing brace; no trailing separator follows the last field.
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Computed once and then cached. Each field's value is offset by its own constant and
		/// XORed into TYPE_HASH, so the same value placed in two different fields adds different
		/// bits.
		/// </summary>
		public override int GetHashCode()
		{
			// A zero cache means the hash has not been computed yet; see the final assignment for
			// why a real result is never 0.
			if (hash == 0)
			{
				int num = TYPE_HASH;
				// Int sums may overflow, and in the default unchecked context they wrap. For
				// example, tabIndex 300000000 plus 1868112781 gives 2168112781, which wraps to
				// -2126854515 before the XOR.
				num ^= curNesting + -769196678;
				// Calls GetHashCode on the field without a null test, relying on the non-null
				// requirement applied by create and the setters.
				num ^= curRowDef.GetHashCode() + 514653915;
				num ^= curCellDef.GetHashCode() + -1948541389;
				num ^= curFont.GetHashCode() + -1278033057;
				num ^= curBorderOwner.GetHashCode() + -217677609;
				num ^= curDefinedBorder.GetHashCode() + -1833660795;
				// The two constants are complements: -836899995 equals ~836899994, so toggling
				// firstSection flips every bit of this term instead of leaving it at zero.
				num ^= ((!firstSection) ? 836899994 : (-836899995));
				num ^= firstIndent.GetHashCode() + -1828981716;
				num ^= leftMargin.GetHashCode() + -165621275;
				num ^= ((!lineSpacingMultiple) ? 50596464 : (-50596465));
				num ^= lineSpacingValue.GetHashCode() + -1251177902;
				num ^= tabIndex + 1868112781;
				// Here the complement pair is reversed: false gives the negative constant and true
				// gives its complement 1385100645.
				num ^= ((!fieldProcess) ? (-1385100646) : 1385100645);
				num ^= linkType.GetHashCode() + -305177692;
				num ^= curParStyles.GetHashCode() + 13347795;
				num ^= ((!specialFirstPage) ? (-344872439) : 344872438);
				num ^= topSpace.GetHashCode() + 1818362369;
				num ^= bottomSpace.GetHashCode() + -1123806645;
				num ^= topBraceLevel + 1615535350;
				// pos comes last, matching its place in eq and ToString; the order of the XORs
				// does not change the result.
				num ^= pos.GetHashCode() + 1227385604;
				// A fold that happens to produce 0 is replaced by TYPE_HASH. Otherwise 0 would be
				// cached, read as "not computed", and the whole fold would run again on every
				// call.
				hash = ((num != 0) ? num : TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Hides the inherited method with new. The object returned comes from
		/// base.MemberwiseClone, a shallow copy that shares every field reference with this
		/// instance and copies the current hash cache as well.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual new object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
