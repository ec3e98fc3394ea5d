/*
 * Defines a closed set of 91 immutable values, each a shared instance holding one integer code
 * from 0 to 90, with one factory, one predicate and one text name per code. Callers get a value
 * through a create* method, test it with the is* predicates, and turn it into text with ToString.
 * match and ToString both walk the same is* chain in ascending code order and throw on any code
 * they do not know. Equality and hashing look only at the code, so a clone and its source compare
 * equal. The fields are static readonly and the code is readonly, so nothing changes after type
 * initialization.
 */
namespace genrap.logic.intf.types
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using ocean.common;
	using schema.runtime;
	
	/// <summary>
	/// Tells the J# runtime that this class implements ImmObject, so Java-side code sees it as that
	/// interface type.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReportCmdGroupType : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into every hash by XOR so the hash codes of this type sit in a range of their own.
		/// Changing it changes every hash, so any stored hash would no longer match.
		/// </summary>
		private const int TYPE_HASH = 208812467;
		
		/// <summary>
		/// One shared instance per variant. Each create* method returns its field instead of
		/// building a new object.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_NONE = new ReportCmdGroupType(0);
		/// <summary>
		/// Static readonly initializers run once, in declaration order, before any of these fields
		/// is first read, so every create* method sees its field already set. Code 1 hashes like
		/// code 78, setChartIndent, because 78 * (78 - 79) is -78, the same as 1 * (1 - 79).
		/// </summary>
		private static readonly ReportCmdGroupType CONST_WRITING = new ReportCmdGroupType(1);
		/// <summary>
		/// Code 2 gives 2 * (2 - 79) + 1601 = 1447 before the XOR with TYPE_HASH. Code 77,
		/// resizeChart, gives 77 * -2 + 1601, the same 1447.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_INSERTHTAB = new ReportCmdGroupType(2);
		/// <summary>
		/// Code 3 and code 76, insertPageNumber, both reach 1373 before the XOR, because 3 * -76
		/// and 76 * -3 are both -228.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_CHANGEDEFHTABSIZE = new ReportCmdGroupType(3);
		private static readonly ReportCmdGroupType CONST_INSERTIMAGE = new ReportCmdGroupType(4);
		/// <summary>
		/// Code 5 pairs with code 74, changeGridIntoChart. Both products are -370, so both sums
		/// before the XOR are 1231.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_SETIMAGESCALE = new ReportCmdGroupType(5);
		private static readonly ReportCmdGroupType CONST_INSERTBARCODE = new ReportCmdGroupType(6);
		private static readonly ReportCmdGroupType CONST_EDITBARCODE = new ReportCmdGroupType(7);
		/// <summary>
		/// Code 8 gives 8 * -71 = -568, and so 1033 before the XOR. Code 71,
		/// changeTableGridColsWidth, gives 71 * -8, the same -568, so the two hash alike.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_CHANGEBARCODEINTOEXPR = new ReportCmdGroupType(8);
		private static readonly ReportCmdGroupType CONST_DELETECHARTELEM = new ReportCmdGroupType(9);
		private static readonly ReportCmdGroupType CONST_INSERTANCHOR = new ReportCmdGroupType(10);
		private static readonly ReportCmdGroupType CONST_EDITANCHOR = new ReportCmdGroupType(11);
		/// <summary>
		/// Code 12 and code 67, expandInner, share the product -804 and so the pre-XOR value 797. A
		/// hash-based set holding both puts them in one bucket and tells them apart only through
		/// Equals.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_DELETE = new ReportCmdGroupType(12);
		private static readonly ReportCmdGroupType CONST_CUT = new ReportCmdGroupType(13);
		private static readonly ReportCmdGroupType CONST_PASTE = new ReportCmdGroupType(14);
		/// <summary>
		/// Code 15 and code 64, removeGroupItem, both give -960, so both sums before the XOR are
		/// 641.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_MOVE = new ReportCmdGroupType(15);
		private static readonly ReportCmdGroupType CONST_APPLYSTYLE = new ReportCmdGroupType(16);
		private static readonly ReportCmdGroupType CONST_APPLYBORDERSTYLE = new ReportCmdGroupType(17);
		private static readonly ReportCmdGroupType CONST_APPLYBACKGROUNDSTYLE = new ReportCmdGroupType(18);
		/// <summary>
		/// Code 19 and code 60, addExpr, both give -1140 and so 461 before the XOR.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_SETCOLUMNWIDTH = new ReportCmdGroupType(19);
		private static readonly ReportCmdGroupType CONST_SETROWHEIGHT = new ReportCmdGroupType(20);
		private static readonly ReportCmdGroupType CONST_MOVEGRIDCOL = new ReportCmdGroupType(21);
		private static readonly ReportCmdGroupType CONST_CHANGEDOCMARGIN = new ReportCmdGroupType(22);
		private static readonly ReportCmdGroupType CONST_CHANGEHEADERFOOTERSTYLE = new ReportCmdGroupType(23);
		/// <summary>
		/// Code 24 and code 55, removeHeader, both give -1320 and so 281 before the XOR.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_SETSPECIALHEADERS = new ReportCmdGroupType(24);
		private static readonly ReportCmdGroupType CONST_STARTEDITHEADERSMODE = new ReportCmdGroupType(25);
		private static readonly ReportCmdGroupType CONST_STOPEDITHEADERSMODE = new ReportCmdGroupType(26);
		/// <summary>
		/// Code 27 and code 52, removePageFooter, both give -1404 and so 197 before the XOR.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_CREATETABLE = new ReportCmdGroupType(27);
		private static readonly ReportCmdGroupType CONST_CREATECHART = new ReportCmdGroupType(28);
		private static readonly ReportCmdGroupType CONST_EDITCHART = new ReportCmdGroupType(29);
		private static readonly ReportCmdGroupType CONST_CHANGECHARTELEMSTYLE = new ReportCmdGroupType(30);
		/// <summary>
		/// Code 31 and code 48, showHeader, both give -1488 and so 113 before the XOR.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_CHANGEEXPR = new ReportCmdGroupType(31);
		private static readonly ReportCmdGroupType CONST_CHANGEEXPRID = new ReportCmdGroupType(32);
		private static readonly ReportCmdGroupType CONST_INSERTEXPR = new ReportCmdGroupType(33);
		private static readonly ReportCmdGroupType CONST_CHANGEEXPRFORMAT = new ReportCmdGroupType(34);
		/// <summary>
		/// Code 35 and code 44, gotoCondSel, both give -1540 and so 61 before the XOR, just above
		/// the minimum of 41 reached at codes 39 and 40.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_INSERTROW = new ReportCmdGroupType(35);
		private static readonly ReportCmdGroupType CONST_INSERTCOL = new ReportCmdGroupType(36);
		private static readonly ReportCmdGroupType CONST_CHANGEBASEREFFILTEREXPR = new ReportCmdGroupType(37);
		/// <summary>
		/// Code 38 and code 41, changeCondSel, both give -1558 and so 43 before the XOR.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_CHANGEBASEREFSORTORDER = new ReportCmdGroupType(38);
		private static readonly ReportCmdGroupType CONST_CHANGEBASEREFGROUPBYEXPR = new ReportCmdGroupType(39);
		private static readonly ReportCmdGroupType CONST_CREATECONDSEL = new ReportCmdGroupType(40);
		private static readonly ReportCmdGroupType CONST_CHANGECONDSEL = new ReportCmdGroupType(41);
		private static readonly ReportCmdGroupType CONST_REMOVECONDSEL = new ReportCmdGroupType(42);
		private static readonly ReportCmdGroupType CONST_MOVECONDSEL = new ReportCmdGroupType(43);
		private static readonly ReportCmdGroupType CONST_GOTOCONDSEL = new ReportCmdGroupType(44);
		private static readonly ReportCmdGroupType CONST_CREATERPTLINK = new ReportCmdGroupType(45);
		private static readonly ReportCmdGroupType CONST_MODIFYRPTLINK = new ReportCmdGroupType(46);
		private static readonly ReportCmdGroupType CONST_REMOVERPTLINK = new ReportCmdGroupType(47);
		private static readonly ReportCmdGroupType CONST_SHOWHEADER = new ReportCmdGroupType(48);
		private static readonly ReportCmdGroupType CONST_SHOWFOOTER = new ReportCmdGroupType(49);
		private static readonly ReportCmdGroupType CONST_SHOWHIDELASTPAGEFOOTER = new ReportCmdGroupType(50);
		private static readonly ReportCmdGroupType CONST_SHOWHIDEFIRSTPAGEHEADER = new ReportCmdGroupType(51);
		private static readonly ReportCmdGroupType CONST_REMOVEPAGEFOOTER = new ReportCmdGroupType(52);
		private static readonly ReportCmdGroupType CONST_REMOVEPAGEHEADER = new ReportCmdGroupType(53);
		private static readonly ReportCmdGroupType CONST_REMOVEFOOTER = new ReportCmdGroupType(54);
		private static readonly ReportCmdGroupType CONST_REMOVEHEADER = new ReportCmdGroupType(55);
		private static readonly ReportCmdGroupType CONST_SHOWPAGEFOOTER = new ReportCmdGroupType(56);
		private static readonly ReportCmdGroupType CONST_SHOWPAGEHEADER = new ReportCmdGroupType(57);
		private static readonly ReportCmdGroupType CONST_SETGRIDHEADERSFOOTERS = new ReportCmdGroupType(58);
		private static readonly ReportCmdGroupType CONST_TOOGLEBREAKGRIDROWS = new ReportCmdGroupType(59);
		private static readonly ReportCmdGroupType CONST_ADDEXPR = new ReportCmdGroupType(60);
		private static readonly ReportCmdGroupType CONST_GROUPBY = new ReportCmdGroupType(61);
		private static readonly ReportCmdGroupType CONST_UNGROUP = new ReportCmdGroupType(62);
		private static readonly ReportCmdGroupType CONST_ADDGROUPITEM = new ReportCmdGroupType(63);
		private static readonly ReportCmdGroupType CONST_REMOVEGROUPITEM = new ReportCmdGroupType(64);
		private static readonly ReportCmdGroupType CONST_SETQUERYPARAMS = new ReportCmdGroupType(65);
		private static readonly ReportCmdGroupType CONST_REMOVEODDLPARAM = new ReportCmdGroupType(66);
		private static readonly ReportCmdGroupType CONST_EXPANDINNER = new ReportCmdGroupType(67);
		private static readonly ReportCmdGroupType CONST_EXPANDOUTER = new ReportCmdGroupType(68);
		private static readonly ReportCmdGroupType CONST_CHANGEPAGESIZE = new ReportCmdGroupType(69);
		private static readonly ReportCmdGroupType CONST_APPLYTABLEGRIDCELLMARGINMODIFY = new ReportCmdGroupType(70);
		private static readonly ReportCmdGroupType CONST_CHANGETABLEGRIDCOLSWIDTH = new ReportCmdGroupType(71);
		private static readonly ReportCmdGroupType CONST_CHANGETABLEROWSHEIGHT = new ReportCmdGroupType(72);
		private static readonly ReportCmdGroupType CONST_CHANGEPAGESETUP = new ReportCmdGroupType(73);
		private static readonly ReportCmdGroupType CONST_CHANGEGRIDINTOCHART = new ReportCmdGroupType(74);
		private static readonly ReportCmdGroupType CONST_CHANGECHARTINTOGRID = new ReportCmdGroupType(75);
		private static readonly ReportCmdGroupType CONST_INSERTPAGENUMBER = new ReportCmdGroupType(76);
		private static readonly ReportCmdGroupType CONST_RESIZECHART = new ReportCmdGroupType(77);
		private static readonly ReportCmdGroupType CONST_SETCHARTINDENT = new ReportCmdGroupType(78);
		private static readonly ReportCmdGroupType CONST_INSERTCONSTDATE = new ReportCmdGroupType(79);
		/// <summary>
		/// Codes 80 to 90 have no partner, since 79 - v would be negative for them. Their products
		/// v * (v - 79) are positive and grow with v, so code 80 gives 80 + 1601 = 1681. No two
		/// codes in this tail share a hash, and none matches a lower code, whose pre-XOR values
		/// never exceed 1601.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_REPLACEGRIDWITHEXPR = new ReportCmdGroupType(80);
		private static readonly ReportCmdGroupType CONST_EXPANDAGGREGATION = new ReportCmdGroupType(81);
		private static readonly ReportCmdGroupType CONST_STRATIFICATION = new ReportCmdGroupType(82);
		private static readonly ReportCmdGroupType CONST_STRATIFICATIONDATE = new ReportCmdGroupType(83);
		private static readonly ReportCmdGroupType CONST_DETECTGAPS = new ReportCmdGroupType(84);
		private static readonly ReportCmdGroupType CONST_DETECTDUPLICATE = new ReportCmdGroupType(85);
		private static readonly ReportCmdGroupType CONST_BENFORDANALYS = new ReportCmdGroupType(86);
		private static readonly ReportCmdGroupType CONST_INSERTINITREPORT = new ReportCmdGroupType(87);
		private static readonly ReportCmdGroupType CONST_SPLITCELL = new ReportCmdGroupType(88);
		private static readonly ReportCmdGroupType CONST_MERGECELLS = new ReportCmdGroupType(89);
		/// <summary>
		/// A new code needs five additions: a field here, a create* method, an is* method, and a
		/// branch in both match and ToString. Those two methods list every code by name and reach a
		/// throw for any code they lack.
		/// </summary>
		private static readonly ReportCmdGroupType CONST_INSERTDETAILSROW = new ReportCmdGroupType(90);
		
		/// <summary>
		/// The variant code, from 0 to 90, in the order the constants are declared. Every is*,
		/// ToString, eq and hash check reads only this field, so renumbering a variant changes all
		/// of them together. Two instances with the same code are treated as the same value.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Private, so code outside this class cannot build a value with a code outside 0 to 90.
		/// Values come only through the create* methods.
		/// </summary>
		private ReportCmdGroupType(int variant)
		{
			// The field is readonly and set only here, so a value's code, and with it its hash,
			// cannot change after construction. That keeps a stored value findable in a hash-based
			// collection for as long as it stays there.
			this.variant = variant;
		}
		
		/// <summary>
		/// Returns the shared none value, code 0. Its hash equals that of insertConstDate, code 79.
		/// </summary>
		public static ReportCmdGroupType createNone()
		{
			// Returns the field rather than calling the constructor, so createNone() ==
			// createNone() is true by reference as well as by Equals. The other create* methods
			// behave the same way for their own codes.
			return CONST_NONE;
		}
		
		/// <summary>
		/// Takes no arguments and cannot fail. The field is assigned before any static method can
		/// read it, so the result is never null.
		/// </summary>
		public static ReportCmdGroupType createWriting()
		{
			return CONST_WRITING;
		}
		
		public static ReportCmdGroupType createInsertHTab()
		{
			return CONST_INSERTHTAB;
		}
		
		public static ReportCmdGroupType createChangeDefHTabSize()
		{
			return CONST_CHANGEDEFHTABSIZE;
		}
		
		public static ReportCmdGroupType createInsertImage()
		{
			return CONST_INSERTIMAGE;
		}
		
		public static ReportCmdGroupType createSetImageScale()
		{
			return CONST_SETIMAGESCALE;
		}
		
		public static ReportCmdGroupType createInsertBarcode()
		{
			return CONST_INSERTBARCODE;
		}
		
		public static ReportCmdGroupType createEditBarcode()
		{
			return CONST_EDITBARCODE;
		}
		
		public static ReportCmdGroupType createChangeBarcodeIntoExpr()
		{
			return CONST_CHANGEBARCODEINTOEXPR;
		}
		
		public static ReportCmdGroupType createDeleteChartElem()
		{
			return CONST_DELETECHARTELEM;
		}
		
		public static ReportCmdGroupType createInsertAnchor()
		{
			return CONST_INSERTANCHOR;
		}
		
		public static ReportCmdGroupType createEditAnchor()
		{
			return CONST_EDITANCHOR;
		}
		
		/// <summary>
		/// Returns code 12. Its text "delete" is also the start of "deleteChartElem" at code 9, so
		/// code that reads names back must compare whole strings.
		/// </summary>
		public static ReportCmdGroupType createDelete()
		{
			return CONST_DELETE;
		}
		
		public static ReportCmdGroupType createCut()
		{
			return CONST_CUT;
		}
		
		public static ReportCmdGroupType createPaste()
		{
			return CONST_PASTE;
		}
		
		public static ReportCmdGroupType createMove()
		{
			return CONST_MOVE;
		}
		
		public static ReportCmdGroupType createApplyStyle()
		{
			return CONST_APPLYSTYLE;
		}
		
		public static ReportCmdGroupType createApplyBorderStyle()
		{
			return CONST_APPLYBORDERSTYLE;
		}
		
		public static ReportCmdGroupType createApplyBackgroundStyle()
		{
			return CONST_APPLYBACKGROUNDSTYLE;
		}
		
		public static ReportCmdGroupType createSetColumnWidth()
		{
			return CONST_SETCOLUMNWIDTH;
		}
		
		public static ReportCmdGroupType createSetRowHeight()
		{
			return CONST_SETROWHEIGHT;
		}
		
		public static ReportCmdGroupType createMoveGridCol()
		{
			return CONST_MOVEGRIDCOL;
		}
		
		public static ReportCmdGroupType createChangeDocMargin()
		{
			return CONST_CHANGEDOCMARGIN;
		}
		
		public static ReportCmdGroupType createChangeHeaderFooterStyle()
		{
			return CONST_CHANGEHEADERFOOTERSTYLE;
		}
		
		public static ReportCmdGroupType createSetSpecialHeaders()
		{
			return CONST_SETSPECIALHEADERS;
		}
		
		public static ReportCmdGroupType createStartEditHeadersMode()
		{
			return CONST_STARTEDITHEADERSMODE;
		}
		
		public static ReportCmdGroupType createStopEditHeadersMode()
		{
			return CONST_STOPEDITHEADERSMODE;
		}
		
		/// <summary>
		/// Each factory name is "create" followed by the ToString text with its first letter
		/// raised. For code 27, whose text is "createTable", that gives createCreateTable. The same
		/// holds for createCreateChart, createCreateCondSel and createCreateRptLink.
		/// </summary>
		public static ReportCmdGroupType createCreateTable()
		{
			return CONST_CREATETABLE;
		}
		
		public static ReportCmdGroupType createCreateChart()
		{
			return CONST_CREATECHART;
		}
		
		public static ReportCmdGroupType createEditChart()
		{
			return CONST_EDITCHART;
		}
		
		public static ReportCmdGroupType createChangeChartElemStyle()
		{
			return CONST_CHANGECHARTELEMSTYLE;
		}
		
		public static ReportCmdGroupType createChangeExpr()
		{
			return CONST_CHANGEEXPR;
		}
		
		public static ReportCmdGroupType createChangeExprId()
		{
			return CONST_CHANGEEXPRID;
		}
		
		public static ReportCmdGroupType createInsertExpr()
		{
			return CONST_INSERTEXPR;
		}
		
		public static ReportCmdGroupType createChangeExprFormat()
		{
			return CONST_CHANGEEXPRFORMAT;
		}
		
		public static ReportCmdGroupType createInsertRow()
		{
			return CONST_INSERTROW;
		}
		
		public static ReportCmdGroupType createInsertCol()
		{
			return CONST_INSERTCOL;
		}
		
		public static ReportCmdGroupType createChangeBaseRefFilterExpr()
		{
			return CONST_CHANGEBASEREFFILTEREXPR;
		}
		
		public static ReportCmdGroupType createChangeBaseRefSortOrder()
		{
			return CONST_CHANGEBASEREFSORTORDER;
		}
		
		public static ReportCmdGroupType createChangeBaseRefGroupByExpr()
		{
			return CONST_CHANGEBASEREFGROUPBYEXPR;
		}
		
		public static ReportCmdGroupType createCreateCondSel()
		{
			return CONST_CREATECONDSEL;
		}
		
		public static ReportCmdGroupType createChangeCondSel()
		{
			return CONST_CHANGECONDSEL;
		}
		
		public static ReportCmdGroupType createRemoveCondSel()
		{
			return CONST_REMOVECONDSEL;
		}
		
		public static ReportCmdGroupType createMoveCondSel()
		{
			return CONST_MOVECONDSEL;
		}
		
		public static ReportCmdGroupType createGotoCondSel()
		{
			return CONST_GOTOCONDSEL;
		}
		
		/// <summary>
		/// Returns code 45, which hashes to 45 * -34 + 1601 = 71 before the XOR. Code 34,
		/// changeExprFormat, gives the same 71.
		/// </summary>
		public static ReportCmdGroupType createCreateRptLink()
		{
			return CONST_CREATERPTLINK;
		}
		
		public static ReportCmdGroupType createModifyRptLink()
		{
			return CONST_MODIFYRPTLINK;
		}
		
		public static ReportCmdGroupType createRemoveRptLink()
		{
			return CONST_REMOVERPTLINK;
		}
		
		public static ReportCmdGroupType createShowHeader()
		{
			return CONST_SHOWHEADER;
		}
		
		public static ReportCmdGroupType createShowFooter()
		{
			return CONST_SHOWFOOTER;
		}
		
		public static ReportCmdGroupType createShowHideLastPageFooter()
		{
			return CONST_SHOWHIDELASTPAGEFOOTER;
		}
		
		public static ReportCmdGroupType createShowHideFirstPageHeader()
		{
			return CONST_SHOWHIDEFIRSTPAGEHEADER;
		}
		
		public static ReportCmdGroupType createRemovePageFooter()
		{
			return CONST_REMOVEPAGEFOOTER;
		}
		
		public static ReportCmdGroupType createRemovePageHeader()
		{
			return CONST_REMOVEPAGEHEADER;
		}
		
		public static ReportCmdGroupType createRemoveFooter()
		{
			return CONST_REMOVEFOOTER;
		}
		
		public static ReportCmdGroupType createRemoveHeader()
		{
			return CONST_REMOVEHEADER;
		}
		
		public static ReportCmdGroupType createShowPageFooter()
		{
			return CONST_SHOWPAGEFOOTER;
		}
		
		public static ReportCmdGroupType createShowPageHeader()
		{
			return CONST_SHOWPAGEHEADER;
		}
		
		public static ReportCmdGroupType createSetGridHeadersFooters()
		{
			return CONST_SETGRIDHEADERSFOOTERS;
		}
		
		public static ReportCmdGroupType createToogleBreakGridRows()
		{
			return CONST_TOOGLEBREAKGRIDROWS;
		}
		
		public static ReportCmdGroupType createAddExpr()
		{
			return CONST_ADDEXPR;
		}
		
		public static ReportCmdGroupType createGroupBy()
		{
			return CONST_GROUPBY;
		}
		
		public static ReportCmdGroupType createUngroup()
		{
			return CONST_UNGROUP;
		}
		
		public static ReportCmdGroupType createAddGroupItem()
		{
			return CONST_ADDGROUPITEM;
		}
		
		public static ReportCmdGroupType createRemoveGroupItem()
		{
			return CONST_REMOVEGROUPITEM;
		}
		
		public static ReportCmdGroupType createSetQueryParams()
		{
			return CONST_SETQUERYPARAMS;
		}
		
		public static ReportCmdGroupType createRemoveOddlParam()
		{
			return CONST_REMOVEODDLPARAM;
		}
		
		public static ReportCmdGroupType createExpandInner()
		{
			return CONST_EXPANDINNER;
		}
		
		public static ReportCmdGroupType createExpandOuter()
		{
			return CONST_EXPANDOUTER;
		}
		
		public static ReportCmdGroupType createChangePageSize()
		{
			return CONST_CHANGEPAGESIZE;
		}
		
		public static ReportCmdGroupType createApplyTableGridCellMarginModify()
		{
			return CONST_APPLYTABLEGRIDCELLMARGINMODIFY;
		}
		
		public static ReportCmdGroupType createChangeTableGridColsWidth()
		{
			return CONST_CHANGETABLEGRIDCOLSWIDTH;
		}
		
		public static ReportCmdGroupType createChangeTableRowsHeight()
		{
			return CONST_CHANGETABLEROWSHEIGHT;
		}
		
		public static ReportCmdGroupType createChangePageSetup()
		{
			return CONST_CHANGEPAGESETUP;
		}
		
		public static ReportCmdGroupType createChangeGridIntoChart()
		{
			return CONST_CHANGEGRIDINTOCHART;
		}
		
		public static ReportCmdGroupType createChangeChartIntoGrid()
		{
			return CONST_CHANGECHARTINTOGRID;
		}
		
		public static ReportCmdGroupType createInsertPageNumber()
		{
			return CONST_INSERTPAGENUMBER;
		}
		
		public static ReportCmdGroupType createResizeChart()
		{
			return CONST_RESIZECHART;
		}
		
		public static ReportCmdGroupType createSetChartIndent()
		{
			return CONST_SETCHARTINDENT;
		}
		
		/// <summary>
		/// Returns code 79, the one code whose factor (variant - 79) is zero. Its pre-XOR value is
		/// therefore exactly 1601.
		/// </summary>
		public static ReportCmdGroupType createInsertConstDate()
		{
			return CONST_INSERTCONSTDATE;
		}
		
		public static ReportCmdGroupType createReplaceGridWithExpr()
		{
			return CONST_REPLACEGRIDWITHEXPR;
		}
		
		public static ReportCmdGroupType createExpandAggregation()
		{
			return CONST_EXPANDAGGREGATION;
		}
		
		public static ReportCmdGroupType createStratification()
		{
			return CONST_STRATIFICATION;
		}
		
		public static ReportCmdGroupType createStratificationDate()
		{
			return CONST_STRATIFICATIONDATE;
		}
		
		public static ReportCmdGroupType createDetectGaps()
		{
			return CONST_DETECTGAPS;
		}
		
		public static ReportCmdGroupType createDetectDuplicate()
		{
			return CONST_DETECTDUPLICATE;
		}
		
		public static ReportCmdGroupType createBenfordAnalys()
		{
			return CONST_BENFORDANALYS;
		}
		
		public static ReportCmdGroupType createInsertInitReport()
		{
			return CONST_INSERTINITREPORT;
		}
		
		public static ReportCmdGroupType createSplitCell()
		{
			return CONST_SPLITCELL;
		}
		
		public static ReportCmdGroupType createMergeCells()
		{
			return CONST_MERGECELLS;
		}
		
		/// <summary>
		/// Returns code 90, the last factory. Any code added after it must also get an is* test and
		/// branches in match and ToString, or those two throw for it.
		/// </summary>
		public static ReportCmdGroupType createInsertDetailsRow()
		{
			return CONST_INSERTDETAILSROW;
		}
		
		/// <summary>
		/// Walks every variant in code order and does nothing for the known codes 0 to 90. It
		/// serves only as a check that this value is one of the declared variants.
		/// </summary>
		public virtual void match()
		{
			// Tests codes in ascending order and stops at the first match. For a known code the
			// matched branch is empty, so the call returns with no effect. The cost grows with the
			// code: code 0 needs one is* call, code 90 needs 91.
			if (isNone())
			{
			}
			else if (isWriting())
			{
			}
			else if (isInsertHTab())
			{
			}
			else if (isChangeDefHTabSize())
			{
			}
			else if (isInsertImage())
			{
			}
			else if (isSetImageScale())
			{
			}
			else if (isInsertBarcode())
			{
			}
			else if (isEditBarcode())
			{
			}
			else if (isChangeBarcodeIntoExpr())
			{
			}
			else if (isDeleteChartElem())
			{
			}
			else if (isInsertAnchor())
			{
			}
			else if (isEditAnchor())
			{
			}
			else if (isDelete())
			{
			}
			else if (isCut())
			{
			}
			else if (isPaste())
			{
			}
			else if (isMove())
			{
			}
			else if (isApplyStyle())
			{
			}
			else if (isApplyBorderStyle())
			{
			}
			else if (isApplyBackgroundStyle())
			{
			}
			else if (isSetColumnWidth())
			{
			}
			else if (isSetRowHeight())
			{
			}
			else if (isMoveGridCol())
			{
			}
			else if (isChangeDocMargin())
			{
			}
			else if (isChangeHeaderFooterStyle())
			{
			}
			else if (isSetSpecialHeaders())
			{
			}
			else if (isStartEditHeadersMode())
			{
			}
			else if (isStopEditHeadersMode())
			{
			}
			else if (isCreateTable())
			{
			}
			else if (isCreateChart())
			{
			}
			else if (isEditChart())
			{
			}
			else if (isChangeChartElemStyle())
			{
			}
			else if (isChangeExpr())
			{
			}
			else if (isChangeExprId())
			{
			}
			else if (isInsertExpr())
			{
			}
			else if (isChangeExprFormat())
			{
			}
			else if (isInsertRow())
			{
			}
			else if (isInsertCol())
			{
			}
			else if (isChangeBaseRefFilterExpr())
			{
			}
			else if (isChangeBaseRefSortOrder())
			{
			}
			else if (isChangeBaseRefGroupByExpr())
			{
			}
			else if (isCreateCondSel())
			{
			}
			else if (isChangeCondSel())
			{
			}
			else if (isRemoveCondSel())
			{
			}
			else if (isMoveCondSel())
			{
			}
			else if (isGotoCondSel())
			{
			}
			else if (isCreateRptLink())
			{
			}
			else if (isModifyRptLink())
			{
			}
			else if (isRemoveRptLink())
			{
			}
			else if (isShowHeader())
			{
			}
			else if (isShowFooter())
			{
			}
			else if (isShowHideLastPageFooter())
			{
			}
			else if (isShowHideFirstPageHeader())
			{
			}
			else if (isRemovePageFooter())
			{
			}
			else if (isRemovePageHeader())
			{
			}
			else if (isRemoveFooter())
			{
			}
			else if (isRemoveHeader())
			{
			}
			else if (isShowPageFooter())
			{
			}
			else if (isShowPageHeader())
			{
			}
			else if (isSetGridHeadersFooters())
			{
			}
			else if (isToogleBreakGridRows())
			{
			}
			else if (isAddExpr())
			{
			}
			else if (isGroupBy())
			{
			}
			else if (isUngroup())
			{
			}
			else if (isAddGroupItem())
			{
			}
			else if (isRemoveGroupItem())
			{
			}
			else if (isSetQueryParams())
			{
			}
			else if (isRemoveOddlParam())
			{
			}
			else if (isExpandInner())
			{
			}
			else if (isExpandOuter())
			{
			}
			else if (isChangePageSize())
			{
			}
			else if (isApplyTableGridCellMarginModify())
			{
			}
			else if (isChangeTableGridColsWidth())
			{
			}
			else if (isChangeTableRowsHeight())
			{
			}
			else if (isChangePageSetup())
			{
			}
			else if (isChangeGridIntoChart())
			{
			}
			else if (isChangeChartIntoGrid())
			{
			}
			else if (isInsertPageNumber())
			{
			}
			else if (isResizeChart())
			{
			}
			else if (isSetChartIndent())
			{
			}
			else if (isInsertConstDate())
			{
			}
			else if (isReplaceGridWithExpr())
			{
			}
			else if (isExpandAggregation())
			{
			}
			else if (isStratification())
			{
			}
			else if (isStratificationDate())
			{
			}
			else if (isDetectGaps())
			{
			}
			else if (isDetectDuplicate())
			{
			}
			else if (isBenfordAnalys())
			{
			}
			else if (isInsertInitReport())
			{
			}
			else if (isSplitCell())
			{
			}
			else if (isMergeCells())
			{
			}
			else if (isInsertDetailsRow())
			{
			}
			else
			{
				// Reached only when variant lies outside 0 to 90. None of the create* methods lead
				// here, because the constructor is private.
				throw Err.errM(this);
			}
		}
		
		public virtual bool isNone()
		{
			// Code 0. The other is* methods follow the same pattern, each testing one code from 1
			// to 90, and at most one of them is true for any value.
			return variant == 0;
		}
		
		/// <summary>
		/// Every is* method is virtual, but the only constructor is private. Only a class nested
		/// inside this one could derive from it and override these tests.
		/// </summary>
		public virtual bool isWriting()
		{
			// This literal must equal the number passed to CONST_WRITING's constructor, and
			// nothing links the two. Changing one alone makes isWriting false for the value
			// createWriting returns, and sends match and ToString to their throw.
			return variant == 1;
		}
		
		public virtual bool isInsertHTab()
		{
			return variant == 2;
		}
		
		public virtual bool isChangeDefHTabSize()
		{
			return variant == 3;
		}
		
		public virtual bool isInsertImage()
		{
			return variant == 4;
		}
		
		public virtual bool isSetImageScale()
		{
			return variant == 5;
		}
		
		public virtual bool isInsertBarcode()
		{
			return variant == 6;
		}
		
		public virtual bool isEditBarcode()
		{
			return variant == 7;
		}
		
		public virtual bool isChangeBarcodeIntoExpr()
		{
			return variant == 8;
		}
		
		public virtual bool isDeleteChartElem()
		{
			return variant == 9;
		}
		
		public virtual bool isInsertAnchor()
		{
			return variant == 10;
		}
		
		public virtual bool isEditAnchor()
		{
			return variant == 11;
		}
		
		public virtual bool isDelete()
		{
			return variant == 12;
		}
		
		public virtual bool isCut()
		{
			return variant == 13;
		}
		
		public virtual bool isPaste()
		{
			return variant == 14;
		}
		
		public virtual bool isMove()
		{
			return variant == 15;
		}
		
		public virtual bool isApplyStyle()
		{
			return variant == 16;
		}
		
		public virtual bool isApplyBorderStyle()
		{
			return variant == 17;
		}
		
		public virtual bool isApplyBackgroundStyle()
		{
			return variant == 18;
		}
		
		public virtual bool isSetColumnWidth()
		{
			return variant == 19;
		}
		
		public virtual bool isSetRowHeight()
		{
			return variant == 20;
		}
		
		public virtual bool isMoveGridCol()
		{
			return variant == 21;
		}
		
		public virtual bool isChangeDocMargin()
		{
			return variant == 22;
		}
		
		public virtual bool isChangeHeaderFooterStyle()
		{
			return variant == 23;
		}
		
		public virtual bool isSetSpecialHeaders()
		{
			return variant == 24;
		}
		
		public virtual bool isStartEditHeadersMode()
		{
			return variant == 25;
		}
		
		public virtual bool isStopEditHeadersMode()
		{
			return variant == 26;
		}
		
		/// <summary>
		/// match and ToString reach this test only after the 27 tests before it have failed. For
		/// code 27 each therefore makes 28 is* calls.
		/// </summary>
		public virtual bool isCreateTable()
		{
			return variant == 27;
		}
		
		public virtual bool isCreateChart()
		{
			return variant == 28;
		}
		
		public virtual bool isEditChart()
		{
			return variant == 29;
		}
		
		public virtual bool isChangeChartElemStyle()
		{
			return variant == 30;
		}
		
		public virtual bool isChangeExpr()
		{
			return variant == 31;
		}
		
		public virtual bool isChangeExprId()
		{
			return variant == 32;
		}
		
		public virtual bool isInsertExpr()
		{
			return variant == 33;
		}
		
		public virtual bool isChangeExprFormat()
		{
			return variant == 34;
		}
		
		public virtual bool isInsertRow()
		{
			// Each is* method is one exact comparison with no range test. A value is identified
			// only by its single code, never by a span of codes.
			return variant == 35;
		}
		
		public virtual bool isInsertCol()
		{
			return variant == 36;
		}
		
		public virtual bool isChangeBaseRefFilterExpr()
		{
			return variant == 37;
		}
		
		public virtual bool isChangeBaseRefSortOrder()
		{
			return variant == 38;
		}
		
		public virtual bool isChangeBaseRefGroupByExpr()
		{
			return variant == 39;
		}
		
		public virtual bool isCreateCondSel()
		{
			return variant == 40;
		}
		
		public virtual bool isChangeCondSel()
		{
			return variant == 41;
		}
		
		public virtual bool isRemoveCondSel()
		{
			return variant == 42;
		}
		
		public virtual bool isMoveCondSel()
		{
			return variant == 43;
		}
		
		public virtual bool isGotoCondSel()
		{
			return variant == 44;
		}
		
		public virtual bool isCreateRptLink()
		{
			return variant == 45;
		}
		
		public virtual bool isModifyRptLink()
		{
			return variant == 46;
		}
		
		public virtual bool isRemoveRptLink()
		{
			return variant == 47;
		}
		
		public virtual bool isShowHeader()
		{
			return variant == 48;
		}
		
		public virtual bool isShowFooter()
		{
			return variant == 49;
		}
		
		public virtual bool isShowHideLastPageFooter()
		{
			return variant == 50;
		}
		
		public virtual bool isShowHideFirstPageHeader()
		{
			return variant == 51;
		}
		
		public virtual bool isRemovePageFooter()
		{
			return variant == 52;
		}
		
		public virtual bool isRemovePageHeader()
		{
			return variant == 53;
		}
		
		public virtual bool isRemoveFooter()
		{
			return variant == 54;
		}
		
		public virtual bool isRemoveHeader()
		{
			return variant == 55;
		}
		
		public virtual bool isShowPageFooter()
		{
			return variant == 56;
		}
		
		public virtual bool isShowPageHeader()
		{
			return variant == 57;
		}
		
		public virtual bool isSetGridHeadersFooters()
		{
			return variant == 58;
		}
		
		public virtual bool isToogleBreakGridRows()
		{
			return variant == 59;
		}
		
		public virtual bool isAddExpr()
		{
			return variant == 60;
		}
		
		public virtual bool isGroupBy()
		{
			return variant == 61;
		}
		
		public virtual bool isUngroup()
		{
			return variant == 62;
		}
		
		public virtual bool isAddGroupItem()
		{
			return variant == 63;
		}
		
		public virtual bool isRemoveGroupItem()
		{
			return variant == 64;
		}
		
		public virtual bool isSetQueryParams()
		{
			return variant == 65;
		}
		
		public virtual bool isRemoveOddlParam()
		{
			return variant == 66;
		}
		
		public virtual bool isExpandInner()
		{
			return variant == 67;
		}
		
		public virtual bool isExpandOuter()
		{
			return variant == 68;
		}
		
		/// <summary>
		/// Code 69 hashes like code 10, insertAnchor: 69 * -10 and 10 * -69 are both -690, giving
		/// 911 before the XOR.
		/// </summary>
		public virtual bool isChangePageSize()
		{
			return variant == 69;
		}
		
		public virtual bool isApplyTableGridCellMarginModify()
		{
			return variant == 70;
		}
		
		public virtual bool isChangeTableGridColsWidth()
		{
			return variant == 71;
		}
		
		public virtual bool isChangeTableRowsHeight()
		{
			return variant == 72;
		}
		
		public virtual bool isChangePageSetup()
		{
			return variant == 73;
		}
		
		public virtual bool isChangeGridIntoChart()
		{
			return variant == 74;
		}
		
		public virtual bool isChangeChartIntoGrid()
		{
			return variant == 75;
		}
		
		public virtual bool isInsertPageNumber()
		{
			return variant == 76;
		}
		
		public virtual bool isResizeChart()
		{
			return variant == 77;
		}
		
		public virtual bool isSetChartIndent()
		{
			return variant == 78;
		}
		
		public virtual bool isInsertConstDate()
		{
			// Code 79 shares its hash with code 0, because 79 * (79 - 79) is zero, the same as 0 *
			// (0 - 79).
			return variant == 79;
		}
		
		public virtual bool isReplaceGridWithExpr()
		{
			return variant == 80;
		}
		
		public virtual bool isExpandAggregation()
		{
			return variant == 81;
		}
		
		public virtual bool isStratification()
		{
			return variant == 82;
		}
		
		public virtual bool isStratificationDate()
		{
			return variant == 83;
		}
		
		public virtual bool isDetectGaps()
		{
			return variant == 84;
		}
		
		public virtual bool isDetectDuplicate()
		{
			return variant == 85;
		}
		
		public virtual bool isBenfordAnalys()
		{
			// Code 86 is the last of the analysis variants, which run from stratification at 82
			// through benfordAnalys at 86.
			return variant == 86;
		}
		
		public virtual bool isInsertInitReport()
		{
			return variant == 87;
		}
		
		public virtual bool isSplitCell()
		{
			return variant == 88;
		}
		
		public virtual bool isMergeCells()
		{
			return variant == 89;
		}
		
		public virtual bool isInsertDetailsRow()
		{
			// Code 90 is the highest code. match and ToString treat every code above it as
			// unknown.
			return variant == 90;
		}
		
		/// <summary>
		/// Returns the text name of the variant. The first letter is lower case and the rest
		/// matches the is* method name, so for example code 59 gives "toogleBreakGridRows" with
		/// that exact spelling. Any code that parses these names depends on each string being kept
		/// as it is.
		/// </summary>
		public override System.String ToString()
		{
			// Walks the same ascending chain as match, so finding the text for code 59 evaluates
			// 60 is* calls before returning.
			if (isNone())
			{
				{
					// ToString never returns null or an empty string. Each known code has a
					// non-empty literal, and any other code throws.
					return "none";
				}
			}
			else if (isWriting())
			{
				{
					return "writing";
				}
			}
			else if (isInsertHTab())
			{
				{
					// Letters after the first keep the case of the is* name. The H and T stay
					// upper case, so the text is exactly "insertHTab".
					return "insertHTab";
				}
			}
			else if (isChangeDefHTabSize())
			{
				{
					return "changeDefHTabSize";
				}
			}
			else if (isInsertImage())
			{
				{
					return "insertImage";
				}
			}
			else if (isSetImageScale())
			{
				{
					return "setImageScale";
				}
			}
			else if (isInsertBarcode())
			{
				{
					return "insertBarcode";
				}
			}
			else if (isEditBarcode())
			{
				{
					return "editBarcode";
				}
			}
			else if (isChangeBarcodeIntoExpr())
			{
				{
					return "changeBarcodeIntoExpr";
				}
			}
			else if (isDeleteChartElem())
			{
				{
					return "deleteChartElem";
				}
			}
			else if (isInsertAnchor())
			{
				{
					return "insertAnchor";
				}
			}
			else if (isEditAnchor())
			{
				{
					return "editAnchor";
				}
			}
			else if (isDelete())
			{
				{
					return "delete";
				}
			}
			else if (isCut())
			{
				{
					return "cut";
				}
			}
			else if (isPaste())
			{
				{
					return "paste";
				}
			}
			else if (isMove())
			{
				{
					// "move" is also the start of "moveGridCol" at code 21 and "moveCondSel" at
					// code 43. A reader matching by prefix instead of whole string would take
					// those two for this one.
					return "move";
				}
			}
			else if (isApplyStyle())
			{
				{
					return "applyStyle";
				}
			}
			else if (isApplyBorderStyle())
			{
				{
					return "applyBorderStyle";
				}
			}
			else if (isApplyBackgroundStyle())
			{
				{
					return "applyBackgroundStyle";
				}
			}
			else if (isSetColumnWidth())
			{
				{
					return "setColumnWidth";
				}
			}
			else if (isSetRowHeight())
			{
				{
					return "setRowHeight";
				}
			}
			else if (isMoveGridCol())
			{
				{
					return "moveGridCol";
				}
			}
			else if (isChangeDocMargin())
			{
				{
					return "changeDocMargin";
				}
			}
			else if (isChangeHeaderFooterStyle())
			{
				{
					return "changeHeaderFooterStyle";
				}
			}
			else if (isSetSpecialHeaders())
			{
				{
					return "setSpecialHeaders";
				}
			}
			else if (isStartEditHeadersMode())
			{
				{
					return "startEditHeadersMode";
				}
			}
			else if (isStopEditHeadersMode())
			{
				{
					return "stopEditHeadersMode";
				}
			}
			else if (isCreateTable())
			{
				{
					// This text equals the name of no factory. The factory for code 27 is
					// createCreateTable, so mapping text back to a factory needs "create"
					// prepended and the first letter raised.
					return "createTable";
				}
			}
			else if (isCreateChart())
			{
				{
					return "createChart";
				}
			}
			else if (isEditChart())
			{
				{
					return "editChart";
				}
			}
			else if (isChangeChartElemStyle())
			{
				{
					return "changeChartElemStyle";
				}
			}
			else if (isChangeExpr())
			{
				{
					// "changeExpr" is a prefix of "changeExprId" at code 32 and "changeExprFormat"
					// at code 34. The three can be told apart only by comparing whole strings.
					return "changeExpr";
				}
			}
			else if (isChangeExprId())
			{
				{
					return "changeExprId";
				}
			}
			else if (isInsertExpr())
			{
				{
					return "insertExpr";
				}
			}
			else if (isChangeExprFormat())
			{
				{
					return "changeExprFormat";
				}
			}
			else if (isInsertRow())
			{
				{
					return "insertRow";
				}
			}
			else if (isInsertCol())
			{
				{
					return "insertCol";
				}
			}
			else if (isChangeBaseRefFilterExpr())
			{
				{
					return "changeBaseRefFilterExpr";
				}
			}
			else if (isChangeBaseRefSortOrder())
			{
				{
					return "changeBaseRefSortOrder";
				}
			}
			else if (isChangeBaseRefGroupByExpr())
			{
				{
					return "changeBaseRefGroupByExpr";
				}
			}
			else if (isCreateCondSel())
			{
				{
					return "createCondSel";
				}
			}
			else if (isChangeCondSel())
			{
				{
					return "changeCondSel";
				}
			}
			else if (isRemoveCondSel())
			{
				{
					return "removeCondSel";
				}
			}
			else if (isMoveCondSel())
			{
				{
					return "moveCondSel";
				}
			}
			else if (isGotoCondSel())
			{
				{
					return "gotoCondSel";
				}
			}
			else if (isCreateRptLink())
			{
				{
					return "createRptLink";
				}
			}
			else if (isModifyRptLink())
			{
				{
					return "modifyRptLink";
				}
			}
			else if (isRemoveRptLink())
			{
				{
					return "removeRptLink";
				}
			}
			else if (isShowHeader())
			{
				{
					return "showHeader";
				}
			}
			else if (isShowFooter())
			{
				{
					return "showFooter";
				}
			}
			else if (isShowHideLastPageFooter())
			{
				{
					return "showHideLastPageFooter";
				}
			}
			else if (isShowHideFirstPageHeader())
			{
				{
					return "showHideFirstPageHeader";
				}
			}
			else if (isRemovePageFooter())
			{
				{
					return "removePageFooter";
				}
			}
			else if (isRemovePageHeader())
			{
				{
					return "removePageHeader";
				}
			}
			else if (isRemoveFooter())
			{
				{
					return "removeFooter";
				}
			}
			else if (isRemoveHeader())
			{
				{
					return "removeHeader";
				}
			}
			else if (isShowPageFooter())
			{
				{
					return "showPageFooter";
				}
			}
			else if (isShowPageHeader())
			{
				{
					return "showPageHeader";
				}
			}
			else if (isSetGridHeadersFooters())
			{
				{
					return "setGridHeadersFooters";
				}
			}
			else if (isToogleBreakGridRows())
			{
				{
					// Text for code 59, the same name that isToogleBreakGridRows and
					// createToogleBreakGridRows use.
					return "toogleBreakGridRows";
				}
			}
			else if (isAddExpr())
			{
				{
					return "addExpr";
				}
			}
			else if (isGroupBy())
			{
				{
					return "groupBy";
				}
			}
			else if (isUngroup())
			{
				{
					return "ungroup";
				}
			}
			else if (isAddGroupItem())
			{
				{
					return "addGroupItem";
				}
			}
			else if (isRemoveGroupItem())
			{
				{
					return "removeGroupItem";
				}
			}
			else if (isSetQueryParams())
			{
				{
					return "setQueryParams";
				}
			}
			else if (isRemoveOddlParam())
			{
				{
					return "removeOddlParam";
				}
			}
			else if (isExpandInner())
			{
				{
					return "expandInner";
				}
			}
			else if (isExpandOuter())
			{
				{
					return "expandOuter";
				}
			}
			else if (isChangePageSize())
			{
				{
					return "changePageSize";
				}
			}
			else if (isApplyTableGridCellMarginModify())
			{
				{
					return "applyTableGridCellMarginModify";
				}
			}
			else if (isChangeTableGridColsWidth())
			{
				{
					return "changeTableGridColsWidth";
				}
			}
			else if (isChangeTableRowsHeight())
			{
				{
					return "changeTableRowsHeight";
				}
			}
			else if (isChangePageSetup())
			{
				{
					return "changePageSetup";
				}
			}
			else if (isChangeGridIntoChart())
			{
				{
					return "changeGridIntoChart";
				}
			}
			else if (isChangeChartIntoGrid())
			{
				{
					return "changeChartIntoGrid";
				}
			}
			else if (isInsertPageNumber())
			{
				{
					return "insertPageNumber";
				}
			}
			else if (isResizeChart())
			{
				{
					return "resizeChart";
				}
			}
			else if (isSetChartIndent())
			{
				{
					return "setChartIndent";
				}
			}
			else if (isInsertConstDate())
			{
				{
					return "insertConstDate";
				}
			}
			else if (isReplaceGridWithExpr())
			{
				{
					return "replaceGridWithExpr";
				}
			}
			else if (isExpandAggregation())
			{
				{
					return "expandAggregation";
				}
			}
			else if (isStratification())
			{
				{
					// "stratification" at code 82 is a prefix of "stratificationDate" at code 83,
					// so this branch must be matched as a whole string by anything that parses the
					// output.
					return "stratification";
				}
			}
			else if (isStratificationDate())
			{
				{
					return "stratificationDate";
				}
			}
			else if (isDetectGaps())
			{
				{
					return "detectGaps";
				}
			}
			else if (isDetectDuplicate())
			{
				{
					return "detectDuplicate";
				}
			}
			else if (isBenfordAnalys())
			{
				{
					// Text for code 86, with the same spelling as the field, the factory and the
					// is* method.
					return "benfordAnalys";
				}
			}
			else if (isInsertInitReport())
			{
				{
					return "insertInitReport";
				}
			}
			else if (isSplitCell())
			{
				{
					return "splitCell";
				}
			}
			else if (isMergeCells())
			{
				{
					return "mergeCells";
				}
			}
			else if (isInsertDetailsRow())
			{
				{
					// The last known code. Only values outside 0 to 90 pass this test and reach
					// the else below.
					return "insertDetailsRow";
				}
			}
			else
			{
				// The same out-of-range case as in match, but this branch throws SchemaException,
				// not the error built by Err.errM.
				throw schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>
		/// Compares only the variant codes, so two separate instances with the same code are equal.
		/// A null argument gives false and does not throw.
		/// </summary>
		public virtual bool eq(ReportCmdGroupType obj)
		{
			// The null check comes first, so the next line never reads variant from a null
			// reference.
			if (obj == null)
			{
				return false;
			}
			// The same instance compares true here, since its code equals itself. Two distinct
			// objects with one code, such as a clone and the shared constant, also give true.
			return variant == obj.variant;
		}
		
		/// <summary>
		/// The is test is false for null and for any other type, so Equals returns false in those
		/// cases before eq is called. It agrees with GetHashCode because both depend only on
		/// variant.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// The cast cannot fail, because && evaluates it only after the is test has passed. eq
			// is never reached for a value of another type.
			return (obj is ReportCmdGroupType) && eq((ReportCmdGroupType) obj);
		}
		
		/// <summary>
		/// The arithmetic cannot overflow an int. Over codes 0 to 90 the product runs from -1560 to
		/// 990, so the value fed to the XOR stays small and positive.
		/// </summary>
		public override int GetHashCode()
		{
			// C# binds + tighter than ^, so this is (variant * (variant - 79) + 1601) ^ TYPE_HASH.
			// For variant 1 that is (1 * -78 + 1601) = 1523, XORed with TYPE_HASH. For variant 90
			// it is (90 * 11 + 1601) = 2591, XORed with TYPE_HASH. The product is symmetric about
			// 39.5, so variants v and 79 - v always hash alike: 0 and 79 both give 1601, and 39
			// and 40 both give 41. Equal values still always share a hash, because the hash uses
			// nothing but variant.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}

        /// <summary>
        /// Declares CloneNotSupportedException to the J# runtime, so callers on the Java side see a
        /// clone that may throw.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
		{
			// The runtime clone check runs first, so if it throws, no copy is made. The copy that
			// is made has the same variant and so is equal to this value.
			ObjectImpl.clone(this);
			// Returns object, so callers must cast the result back. The copy is a new object, so
			// comparing it with a create* result by == gives false, even though Equals and eq give
			// true.
			return base.MemberwiseClone();
		}
	}
}
