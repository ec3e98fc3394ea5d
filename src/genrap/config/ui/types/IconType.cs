/*
 * Defines IconType, a closed set of 187 icon kinds, each held as one shared immutable instance
 * carrying a private integer variant from 0 to 186. Callers obtain an icon through a static
 * createX factory, which hands back a prebuilt instance rather than allocating, and test it with
 * the matching isX method, which compares the stored variant with one constant. Equality and
 * hashing depend on the variant alone: eq and Equals compare it, and GetHashCode derives a value
 * from it once and caches it in the only field that changes after construction. Only the static
 * field initializers call the private constructor, so no icon outside the listed set can be built
 * through this class.
 */
namespace genrap.config.ui.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable enumeration of the icons that menu items, toolbar buttons and tree nodes can show.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class IconType : ImmObject
    {
        /// <summary>
        /// Mixed into every computed hash by XOR in GetHashCode. It is negative, while the term it
        /// is combined with stays between 41 and 21503 for variants 0 to 186, so each resulting
        /// hash has its sign bit set and can never equal the zero that marks an empty cache.
        /// </summary>
        private const int TYPE_HASH = -673267853;

        /// <summary>
        /// Variants run from 0 to 186 with no gaps and no repeats, one per icon. They must stay
        /// distinct: eq and all 187 isX tests read nothing but this number, so two names sharing a
        /// variant would be indistinguishable. Renumbering also changes hash codes, because
        /// GetHashCode is computed from the variant alone.
        /// </summary>
        private const int VARIANT_NEWFILE = 0;
        private const int VARIANT_OPENFILE = 1;
        /// <summary>
        /// NEWFILE, OPENFILE and SAVEFILE (0, 1, 2) share hash codes with COUNT, MAX and MIN (79,
        /// 78, 77): the term v*(v-79)+1601 gives 1601, 1523 and 1447 for both members of each pair.
        /// eq still tells them apart, so only the spread of hash buckets is affected.
        /// </summary>
        private const int VARIANT_SAVEFILE = 2;
        private const int VARIANT_GENERATEPDF = 3;
        private const int VARIANT_PRINT = 4;
        /// <summary>
        /// PRINT 4 and PREVIEW 5 mirror SIGMA 75 and SIGMAFOLIO 74 in the hash: 4*(4-79)+1601 =
        /// 1301 and 5*(5-79)+1601 = 1231, and the same two values come from 75 and 74.
        /// </summary>
        private const int VARIANT_PREVIEW = 5;
        private const int VARIANT_CUT = 6;
        private const int VARIANT_COPY = 7;
        /// <summary>
        /// CUT, COPY and PASTE (6, 7, 8) hash like LBLUEPLUS, INSERTAS and INSERT (73, 72, 71); for
        /// PASTE, 8*(8-79)+1601 = 8*(-71)+1601 = 1033, and 71*(71-79)+1601 gives 1033 as well.
        /// </summary>
        private const int VARIANT_PASTE = 8;
        private const int VARIANT_UNDO = 9;
        private const int VARIANT_REDO = 10;
        /// <summary>
        /// For any variant v up to 79 the partner 79 - v has the same hash term, because v*(v-79)
        /// is unchanged when v is replaced by 79 - v. TABLE at 11 therefore shares 11*(-68)+1601 =
        /// 853 with CELLALIGNBOTTOMLEFT at 68.
        /// </summary>
        private const int VARIANT_TABLE = 11;
        private const int VARIANT_PREVPAGE = 12;
        private const int VARIANT_NEXTPAGE = 13;
        /// <summary>
        /// FIRST, PREVIOUS, NEXT and LAST take 14 to 17, apart from PREVPAGE and NEXTPAGE at 12 and
        /// 13; isFirst does not match PREVPAGE and isNext does not match NEXTPAGE, so code wanting
        /// both kinds of navigation icon has to test each one.
        /// </summary>
        private const int VARIANT_FIRST = 14;
        private const int VARIANT_PREVIOUS = 15;
        private const int VARIANT_NEXT = 16;
        private const int VARIANT_LAST = 17;
        /// <summary>
        /// TORCH at 18 and TOOLBARSPACE at 61 sum to 79 and so share the hash term 18*(-61)+1601 =
        /// 503.
        /// </summary>
        private const int VARIANT_TORCH = 18;
        private const int VARIANT_SHOWBODIES = 19;
        private const int VARIANT_PILCROWSIGN = 20;
        private const int VARIANT_SHOWLINES = 21;
        private const int VARIANT_SORTASCENDING = 22;
        private const int VARIANT_SORTDESCENDING = 23;
        /// <summary>
        /// FOLDER 24 sums to 79 with BORDERBOTTOM 55; both give 24*(-55)+1601 = 281 before the XOR,
        /// and therefore the same final hash.
        /// </summary>
        private const int VARIANT_FOLDER = 24;
        /// <summary>
        /// COLUMN, ADDEDCOLUMN, GRID, RELATEDGRID, ADDEDRELATEDGRID and FUNCTIONGRID sit at 25 to
        /// 30, while later forms of the same items, such as ADDEDGRID at 93 and COLUMNWITHUFNAME at
        /// 101, are placed far away, so no arithmetic links a base variant to its other forms.
        /// </summary>
        private const int VARIANT_COLUMN = 25;
        private const int VARIANT_ADDEDCOLUMN = 26;
        private const int VARIANT_GRID = 27;
        private const int VARIANT_RELATEDGRID = 28;
        private const int VARIANT_ADDEDRELATEDGRID = 29;
        private const int VARIANT_FUNCTIONGRID = 30;
        private const int VARIANT_NEWCONDSEL = 31;
        private const int VARIANT_EDIT = 32;
        private const int VARIANT_UP = 33;
        private const int VARIANT_DOWN = 34;
        /// <summary>
        /// DELETE 35 pairs with ALIGNLEFT 44 in the hash: 35*(-44)+1601 = 61, and 44*(-35)+1601 =
        /// 61 too.
        /// </summary>
        private const int VARIANT_DELETE = 35;
        private const int VARIANT_EXPRESSIONCREATOR = 36;
        /// <summary>
        /// DATE, NUM, BOOL and STRING take 37 to 40, the variants nearest 39.5 where v*(v-79) is
        /// lowest; BOOL 39 and STRING 40 both give -1560+1601 = 41, the smallest term any icon
        /// yields, which keeps every term positive.
        /// </summary>
        private const int VARIANT_DATE = 37;
        private const int VARIANT_NUM = 38;
        private const int VARIANT_BOOL = 39;
        private const int VARIANT_STRING = 40;
        /// <summary>
        /// BOLD, ITALIC and UNDERLINE (41, 42, 43) mirror NUM, DATE and EXPRESSIONCREATOR (38, 37,
        /// 36) in the hash; BOLD gives 41*(-38)+1601 = 43, as NUM does with 38*(-41)+1601.
        /// </summary>
        private const int VARIANT_BOLD = 41;
        private const int VARIANT_ITALIC = 42;
        private const int VARIANT_UNDERLINE = 43;
        /// <summary>
        /// The four text alignments take 44 to 47, separate from the nine cell alignments at 62 to
        /// 70; isAlignLeft is false for CELLALIGNTOPLEFT and isAlignCenter is false for
        /// CELLALIGNMIDDLECENTER.
        /// </summary>
        private const int VARIANT_ALIGNLEFT = 44;
        private const int VARIANT_ALIGNCENTER = 45;
        private const int VARIANT_ALIGNRIGHT = 46;
        private const int VARIANT_ALIGNJUSTIFY = 47;
        private const int VARIANT_DETAILSINFO = 48;
        /// <summary>
        /// Ten border variants follow, 49 to 58: ALL, OUTER, INNER, NONE, then the sides with the
        /// inner lines interleaved (TOP 53, HORIZINNER 54, BOTTOM 55, LEFT 56, VERTINNER 57, RIGHT
        /// 58). BORDERALL 49 pairs in hash with FUNCTIONGRID 30, both at 131.
        /// </summary>
        private const int VARIANT_BORDERALL = 49;
        private const int VARIANT_BORDEROUTER = 50;
        private const int VARIANT_BORDERINNER = 51;
        private const int VARIANT_BORDERNONE = 52;
        private const int VARIANT_BORDERTOP = 53;
        private const int VARIANT_BORDERHORIZINNER = 54;
        private const int VARIANT_BORDERBOTTOM = 55;
        private const int VARIANT_BORDERLEFT = 56;
        private const int VARIANT_BORDERVERTINNER = 57;
        private const int VARIANT_BORDERRIGHT = 58;
        /// <summary>
        /// GREENTICK 59 pairs in hash with PILCROWSIGN 20 at 421, and REFRESH 60 with SHOWBODIES 19
        /// at 461.
        /// </summary>
        private const int VARIANT_GREENTICK = 59;
        private const int VARIANT_REFRESH = 60;
        private const int VARIANT_TOOLBARSPACE = 61;
        /// <summary>
        /// The nine cell alignments fill 62 to 70 row by row: variant = 62 + 3*row + column, with
        /// row 0 top, 1 middle, 2 bottom and column 0 left, 1 center, 2 right. MIDDLECENTER is 62 +
        /// 3 + 1 = 66, and BOTTOMRIGHT is 62 + 6 + 2 = 70.
        /// </summary>
        private const int VARIANT_CELLALIGNTOPLEFT = 62;
        private const int VARIANT_CELLALIGNTOPCENTER = 63;
        private const int VARIANT_CELLALIGNTOPRIGHT = 64;
        private const int VARIANT_CELLALIGNMIDDLELEFT = 65;
        private const int VARIANT_CELLALIGNMIDDLECENTER = 66;
        private const int VARIANT_CELLALIGNMIDDLERIGHT = 67;
        private const int VARIANT_CELLALIGNBOTTOMLEFT = 68;
        private const int VARIANT_CELLALIGNBOTTOMCENTER = 69;
        private const int VARIANT_CELLALIGNBOTTOMRIGHT = 70;
        /// <summary>
        /// INSERT 71 and INSERTAS 72 pair in hash with PASTE 8 and COPY 7, giving 1033 and 1097.
        /// </summary>
        private const int VARIANT_INSERT = 71;
        private const int VARIANT_INSERTAS = 72;
        private const int VARIANT_LBLUEPLUS = 73;
        private const int VARIANT_SIGMAFOLIO = 74;
        /// <summary>
        /// The aggregates run SIGMA, AVG, MIN, MAX, COUNT from 75 to 79 with EXISTS at 80; their
        /// Del forms at 119 to 124 put EXISTS first and MAX before MIN, so each Del variant must be
        /// matched by name.
        /// </summary>
        private const int VARIANT_SIGMA = 75;
        private const int VARIANT_AVG = 76;
        private const int VARIANT_MIN = 77;
        private const int VARIANT_MAX = 78;
        /// <summary>
        /// 79 is the root of v*(v-79), so COUNT and NEWFILE (0) both give the hash term 1601; every
        /// variant from 0 to 79 has a twin at 79 minus that variant, 40 pairs in all.
        /// </summary>
        private const int VARIANT_COUNT = 79;
        /// <summary>
        /// From EXISTS at 80 upward, v*(v-79) is positive and rises with v, giving terms above 1601
        /// that no lower variant reaches, so variants 80 to 186 each have a hash of their own;
        /// EXISTS gives 80*1+1601 = 1681.
        /// </summary>
        private const int VARIANT_EXISTS = 80;
        private const int VARIANT_PARAMFROMLIST = 81;
        private const int VARIANT_LIST = 82;
        private const int VARIANT_VALUE = 83;
        private const int VARIANT_FUNCTION = 84;
        private const int VARIANT_BULLETARROW = 85;
        private const int VARIANT_FIND = 86;
        private const int VARIANT_BULLET = 87;
        private const int VARIANT_LEFTTORIGHTPAR = 88;
        private const int VARIANT_RIGHTTOLEFTPAR = 89;
        private const int VARIANT_XLS = 90;
        private const int VARIANT_GROUP = 91;
        private const int VARIANT_EYE = 92;
        private const int VARIANT_ADDEDGRID = 93;
        private const int VARIANT_CHART = 94;
        private const int VARIANT_WORKAROUND = 95;
        /// <summary>
        /// The repository actions split into two runs: NEW, OPEN, SAVE at 96 to 98 and NEWDIR,
        /// EDITREPORT, NEWREPORT, DELETE, GOTOLINK at 110 to 114. isRepositoryNew matches only 96,
        /// not NEWDIR or NEWREPORT.
        /// </summary>
        private const int VARIANT_REPOSITORYNEW = 96;
        private const int VARIANT_REPOSITORYOPEN = 97;
        private const int VARIANT_REPOSITORYSAVE = 98;
        private const int VARIANT_CHARTPROPERTIES = 99;
        private const int VARIANT_ADDODDLPARAM = 100;
        private const int VARIANT_COLUMNWITHUFNAME = 101;
        private const int VARIANT_GRIDWITHUFNAME = 102;
        /// <summary>
        /// The related-grid forms are interleaved rather than grouped: WITHUFNAMEONEMANY 103,
        /// ONEMANY 105, ONEONE 106, ADDED ONEMANY 107, ADDED ONEONE 108, WITHUFNAMEONEONE 109, with
        /// plain RELATEDGRID and ADDEDRELATEDGRID back at 28 and 29. A test meant to cover every
        /// related grid must list each variant it wants.
        /// </summary>
        private const int VARIANT_RELATEDGRIDWITHUFNAMEONEMANY = 103;
        private const int VARIANT_FUNCTIONGRIDWITHUFNAME = 104;
        private const int VARIANT_RELATEDGRIDONEMANY = 105;
        private const int VARIANT_RELATEDGRIDONEONE = 106;
        private const int VARIANT_ADDEDRELATEDGRIDONEMANY = 107;
        private const int VARIANT_ADDEDRELATEDGRIDONEONE = 108;
        private const int VARIANT_RELATEDGRIDWITHUFNAMEONEONE = 109;
        private const int VARIANT_REPOSITORYNEWDIR = 110;
        private const int VARIANT_REPOSITORYEDITREPORT = 111;
        private const int VARIANT_REPOSITORYNEWREPORT = 112;
        private const int VARIANT_REPOSITORYDELETE = 113;
        private const int VARIANT_REPOSITORYGOTOLINK = 114;
        private const int VARIANT_ADDLINK = 115;
        private const int VARIANT_ANCHOR = 116;
        private const int VARIANT_EXPRESSION = 117;
        private const int VARIANT_GENERATEPS = 118;
        /// <summary>
        /// EXISTSDEL 119 sits 39 above EXISTS 80, SIGMADEL 120 sits 45 above SIGMA 75, and MAXDEL
        /// 122 sits 44 above MAX 78; the offsets differ, so no formula turns an aggregate variant
        /// into its Del variant.
        /// </summary>
        private const int VARIANT_EXISTSDEL = 119;
        private const int VARIANT_SIGMADEL = 120;
        private const int VARIANT_AVGDEL = 121;
        private const int VARIANT_MAXDEL = 122;
        private const int VARIANT_MINDEL = 123;
        private const int VARIANT_COUNTDEL = 124;
        private const int VARIANT_SHOWAGGREGATION = 125;
        private const int VARIANT_BARCODE = 126;
        private const int VARIANT_ADDEDGRIDWITHUFNAME = 127;
        private const int VARIANT_HELP = 128;
        private const int VARIANT_INSERTIMAGE = 129;
        private const int VARIANT_HTMLIMPORT = 130;
        private const int VARIANT_HTMLEXPORT = 131;
        private const int VARIANT_EXCELPREVIEW = 132;
        private const int VARIANT_HEADERFOOTER = 133;
        private const int VARIANT_CHARTTOLISTING = 134;
        private const int VARIANT_LISTINGTOCHART = 135;
        private const int VARIANT_FORMATFONT = 136;
        private const int VARIANT_FORMATPARAGRAPH = 137;
        private const int VARIANT_INSERTCOLUMNAFTER = 138;
        private const int VARIANT_INSERTCOLUMNBEFORE = 139;
        private const int VARIANT_INSERTROWABOVE = 140;
        private const int VARIANT_INSERTROWBELOW = 141;
        /// <summary>
        /// The four chart kinds BAR, STACKEDBAR, PIE and LINE take 142 to 145, apart from the
        /// general CHART at 94 and CHARTPROPERTIES at 99, so isChart is false for each of them.
        /// </summary>
        private const int VARIANT_BARCHART = 142;
        private const int VARIANT_STACKEDBARCHART = 143;
        private const int VARIANT_PIECHART = 144;
        private const int VARIANT_LINECHART = 145;
        private const int VARIANT_CHART3DCHANGER = 146;
        private const int VARIANT_CHARTTITLEEDIT = 147;
        /// <summary>
        /// Chart edit variants 147 to 158 and delete variants 160 to 171 line up item by item, 13
        /// apart: TITLEEDIT 147 and TITLEDELETE 160, LEGENDEDIT 148 and LEGENDDELETE 161, through
        /// HWALLEDIT 158 and HWALLDELETE 171.
        /// </summary>
        private const int VARIANT_CHARTLEGENDEDIT = 148;
        private const int VARIANT_CHARTBACKGROUNDEDIT = 149;
        private const int VARIANT_CHARTXAXISEDIT = 150;
        private const int VARIANT_CHARTYAXISEDIT = 151;
        private const int VARIANT_CHARTXAXISLABELSEDIT = 152;
        private const int VARIANT_CHARTYAXISLABELSEDIT = 153;
        private const int VARIANT_CHARTDATAAREAEDIT = 154;
        private const int VARIANT_CHARTVGRIDLINESEDIT = 155;
        private const int VARIANT_CHARTHGRIDLINESEDIT = 156;
        private const int VARIANT_CHARTVWALLEDIT = 157;
        private const int VARIANT_CHARTHWALLEDIT = 158;
        /// <summary>
        /// CHARTSERIESEDIT at 159 is the one edit variant without a delete partner; it sits between
        /// the two runs, which is why the delete run starts at 160 and the 13 gap holds for every
        /// other pair.
        /// </summary>
        private const int VARIANT_CHARTSERIESEDIT = 159;
        private const int VARIANT_CHARTTITLEDELETE = 160;
        private const int VARIANT_CHARTLEGENDDELETE = 161;
        private const int VARIANT_CHARTBACKGROUNDDELETE = 162;
        private const int VARIANT_CHARTXAXISDELETE = 163;
        private const int VARIANT_CHARTYAXISDELETE = 164;
        private const int VARIANT_CHARTXAXISLABELSDELETE = 165;
        private const int VARIANT_CHARTYAXISLABELSDELETE = 166;
        private const int VARIANT_CHARTDATAAREADELETE = 167;
        private const int VARIANT_CHARTVGRIDLINESDELETE = 168;
        private const int VARIANT_CHARTHGRIDLINESDELETE = 169;
        private const int VARIANT_CHARTVWALLDELETE = 170;
        private const int VARIANT_CHARTHWALLDELETE = 171;
        /// <summary>
        /// CHARTDATA 172 and the two group variants 173 and 174 stand apart from GROUP at 91;
        /// isGroup is false for GROUPICON.
        /// </summary>
        private const int VARIANT_CHARTDATA = 172;
        private const int VARIANT_GROUPICON = 173;
        private const int VARIANT_UNGROUPICON = 174;
        private const int VARIANT_TOOLBARFONTCOLORCHOOSER = 175;
        private const int VARIANT_TOOLBARFONTBACKGROUNDCOLORCHOOSER = 176;
        private const int VARIANT_TOOLBARBORDERLINECOLORCHOOSER = 177;
        private const int VARIANT_RTF = 178;
        private const int VARIANT_UFSFILTERCANCELFILTERING = 179;
        private const int VARIANT_UFSFILTERSETTINGS = 180;
        private const int VARIANT_PROMPTFORALL = 181;
        private const int VARIANT_SPLITCELLS = 182;
        private const int VARIANT_MERGECELLS = 183;
        /// <summary>
        /// The three expression kinds end the list at 184 to 186, separate from EXPRESSION at 117
        /// and EXPRESSIONCREATOR at 36, so each isX test here matches only its own variant.
        /// </summary>
        private const int VARIANT_UNSUPPORTEDEXPR = 184;
        private const int VARIANT_INTERNALEXPR = 185;
        /// <summary>
        /// REPORTEXPR holds the highest variant, 186; its hash term is 186*107+1601 = 21503, the
        /// largest any icon produces, so the multiplication in GetHashCode stays far from int
        /// overflow. A new icon would take 187 and need its own field, factory and isX test.
        /// </summary>
        private const int VARIANT_REPORTEXPR = 186;

        /// <summary>
        /// Built by the static initializer, one instance per variant; these 187 objects are the
        /// only IconType instances the class creates. The VARIANT_ values are compile-time
        /// constants, so their position relative to these fields does not affect the result. The
        /// references are readonly and the objects expose no setter, so one instance can be handed
        /// to every caller.
        /// </summary>
        private static readonly IconType CONST_NEWFILE = new IconType(IconType.VARIANT_NEWFILE);
        private static readonly IconType CONST_OPENFILE = new IconType(IconType.VARIANT_OPENFILE);
        private static readonly IconType CONST_SAVEFILE = new IconType(IconType.VARIANT_SAVEFILE);
        private static readonly IconType CONST_GENERATEPDF = new IconType(IconType.VARIANT_GENERATEPDF);
        private static readonly IconType CONST_PRINT = new IconType(IconType.VARIANT_PRINT);
        private static readonly IconType CONST_PREVIEW = new IconType(IconType.VARIANT_PREVIEW);
        private static readonly IconType CONST_CUT = new IconType(IconType.VARIANT_CUT);
        private static readonly IconType CONST_COPY = new IconType(IconType.VARIANT_COPY);
        private static readonly IconType CONST_PASTE = new IconType(IconType.VARIANT_PASTE);
        private static readonly IconType CONST_UNDO = new IconType(IconType.VARIANT_UNDO);
        private static readonly IconType CONST_REDO = new IconType(IconType.VARIANT_REDO);
        private static readonly IconType CONST_TABLE = new IconType(IconType.VARIANT_TABLE);
        private static readonly IconType CONST_PREVPAGE = new IconType(IconType.VARIANT_PREVPAGE);
        private static readonly IconType CONST_NEXTPAGE = new IconType(IconType.VARIANT_NEXTPAGE);
        private static readonly IconType CONST_FIRST = new IconType(IconType.VARIANT_FIRST);
        private static readonly IconType CONST_PREVIOUS = new IconType(IconType.VARIANT_PREVIOUS);
        private static readonly IconType CONST_NEXT = new IconType(IconType.VARIANT_NEXT);
        private static readonly IconType CONST_LAST = new IconType(IconType.VARIANT_LAST);
        private static readonly IconType CONST_TORCH = new IconType(IconType.VARIANT_TORCH);
        private static readonly IconType CONST_SHOWBODIES = new IconType(IconType.VARIANT_SHOWBODIES);
        private static readonly IconType CONST_PILCROWSIGN = new IconType(IconType.VARIANT_PILCROWSIGN);
        private static readonly IconType CONST_SHOWLINES = new IconType(IconType.VARIANT_SHOWLINES);
        private static readonly IconType CONST_SORTASCENDING = new IconType(IconType.VARIANT_SORTASCENDING);
        private static readonly IconType CONST_SORTDESCENDING = new IconType(IconType.VARIANT_SORTDESCENDING);
        private static readonly IconType CONST_FOLDER = new IconType(IconType.VARIANT_FOLDER);
        private static readonly IconType CONST_COLUMN = new IconType(IconType.VARIANT_COLUMN);
        private static readonly IconType CONST_ADDEDCOLUMN = new IconType(IconType.VARIANT_ADDEDCOLUMN);
        private static readonly IconType CONST_GRID = new IconType(IconType.VARIANT_GRID);
        private static readonly IconType CONST_RELATEDGRID = new IconType(IconType.VARIANT_RELATEDGRID);
        private static readonly IconType CONST_ADDEDRELATEDGRID = new IconType(IconType.VARIANT_ADDEDRELATEDGRID);
        private static readonly IconType CONST_FUNCTIONGRID = new IconType(IconType.VARIANT_FUNCTIONGRID);
        private static readonly IconType CONST_NEWCONDSEL = new IconType(IconType.VARIANT_NEWCONDSEL);
        private static readonly IconType CONST_EDIT = new IconType(IconType.VARIANT_EDIT);
        private static readonly IconType CONST_UP = new IconType(IconType.VARIANT_UP);
        private static readonly IconType CONST_DOWN = new IconType(IconType.VARIANT_DOWN);
        private static readonly IconType CONST_DELETE = new IconType(IconType.VARIANT_DELETE);
        private static readonly IconType CONST_EXPRESSIONCREATOR = new IconType(IconType.VARIANT_EXPRESSIONCREATOR);
        private static readonly IconType CONST_DATE = new IconType(IconType.VARIANT_DATE);
        private static readonly IconType CONST_NUM = new IconType(IconType.VARIANT_NUM);
        /// <summary>
        /// BOOL and STRING are the closest hash pair: both instances end with the term 41 before
        /// the XOR, so they always land in the same bucket of a hashed collection and are told
        /// apart only by Equals.
        /// </summary>
        private static readonly IconType CONST_BOOL = new IconType(IconType.VARIANT_BOOL);
        private static readonly IconType CONST_STRING = new IconType(IconType.VARIANT_STRING);
        private static readonly IconType CONST_BOLD = new IconType(IconType.VARIANT_BOLD);
        private static readonly IconType CONST_ITALIC = new IconType(IconType.VARIANT_ITALIC);
        private static readonly IconType CONST_UNDERLINE = new IconType(IconType.VARIANT_UNDERLINE);
        private static readonly IconType CONST_ALIGNLEFT = new IconType(IconType.VARIANT_ALIGNLEFT);
        private static readonly IconType CONST_ALIGNCENTER = new IconType(IconType.VARIANT_ALIGNCENTER);
        private static readonly IconType CONST_ALIGNRIGHT = new IconType(IconType.VARIANT_ALIGNRIGHT);
        private static readonly IconType CONST_ALIGNJUSTIFY = new IconType(IconType.VARIANT_ALIGNJUSTIFY);
        private static readonly IconType CONST_DETAILSINFO = new IconType(IconType.VARIANT_DETAILSINFO);
        private static readonly IconType CONST_BORDERALL = new IconType(IconType.VARIANT_BORDERALL);
        private static readonly IconType CONST_BORDEROUTER = new IconType(IconType.VARIANT_BORDEROUTER);
        private static readonly IconType CONST_BORDERINNER = new IconType(IconType.VARIANT_BORDERINNER);
        private static readonly IconType CONST_BORDERNONE = new IconType(IconType.VARIANT_BORDERNONE);
        private static readonly IconType CONST_BORDERTOP = new IconType(IconType.VARIANT_BORDERTOP);
        private static readonly IconType CONST_BORDERHORIZINNER = new IconType(IconType.VARIANT_BORDERHORIZINNER);
        private static readonly IconType CONST_BORDERBOTTOM = new IconType(IconType.VARIANT_BORDERBOTTOM);
        private static readonly IconType CONST_BORDERLEFT = new IconType(IconType.VARIANT_BORDERLEFT);
        private static readonly IconType CONST_BORDERVERTINNER = new IconType(IconType.VARIANT_BORDERVERTINNER);
        private static readonly IconType CONST_BORDERRIGHT = new IconType(IconType.VARIANT_BORDERRIGHT);
        private static readonly IconType CONST_GREENTICK = new IconType(IconType.VARIANT_GREENTICK);
        private static readonly IconType CONST_REFRESH = new IconType(IconType.VARIANT_REFRESH);
        private static readonly IconType CONST_TOOLBARSPACE = new IconType(IconType.VARIANT_TOOLBARSPACE);
        private static readonly IconType CONST_CELLALIGNTOPLEFT = new IconType(IconType.VARIANT_CELLALIGNTOPLEFT);
        private static readonly IconType CONST_CELLALIGNTOPCENTER = new IconType(IconType.VARIANT_CELLALIGNTOPCENTER);
        private static readonly IconType CONST_CELLALIGNTOPRIGHT = new IconType(IconType.VARIANT_CELLALIGNTOPRIGHT);
        private static readonly IconType CONST_CELLALIGNMIDDLELEFT = new IconType(IconType.VARIANT_CELLALIGNMIDDLELEFT);
        private static readonly IconType CONST_CELLALIGNMIDDLECENTER = new IconType(IconType.VARIANT_CELLALIGNMIDDLECENTER);
        private static readonly IconType CONST_CELLALIGNMIDDLERIGHT = new IconType(IconType.VARIANT_CELLALIGNMIDDLERIGHT);
        private static readonly IconType CONST_CELLALIGNBOTTOMLEFT = new IconType(IconType.VARIANT_CELLALIGNBOTTOMLEFT);
        private static readonly IconType CONST_CELLALIGNBOTTOMCENTER = new IconType(IconType.VARIANT_CELLALIGNBOTTOMCENTER);
        private static readonly IconType CONST_CELLALIGNBOTTOMRIGHT = new IconType(IconType.VARIANT_CELLALIGNBOTTOMRIGHT);
        private static readonly IconType CONST_INSERT = new IconType(IconType.VARIANT_INSERT);
        private static readonly IconType CONST_INSERTAS = new IconType(IconType.VARIANT_INSERTAS);
        private static readonly IconType CONST_LBLUEPLUS = new IconType(IconType.VARIANT_LBLUEPLUS);
        private static readonly IconType CONST_SIGMAFOLIO = new IconType(IconType.VARIANT_SIGMAFOLIO);
        private static readonly IconType CONST_SIGMA = new IconType(IconType.VARIANT_SIGMA);
        private static readonly IconType CONST_AVG = new IconType(IconType.VARIANT_AVG);
        private static readonly IconType CONST_MIN = new IconType(IconType.VARIANT_MIN);
        private static readonly IconType CONST_MAX = new IconType(IconType.VARIANT_MAX);
        private static readonly IconType CONST_COUNT = new IconType(IconType.VARIANT_COUNT);
        private static readonly IconType CONST_EXISTS = new IconType(IconType.VARIANT_EXISTS);
        private static readonly IconType CONST_PARAMFROMLIST = new IconType(IconType.VARIANT_PARAMFROMLIST);
        private static readonly IconType CONST_LIST = new IconType(IconType.VARIANT_LIST);
        private static readonly IconType CONST_VALUE = new IconType(IconType.VARIANT_VALUE);
        private static readonly IconType CONST_FUNCTION = new IconType(IconType.VARIANT_FUNCTION);
        private static readonly IconType CONST_BULLETARROW = new IconType(IconType.VARIANT_BULLETARROW);
        private static readonly IconType CONST_FIND = new IconType(IconType.VARIANT_FIND);
        private static readonly IconType CONST_BULLET = new IconType(IconType.VARIANT_BULLET);
        private static readonly IconType CONST_LEFTTORIGHTPAR = new IconType(IconType.VARIANT_LEFTTORIGHTPAR);
        private static readonly IconType CONST_RIGHTTOLEFTPAR = new IconType(IconType.VARIANT_RIGHTTOLEFTPAR);
        private static readonly IconType CONST_XLS = new IconType(IconType.VARIANT_XLS);
        private static readonly IconType CONST_GROUP = new IconType(IconType.VARIANT_GROUP);
        private static readonly IconType CONST_EYE = new IconType(IconType.VARIANT_EYE);
        private static readonly IconType CONST_ADDEDGRID = new IconType(IconType.VARIANT_ADDEDGRID);
        private static readonly IconType CONST_CHART = new IconType(IconType.VARIANT_CHART);
        private static readonly IconType CONST_WORKAROUND = new IconType(IconType.VARIANT_WORKAROUND);
        private static readonly IconType CONST_REPOSITORYNEW = new IconType(IconType.VARIANT_REPOSITORYNEW);
        private static readonly IconType CONST_REPOSITORYOPEN = new IconType(IconType.VARIANT_REPOSITORYOPEN);
        private static readonly IconType CONST_REPOSITORYSAVE = new IconType(IconType.VARIANT_REPOSITORYSAVE);
        private static readonly IconType CONST_CHARTPROPERTIES = new IconType(IconType.VARIANT_CHARTPROPERTIES);
        private static readonly IconType CONST_ADDODDLPARAM = new IconType(IconType.VARIANT_ADDODDLPARAM);
        private static readonly IconType CONST_COLUMNWITHUFNAME = new IconType(IconType.VARIANT_COLUMNWITHUFNAME);
        private static readonly IconType CONST_GRIDWITHUFNAME = new IconType(IconType.VARIANT_GRIDWITHUFNAME);
        private static readonly IconType CONST_RELATEDGRIDWITHUFNAMEONEMANY = new IconType(IconType.VARIANT_RELATEDGRIDWITHUFNAMEONEMANY);
        private static readonly IconType CONST_FUNCTIONGRIDWITHUFNAME = new IconType(IconType.VARIANT_FUNCTIONGRIDWITHUFNAME);
        private static readonly IconType CONST_RELATEDGRIDONEMANY = new IconType(IconType.VARIANT_RELATEDGRIDONEMANY);
        private static readonly IconType CONST_RELATEDGRIDONEONE = new IconType(IconType.VARIANT_RELATEDGRIDONEONE);
        private static readonly IconType CONST_ADDEDRELATEDGRIDONEMANY = new IconType(IconType.VARIANT_ADDEDRELATEDGRIDONEMANY);
        private static readonly IconType CONST_ADDEDRELATEDGRIDONEONE = new IconType(IconType.VARIANT_ADDEDRELATEDGRIDONEONE);
        private static readonly IconType CONST_RELATEDGRIDWITHUFNAMEONEONE = new IconType(IconType.VARIANT_RELATEDGRIDWITHUFNAMEONEONE);
        private static readonly IconType CONST_REPOSITORYNEWDIR = new IconType(IconType.VARIANT_REPOSITORYNEWDIR);
        private static readonly IconType CONST_REPOSITORYEDITREPORT = new IconType(IconType.VARIANT_REPOSITORYEDITREPORT);
        private static readonly IconType CONST_REPOSITORYNEWREPORT = new IconType(IconType.VARIANT_REPOSITORYNEWREPORT);
        private static readonly IconType CONST_REPOSITORYDELETE = new IconType(IconType.VARIANT_REPOSITORYDELETE);
        private static readonly IconType CONST_REPOSITORYGOTOLINK = new IconType(IconType.VARIANT_REPOSITORYGOTOLINK);
        private static readonly IconType CONST_ADDLINK = new IconType(IconType.VARIANT_ADDLINK);
        private static readonly IconType CONST_ANCHOR = new IconType(IconType.VARIANT_ANCHOR);
        private static readonly IconType CONST_EXPRESSION = new IconType(IconType.VARIANT_EXPRESSION);
        private static readonly IconType CONST_GENERATEPS = new IconType(IconType.VARIANT_GENERATEPS);
        private static readonly IconType CONST_EXISTSDEL = new IconType(IconType.VARIANT_EXISTSDEL);
        private static readonly IconType CONST_SIGMADEL = new IconType(IconType.VARIANT_SIGMADEL);
        private static readonly IconType CONST_AVGDEL = new IconType(IconType.VARIANT_AVGDEL);
        private static readonly IconType CONST_MAXDEL = new IconType(IconType.VARIANT_MAXDEL);
        private static readonly IconType CONST_MINDEL = new IconType(IconType.VARIANT_MINDEL);
        private static readonly IconType CONST_COUNTDEL = new IconType(IconType.VARIANT_COUNTDEL);
        private static readonly IconType CONST_SHOWAGGREGATION = new IconType(IconType.VARIANT_SHOWAGGREGATION);
        private static readonly IconType CONST_BARCODE = new IconType(IconType.VARIANT_BARCODE);
        private static readonly IconType CONST_ADDEDGRIDWITHUFNAME = new IconType(IconType.VARIANT_ADDEDGRIDWITHUFNAME);
        private static readonly IconType CONST_HELP = new IconType(IconType.VARIANT_HELP);
        private static readonly IconType CONST_INSERTIMAGE = new IconType(IconType.VARIANT_INSERTIMAGE);
        private static readonly IconType CONST_HTMLIMPORT = new IconType(IconType.VARIANT_HTMLIMPORT);
        private static readonly IconType CONST_HTMLEXPORT = new IconType(IconType.VARIANT_HTMLEXPORT);
        private static readonly IconType CONST_EXCELPREVIEW = new IconType(IconType.VARIANT_EXCELPREVIEW);
        private static readonly IconType CONST_HEADERFOOTER = new IconType(IconType.VARIANT_HEADERFOOTER);
        private static readonly IconType CONST_CHARTTOLISTING = new IconType(IconType.VARIANT_CHARTTOLISTING);
        private static readonly IconType CONST_LISTINGTOCHART = new IconType(IconType.VARIANT_LISTINGTOCHART);
        private static readonly IconType CONST_FORMATFONT = new IconType(IconType.VARIANT_FORMATFONT);
        private static readonly IconType CONST_FORMATPARAGRAPH = new IconType(IconType.VARIANT_FORMATPARAGRAPH);
        private static readonly IconType CONST_INSERTCOLUMNAFTER = new IconType(IconType.VARIANT_INSERTCOLUMNAFTER);
        private static readonly IconType CONST_INSERTCOLUMNBEFORE = new IconType(IconType.VARIANT_INSERTCOLUMNBEFORE);
        private static readonly IconType CONST_INSERTROWABOVE = new IconType(IconType.VARIANT_INSERTROWABOVE);
        private static readonly IconType CONST_INSERTROWBELOW = new IconType(IconType.VARIANT_INSERTROWBELOW);
        private static readonly IconType CONST_BARCHART = new IconType(IconType.VARIANT_BARCHART);
        private static readonly IconType CONST_STACKEDBARCHART = new IconType(IconType.VARIANT_STACKEDBARCHART);
        private static readonly IconType CONST_PIECHART = new IconType(IconType.VARIANT_PIECHART);
        private static readonly IconType CONST_LINECHART = new IconType(IconType.VARIANT_LINECHART);
        private static readonly IconType CONST_CHART3DCHANGER = new IconType(IconType.VARIANT_CHART3DCHANGER);
        private static readonly IconType CONST_CHARTTITLEEDIT = new IconType(IconType.VARIANT_CHARTTITLEEDIT);
        private static readonly IconType CONST_CHARTLEGENDEDIT = new IconType(IconType.VARIANT_CHARTLEGENDEDIT);
        private static readonly IconType CONST_CHARTBACKGROUNDEDIT = new IconType(IconType.VARIANT_CHARTBACKGROUNDEDIT);
        private static readonly IconType CONST_CHARTXAXISEDIT = new IconType(IconType.VARIANT_CHARTXAXISEDIT);
        private static readonly IconType CONST_CHARTYAXISEDIT = new IconType(IconType.VARIANT_CHARTYAXISEDIT);
        private static readonly IconType CONST_CHARTXAXISLABELSEDIT = new IconType(IconType.VARIANT_CHARTXAXISLABELSEDIT);
        private static readonly IconType CONST_CHARTYAXISLABELSEDIT = new IconType(IconType.VARIANT_CHARTYAXISLABELSEDIT);
        private static readonly IconType CONST_CHARTDATAAREAEDIT = new IconType(IconType.VARIANT_CHARTDATAAREAEDIT);
        private static readonly IconType CONST_CHARTVGRIDLINESEDIT = new IconType(IconType.VARIANT_CHARTVGRIDLINESEDIT);
        private static readonly IconType CONST_CHARTHGRIDLINESEDIT = new IconType(IconType.VARIANT_CHARTHGRIDLINESEDIT);
        private static readonly IconType CONST_CHARTVWALLEDIT = new IconType(IconType.VARIANT_CHARTVWALLEDIT);
        private static readonly IconType CONST_CHARTHWALLEDIT = new IconType(IconType.VARIANT_CHARTHWALLEDIT);
        private static readonly IconType CONST_CHARTSERIESEDIT = new IconType(IconType.VARIANT_CHARTSERIESEDIT);
        private static readonly IconType CONST_CHARTTITLEDELETE = new IconType(IconType.VARIANT_CHARTTITLEDELETE);
        private static readonly IconType CONST_CHARTLEGENDDELETE = new IconType(IconType.VARIANT_CHARTLEGENDDELETE);
        private static readonly IconType CONST_CHARTBACKGROUNDDELETE = new IconType(IconType.VARIANT_CHARTBACKGROUNDDELETE);
        private static readonly IconType CONST_CHARTXAXISDELETE = new IconType(IconType.VARIANT_CHARTXAXISDELETE);
        private static readonly IconType CONST_CHARTYAXISDELETE = new IconType(IconType.VARIANT_CHARTYAXISDELETE);
        private static readonly IconType CONST_CHARTXAXISLABELSDELETE = new IconType(IconType.VARIANT_CHARTXAXISLABELSDELETE);
        private static readonly IconType CONST_CHARTYAXISLABELSDELETE = new IconType(IconType.VARIANT_CHARTYAXISLABELSDELETE);
        private static readonly IconType CONST_CHARTDATAAREADELETE = new IconType(IconType.VARIANT_CHARTDATAAREADELETE);
        private static readonly IconType CONST_CHARTVGRIDLINESDELETE = new IconType(IconType.VARIANT_CHARTVGRIDLINESDELETE);
        private static readonly IconType CONST_CHARTHGRIDLINESDELETE = new IconType(IconType.VARIANT_CHARTHGRIDLINESDELETE);
        private static readonly IconType CONST_CHARTVWALLDELETE = new IconType(IconType.VARIANT_CHARTVWALLDELETE);
        private static readonly IconType CONST_CHARTHWALLDELETE = new IconType(IconType.VARIANT_CHARTHWALLDELETE);
        private static readonly IconType CONST_CHARTDATA = new IconType(IconType.VARIANT_CHARTDATA);
        private static readonly IconType CONST_GROUPICON = new IconType(IconType.VARIANT_GROUPICON);
        private static readonly IconType CONST_UNGROUPICON = new IconType(IconType.VARIANT_UNGROUPICON);
        private static readonly IconType CONST_TOOLBARFONTCOLORCHOOSER = new IconType(IconType.VARIANT_TOOLBARFONTCOLORCHOOSER);
        private static readonly IconType CONST_TOOLBARFONTBACKGROUNDCOLORCHOOSER = new IconType(IconType.VARIANT_TOOLBARFONTBACKGROUNDCOLORCHOOSER);
        private static readonly IconType CONST_TOOLBARBORDERLINECOLORCHOOSER = new IconType(IconType.VARIANT_TOOLBARBORDERLINECOLORCHOOSER);
        private static readonly IconType CONST_RTF = new IconType(IconType.VARIANT_RTF);
        private static readonly IconType CONST_UFSFILTERCANCELFILTERING = new IconType(IconType.VARIANT_UFSFILTERCANCELFILTERING);
        private static readonly IconType CONST_UFSFILTERSETTINGS = new IconType(IconType.VARIANT_UFSFILTERSETTINGS);
        private static readonly IconType CONST_PROMPTFORALL = new IconType(IconType.VARIANT_PROMPTFORALL);
        private static readonly IconType CONST_SPLITCELLS = new IconType(IconType.VARIANT_SPLITCELLS);
        private static readonly IconType CONST_MERGECELLS = new IconType(IconType.VARIANT_MERGECELLS);
        private static readonly IconType CONST_UNSUPPORTEDEXPR = new IconType(IconType.VARIANT_UNSUPPORTEDEXPR);
        private static readonly IconType CONST_INTERNALEXPR = new IconType(IconType.VARIANT_INTERNALEXPR);
        /// <summary>
        /// The last instance built. Each initializer passes a compile-time constant and reads no
        /// other static field, so reordering these declarations would not change any instance's
        /// variant or hash.
        /// </summary>
        private static readonly IconType CONST_REPORTEXPR = new IconType(IconType.VARIANT_REPORTEXPR);

        /// <summary>
        /// Each createX method returns the prebuilt instance rather than allocating, so repeated
        /// calls yield the same reference: createNewFile() returns one object however often it is
        /// called. eq still compares variants, so identity is a shortcut, not a requirement for
        /// equality.
        /// </summary>
        public static IconType createNewFile()
        {
            // The value returned is never null, because the static initializers assign every
            // CONST_ field before any of them can be read.
            return CONST_NEWFILE;
        }

        public static IconType createOpenFile()
        {
            return CONST_OPENFILE;
        }

        public static IconType createSaveFile()
        {
            return CONST_SAVEFILE;
        }

        public static IconType createGeneratePdf()
        {
            return CONST_GENERATEPDF;
        }

        public static IconType createPrint()
        {
            return CONST_PRINT;
        }

        public static IconType createPreview()
        {
            return CONST_PREVIEW;
        }

        public static IconType createCut()
        {
            return CONST_CUT;
        }

        public static IconType createCopy()
        {
            return CONST_COPY;
        }

        public static IconType createPaste()
        {
            return CONST_PASTE;
        }

        /// <summary>
        /// Returns the variant 9 instance; its hash term 9*(-70)+1601 = 971 is shared with the
        /// variant 70 instance from createCellAlignBottomRight, so a hashed collection keyed by
        /// icons may bucket them together, with Equals separating them.
        /// </summary>
        public static IconType createUndo()
        {
            return CONST_UNDO;
        }

        public static IconType createRedo()
        {
            return CONST_REDO;
        }

        public static IconType createTable()
        {
            return CONST_TABLE;
        }

        public static IconType createPrevPage()
        {
            return CONST_PREVPAGE;
        }

        public static IconType createNextPage()
        {
            return CONST_NEXTPAGE;
        }

        public static IconType createFirst()
        {
            return CONST_FIRST;
        }

        public static IconType createPrevious()
        {
            return CONST_PREVIOUS;
        }

        public static IconType createNext()
        {
            return CONST_NEXT;
        }

        public static IconType createLast()
        {
            return CONST_LAST;
        }

        public static IconType createTorch()
        {
            return CONST_TORCH;
        }

        public static IconType createShowBodies()
        {
            return CONST_SHOWBODIES;
        }

        public static IconType createPilcrowSign()
        {
            return CONST_PILCROWSIGN;
        }

        public static IconType createShowLines()
        {
            return CONST_SHOWLINES;
        }

        public static IconType createSortAscending()
        {
            return CONST_SORTASCENDING;
        }

        public static IconType createSortDescending()
        {
            return CONST_SORTDESCENDING;
        }

        public static IconType createFolder()
        {
            return CONST_FOLDER;
        }

        /// <summary>
        /// Returns variant 25; its related forms come from createAddedColumn (26) and
        /// createColumnWithUfname (101), and isColumn is true for this instance only, not for
        /// either of those.
        /// </summary>
        public static IconType createColumn()
        {
            return CONST_COLUMN;
        }

        public static IconType createAddedColumn()
        {
            return CONST_ADDEDCOLUMN;
        }

        public static IconType createGrid()
        {
            return CONST_GRID;
        }

        public static IconType createRelatedGrid()
        {
            return CONST_RELATEDGRID;
        }

        public static IconType createAddedRelatedGrid()
        {
            return CONST_ADDEDRELATEDGRID;
        }

        public static IconType createFunctionGrid()
        {
            return CONST_FUNCTIONGRID;
        }

        public static IconType createNewCondSel()
        {
            return CONST_NEWCONDSEL;
        }

        public static IconType createEdit()
        {
            return CONST_EDIT;
        }

        public static IconType createUp()
        {
            return CONST_UP;
        }

        public static IconType createDown()
        {
            return CONST_DOWN;
        }

        public static IconType createDelete()
        {
            return CONST_DELETE;
        }

        public static IconType createExpressionCreator()
        {
            return CONST_EXPRESSIONCREATOR;
        }

        public static IconType createDate()
        {
            return CONST_DATE;
        }

        public static IconType createNum()
        {
            return CONST_NUM;
        }

        /// <summary>
        /// Returns variant 39; createString returns 40, and both cache the same hash (term 41 XOR
        /// TYPE_HASH), which is why hashed lookups rely on Equals to tell them apart.
        /// </summary>
        public static IconType createBool()
        {
            return CONST_BOOL;
        }

        public static IconType createString()
        {
            return CONST_STRING;
        }

        public static IconType createBold()
        {
            return CONST_BOLD;
        }

        public static IconType createItalic()
        {
            return CONST_ITALIC;
        }

        public static IconType createUnderline()
        {
            return CONST_UNDERLINE;
        }

        public static IconType createAlignLeft()
        {
            return CONST_ALIGNLEFT;
        }

        public static IconType createAlignCenter()
        {
            return CONST_ALIGNCENTER;
        }

        public static IconType createAlignRight()
        {
            return CONST_ALIGNRIGHT;
        }

        public static IconType createAlignJustify()
        {
            return CONST_ALIGNJUSTIFY;
        }

        public static IconType createDetailsInfo()
        {
            return CONST_DETAILSINFO;
        }

        public static IconType createBorderAll()
        {
            return CONST_BORDERALL;
        }

        public static IconType createBorderOuter()
        {
            return CONST_BORDEROUTER;
        }

        public static IconType createBorderInner()
        {
            return CONST_BORDERINNER;
        }

        public static IconType createBorderNone()
        {
            return CONST_BORDERNONE;
        }

        public static IconType createBorderTop()
        {
            return CONST_BORDERTOP;
        }

        public static IconType createBorderHorizInner()
        {
            return CONST_BORDERHORIZINNER;
        }

        public static IconType createBorderBottom()
        {
            return CONST_BORDERBOTTOM;
        }

        public static IconType createBorderLeft()
        {
            return CONST_BORDERLEFT;
        }

        public static IconType createBorderVertInner()
        {
            return CONST_BORDERVERTINNER;
        }

        public static IconType createBorderRight()
        {
            return CONST_BORDERRIGHT;
        }

        public static IconType createGreenTick()
        {
            return CONST_GREENTICK;
        }

        public static IconType createRefresh()
        {
            return CONST_REFRESH;
        }

        public static IconType createToolbarSpace()
        {
            return CONST_TOOLBARSPACE;
        }

        public static IconType createCellAlignTopLeft()
        {
            return CONST_CELLALIGNTOPLEFT;
        }

        public static IconType createCellAlignTopCenter()
        {
            return CONST_CELLALIGNTOPCENTER;
        }

        public static IconType createCellAlignTopRight()
        {
            return CONST_CELLALIGNTOPRIGHT;
        }

        public static IconType createCellAlignMiddleLeft()
        {
            return CONST_CELLALIGNMIDDLELEFT;
        }

        /// <summary>
        /// Returns variant 66, the centre of the three by three cell grid (62 + 3*1 + 1); its hash
        /// term 66*(-13)+1601 = 743 is shared with createNextPage at 13.
        /// </summary>
        public static IconType createCellAlignMiddleCenter()
        {
            return CONST_CELLALIGNMIDDLECENTER;
        }

        public static IconType createCellAlignMiddleRight()
        {
            return CONST_CELLALIGNMIDDLERIGHT;
        }

        public static IconType createCellAlignBottomLeft()
        {
            return CONST_CELLALIGNBOTTOMLEFT;
        }

        public static IconType createCellAlignBottomCenter()
        {
            return CONST_CELLALIGNBOTTOMCENTER;
        }

        public static IconType createCellAlignBottomRight()
        {
            return CONST_CELLALIGNBOTTOMRIGHT;
        }

        public static IconType createInsert()
        {
            return CONST_INSERT;
        }

        public static IconType createInsertAs()
        {
            return CONST_INSERTAS;
        }

        public static IconType createLbluePlus()
        {
            return CONST_LBLUEPLUS;
        }

        public static IconType createSigmaFolio()
        {
            return CONST_SIGMAFOLIO;
        }

        public static IconType createSigma()
        {
            return CONST_SIGMA;
        }

        public static IconType createAvg()
        {
            return CONST_AVG;
        }

        public static IconType createMin()
        {
            return CONST_MIN;
        }

        public static IconType createMax()
        {
            return CONST_MAX;
        }

        /// <summary>
        /// Returns variant 79, whose hash term is 79*0+1601 = 1601, the same as createNewFile's
        /// variant 0.
        /// </summary>
        public static IconType createCount()
        {
            return CONST_COUNT;
        }

        /// <summary>
        /// Returns variant 80, the lowest whose hash is unique: 80*1+1601 = 1681, higher than any
        /// term from variants 0 to 79.
        /// </summary>
        public static IconType createExists()
        {
            return CONST_EXISTS;
        }

        public static IconType createParamFromList()
        {
            return CONST_PARAMFROMLIST;
        }

        public static IconType createList()
        {
            return CONST_LIST;
        }

        public static IconType createValue()
        {
            return CONST_VALUE;
        }

        public static IconType createFunction()
        {
            return CONST_FUNCTION;
        }

        public static IconType createBulletArrow()
        {
            return CONST_BULLETARROW;
        }

        public static IconType createFind()
        {
            return CONST_FIND;
        }

        public static IconType createBullet()
        {
            return CONST_BULLET;
        }

        public static IconType createLeftToRightPar()
        {
            return CONST_LEFTTORIGHTPAR;
        }

        public static IconType createRightToLeftPar()
        {
            return CONST_RIGHTTOLEFTPAR;
        }

        public static IconType createXls()
        {
            return CONST_XLS;
        }

        public static IconType createGroup()
        {
            return CONST_GROUP;
        }

        public static IconType createEye()
        {
            return CONST_EYE;
        }

        /// <summary>
        /// Returns variant 93, which is not adjacent to createGrid's 27 or
        /// createAddedGridWithUfname's 127; isGrid and isAddedGrid are each true for their own
        /// instance only.
        /// </summary>
        public static IconType createAddedGrid()
        {
            return CONST_ADDEDGRID;
        }

        public static IconType createChart()
        {
            return CONST_CHART;
        }

        public static IconType createWorkaround()
        {
            return CONST_WORKAROUND;
        }

        public static IconType createRepositoryNew()
        {
            return CONST_REPOSITORYNEW;
        }

        public static IconType createRepositoryOpen()
        {
            return CONST_REPOSITORYOPEN;
        }

        public static IconType createRepositorySave()
        {
            return CONST_REPOSITORYSAVE;
        }

        public static IconType createChartProperties()
        {
            return CONST_CHARTPROPERTIES;
        }

        public static IconType createAddOddlParam()
        {
            return CONST_ADDODDLPARAM;
        }

        public static IconType createColumnWithUfname()
        {
            return CONST_COLUMNWITHUFNAME;
        }

        public static IconType createGridWithUfname()
        {
            return CONST_GRIDWITHUFNAME;
        }

        public static IconType createRelatedGridWithUfnameOneMany()
        {
            return CONST_RELATEDGRIDWITHUFNAMEONEMANY;
        }

        public static IconType createFunctionGridWithUfname()
        {
            return CONST_FUNCTIONGRIDWITHUFNAME;
        }

        public static IconType createRelatedGridOneMany()
        {
            return CONST_RELATEDGRIDONEMANY;
        }

        public static IconType createRelatedGridOneOne()
        {
            return CONST_RELATEDGRIDONEONE;
        }

        public static IconType createAddedRelatedGridOneMany()
        {
            return CONST_ADDEDRELATEDGRIDONEMANY;
        }

        public static IconType createAddedRelatedGridOneOne()
        {
            return CONST_ADDEDRELATEDGRIDONEONE;
        }

        public static IconType createRelatedGridWithUfnameOneOne()
        {
            return CONST_RELATEDGRIDWITHUFNAMEONEONE;
        }

        /// <summary>
        /// Returns variant 110, in the second repository run; createRepositoryNew at 96 is a
        /// separate icon, and neither isRepositoryNew nor isRepositoryNewDir matches the other.
        /// </summary>
        public static IconType createRepositoryNewDir()
        {
            return CONST_REPOSITORYNEWDIR;
        }

        public static IconType createRepositoryEditReport()
        {
            return CONST_REPOSITORYEDITREPORT;
        }

        public static IconType createRepositoryNewReport()
        {
            return CONST_REPOSITORYNEWREPORT;
        }

        public static IconType createRepositoryDelete()
        {
            return CONST_REPOSITORYDELETE;
        }

        public static IconType createRepositoryGotoLink()
        {
            return CONST_REPOSITORYGOTOLINK;
        }

        public static IconType createAddLink()
        {
            return CONST_ADDLINK;
        }

        public static IconType createAnchor()
        {
            return CONST_ANCHOR;
        }

        public static IconType createExpression()
        {
            return CONST_EXPRESSION;
        }

        public static IconType createGeneratePs()
        {
            return CONST_GENERATEPS;
        }

        public static IconType createExistsDel()
        {
            return CONST_EXISTSDEL;
        }

        public static IconType createSigmaDel()
        {
            return CONST_SIGMADEL;
        }

        public static IconType createAvgDel()
        {
            return CONST_AVGDEL;
        }

        public static IconType createMaxDel()
        {
            return CONST_MAXDEL;
        }

        public static IconType createMinDel()
        {
            return CONST_MINDEL;
        }

        public static IconType createCountDel()
        {
            return CONST_COUNTDEL;
        }

        public static IconType createShowAggregation()
        {
            return CONST_SHOWAGGREGATION;
        }

        public static IconType createBarcode()
        {
            return CONST_BARCODE;
        }

        public static IconType createAddedGridWithUfname()
        {
            return CONST_ADDEDGRIDWITHUFNAME;
        }

        public static IconType createHelp()
        {
            return CONST_HELP;
        }

        public static IconType createInsertImage()
        {
            return CONST_INSERTIMAGE;
        }

        public static IconType createHtmlImport()
        {
            return CONST_HTMLIMPORT;
        }

        public static IconType createHtmlExport()
        {
            return CONST_HTMLEXPORT;
        }

        public static IconType createExcelPreview()
        {
            return CONST_EXCELPREVIEW;
        }

        public static IconType createHeaderFooter()
        {
            return CONST_HEADERFOOTER;
        }

        public static IconType createChartToListing()
        {
            return CONST_CHARTTOLISTING;
        }

        public static IconType createListingToChart()
        {
            return CONST_LISTINGTOCHART;
        }

        public static IconType createFormatFont()
        {
            return CONST_FORMATFONT;
        }

        public static IconType createFormatParagraph()
        {
            return CONST_FORMATPARAGRAPH;
        }

        public static IconType createInsertColumnAfter()
        {
            return CONST_INSERTCOLUMNAFTER;
        }

        public static IconType createInsertColumnBefore()
        {
            return CONST_INSERTCOLUMNBEFORE;
        }

        public static IconType createInsertRowAbove()
        {
            return CONST_INSERTROWABOVE;
        }

        public static IconType createInsertRowBelow()
        {
            return CONST_INSERTROWBELOW;
        }

        public static IconType createBarChart()
        {
            return CONST_BARCHART;
        }

        public static IconType createStackedBarChart()
        {
            return CONST_STACKEDBARCHART;
        }

        public static IconType createPieChart()
        {
            return CONST_PIECHART;
        }

        public static IconType createLineChart()
        {
            return CONST_LINECHART;
        }

        public static IconType createChart3DChanger()
        {
            return CONST_CHART3DCHANGER;
        }

        public static IconType createChartTitleEdit()
        {
            return CONST_CHARTTITLEEDIT;
        }

        public static IconType createChartLegendEdit()
        {
            return CONST_CHARTLEGENDEDIT;
        }

        public static IconType createChartBackgroundEdit()
        {
            return CONST_CHARTBACKGROUNDEDIT;
        }

        public static IconType createChartXAxisEdit()
        {
            return CONST_CHARTXAXISEDIT;
        }

        public static IconType createChartYAxisEdit()
        {
            return CONST_CHARTYAXISEDIT;
        }

        public static IconType createChartXAxisLabelsEdit()
        {
            return CONST_CHARTXAXISLABELSEDIT;
        }

        public static IconType createChartYAxisLabelsEdit()
        {
            return CONST_CHARTYAXISLABELSEDIT;
        }

        public static IconType createChartDataAreaEdit()
        {
            return CONST_CHARTDATAAREAEDIT;
        }

        public static IconType createChartVGridlinesEdit()
        {
            return CONST_CHARTVGRIDLINESEDIT;
        }

        public static IconType createChartHGridlinesEdit()
        {
            return CONST_CHARTHGRIDLINESEDIT;
        }

        public static IconType createChartVWallEdit()
        {
            return CONST_CHARTVWALLEDIT;
        }

        public static IconType createChartHWallEdit()
        {
            return CONST_CHARTHWALLEDIT;
        }

        /// <summary>
        /// Returns variant 159; it is the only chart edit icon with no matching delete icon among
        /// the factories here.
        /// </summary>
        public static IconType createChartSeriesEdit()
        {
            return CONST_CHARTSERIESEDIT;
        }

        /// <summary>
        /// Delete factories return 160 to 171, each 13 above the matching edit factory:
        /// createChartTitleEdit gives 147, this gives 160, and createChartHWallDelete gives 171
        /// against 158.
        /// </summary>
        public static IconType createChartTitleDelete()
        {
            return CONST_CHARTTITLEDELETE;
        }

        public static IconType createChartLegendDelete()
        {
            return CONST_CHARTLEGENDDELETE;
        }

        public static IconType createChartBackgroundDelete()
        {
            return CONST_CHARTBACKGROUNDDELETE;
        }

        public static IconType createChartXAxisDelete()
        {
            return CONST_CHARTXAXISDELETE;
        }

        public static IconType createChartYAxisDelete()
        {
            return CONST_CHARTYAXISDELETE;
        }

        public static IconType createChartXAxisLabelsDelete()
        {
            return CONST_CHARTXAXISLABELSDELETE;
        }

        public static IconType createChartYAxisLabelsDelete()
        {
            return CONST_CHARTYAXISLABELSDELETE;
        }

        public static IconType createChartDataAreaDelete()
        {
            return CONST_CHARTDATAAREADELETE;
        }

        public static IconType createChartVGridlinesDelete()
        {
            return CONST_CHARTVGRIDLINESDELETE;
        }

        public static IconType createChartHGridlinesDelete()
        {
            return CONST_CHARTHGRIDLINESDELETE;
        }

        public static IconType createChartVWallDelete()
        {
            return CONST_CHARTVWALLDELETE;
        }

        public static IconType createChartHWallDelete()
        {
            return CONST_CHARTHWALLDELETE;
        }

        public static IconType createChartData()
        {
            return CONST_CHARTDATA;
        }

        /// <summary>
        /// Returns variant 173, distinct from createGroup's 91, so isGroup and isGroupIcon never
        /// agree on one instance.
        /// </summary>
        public static IconType createGroupIcon()
        {
            return CONST_GROUPICON;
        }

        public static IconType createUngroupIcon()
        {
            return CONST_UNGROUPICON;
        }

        public static IconType createToolbarFontColorChooser()
        {
            return CONST_TOOLBARFONTCOLORCHOOSER;
        }

        public static IconType createToolbarFontBackgroundColorChooser()
        {
            return CONST_TOOLBARFONTBACKGROUNDCOLORCHOOSER;
        }

        public static IconType createToolbarBorderLineColorChooser()
        {
            return CONST_TOOLBARBORDERLINECOLORCHOOSER;
        }

        public static IconType createRtf()
        {
            return CONST_RTF;
        }

        public static IconType createUfsFilterCancelFiltering()
        {
            return CONST_UFSFILTERCANCELFILTERING;
        }

        public static IconType createUfsFilterSettings()
        {
            return CONST_UFSFILTERSETTINGS;
        }

        public static IconType createPromptForAll()
        {
            return CONST_PROMPTFORALL;
        }

        public static IconType createSplitCells()
        {
            return CONST_SPLITCELLS;
        }

        public static IconType createMergeCells()
        {
            return CONST_MERGECELLS;
        }

        public static IconType createUnsupportedExpr()
        {
            return CONST_UNSUPPORTEDEXPR;
        }

        public static IconType createInternalExpr()
        {
            return CONST_INTERNALEXPR;
        }

        /// <summary>
        /// Returns the last instance, variant 186, with the largest hash term, 21503.
        /// </summary>
        public static IconType createReportExpr()
        {
            return CONST_REPORTEXPR;
        }

        /// <summary>
        /// Zero means not computed yet; GetHashCode stores a nonzero value so the cache is filled
        /// only once.
        /// </summary>
        private int hash;
        /// <summary>
        /// Range 0 to 186; set once by the constructor and read by every isX test, eq and
        /// GetHashCode.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Private and called only by the CONST_ initializers, once per variant. No range check is
        /// made here, so variants stay within 0 to 186 because each call passes one of the VARIANT_
        /// constants.
        /// </summary>
        private IconType(int variant)
        {
            // Zero marks the cache as empty, so the first GetHashCode call computes the value and
            // later calls reuse it.
            this.hash = 0;
            this.variant = variant;
        }

        /// <summary>
        /// Each isX test compares the stored variant with one constant, so for any instance exactly
        /// one of the 187 tests returns true. Calling one on a null reference throws, so callers
        /// holding a possibly null icon must check first.
        /// </summary>
        public virtual bool isNewFile()
        {
            return this.variant == VARIANT_NEWFILE;
        }

        public virtual bool isOpenFile()
        {
            return this.variant == VARIANT_OPENFILE;
        }

        public virtual bool isSaveFile()
        {
            return this.variant == VARIANT_SAVEFILE;
        }

        public virtual bool isGeneratePdf()
        {
            return this.variant == VARIANT_GENERATEPDF;
        }

        public virtual bool isPrint()
        {
            return this.variant == VARIANT_PRINT;
        }

        public virtual bool isPreview()
        {
            return this.variant == VARIANT_PREVIEW;
        }

        /// <summary>
        /// For createCut(), which holds 6, isCut returns true while isCopy, which checks 7, returns
        /// false.
        /// </summary>
        public virtual bool isCut()
        {
            return this.variant == VARIANT_CUT;
        }

        public virtual bool isCopy()
        {
            return this.variant == VARIANT_COPY;
        }

        public virtual bool isPaste()
        {
            return this.variant == VARIANT_PASTE;
        }

        public virtual bool isUndo()
        {
            return this.variant == VARIANT_UNDO;
        }

        public virtual bool isRedo()
        {
            return this.variant == VARIANT_REDO;
        }

        public virtual bool isTable()
        {
            return this.variant == VARIANT_TABLE;
        }

        public virtual bool isPrevPage()
        {
            return this.variant == VARIANT_PREVPAGE;
        }

        public virtual bool isNextPage()
        {
            return this.variant == VARIANT_NEXTPAGE;
        }

        /// <summary>
        /// Matches 14 only; the PREVPAGE instance at 12 makes isFirst false and isPrevPage true.
        /// </summary>
        public virtual bool isFirst()
        {
            return this.variant == VARIANT_FIRST;
        }

        public virtual bool isPrevious()
        {
            return this.variant == VARIANT_PREVIOUS;
        }

        public virtual bool isNext()
        {
            return this.variant == VARIANT_NEXT;
        }

        public virtual bool isLast()
        {
            return this.variant == VARIANT_LAST;
        }

        public virtual bool isTorch()
        {
            return this.variant == VARIANT_TORCH;
        }

        public virtual bool isShowBodies()
        {
            return this.variant == VARIANT_SHOWBODIES;
        }

        public virtual bool isPilcrowSign()
        {
            return this.variant == VARIANT_PILCROWSIGN;
        }

        public virtual bool isShowLines()
        {
            return this.variant == VARIANT_SHOWLINES;
        }

        public virtual bool isSortAscending()
        {
            return this.variant == VARIANT_SORTASCENDING;
        }

        public virtual bool isSortDescending()
        {
            return this.variant == VARIANT_SORTDESCENDING;
        }

        public virtual bool isFolder()
        {
            return this.variant == VARIANT_FOLDER;
        }

        public virtual bool isColumn()
        {
            return this.variant == VARIANT_COLUMN;
        }

        public virtual bool isAddedColumn()
        {
            return this.variant == VARIANT_ADDEDCOLUMN;
        }

        /// <summary>
        /// True only for variant 27; ADDEDGRID, GRIDWITHUFNAME, RELATEDGRID and FUNCTIONGRID each
        /// fail this test and need their own.
        /// </summary>
        public virtual bool isGrid()
        {
            return this.variant == VARIANT_GRID;
        }

        public virtual bool isRelatedGrid()
        {
            return this.variant == VARIANT_RELATEDGRID;
        }

        public virtual bool isAddedRelatedGrid()
        {
            return this.variant == VARIANT_ADDEDRELATEDGRID;
        }

        public virtual bool isFunctionGrid()
        {
            return this.variant == VARIANT_FUNCTIONGRID;
        }

        public virtual bool isNewCondSel()
        {
            return this.variant == VARIANT_NEWCONDSEL;
        }

        public virtual bool isEdit()
        {
            return this.variant == VARIANT_EDIT;
        }

        public virtual bool isUp()
        {
            return this.variant == VARIANT_UP;
        }

        public virtual bool isDown()
        {
            return this.variant == VARIANT_DOWN;
        }

        public virtual bool isDelete()
        {
            return this.variant == VARIANT_DELETE;
        }

        public virtual bool isExpressionCreator()
        {
            return this.variant == VARIANT_EXPRESSIONCREATOR;
        }

        public virtual bool isDate()
        {
            return this.variant == VARIANT_DATE;
        }

        public virtual bool isNum()
        {
            return this.variant == VARIANT_NUM;
        }

        public virtual bool isBool()
        {
            return this.variant == VARIANT_BOOL;
        }

        public virtual bool isString()
        {
            return this.variant == VARIANT_STRING;
        }

        public virtual bool isBold()
        {
            return this.variant == VARIANT_BOLD;
        }

        public virtual bool isItalic()
        {
            return this.variant == VARIANT_ITALIC;
        }

        public virtual bool isUnderline()
        {
            return this.variant == VARIANT_UNDERLINE;
        }

        /// <summary>
        /// Matches 44 only, so the cell alignment instances at 62 to 70 all return false here,
        /// including CELLALIGNTOPLEFT and CELLALIGNMIDDLELEFT.
        /// </summary>
        public virtual bool isAlignLeft()
        {
            return this.variant == VARIANT_ALIGNLEFT;
        }

        public virtual bool isAlignCenter()
        {
            return this.variant == VARIANT_ALIGNCENTER;
        }

        public virtual bool isAlignRight()
        {
            return this.variant == VARIANT_ALIGNRIGHT;
        }

        public virtual bool isAlignJustify()
        {
            return this.variant == VARIANT_ALIGNJUSTIFY;
        }

        public virtual bool isDetailsInfo()
        {
            return this.variant == VARIANT_DETAILSINFO;
        }

        public virtual bool isBorderAll()
        {
            return this.variant == VARIANT_BORDERALL;
        }

        public virtual bool isBorderOuter()
        {
            return this.variant == VARIANT_BORDEROUTER;
        }

        public virtual bool isBorderInner()
        {
            return this.variant == VARIANT_BORDERINNER;
        }

        public virtual bool isBorderNone()
        {
            return this.variant == VARIANT_BORDERNONE;
        }

        public virtual bool isBorderTop()
        {
            return this.variant == VARIANT_BORDERTOP;
        }

        public virtual bool isBorderHorizInner()
        {
            return this.variant == VARIANT_BORDERHORIZINNER;
        }

        public virtual bool isBorderBottom()
        {
            return this.variant == VARIANT_BORDERBOTTOM;
        }

        public virtual bool isBorderLeft()
        {
            return this.variant == VARIANT_BORDERLEFT;
        }

        public virtual bool isBorderVertInner()
        {
            return this.variant == VARIANT_BORDERVERTINNER;
        }

        public virtual bool isBorderRight()
        {
            return this.variant == VARIANT_BORDERRIGHT;
        }

        public virtual bool isGreenTick()
        {
            return this.variant == VARIANT_GREENTICK;
        }

        public virtual bool isRefresh()
        {
            return this.variant == VARIANT_REFRESH;
        }

        public virtual bool isToolbarSpace()
        {
            return this.variant == VARIANT_TOOLBARSPACE;
        }

        /// <summary>
        /// Variant 62 is row 0, column 0 of the cell grid (62 + 3*0 + 0); the other eight cell
        /// tests cover 63 to 70 in the same row-major order.
        /// </summary>
        public virtual bool isCellAlignTopLeft()
        {
            return this.variant == VARIANT_CELLALIGNTOPLEFT;
        }

        public virtual bool isCellAlignTopCenter()
        {
            return this.variant == VARIANT_CELLALIGNTOPCENTER;
        }

        public virtual bool isCellAlignTopRight()
        {
            return this.variant == VARIANT_CELLALIGNTOPRIGHT;
        }

        public virtual bool isCellAlignMiddleLeft()
        {
            return this.variant == VARIANT_CELLALIGNMIDDLELEFT;
        }

        public virtual bool isCellAlignMiddleCenter()
        {
            return this.variant == VARIANT_CELLALIGNMIDDLECENTER;
        }

        public virtual bool isCellAlignMiddleRight()
        {
            return this.variant == VARIANT_CELLALIGNMIDDLERIGHT;
        }

        public virtual bool isCellAlignBottomLeft()
        {
            return this.variant == VARIANT_CELLALIGNBOTTOMLEFT;
        }

        public virtual bool isCellAlignBottomCenter()
        {
            return this.variant == VARIANT_CELLALIGNBOTTOMCENTER;
        }

        public virtual bool isCellAlignBottomRight()
        {
            return this.variant == VARIANT_CELLALIGNBOTTOMRIGHT;
        }

        public virtual bool isInsert()
        {
            return this.variant == VARIANT_INSERT;
        }

        public virtual bool isInsertAs()
        {
            return this.variant == VARIANT_INSERTAS;
        }

        public virtual bool isLbluePlus()
        {
            return this.variant == VARIANT_LBLUEPLUS;
        }

        public virtual bool isSigmaFolio()
        {
            return this.variant == VARIANT_SIGMAFOLIO;
        }

        public virtual bool isSigma()
        {
            return this.variant == VARIANT_SIGMA;
        }

        public virtual bool isAvg()
        {
            return this.variant == VARIANT_AVG;
        }

        public virtual bool isMin()
        {
            return this.variant == VARIANT_MIN;
        }

        public virtual bool isMax()
        {
            return this.variant == VARIANT_MAX;
        }

        public virtual bool isCount()
        {
            return this.variant == VARIANT_COUNT;
        }

        /// <summary>
        /// True for 80 only; the EXISTSDEL instance at 119 makes this false and isExistsDel true.
        /// </summary>
        public virtual bool isExists()
        {
            return this.variant == VARIANT_EXISTS;
        }

        public virtual bool isParamFromList()
        {
            return this.variant == VARIANT_PARAMFROMLIST;
        }

        public virtual bool isList()
        {
            return this.variant == VARIANT_LIST;
        }

        public virtual bool isValue()
        {
            return this.variant == VARIANT_VALUE;
        }

        public virtual bool isFunction()
        {
            return this.variant == VARIANT_FUNCTION;
        }

        public virtual bool isBulletArrow()
        {
            return this.variant == VARIANT_BULLETARROW;
        }

        public virtual bool isFind()
        {
            return this.variant == VARIANT_FIND;
        }

        public virtual bool isBullet()
        {
            return this.variant == VARIANT_BULLET;
        }

        public virtual bool isLeftToRightPar()
        {
            return this.variant == VARIANT_LEFTTORIGHTPAR;
        }

        public virtual bool isRightToLeftPar()
        {
            return this.variant == VARIANT_RIGHTTOLEFTPAR;
        }

        public virtual bool isXls()
        {
            return this.variant == VARIANT_XLS;
        }

        /// <summary>
        /// Matches 91 only; the GROUPICON and UNGROUPICON instances at 173 and 174 return false
        /// here.
        /// </summary>
        public virtual bool isGroup()
        {
            return this.variant == VARIANT_GROUP;
        }

        public virtual bool isEye()
        {
            return this.variant == VARIANT_EYE;
        }

        public virtual bool isAddedGrid()
        {
            return this.variant == VARIANT_ADDEDGRID;
        }

        /// <summary>
        /// Matches the general chart icon at 94 only; BARCHART, PIECHART and the chart edit and
        /// delete instances all return false.
        /// </summary>
        public virtual bool isChart()
        {
            return this.variant == VARIANT_CHART;
        }

        public virtual bool isWorkaround()
        {
            return this.variant == VARIANT_WORKAROUND;
        }

        public virtual bool isRepositoryNew()
        {
            return this.variant == VARIANT_REPOSITORYNEW;
        }

        public virtual bool isRepositoryOpen()
        {
            return this.variant == VARIANT_REPOSITORYOPEN;
        }

        public virtual bool isRepositorySave()
        {
            return this.variant == VARIANT_REPOSITORYSAVE;
        }

        public virtual bool isChartProperties()
        {
            return this.variant == VARIANT_CHARTPROPERTIES;
        }

        public virtual bool isAddOddlParam()
        {
            return this.variant == VARIANT_ADDODDLPARAM;
        }

        public virtual bool isColumnWithUfname()
        {
            return this.variant == VARIANT_COLUMNWITHUFNAME;
        }

        public virtual bool isGridWithUfname()
        {
            return this.variant == VARIANT_GRIDWITHUFNAME;
        }

        public virtual bool isRelatedGridWithUfnameOneMany()
        {
            return this.variant == VARIANT_RELATEDGRIDWITHUFNAMEONEMANY;
        }

        public virtual bool isFunctionGridWithUfname()
        {
            return this.variant == VARIANT_FUNCTIONGRIDWITHUFNAME;
        }

        /// <summary>
        /// Matches 105 only; the plain RELATEDGRID at 28, the ONEONE form at 106 and the
        /// WITHUFNAMEONEMANY form at 103 all return false.
        /// </summary>
        public virtual bool isRelatedGridOneMany()
        {
            return this.variant == VARIANT_RELATEDGRIDONEMANY;
        }

        public virtual bool isRelatedGridOneOne()
        {
            return this.variant == VARIANT_RELATEDGRIDONEONE;
        }

        public virtual bool isAddedRelatedGridOneMany()
        {
            return this.variant == VARIANT_ADDEDRELATEDGRIDONEMANY;
        }

        public virtual bool isAddedRelatedGridOneOne()
        {
            return this.variant == VARIANT_ADDEDRELATEDGRIDONEONE;
        }

        public virtual bool isRelatedGridWithUfnameOneOne()
        {
            return this.variant == VARIANT_RELATEDGRIDWITHUFNAMEONEONE;
        }

        public virtual bool isRepositoryNewDir()
        {
            return this.variant == VARIANT_REPOSITORYNEWDIR;
        }

        public virtual bool isRepositoryEditReport()
        {
            return this.variant == VARIANT_REPOSITORYEDITREPORT;
        }

        public virtual bool isRepositoryNewReport()
        {
            return this.variant == VARIANT_REPOSITORYNEWREPORT;
        }

        public virtual bool isRepositoryDelete()
        {
            return this.variant == VARIANT_REPOSITORYDELETE;
        }

        public virtual bool isRepositoryGotoLink()
        {
            return this.variant == VARIANT_REPOSITORYGOTOLINK;
        }

        public virtual bool isAddLink()
        {
            return this.variant == VARIANT_ADDLINK;
        }

        public virtual bool isAnchor()
        {
            return this.variant == VARIANT_ANCHOR;
        }

        public virtual bool isExpression()
        {
            return this.variant == VARIANT_EXPRESSION;
        }

        public virtual bool isGeneratePs()
        {
            return this.variant == VARIANT_GENERATEPS;
        }

        /// <summary>
        /// Matches 119 only, even though the variant sits 39 above EXISTS; the other Del tests use
        /// their own offsets.
        /// </summary>
        public virtual bool isExistsDel()
        {
            return this.variant == VARIANT_EXISTSDEL;
        }

        public virtual bool isSigmaDel()
        {
            return this.variant == VARIANT_SIGMADEL;
        }

        public virtual bool isAvgDel()
        {
            return this.variant == VARIANT_AVGDEL;
        }

        public virtual bool isMaxDel()
        {
            return this.variant == VARIANT_MAXDEL;
        }

        public virtual bool isMinDel()
        {
            return this.variant == VARIANT_MINDEL;
        }

        public virtual bool isCountDel()
        {
            return this.variant == VARIANT_COUNTDEL;
        }

        public virtual bool isShowAggregation()
        {
            return this.variant == VARIANT_SHOWAGGREGATION;
        }

        public virtual bool isBarcode()
        {
            return this.variant == VARIANT_BARCODE;
        }

        public virtual bool isAddedGridWithUfname()
        {
            return this.variant == VARIANT_ADDEDGRIDWITHUFNAME;
        }

        public virtual bool isHelp()
        {
            return this.variant == VARIANT_HELP;
        }

        public virtual bool isInsertImage()
        {
            return this.variant == VARIANT_INSERTIMAGE;
        }

        public virtual bool isHtmlImport()
        {
            return this.variant == VARIANT_HTMLIMPORT;
        }

        public virtual bool isHtmlExport()
        {
            return this.variant == VARIANT_HTMLEXPORT;
        }

        public virtual bool isExcelPreview()
        {
            return this.variant == VARIANT_EXCELPREVIEW;
        }

        public virtual bool isHeaderFooter()
        {
            return this.variant == VARIANT_HEADERFOOTER;
        }

        public virtual bool isChartToListing()
        {
            return this.variant == VARIANT_CHARTTOLISTING;
        }

        public virtual bool isListingToChart()
        {
            return this.variant == VARIANT_LISTINGTOCHART;
        }

        public virtual bool isFormatFont()
        {
            return this.variant == VARIANT_FORMATFONT;
        }

        public virtual bool isFormatParagraph()
        {
            return this.variant == VARIANT_FORMATPARAGRAPH;
        }

        public virtual bool isInsertColumnAfter()
        {
            return this.variant == VARIANT_INSERTCOLUMNAFTER;
        }

        public virtual bool isInsertColumnBefore()
        {
            return this.variant == VARIANT_INSERTCOLUMNBEFORE;
        }

        public virtual bool isInsertRowAbove()
        {
            return this.variant == VARIANT_INSERTROWABOVE;
        }

        public virtual bool isInsertRowBelow()
        {
            return this.variant == VARIANT_INSERTROWBELOW;
        }

        /// <summary>
        /// Matches 142 only; isStackedBarChart checks 143, so a stacked bar chart is not reported
        /// as a bar chart.
        /// </summary>
        public virtual bool isBarChart()
        {
            return this.variant == VARIANT_BARCHART;
        }

        public virtual bool isStackedBarChart()
        {
            return this.variant == VARIANT_STACKEDBARCHART;
        }

        public virtual bool isPieChart()
        {
            return this.variant == VARIANT_PIECHART;
        }

        public virtual bool isLineChart()
        {
            return this.variant == VARIANT_LINECHART;
        }

        public virtual bool isChart3DChanger()
        {
            return this.variant == VARIANT_CHART3DCHANGER;
        }

        public virtual bool isChartTitleEdit()
        {
            return this.variant == VARIANT_CHARTTITLEEDIT;
        }

        public virtual bool isChartLegendEdit()
        {
            return this.variant == VARIANT_CHARTLEGENDEDIT;
        }

        public virtual bool isChartBackgroundEdit()
        {
            return this.variant == VARIANT_CHARTBACKGROUNDEDIT;
        }

        public virtual bool isChartXAxisEdit()
        {
            return this.variant == VARIANT_CHARTXAXISEDIT;
        }

        public virtual bool isChartYAxisEdit()
        {
            return this.variant == VARIANT_CHARTYAXISEDIT;
        }

        public virtual bool isChartXAxisLabelsEdit()
        {
            return this.variant == VARIANT_CHARTXAXISLABELSEDIT;
        }

        public virtual bool isChartYAxisLabelsEdit()
        {
            return this.variant == VARIANT_CHARTYAXISLABELSEDIT;
        }

        public virtual bool isChartDataAreaEdit()
        {
            return this.variant == VARIANT_CHARTDATAAREAEDIT;
        }

        public virtual bool isChartVGridlinesEdit()
        {
            return this.variant == VARIANT_CHARTVGRIDLINESEDIT;
        }

        public virtual bool isChartHGridlinesEdit()
        {
            return this.variant == VARIANT_CHARTHGRIDLINESEDIT;
        }

        public virtual bool isChartVWallEdit()
        {
            return this.variant == VARIANT_CHARTVWALLEDIT;
        }

        public virtual bool isChartHWallEdit()
        {
            return this.variant == VARIANT_CHARTHWALLEDIT;
        }

        public virtual bool isChartSeriesEdit()
        {
            return this.variant == VARIANT_CHARTSERIESEDIT;
        }

        public virtual bool isChartTitleDelete()
        {
            return this.variant == VARIANT_CHARTTITLEDELETE;
        }

        public virtual bool isChartLegendDelete()
        {
            return this.variant == VARIANT_CHARTLEGENDDELETE;
        }

        public virtual bool isChartBackgroundDelete()
        {
            return this.variant == VARIANT_CHARTBACKGROUNDDELETE;
        }

        public virtual bool isChartXAxisDelete()
        {
            return this.variant == VARIANT_CHARTXAXISDELETE;
        }

        public virtual bool isChartYAxisDelete()
        {
            return this.variant == VARIANT_CHARTYAXISDELETE;
        }

        public virtual bool isChartXAxisLabelsDelete()
        {
            return this.variant == VARIANT_CHARTXAXISLABELSDELETE;
        }

        public virtual bool isChartYAxisLabelsDelete()
        {
            return this.variant == VARIANT_CHARTYAXISLABELSDELETE;
        }

        public virtual bool isChartDataAreaDelete()
        {
            return this.variant == VARIANT_CHARTDATAAREADELETE;
        }

        public virtual bool isChartVGridlinesDelete()
        {
            return this.variant == VARIANT_CHARTVGRIDLINESDELETE;
        }

        public virtual bool isChartHGridlinesDelete()
        {
            return this.variant == VARIANT_CHARTHGRIDLINESDELETE;
        }

        public virtual bool isChartVWallDelete()
        {
            return this.variant == VARIANT_CHARTVWALLDELETE;
        }

        public virtual bool isChartHWallDelete()
        {
            return this.variant == VARIANT_CHARTHWALLDELETE;
        }

        public virtual bool isChartData()
        {
            return this.variant == VARIANT_CHARTDATA;
        }

        /// <summary>
        /// Matches 173 only, so the GROUP instance at 91 returns false here.
        /// </summary>
        public virtual bool isGroupIcon()
        {
            return this.variant == VARIANT_GROUPICON;
        }

        public virtual bool isUngroupIcon()
        {
            return this.variant == VARIANT_UNGROUPICON;
        }

        public virtual bool isToolbarFontColorChooser()
        {
            return this.variant == VARIANT_TOOLBARFONTCOLORCHOOSER;
        }

        public virtual bool isToolbarFontBackgroundColorChooser()
        {
            return this.variant == VARIANT_TOOLBARFONTBACKGROUNDCOLORCHOOSER;
        }

        public virtual bool isToolbarBorderLineColorChooser()
        {
            return this.variant == VARIANT_TOOLBARBORDERLINECOLORCHOOSER;
        }

        public virtual bool isRtf()
        {
            return this.variant == VARIANT_RTF;
        }

        public virtual bool isUfsFilterCancelFiltering()
        {
            return this.variant == VARIANT_UFSFILTERCANCELFILTERING;
        }

        public virtual bool isUfsFilterSettings()
        {
            return this.variant == VARIANT_UFSFILTERSETTINGS;
        }

        public virtual bool isPromptForAll()
        {
            return this.variant == VARIANT_PROMPTFORALL;
        }

        public virtual bool isSplitCells()
        {
            return this.variant == VARIANT_SPLITCELLS;
        }

        public virtual bool isMergeCells()
        {
            return this.variant == VARIANT_MERGECELLS;
        }

        /// <summary>
        /// Matches 184 only; isInternalExpr and isReportExpr check 185 and 186, and isExpression
        /// checks 117.
        /// </summary>
        public virtual bool isUnsupportedExpr()
        {
            return this.variant == VARIANT_UNSUPPORTEDEXPR;
        }

        public virtual bool isInternalExpr()
        {
            return this.variant == VARIANT_INTERNALEXPR;
        }

        /// <summary>
        /// Matches the highest variant, 186; any variant added after it needs a test of its own.
        /// </summary>
        public virtual bool isReportExpr()
        {
            return this.variant == VARIANT_REPORTEXPR;
        }

        /// <summary>
        /// Compares by variant, so two IconType objects are equal exactly when they carry the same
        /// number, whichever way they were obtained.
        /// </summary>
        public virtual bool eq(IconType obj)
        {
            // Null yields false rather than throwing, so eq accepts an unchecked argument; Equals
            // relies on this never being reached with null because its type test already fails for
            // null.
            if (obj == null)
            {
                return false;
            }
            // Identity short-circuits; with one instance per variant from the factories, this
            // branch answers every equal pair that came from them.
            if (this == obj)
            {
                return true;
            }
            // Falls back to the variants, which keeps eq correct even for an instance not taken
            // from the CONST_ fields.
            return this.variant == obj.variant;
        }

        /// <summary>
        /// Null or any non-IconType fails the type test and yields false without reaching eq;
        /// otherwise the cast succeeds and eq decides. Since both Equals and GetHashCode depend
        /// only on the variant, equal icons always report equal hash codes.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return obj is IconType && this.eq((IconType)obj);
        }

        /// <summary>
        /// Computes (v*(v-79)+1601) XOR TYPE_HASH once and caches it. For v from 0 to 186 the
        /// bracketed term is at least 41 and at most 21503, so it is always positive and never
        /// overflows; XOR with a constant keeps distinct terms distinct, so hash collisions occur
        /// exactly where terms match, which is v paired with 79 - v for v up to 79.
        /// </summary>
        public override int GetHashCode()
        {
            // The cache is filled at most once per instance in practice; two threads racing here
            // both compute the same int and int writes are atomic, so either order leaves the same
            // stored value.
            if (this.hash == 0)
            {
                // Worked case for CUT, variant 6: 6*(6-79)+1601 = -438+1601 = 1163, then XOR with
                // TYPE_HASH; LBLUEPLUS at 73 gives 73*(-6)+1601 = 1163 and the same final hash.
                int h = (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
                // The zero guard keeps the cache sentinel meaningful, since a stored zero would be
                // recomputed on each call. For variants 0 to 186, h is a positive term XOR a
                // negative constant and so is negative, meaning the TYPE_HASH fallback is not
                // reached with the current numbering.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            // Returns the cached value; as the variant never changes, this matches what a fresh
            // computation would give.
            return this.hash;
        }
    }
}
