/*
 * Models a closed set of 188 named kinds as immutable values, where each kind is one shared object
 * holding a number from 0 to 187. Callers get kinds from the static create* methods, or by name
 * through Constr. Its VariantConstrImpl adapter turns a name into a number in
 * untypedVariantConstr, turns that number into the shared object in done, and dispose then hands
 * the object out. VariantTraverserImpl works the other way: it reports a value's name so the value
 * can be written out and rebuilt. A builder takes one name, then done, then dispose, and calling
 * these out of that order throws. Equality and hashing look only at the number.
 */
using System;

using com.ms.vjsharp.lang;

using ocean.common;

using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema;

namespace genrap.fileformat.ui {
    /// <summary>
    /// Closed set of 188 icon kinds, numbered 0 to 187 in the private `variant` field. Only the
    /// static instances below exist, apart from clones, and `create*` hands those instances out.
    /// The number for each kind appears in four places: its constant here, its `is*` test, the name
    /// lookup in `Constr.VariantConstrImpl.untypedVariantConstr`, and the `switch` in `Constr.VariantConstrImpl.done`. All four
    /// must change together.
    /// </summary>
    public class IconType : ImmObject {
        /// <summary>
        /// Declared ahead of the CONST_ fields, so under C# rules its initializer runs first when
        /// the class is initialized, before any kind object exists.
        /// </summary>
        public static readonly Schema SCHEMA = new Schema(typeof(IconType));
        /// <summary>
        /// A const, so any other assembly that uses it gets the text copied in when it compiles,
        /// and keeps the old text until it is rebuilt.
        /// </summary>
        public const string TYPE_NAME = @"IconType";
        /// <summary>
        /// XORed into every hash so that IconType hashes are spread away from plain small integers.
        /// </summary>
        private const int TYPE_HASH = -673267853;

        /// <summary>
        /// Each kind is built once, here, and shared. Two calls to the same `create*` method return
        /// the same object, but `eq` still compares numbers, so clones also compare equal.
        /// </summary>
        private static readonly IconType CONST_NEWFILE = new IconType(0);
        /// <summary>
        /// Kind 1, named "openFile". Before the XOR its hash is 1*(1-79)+1601 = 1523, the same as
        /// max (78), so the two share a hash.
        /// </summary>
        private static readonly IconType CONST_OPENFILE = new IconType(1);
        /// <summary>
        /// Kind 2, "saveFile": pre-XOR hash 2*(-77)+1601 = 1447, shared with min (77).
        /// </summary>
        private static readonly IconType CONST_SAVEFILE = new IconType(2);
        /// <summary>
        /// Kind 3, "generatePdf": 3*(-76)+1601 = 1373 before the XOR, equal to avg (76).
        /// </summary>
        private static readonly IconType CONST_GENERATEPDF = new IconType(3);
        /// <summary>
        /// Kind 4, "print": hashes like sigma (75), both giving 4*(-75)+1601 = 1301 before the XOR.
        /// </summary>
        private static readonly IconType CONST_PRINT = new IconType(4);
        /// <summary>
        /// Kind 5, "preview": pre-XOR hash 1231, the same value sigmaFolio (74) gets from
        /// 74*(-5)+1601.
        /// </summary>
        private static readonly IconType CONST_PREVIEW = new IconType(5);
        /// <summary>
        /// Kind 6, "cut": 6*(-73)+1601 = 1163 before the XOR; lbluePlus (73) collides with it.
        /// </summary>
        private static readonly IconType CONST_CUT = new IconType(6);
        /// <summary>
        /// Kind 7, "copy": pre-XOR hash 7*(-72)+1601 = 1097, shared with insertAs (72).
        /// </summary>
        private static readonly IconType CONST_COPY = new IconType(7);
        /// <summary>
        /// Kind 8, "paste": 8*(-71)+1601 = 1033, the same as insert (71), so both land in one hash
        /// bucket.
        /// </summary>
        private static readonly IconType CONST_PASTE = new IconType(8);
        /// <summary>
        /// Kind 9, "undo": pre-XOR hash 971, shared with cellAlignBottomRight (70), since 9*(-70)
        /// equals 70*(-9).
        /// </summary>
        private static readonly IconType CONST_UNDO = new IconType(9);
        /// <summary>
        /// Kind 10, "redo": 10*(-69)+1601 = 911 before the XOR, equal to cellAlignBottomCenter
        /// (69).
        /// </summary>
        private static readonly IconType CONST_REDO = new IconType(10);
        /// <summary>
        /// Kind 11, "table": pre-XOR hash 853, the same as cellAlignBottomLeft (68).
        /// </summary>
        private static readonly IconType CONST_TABLE = new IconType(11);
        /// <summary>
        /// Kind 12, "prevPage": 12*(-67)+1601 = 797, matching cellAlignMiddleRight (67).
        /// </summary>
        private static readonly IconType CONST_PREVPAGE = new IconType(12);
        /// <summary>
        /// Kind 13, "nextPage": pre-XOR hash 743, shared with cellAlignMiddleCenter (66).
        /// </summary>
        private static readonly IconType CONST_NEXTPAGE = new IconType(13);
        /// <summary>
        /// Kind 14, "first": 14*(-65)+1601 = 691 before the XOR, the same as cellAlignMiddleLeft
        /// (65).
        /// </summary>
        private static readonly IconType CONST_FIRST = new IconType(14);
        /// <summary>
        /// Kind 15, "previous": pre-XOR hash 641, shared with cellAlignTopRight (64). Its name
        /// differs from prevPage (12), so name lookup keeps the two apart.
        /// </summary>
        private static readonly IconType CONST_PREVIOUS = new IconType(15);
        /// <summary>
        /// Kind 16, "next": 16*(-63)+1601 = 593, equal to cellAlignTopCenter (63).
        /// </summary>
        private static readonly IconType CONST_NEXT = new IconType(16);
        /// <summary>
        /// Kind 17, "last": pre-XOR hash 547, shared with cellAlignTopLeft (62).
        /// </summary>
        private static readonly IconType CONST_LAST = new IconType(17);
        /// <summary>
        /// Kind 18, "torch": 18*(-61)+1601 = 503, the same as toolbarSpace (61).
        /// </summary>
        private static readonly IconType CONST_TORCH = new IconType(18);
        /// <summary>
        /// Kind 19, "showBodies": pre-XOR hash 461, shared with refresh (60).
        /// </summary>
        private static readonly IconType CONST_SHOWBODIES = new IconType(19);
        /// <summary>
        /// Kind 20, "pilcrowSign": 20*(-59)+1601 = 421 before the XOR, equal to greenTick (59).
        /// </summary>
        private static readonly IconType CONST_PILCROWSIGN = new IconType(20);
        /// <summary>
        /// Kind 21, "showLines": pre-XOR hash 383, shared with borderRight (58).
        /// </summary>
        private static readonly IconType CONST_SHOWLINES = new IconType(21);
        /// <summary>
        /// Kind 22, "sortAscending": 22*(-57)+1601 = 347, the same as borderVertInner (57).
        /// </summary>
        private static readonly IconType CONST_SORTASCENDING = new IconType(22);
        /// <summary>
        /// Kind 23, "sortDescending": pre-XOR hash 313, shared with borderLeft (56).
        /// </summary>
        private static readonly IconType CONST_SORTDESCENDING = new IconType(23);
        /// <summary>
        /// Kind 24, "folder": 24*(-55)+1601 = 281, equal to borderBottom (55).
        /// </summary>
        private static readonly IconType CONST_FOLDER = new IconType(24);
        /// <summary>
        /// Kind 25, "column": pre-XOR hash 251, shared with borderHorizInner (54).
        /// </summary>
        private static readonly IconType CONST_COLUMN = new IconType(25);
        /// <summary>
        /// Kind 26, "addedColumn": 26*(-53)+1601 = 223 before the XOR, the same as borderTop (53).
        /// </summary>
        private static readonly IconType CONST_ADDEDCOLUMN = new IconType(26);
        /// <summary>
        /// Kind 27, "grid": pre-XOR hash 197, shared with borderNone (52).
        /// </summary>
        private static readonly IconType CONST_GRID = new IconType(27);
        /// <summary>
        /// Kind 28, "relatedGrid": 28*(-51)+1601 = 173, equal to borderInner (51).
        /// </summary>
        private static readonly IconType CONST_RELATEDGRID = new IconType(28);
        /// <summary>
        /// Kind 29, "addedRelatedGrid": pre-XOR hash 151, shared with borderOuter (50).
        /// </summary>
        private static readonly IconType CONST_ADDEDRELATEDGRID = new IconType(29);
        /// <summary>
        /// Kind 30, "functionGrid": 30*(-49)+1601 = 131, the same as borderAll (49).
        /// </summary>
        private static readonly IconType CONST_FUNCTIONGRID = new IconType(30);
        /// <summary>
        /// Kind 31, "newCondSel": pre-XOR hash 113, shared with detailsInfo (48).
        /// </summary>
        private static readonly IconType CONST_NEWCONDSEL = new IconType(31);
        /// <summary>
        /// Kind 32, "edit": 32*(-47)+1601 = 97 before the XOR, equal to alignJustify (47).
        /// </summary>
        private static readonly IconType CONST_EDIT = new IconType(32);
        /// <summary>
        /// Kind 33, "up": pre-XOR hash 83, shared with alignRight (46).
        /// </summary>
        private static readonly IconType CONST_UP = new IconType(33);
        /// <summary>
        /// Kind 34, "down": 34*(-45)+1601 = 71, the same as alignCenter (45).
        /// </summary>
        private static readonly IconType CONST_DOWN = new IconType(34);
        /// <summary>
        /// Kind 35, "delete": pre-XOR hash 61, shared with alignLeft (44).
        /// </summary>
        private static readonly IconType CONST_DELETE = new IconType(35);
        /// <summary>
        /// Kind 36, "expressionCreator": 36*(-43)+1601 = 53, equal to underline (43).
        /// </summary>
        private static readonly IconType CONST_EXPRESSIONCREATOR = new IconType(36);
        /// <summary>
        /// Kind 37, "date": pre-XOR hash 47, shared with italic (42).
        /// </summary>
        private static readonly IconType CONST_DATE = new IconType(37);
        /// <summary>
        /// Kind 38, "num": 38*(-41)+1601 = 43 before the XOR, the same as bold (41).
        /// </summary>
        private static readonly IconType CONST_NUM = new IconType(38);
        /// <summary>
        /// Kind 39, "bool": 39*(-40)+1601 = 41, the lowest pre-XOR hash of any kind, shared with
        /// string (40).
        /// </summary>
        private static readonly IconType CONST_BOOL = new IconType(39);
        /// <summary>
        /// Kind 40, "string": 40*(-39)+1601 = 41, as for bool (39). From this number upward the
        /// pre-XOR hash rises with every step, since each step adds 2v-78.
        /// </summary>
        private static readonly IconType CONST_STRING = new IconType(40);
        /// <summary>
        /// Kind 41, "bold": 41*(-38)+1601 = 43, colliding with num (38).
        /// </summary>
        private static readonly IconType CONST_BOLD = new IconType(41);
        /// <summary>
        /// Kind 42, "italic": pre-XOR hash 47, the same as date (37).
        /// </summary>
        private static readonly IconType CONST_ITALIC = new IconType(42);
        /// <summary>
        /// Kind 43, "underline": 43*(-36)+1601 = 53, shared with expressionCreator (36).
        /// </summary>
        private static readonly IconType CONST_UNDERLINE = new IconType(43);
        /// <summary>
        /// Kind 44, "alignLeft": pre-XOR hash 61, equal to delete (35).
        /// </summary>
        private static readonly IconType CONST_ALIGNLEFT = new IconType(44);
        /// <summary>
        /// Kind 45, "alignCenter": 45*(-34)+1601 = 71, the same as down (34).
        /// </summary>
        private static readonly IconType CONST_ALIGNCENTER = new IconType(45);
        /// <summary>
        /// Kind 46, "alignRight": pre-XOR hash 83, shared with up (33).
        /// </summary>
        private static readonly IconType CONST_ALIGNRIGHT = new IconType(46);
        /// <summary>
        /// Kind 47, "alignJustify": 47*(-32)+1601 = 97, equal to edit (32).
        /// </summary>
        private static readonly IconType CONST_ALIGNJUSTIFY = new IconType(47);
        /// <summary>
        /// Kind 48, "detailsInfo": pre-XOR hash 113, the same as newCondSel (31).
        /// </summary>
        private static readonly IconType CONST_DETAILSINFO = new IconType(48);
        /// <summary>
        /// Kind 49, "borderAll": 49*(-30)+1601 = 131, shared with functionGrid (30).
        /// </summary>
        private static readonly IconType CONST_BORDERALL = new IconType(49);
        /// <summary>
        /// Kind 50, "borderOuter": pre-XOR hash 151, equal to addedRelatedGrid (29).
        /// </summary>
        private static readonly IconType CONST_BORDEROUTER = new IconType(50);
        /// <summary>
        /// Kind 51, "borderInner": 51*(-28)+1601 = 173, the same as relatedGrid (28).
        /// </summary>
        private static readonly IconType CONST_BORDERINNER = new IconType(51);
        /// <summary>
        /// Kind 52, "borderNone": pre-XOR hash 197, shared with grid (27).
        /// </summary>
        private static readonly IconType CONST_BORDERNONE = new IconType(52);
        /// <summary>
        /// Kind 53, "borderTop": 53*(-26)+1601 = 223, equal to addedColumn (26).
        /// </summary>
        private static readonly IconType CONST_BORDERTOP = new IconType(53);
        /// <summary>
        /// Kind 54, "borderHorizInner": pre-XOR hash 251, the same as column (25).
        /// </summary>
        private static readonly IconType CONST_BORDERHORIZINNER = new IconType(54);
        /// <summary>
        /// Kind 55, "borderBottom": 55*(-24)+1601 = 281, shared with folder (24).
        /// </summary>
        private static readonly IconType CONST_BORDERBOTTOM = new IconType(55);
        /// <summary>
        /// Kind 56, "borderLeft": pre-XOR hash 313, equal to sortDescending (23).
        /// </summary>
        private static readonly IconType CONST_BORDERLEFT = new IconType(56);
        /// <summary>
        /// Kind 57, "borderVertInner": 57*(-22)+1601 = 347, the same as sortAscending (22).
        /// </summary>
        private static readonly IconType CONST_BORDERVERTINNER = new IconType(57);
        /// <summary>
        /// Kind 58, "borderRight": pre-XOR hash 383, shared with showLines (21).
        /// </summary>
        private static readonly IconType CONST_BORDERRIGHT = new IconType(58);
        /// <summary>
        /// Kind 59, "greenTick": 59*(-20)+1601 = 421, equal to pilcrowSign (20).
        /// </summary>
        private static readonly IconType CONST_GREENTICK = new IconType(59);
        /// <summary>
        /// Kind 60, "refresh": pre-XOR hash 461, the same as showBodies (19).
        /// </summary>
        private static readonly IconType CONST_REFRESH = new IconType(60);
        /// <summary>
        /// Kind 61, "toolbarSpace": 61*(-18)+1601 = 503, shared with torch (18).
        /// </summary>
        private static readonly IconType CONST_TOOLBARSPACE = new IconType(61);
        /// <summary>
        /// Kind 62, "cellAlignTopLeft": pre-XOR hash 547, equal to last (17).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNTOPLEFT = new IconType(62);
        /// <summary>
        /// Kind 63, "cellAlignTopCenter": 63*(-16)+1601 = 593, the same as next (16).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNTOPCENTER = new IconType(63);
        /// <summary>
        /// Kind 64, "cellAlignTopRight": pre-XOR hash 641, shared with previous (15).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNTOPRIGHT = new IconType(64);
        /// <summary>
        /// Kind 65, "cellAlignMiddleLeft": 65*(-14)+1601 = 691, equal to first (14).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNMIDDLELEFT = new IconType(65);
        /// <summary>
        /// Kind 66, "cellAlignMiddleCenter": pre-XOR hash 743, the same as nextPage (13).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNMIDDLECENTER = new IconType(66);
        /// <summary>
        /// Kind 67, "cellAlignMiddleRight": 67*(-12)+1601 = 797, shared with prevPage (12).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNMIDDLERIGHT = new IconType(67);
        /// <summary>
        /// Kind 68, "cellAlignBottomLeft": pre-XOR hash 853, equal to table (11).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNBOTTOMLEFT = new IconType(68);
        /// <summary>
        /// Kind 69, "cellAlignBottomCenter": 69*(-10)+1601 = 911, the same as redo (10).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNBOTTOMCENTER = new IconType(69);
        /// <summary>
        /// Kind 70, "cellAlignBottomRight": pre-XOR hash 971, shared with undo (9).
        /// </summary>
        private static readonly IconType CONST_CELLALIGNBOTTOMRIGHT = new IconType(70);
        /// <summary>
        /// Kind 71, "insert": 71*(-8)+1601 = 1033, equal to paste (8).
        /// </summary>
        private static readonly IconType CONST_INSERT = new IconType(71);
        /// <summary>
        /// Kind 72, "insertAs": pre-XOR hash 1097, the same as copy (7). Name lookup compares whole
        /// strings, so "insert" never lands here.
        /// </summary>
        private static readonly IconType CONST_INSERTAS = new IconType(72);
        /// <summary>
        /// Kind 73, "lbluePlus": 73*(-6)+1601 = 1163, shared with cut (6).
        /// </summary>
        private static readonly IconType CONST_LBLUEPLUS = new IconType(73);
        /// <summary>
        /// Kind 74, "sigmaFolio": pre-XOR hash 1231, equal to preview (5).
        /// </summary>
        private static readonly IconType CONST_SIGMAFOLIO = new IconType(74);
        /// <summary>
        /// Kind 75, "sigma": 75*(-4)+1601 = 1301, the same as print (4).
        /// </summary>
        private static readonly IconType CONST_SIGMA = new IconType(75);
        /// <summary>
        /// Kind 76, "avg": pre-XOR hash 1373, shared with generatePdf (3).
        /// </summary>
        private static readonly IconType CONST_AVG = new IconType(76);
        /// <summary>
        /// Kind 77, "min": 77*(-2)+1601 = 1447, equal to saveFile (2).
        /// </summary>
        private static readonly IconType CONST_MIN = new IconType(77);
        /// <summary>
        /// Kind 78, "max": pre-XOR hash 1523, the same as openFile (1).
        /// </summary>
        private static readonly IconType CONST_MAX = new IconType(78);
        /// <summary>
        /// Kind 79, "count": 79*0+1601 = 1601, exactly the pre-XOR hash of newFile (0). It is the
        /// last number that has a colliding partner.
        /// </summary>
        private static readonly IconType CONST_COUNT = new IconType(79);
        /// <summary>
        /// Kind 80, "exists": 80*1+1601 = 1681 before the XOR. Every later hash is higher still,
        /// and 1601 is the largest below 80, so kinds 80 to 187 collide with no other kind.
        /// </summary>
        private static readonly IconType CONST_EXISTS = new IconType(80);
        /// <summary>
        /// Kind 81, "paramFromList": pre-XOR hash 81*2+1601 = 1763.
        /// </summary>
        private static readonly IconType CONST_PARAMFROMLIST = new IconType(81);
        /// <summary>
        /// Kind 82, "list": 82*3+1601 = 1847 before the XOR; "list" and "paramFromList" are
        /// separate exact names.
        /// </summary>
        private static readonly IconType CONST_LIST = new IconType(82);
        /// <summary>
        /// Kind 83, "value": pre-XOR hash 83*4+1601 = 1933.
        /// </summary>
        private static readonly IconType CONST_VALUE = new IconType(83);
        /// <summary>
        /// Kind 84, "function": 84*5+1601 = 2021 before the XOR.
        /// </summary>
        private static readonly IconType CONST_FUNCTION = new IconType(84);
        /// <summary>
        /// Kind 85, "bulletArrow": pre-XOR hash 85*6+1601 = 2111.
        /// </summary>
        private static readonly IconType CONST_BULLETARROW = new IconType(85);
        /// <summary>
        /// Kind 86, "find": 86*7+1601 = 2203 before the XOR.
        /// </summary>
        private static readonly IconType CONST_FIND = new IconType(86);
        /// <summary>
        /// Kind 87, "bullet": pre-XOR hash 87*8+1601 = 2297; exact comparison keeps it apart from
        /// "bulletArrow" (85).
        /// </summary>
        private static readonly IconType CONST_BULLET = new IconType(87);
        /// <summary>
        /// Kind 88, "leftToRightPar": 88*9+1601 = 2393 before the XOR.
        /// </summary>
        private static readonly IconType CONST_LEFTTORIGHTPAR = new IconType(88);
        /// <summary>
        /// Kind 89, "rightToLeftPar": pre-XOR hash 89*10+1601 = 2491.
        /// </summary>
        private static readonly IconType CONST_RIGHTTOLEFTPAR = new IconType(89);
        /// <summary>
        /// Kind 90, "xls": 90*11+1601 = 2591 before the XOR.
        /// </summary>
        private static readonly IconType CONST_XLS = new IconType(90);
        /// <summary>
        /// Kind 91, "group": pre-XOR hash 91*12+1601 = 2693. It is a separate kind from groupIcon
        /// (173).
        /// </summary>
        private static readonly IconType CONST_GROUP = new IconType(91);
        /// <summary>
        /// Kind 92, "eye": 92*13+1601 = 2797 before the XOR.
        /// </summary>
        private static readonly IconType CONST_EYE = new IconType(92);
        /// <summary>
        /// Kind 93, "addedGrid": pre-XOR hash 93*14+1601 = 2903.
        /// </summary>
        private static readonly IconType CONST_ADDEDGRID = new IconType(93);
        /// <summary>
        /// Kind 94, "chart": 94*15+1601 = 3011 before the XOR. Longer names that start with
        /// "chart", such as chartData (172), are separate kinds.
        /// </summary>
        private static readonly IconType CONST_CHART = new IconType(94);
        /// <summary>
        /// Kind 95, "workaround": pre-XOR hash 95*16+1601 = 3121.
        /// </summary>
        private static readonly IconType CONST_WORKAROUND = new IconType(95);
        /// <summary>
        /// Kind 96, "repositoryNew": 96*17+1601 = 3233 before the XOR.
        /// </summary>
        private static readonly IconType CONST_REPOSITORYNEW = new IconType(96);
        /// <summary>
        /// Kind 97, "repositoryOpen": pre-XOR hash 97*18+1601 = 3347.
        /// </summary>
        private static readonly IconType CONST_REPOSITORYOPEN = new IconType(97);
        /// <summary>
        /// Kind 98, "repositorySave": 98*19+1601 = 3463 before the XOR.
        /// </summary>
        private static readonly IconType CONST_REPOSITORYSAVE = new IconType(98);
        /// <summary>
        /// Kind 99, "chartProperties": pre-XOR hash 99*20+1601 = 3581.
        /// </summary>
        private static readonly IconType CONST_CHARTPROPERTIES = new IconType(99);
        /// <summary>
        /// Kind 100, "addOddlParam": 100*21+1601 = 3701 before the XOR.
        /// </summary>
        private static readonly IconType CONST_ADDODDLPARAM = new IconType(100);
        /// <summary>
        /// Kind 101, "columnWithUfname": pre-XOR hash 101*22+1601 = 3823.
        /// </summary>
        private static readonly IconType CONST_COLUMNWITHUFNAME = new IconType(101);
        /// <summary>
        /// Kind 102, "gridWithUfname": 102*23+1601 = 3947 before the XOR.
        /// </summary>
        private static readonly IconType CONST_GRIDWITHUFNAME = new IconType(102);
        /// <summary>
        /// Kind 103, "relatedGridWithUfnameOneMany": pre-XOR hash 103*24+1601 = 4073. Its OneOne
        /// counterpart by name is 109, not 104, so numbers here do not follow name pairs.
        /// </summary>
        private static readonly IconType CONST_RELATEDGRIDWITHUFNAMEONEMANY = new IconType(103);
        /// <summary>
        /// Kind 104, "functionGridWithUfname": 104*25+1601 = 4201 before the XOR.
        /// </summary>
        private static readonly IconType CONST_FUNCTIONGRIDWITHUFNAME = new IconType(104);
        /// <summary>
        /// Kind 105, "relatedGridOneMany": pre-XOR hash 105*26+1601 = 4331.
        /// </summary>
        private static readonly IconType CONST_RELATEDGRIDONEMANY = new IconType(105);
        /// <summary>
        /// Kind 106, "relatedGridOneOne": 106*27+1601 = 4463 before the XOR.
        /// </summary>
        private static readonly IconType CONST_RELATEDGRIDONEONE = new IconType(106);
        /// <summary>
        /// Kind 107, "addedRelatedGridOneMany": pre-XOR hash 107*28+1601 = 4597.
        /// </summary>
        private static readonly IconType CONST_ADDEDRELATEDGRIDONEMANY = new IconType(107);
        /// <summary>
        /// Kind 108, "addedRelatedGridOneOne": 108*29+1601 = 4733 before the XOR.
        /// </summary>
        private static readonly IconType CONST_ADDEDRELATEDGRIDONEONE = new IconType(108);
        /// <summary>
        /// Kind 109, "relatedGridWithUfnameOneOne": pre-XOR hash 109*30+1601 = 4871.
        /// </summary>
        private static readonly IconType CONST_RELATEDGRIDWITHUFNAMEONEONE = new IconType(109);
        /// <summary>
        /// Kind 110, "repositoryNewDir": 110*31+1601 = 5011 before the XOR.
        /// </summary>
        private static readonly IconType CONST_REPOSITORYNEWDIR = new IconType(110);
        /// <summary>
        /// Kind 111, "repositoryEditReport": pre-XOR hash 111*32+1601 = 5153.
        /// </summary>
        private static readonly IconType CONST_REPOSITORYEDITREPORT = new IconType(111);
        /// <summary>
        /// Kind 112, "repositoryNewReport": 112*33+1601 = 5297 before the XOR.
        /// </summary>
        private static readonly IconType CONST_REPOSITORYNEWREPORT = new IconType(112);
        /// <summary>
        /// Kind 113, "repositoryDelete": pre-XOR hash 113*34+1601 = 5443.
        /// </summary>
        private static readonly IconType CONST_REPOSITORYDELETE = new IconType(113);
        /// <summary>
        /// Kind 114, "repositoryGotoLink": 114*35+1601 = 5591 before the XOR.
        /// </summary>
        private static readonly IconType CONST_REPOSITORYGOTOLINK = new IconType(114);
        /// <summary>
        /// Kind 115, "addLink": pre-XOR hash 115*36+1601 = 5741.
        /// </summary>
        private static readonly IconType CONST_ADDLINK = new IconType(115);
        /// <summary>
        /// Kind 116, "anchor": 116*37+1601 = 5893 before the XOR.
        /// </summary>
        private static readonly IconType CONST_ANCHOR = new IconType(116);
        /// <summary>
        /// Kind 117, "expression": pre-XOR hash 117*38+1601 = 6047; "expressionCreator" (36) is a
        /// different exact name.
        /// </summary>
        private static readonly IconType CONST_EXPRESSION = new IconType(117);
        /// <summary>
        /// Kind 118, "generatePs": 118*39+1601 = 6203 before the XOR.
        /// </summary>
        private static readonly IconType CONST_GENERATEPS = new IconType(118);
        /// <summary>
        /// Kind 119, "existsDel": pre-XOR hash 119*40+1601 = 6361.
        /// </summary>
        private static readonly IconType CONST_EXISTSDEL = new IconType(119);
        /// <summary>
        /// Kind 120, "sigmaDel": 120*41+1601 = 6521 before the XOR.
        /// </summary>
        private static readonly IconType CONST_SIGMADEL = new IconType(120);
        /// <summary>
        /// Kind 121, "avgDel": pre-XOR hash 121*42+1601 = 6683.
        /// </summary>
        private static readonly IconType CONST_AVGDEL = new IconType(121);
        /// <summary>
        /// Kind 122, "maxDel": 122*43+1601 = 6847 before the XOR. No fixed offset maps the kinds at
        /// 75 to 80 onto the Del kinds at 119 to 124: exists goes from 80 to 119, but max goes from
        /// 78 to 122.
        /// </summary>
        private static readonly IconType CONST_MAXDEL = new IconType(122);
        /// <summary>
        /// Kind 123, "minDel": pre-XOR hash 123*44+1601 = 7013.
        /// </summary>
        private static readonly IconType CONST_MINDEL = new IconType(123);
        /// <summary>
        /// Kind 124, "countDel": 124*45+1601 = 7181 before the XOR.
        /// </summary>
        private static readonly IconType CONST_COUNTDEL = new IconType(124);
        /// <summary>
        /// Kind 125, "showAggregation": pre-XOR hash 125*46+1601 = 7351.
        /// </summary>
        private static readonly IconType CONST_SHOWAGGREGATION = new IconType(125);
        /// <summary>
        /// Kind 126, "barcode": 126*47+1601 = 7523 before the XOR.
        /// </summary>
        private static readonly IconType CONST_BARCODE = new IconType(126);
        /// <summary>
        /// Kind 127, "addedGridWithUfname": pre-XOR hash 127*48+1601 = 7697.
        /// </summary>
        private static readonly IconType CONST_ADDEDGRIDWITHUFNAME = new IconType(127);
        /// <summary>
        /// Kind 128, "help": 128*49+1601 = 7873 before the XOR.
        /// </summary>
        private static readonly IconType CONST_HELP = new IconType(128);
        /// <summary>
        /// Kind 129, "insertImage": pre-XOR hash 129*50+1601 = 8051.
        /// </summary>
        private static readonly IconType CONST_INSERTIMAGE = new IconType(129);
        /// <summary>
        /// Kind 130, "htmlImport": 130*51+1601 = 8231 before the XOR.
        /// </summary>
        private static readonly IconType CONST_HTMLIMPORT = new IconType(130);
        /// <summary>
        /// Kind 131, "htmlExport": pre-XOR hash 131*52+1601 = 8413.
        /// </summary>
        private static readonly IconType CONST_HTMLEXPORT = new IconType(131);
        /// <summary>
        /// Kind 132, "excelPreview": 132*53+1601 = 8597 before the XOR.
        /// </summary>
        private static readonly IconType CONST_EXCELPREVIEW = new IconType(132);
        /// <summary>
        /// Kind 133, "headerFooter": pre-XOR hash 133*54+1601 = 8783.
        /// </summary>
        private static readonly IconType CONST_HEADERFOOTER = new IconType(133);
        /// <summary>
        /// Kind 134, "chartToListing": 134*55+1601 = 8971 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTTOLISTING = new IconType(134);
        /// <summary>
        /// Kind 135, "listingToChart": pre-XOR hash 135*56+1601 = 9161.
        /// </summary>
        private static readonly IconType CONST_LISTINGTOCHART = new IconType(135);
        /// <summary>
        /// Kind 136, "formatFont": 136*57+1601 = 9353 before the XOR.
        /// </summary>
        private static readonly IconType CONST_FORMATFONT = new IconType(136);
        /// <summary>
        /// Kind 137, "formatParagraph": pre-XOR hash 137*58+1601 = 9547.
        /// </summary>
        private static readonly IconType CONST_FORMATPARAGRAPH = new IconType(137);
        /// <summary>
        /// Kind 138, "insertColumnAfter": 138*59+1601 = 9743 before the XOR.
        /// </summary>
        private static readonly IconType CONST_INSERTCOLUMNAFTER = new IconType(138);
        /// <summary>
        /// Kind 139, "insertColumnBefore": pre-XOR hash 139*60+1601 = 9941.
        /// </summary>
        private static readonly IconType CONST_INSERTCOLUMNBEFORE = new IconType(139);
        /// <summary>
        /// Kind 140, "insertRowAbove": 140*61+1601 = 10141 before the XOR.
        /// </summary>
        private static readonly IconType CONST_INSERTROWABOVE = new IconType(140);
        /// <summary>
        /// Kind 141, "insertRowBelow": pre-XOR hash 141*62+1601 = 10343.
        /// </summary>
        private static readonly IconType CONST_INSERTROWBELOW = new IconType(141);
        /// <summary>
        /// Kind 142, "barChart": 142*63+1601 = 10547 before the XOR.
        /// </summary>
        private static readonly IconType CONST_BARCHART = new IconType(142);
        /// <summary>
        /// Kind 143, "stackedBarChart": pre-XOR hash 143*64+1601 = 10753.
        /// </summary>
        private static readonly IconType CONST_STACKEDBARCHART = new IconType(143);
        /// <summary>
        /// Kind 144, "pieChart": 144*65+1601 = 10961 before the XOR.
        /// </summary>
        private static readonly IconType CONST_PIECHART = new IconType(144);
        /// <summary>
        /// Kind 145, "lineChart": pre-XOR hash 145*66+1601 = 11171.
        /// </summary>
        private static readonly IconType CONST_LINECHART = new IconType(145);
        /// <summary>
        /// Kind 146, "chart3DChanger": 146*67+1601 = 11383 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHART3DCHANGER = new IconType(146);
        /// <summary>
        /// Kind 147, "chartTitleEdit": pre-XOR hash 147*68+1601 = 11597. The Edit kinds run from
        /// 147 to 159 and the Delete kinds from 160 to 171, one fewer, because chartSeriesEdit has
        /// no Delete name to match it.
        /// </summary>
        private static readonly IconType CONST_CHARTTITLEEDIT = new IconType(147);
        /// <summary>
        /// Kind 148, "chartLegendEdit": pre-XOR hash 148*69+1601 = 11813; its Delete kind is 148+13
        /// = 161.
        /// </summary>
        private static readonly IconType CONST_CHARTLEGENDEDIT = new IconType(148);
        /// <summary>
        /// Kind 149, "chartBackgroundEdit": pre-XOR hash 149*70+1601 = 12031.
        /// </summary>
        private static readonly IconType CONST_CHARTBACKGROUNDEDIT = new IconType(149);
        /// <summary>
        /// Kind 150, "chartXAxisEdit": 150*71+1601 = 12251 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTXAXISEDIT = new IconType(150);
        /// <summary>
        /// Kind 151, "chartYAxisEdit": pre-XOR hash 151*72+1601 = 12473.
        /// </summary>
        private static readonly IconType CONST_CHARTYAXISEDIT = new IconType(151);
        /// <summary>
        /// Kind 152, "chartXAxisLabelsEdit": 152*73+1601 = 12697 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTXAXISLABELSEDIT = new IconType(152);
        /// <summary>
        /// Kind 153, "chartYAxisLabelsEdit": pre-XOR hash 153*74+1601 = 12923.
        /// </summary>
        private static readonly IconType CONST_CHARTYAXISLABELSEDIT = new IconType(153);
        /// <summary>
        /// Kind 154, "chartDataAreaEdit": 154*75+1601 = 13151 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTDATAAREAEDIT = new IconType(154);
        /// <summary>
        /// Kind 155, "chartVGridlinesEdit": pre-XOR hash 155*76+1601 = 13381.
        /// </summary>
        private static readonly IconType CONST_CHARTVGRIDLINESEDIT = new IconType(155);
        /// <summary>
        /// Kind 156, "chartHGridlinesEdit": 156*77+1601 = 13613 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTHGRIDLINESEDIT = new IconType(156);
        /// <summary>
        /// Kind 157, "chartVWallEdit": pre-XOR hash 157*78+1601 = 13847.
        /// </summary>
        private static readonly IconType CONST_CHARTVWALLEDIT = new IconType(157);
        /// <summary>
        /// Kind 158, "chartHWallEdit": 158*79+1601 = 14083 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTHWALLEDIT = new IconType(158);
        /// <summary>
        /// Kind 159, "chartSeriesEdit": pre-XOR hash 159*80+1601 = 14321. It is the only Edit kind
        /// with no Delete kind 13 places later.
        /// </summary>
        private static readonly IconType CONST_CHARTSERIESEDIT = new IconType(159);
        /// <summary>
        /// Kind 160, "chartTitleDelete": 160*81+1601 = 14561 before the XOR, 13 above
        /// chartTitleEdit (147).
        /// </summary>
        private static readonly IconType CONST_CHARTTITLEDELETE = new IconType(160);
        /// <summary>
        /// Kind 161, "chartLegendDelete": pre-XOR hash 161*82+1601 = 14803.
        /// </summary>
        private static readonly IconType CONST_CHARTLEGENDDELETE = new IconType(161);
        /// <summary>
        /// Kind 162, "chartBackgroundDelete": 162*83+1601 = 15047 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTBACKGROUNDDELETE = new IconType(162);
        /// <summary>
        /// Kind 163, "chartXAxisDelete": pre-XOR hash 163*84+1601 = 15293.
        /// </summary>
        private static readonly IconType CONST_CHARTXAXISDELETE = new IconType(163);
        /// <summary>
        /// Kind 164, "chartYAxisDelete": 164*85+1601 = 15541 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTYAXISDELETE = new IconType(164);
        /// <summary>
        /// Kind 165, "chartXAxisLabelsDelete": pre-XOR hash 165*86+1601 = 15791.
        /// </summary>
        private static readonly IconType CONST_CHARTXAXISLABELSDELETE = new IconType(165);
        /// <summary>
        /// Kind 166, "chartYAxisLabelsDelete": 166*87+1601 = 16043 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTYAXISLABELSDELETE = new IconType(166);
        /// <summary>
        /// Kind 167, "chartDataAreaDelete": pre-XOR hash 167*88+1601 = 16297.
        /// </summary>
        private static readonly IconType CONST_CHARTDATAAREADELETE = new IconType(167);
        /// <summary>
        /// Kind 168, "chartVGridlinesDelete": 168*89+1601 = 16553 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTVGRIDLINESDELETE = new IconType(168);
        /// <summary>
        /// Kind 169, "chartHGridlinesDelete": pre-XOR hash 169*90+1601 = 16811.
        /// </summary>
        private static readonly IconType CONST_CHARTHGRIDLINESDELETE = new IconType(169);
        /// <summary>
        /// Kind 170, "chartVWallDelete": 170*91+1601 = 17071 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTVWALLDELETE = new IconType(170);
        /// <summary>
        /// Kind 171, "chartHWallDelete": pre-XOR hash 171*92+1601 = 17333, 13 above chartHWallEdit
        /// (158).
        /// </summary>
        private static readonly IconType CONST_CHARTHWALLDELETE = new IconType(171);
        /// <summary>
        /// Kind 172, "chartData": 172*93+1601 = 17597 before the XOR.
        /// </summary>
        private static readonly IconType CONST_CHARTDATA = new IconType(172);
        /// <summary>
        /// Kind 173, "groupIcon": pre-XOR hash 173*94+1601 = 17863.
        /// </summary>
        private static readonly IconType CONST_GROUPICON = new IconType(173);
        /// <summary>
        /// Kind 174, "ungroupIcon": 174*95+1601 = 18131 before the XOR.
        /// </summary>
        private static readonly IconType CONST_UNGROUPICON = new IconType(174);
        /// <summary>
        /// Kind 175, "toolbarFontColorChooser": pre-XOR hash 175*96+1601 = 18401.
        /// </summary>
        private static readonly IconType CONST_TOOLBARFONTCOLORCHOOSER = new IconType(175);
        /// <summary>
        /// Kind 176, "toolbarFontBackgroundColorChooser": 176*97+1601 = 18673 before the XOR.
        /// </summary>
        private static readonly IconType CONST_TOOLBARFONTBACKGROUNDCOLORCHOOSER = new IconType(176);
        /// <summary>
        /// Kind 177, "toolbarBorderLineColorChooser": pre-XOR hash 177*98+1601 = 18947.
        /// </summary>
        private static readonly IconType CONST_TOOLBARBORDERLINECOLORCHOOSER = new IconType(177);
        /// <summary>
        /// Kind 178, "rtf": 178*99+1601 = 19223 before the XOR.
        /// </summary>
        private static readonly IconType CONST_RTF = new IconType(178);
        /// <summary>
        /// Kind 179, "ufsFilterCancelFiltering": pre-XOR hash 179*100+1601 = 19501.
        /// </summary>
        private static readonly IconType CONST_UFSFILTERCANCELFILTERING = new IconType(179);
        /// <summary>
        /// Kind 180, "ufsFilterSettings": 180*101+1601 = 19781 before the XOR.
        /// </summary>
        private static readonly IconType CONST_UFSFILTERSETTINGS = new IconType(180);
        /// <summary>
        /// Kind 181, "promptForAll": pre-XOR hash 181*102+1601 = 20063.
        /// </summary>
        private static readonly IconType CONST_PROMPTFORALL = new IconType(181);
        /// <summary>
        /// Kind 182, "splitCells": 182*103+1601 = 20347 before the XOR.
        /// </summary>
        private static readonly IconType CONST_SPLITCELLS = new IconType(182);
        /// <summary>
        /// Kind 183, "mergeCells": pre-XOR hash 183*104+1601 = 20633.
        /// </summary>
        private static readonly IconType CONST_MERGECELLS = new IconType(183);
        /// <summary>
        /// Kind 184, "unsupportedExpr": 184*105+1601 = 20921 before the XOR.
        /// </summary>
        private static readonly IconType CONST_UNSUPPORTEDEXPR = new IconType(184);
        /// <summary>
        /// Kind 185, "internalExpr": pre-XOR hash 185*106+1601 = 21211.
        /// </summary>
        private static readonly IconType CONST_INTERNALEXPR = new IconType(185);
        /// <summary>
        /// Kind 186, "reportExpr": 186*107+1601 = 21503 before the XOR. It is the last kind below
        /// unknownVariant (187).
        /// </summary>
        private static readonly IconType CONST_REPORTEXPR = new IconType(186);
        /// <summary>
        /// The highest number in use. `match`, `ToString`, `getVariantName` and `done` all treat
        /// anything outside 0..187 as an error.
        /// </summary>
        private static readonly IconType CONST_UNKNOWNVARIANT = new IconType(187);

        /// <summary>
        /// Set once by the private constructor and never changed. `eq`, `GetHashCode` and all `is*`
        /// tests read only this field.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Private, so code outside this class cannot build new kinds. Values come only from the
        /// static `create*` methods and from `Constr`.
        /// </summary>
        private IconType(int variant) {
            // Stored without a check. The only calls are the CONST_ initializers above, which pass
            // the literals 0 to 187, so every object this class builds holds a valid number.
            this.variant = variant;
        }

        /// <summary>
        /// Every `create*` method returns the shared constant for its kind and never allocates.
        /// </summary>
        public static IconType createNewFile() {
            // Kind 0 is also the default value of an int, but nothing here builds a kind from a
            // default. A builder given no name keeps -1, and done throws instead of yielding this
            // object.
            return CONST_NEWFILE;
        }

        /// <summary>
        /// Kind 1. Every call returns the same reference, so two results compare equal by reference
        /// as well as by eq.
        /// </summary>
        public static IconType createOpenFile() {
            return CONST_OPENFILE;
        }

        /// <summary>
        /// Kind 2. ToString and getVariantName both turn it into "saveFile", which
        /// untypedVariantConstr maps back to 2.
        /// </summary>
        public static IconType createSaveFile() {
            return CONST_SAVEFILE;
        }

        public static IconType createGeneratePdf() {
            return CONST_GENERATEPDF;
        }

        /// <summary>
        /// Kind 4. A builder given "print" reaches this same call from case 4 of done, so both
        /// routes yield one object.
        /// </summary>
        public static IconType createPrint() {
            return CONST_PRINT;
        }

        public static IconType createPreview() {
            return CONST_PREVIEW;
        }

        public static IconType createCut() {
            return CONST_CUT;
        }

        public static IconType createCopy() {
            return CONST_COPY;
        }

        public static IconType createPaste() {
            return CONST_PASTE;
        }

        /// <summary>
        /// Kind 9. It hashes like createCellAlignBottomRight(), since 9*(-70) equals 70*(-9), yet
        /// eq separates them because 9 is not 70.
        /// </summary>
        public static IconType createUndo() {
            return CONST_UNDO;
        }

        public static IconType createRedo() {
            return CONST_REDO;
        }

        public static IconType createTable() {
            return CONST_TABLE;
        }

        public static IconType createPrevPage() {
            return CONST_PREVPAGE;
        }

        /// <summary>
        /// Kind 13, reached by name as "nextPage". The shorter "next" is kind 16 and a different
        /// object.
        /// </summary>
        public static IconType createNextPage() {
            return CONST_NEXTPAGE;
        }

        public static IconType createFirst() {
            return CONST_FIRST;
        }

        public static IconType createPrevious() {
            return CONST_PREVIOUS;
        }

        public static IconType createNext() {
            return CONST_NEXT;
        }

        public static IconType createLast() {
            return CONST_LAST;
        }

        /// <summary>
        /// Kind 18. In match, ToString and getVariantName this kind is reached only after 18 failed
        /// tests.
        /// </summary>
        public static IconType createTorch() {
            return CONST_TORCH;
        }

        public static IconType createShowBodies() {
            return CONST_SHOWBODIES;
        }

        public static IconType createPilcrowSign() {
            return CONST_PILCROWSIGN;
        }

        public static IconType createShowLines() {
            return CONST_SHOWLINES;
        }

        /// <summary>
        /// Kind 22. Its descending counterpart is 23, one number higher, returned by
        /// createSortDescending.
        /// </summary>
        public static IconType createSortAscending() {
            return CONST_SORTASCENDING;
        }

        public static IconType createSortDescending() {
            return CONST_SORTDESCENDING;
        }

        public static IconType createFolder() {
            return CONST_FOLDER;
        }

        public static IconType createColumn() {
            return CONST_COLUMN;
        }

        public static IconType createAddedColumn() {
            return CONST_ADDEDCOLUMN;
        }

        /// <summary>
        /// Kind 27, "grid". relatedGrid (28), addedGrid (93) and gridWithUfname (102) are separate
        /// objects with their own numbers.
        /// </summary>
        public static IconType createGrid() {
            return CONST_GRID;
        }

        public static IconType createRelatedGrid() {
            return CONST_RELATEDGRID;
        }

        public static IconType createAddedRelatedGrid() {
            return CONST_ADDEDRELATEDGRID;
        }

        public static IconType createFunctionGrid() {
            return CONST_FUNCTIONGRID;
        }

        public static IconType createNewCondSel() {
            return CONST_NEWCONDSEL;
        }

        public static IconType createEdit() {
            return CONST_EDIT;
        }

        public static IconType createUp() {
            return CONST_UP;
        }

        public static IconType createDown() {
            return CONST_DOWN;
        }

        /// <summary>
        /// Kind 35, named "delete". repositoryDelete (113) and the chart Delete kinds are distinct
        /// numbers.
        /// </summary>
        public static IconType createDelete() {
            return CONST_DELETE;
        }

        public static IconType createExpressionCreator() {
            return CONST_EXPRESSIONCREATOR;
        }

        public static IconType createDate() {
            return CONST_DATE;
        }

        public static IconType createNum() {
            return CONST_NUM;
        }

        /// <summary>
        /// Kind 39. Its pre-XOR hash of 41 is the smallest of any kind, tied with createString().
        /// </summary>
        public static IconType createBool() {
            return CONST_BOOL;
        }

        /// <summary>
        /// Kind 40. It ties with bool (39) for hash, and eq separates the two.
        /// </summary>
        public static IconType createString() {
            return CONST_STRING;
        }

        public static IconType createBold() {
            return CONST_BOLD;
        }

        public static IconType createItalic() {
            return CONST_ITALIC;
        }

        public static IconType createUnderline() {
            return CONST_UNDERLINE;
        }

        public static IconType createAlignLeft() {
            return CONST_ALIGNLEFT;
        }

        public static IconType createAlignCenter() {
            return CONST_ALIGNCENTER;
        }

        public static IconType createAlignRight() {
            return CONST_ALIGNRIGHT;
        }

        public static IconType createAlignJustify() {
            return CONST_ALIGNJUSTIFY;
        }

        public static IconType createDetailsInfo() {
            return CONST_DETAILSINFO;
        }

        /// <summary>
        /// Kind 49, the first of the ten border kinds, which run from 49 to 58 with no gaps.
        /// </summary>
        public static IconType createBorderAll() {
            return CONST_BORDERALL;
        }

        public static IconType createBorderOuter() {
            return CONST_BORDEROUTER;
        }

        public static IconType createBorderInner() {
            return CONST_BORDERINNER;
        }

        public static IconType createBorderNone() {
            return CONST_BORDERNONE;
        }

        public static IconType createBorderTop() {
            return CONST_BORDERTOP;
        }

        public static IconType createBorderHorizInner() {
            return CONST_BORDERHORIZINNER;
        }

        public static IconType createBorderBottom() {
            return CONST_BORDERBOTTOM;
        }

        public static IconType createBorderLeft() {
            return CONST_BORDERLEFT;
        }

        public static IconType createBorderVertInner() {
            return CONST_BORDERVERTINNER;
        }

        public static IconType createBorderRight() {
            return CONST_BORDERRIGHT;
        }

        /// <summary>
        /// Kind 59, which ToString gives as "greenTick"; its hash partner is pilcrowSign (20).
        /// </summary>
        public static IconType createGreenTick() {
            return CONST_GREENTICK;
        }

        public static IconType createRefresh() {
            return CONST_REFRESH;
        }

        /// <summary>
        /// Kind 61. Its number lies between refresh (60) and the cell alignment kinds at 62 to 70.
        /// </summary>
        public static IconType createToolbarSpace() {
            return CONST_TOOLBARSPACE;
        }

        public static IconType createCellAlignTopLeft() {
            return CONST_CELLALIGNTOPLEFT;
        }

        public static IconType createCellAlignTopCenter() {
            return CONST_CELLALIGNTOPCENTER;
        }

        public static IconType createCellAlignTopRight() {
            return CONST_CELLALIGNTOPRIGHT;
        }

        public static IconType createCellAlignMiddleLeft() {
            return CONST_CELLALIGNMIDDLELEFT;
        }

        /// <summary>
        /// Kind 66. The nine cell alignment names run top, middle, bottom, each as left, centre,
        /// right, so row r and column c (each 0 to 2) give 62 + 3r + c. Middle centre is 62 + 3 + 1
        /// = 66.
        /// </summary>
        public static IconType createCellAlignMiddleCenter() {
            return CONST_CELLALIGNMIDDLECENTER;
        }

        public static IconType createCellAlignMiddleRight() {
            return CONST_CELLALIGNMIDDLERIGHT;
        }

        public static IconType createCellAlignBottomLeft() {
            return CONST_CELLALIGNBOTTOMLEFT;
        }

        public static IconType createCellAlignBottomCenter() {
            return CONST_CELLALIGNBOTTOMCENTER;
        }

        public static IconType createCellAlignBottomRight() {
            return CONST_CELLALIGNBOTTOMRIGHT;
        }

        public static IconType createInsert() {
            return CONST_INSERT;
        }

        public static IconType createInsertAs() {
            return CONST_INSERTAS;
        }

        /// <summary>
        /// Kind 73, named "lbluePlus" exactly as written; any other spelling or case fails name
        /// lookup.
        /// </summary>
        public static IconType createLbluePlus() {
            return CONST_LBLUEPLUS;
        }

        public static IconType createSigmaFolio() {
            return CONST_SIGMAFOLIO;
        }

        public static IconType createSigma() {
            return CONST_SIGMA;
        }

        public static IconType createAvg() {
            return CONST_AVG;
        }

        public static IconType createMin() {
            return CONST_MIN;
        }

        public static IconType createMax() {
            return CONST_MAX;
        }

        /// <summary>
        /// Kind 79, the last kind whose hash collides with another: newFile (0) also gives 1601
        /// before the XOR.
        /// </summary>
        public static IconType createCount() {
            return CONST_COUNT;
        }

        /// <summary>
        /// Kind 80, the first number whose hash no other kind shares.
        /// </summary>
        public static IconType createExists() {
            return CONST_EXISTS;
        }

        public static IconType createParamFromList() {
            return CONST_PARAMFROMLIST;
        }

        public static IconType createList() {
            return CONST_LIST;
        }

        public static IconType createValue() {
            return CONST_VALUE;
        }

        public static IconType createFunction() {
            return CONST_FUNCTION;
        }

        public static IconType createBulletArrow() {
            return CONST_BULLETARROW;
        }

        public static IconType createFind() {
            return CONST_FIND;
        }

        public static IconType createBullet() {
            return CONST_BULLET;
        }

        public static IconType createLeftToRightPar() {
            return CONST_LEFTTORIGHTPAR;
        }

        public static IconType createRightToLeftPar() {
            return CONST_RIGHTTOLEFTPAR;
        }

        public static IconType createXls() {
            return CONST_XLS;
        }

        /// <summary>
        /// Kind 91, "group". groupIcon (173) and ungroupIcon (174) are unrelated numbers.
        /// </summary>
        public static IconType createGroup() {
            return CONST_GROUP;
        }

        public static IconType createEye() {
            return CONST_EYE;
        }

        public static IconType createAddedGrid() {
            return CONST_ADDEDGRID;
        }

        /// <summary>
        /// Kind 94. Name lookup for "chart" is the 95th comparison, because each earlier name is
        /// tried first.
        /// </summary>
        public static IconType createChart() {
            return CONST_CHART;
        }

        public static IconType createWorkaround() {
            return CONST_WORKAROUND;
        }

        public static IconType createRepositoryNew() {
            return CONST_REPOSITORYNEW;
        }

        public static IconType createRepositoryOpen() {
            return CONST_REPOSITORYOPEN;
        }

        public static IconType createRepositorySave() {
            return CONST_REPOSITORYSAVE;
        }

        public static IconType createChartProperties() {
            return CONST_CHARTPROPERTIES;
        }

        /// <summary>
        /// Kind 100. Nothing in the class treats three-digit numbers differently; only the literal
        /// has to agree in all four places.
        /// </summary>
        public static IconType createAddOddlParam() {
            return CONST_ADDODDLPARAM;
        }

        public static IconType createColumnWithUfname() {
            return CONST_COLUMNWITHUFNAME;
        }

        public static IconType createGridWithUfname() {
            return CONST_GRIDWITHUFNAME;
        }

        /// <summary>
        /// Kind 103. Its OneOne sibling by name is 109, six numbers later, not 104.
        /// </summary>
        public static IconType createRelatedGridWithUfnameOneMany() {
            return CONST_RELATEDGRIDWITHUFNAMEONEMANY;
        }

        public static IconType createFunctionGridWithUfname() {
            return CONST_FUNCTIONGRIDWITHUFNAME;
        }

        public static IconType createRelatedGridOneMany() {
            return CONST_RELATEDGRIDONEMANY;
        }

        public static IconType createRelatedGridOneOne() {
            return CONST_RELATEDGRIDONEONE;
        }

        public static IconType createAddedRelatedGridOneMany() {
            return CONST_ADDEDRELATEDGRIDONEMANY;
        }

        public static IconType createAddedRelatedGridOneOne() {
            return CONST_ADDEDRELATEDGRIDONEONE;
        }

        /// <summary>
        /// Kind 109, six after its OneMany sibling at 103.
        /// </summary>
        public static IconType createRelatedGridWithUfnameOneOne() {
            return CONST_RELATEDGRIDWITHUFNAMEONEONE;
        }

        public static IconType createRepositoryNewDir() {
            return CONST_REPOSITORYNEWDIR;
        }

        public static IconType createRepositoryEditReport() {
            return CONST_REPOSITORYEDITREPORT;
        }

        public static IconType createRepositoryNewReport() {
            return CONST_REPOSITORYNEWREPORT;
        }

        public static IconType createRepositoryDelete() {
            return CONST_REPOSITORYDELETE;
        }

        public static IconType createRepositoryGotoLink() {
            return CONST_REPOSITORYGOTOLINK;
        }

        public static IconType createAddLink() {
            return CONST_ADDLINK;
        }

        public static IconType createAnchor() {
            return CONST_ANCHOR;
        }

        public static IconType createExpression() {
            return CONST_EXPRESSION;
        }

        public static IconType createGeneratePs() {
            return CONST_GENERATEPS;
        }

        /// <summary>
        /// Kind 119. Exists is 80, so this Del kind is 39 higher, while maxDel is 44 above max, so
        /// no single offset links them.
        /// </summary>
        public static IconType createExistsDel() {
            return CONST_EXISTSDEL;
        }

        public static IconType createSigmaDel() {
            return CONST_SIGMADEL;
        }

        public static IconType createAvgDel() {
            return CONST_AVGDEL;
        }

        public static IconType createMaxDel() {
            return CONST_MAXDEL;
        }

        public static IconType createMinDel() {
            return CONST_MINDEL;
        }

        public static IconType createCountDel() {
            return CONST_COUNTDEL;
        }

        public static IconType createShowAggregation() {
            return CONST_SHOWAGGREGATION;
        }

        public static IconType createBarcode() {
            return CONST_BARCODE;
        }

        public static IconType createAddedGridWithUfname() {
            return CONST_ADDEDGRIDWITHUFNAME;
        }

        /// <summary>
        /// Kind 128, reached by name only after 128 earlier comparisons have failed in
        /// untypedVariantConstr.
        /// </summary>
        public static IconType createHelp() {
            return CONST_HELP;
        }

        public static IconType createInsertImage() {
            return CONST_INSERTIMAGE;
        }

        public static IconType createHtmlImport() {
            return CONST_HTMLIMPORT;
        }

        public static IconType createHtmlExport() {
            return CONST_HTMLEXPORT;
        }

        public static IconType createExcelPreview() {
            return CONST_EXCELPREVIEW;
        }

        public static IconType createHeaderFooter() {
            return CONST_HEADERFOOTER;
        }

        public static IconType createChartToListing() {
            return CONST_CHARTTOLISTING;
        }

        /// <summary>
        /// Kind 135. Its mirror by name, chartToListing, is 134.
        /// </summary>
        public static IconType createListingToChart() {
            return CONST_LISTINGTOCHART;
        }

        public static IconType createFormatFont() {
            return CONST_FORMATFONT;
        }

        public static IconType createFormatParagraph() {
            return CONST_FORMATPARAGRAPH;
        }

        public static IconType createInsertColumnAfter() {
            return CONST_INSERTCOLUMNAFTER;
        }

        public static IconType createInsertColumnBefore() {
            return CONST_INSERTCOLUMNBEFORE;
        }

        public static IconType createInsertRowAbove() {
            return CONST_INSERTROWABOVE;
        }

        public static IconType createInsertRowBelow() {
            return CONST_INSERTROWBELOW;
        }

        /// <summary>
        /// Kind 142, the first of barChart, stackedBarChart, pieChart and lineChart at 142 to 145.
        /// </summary>
        public static IconType createBarChart() {
            return CONST_BARCHART;
        }

        public static IconType createStackedBarChart() {
            return CONST_STACKEDBARCHART;
        }

        public static IconType createPieChart() {
            return CONST_PIECHART;
        }

        public static IconType createLineChart() {
            return CONST_LINECHART;
        }

        public static IconType createChart3DChanger() {
            return CONST_CHART3DCHANGER;
        }

        /// <summary>
        /// Kind 147. The matching Delete kind is 147 + 13 = 160, which createChartTitleDelete
        /// returns.
        /// </summary>
        public static IconType createChartTitleEdit() {
            return CONST_CHARTTITLEEDIT;
        }

        public static IconType createChartLegendEdit() {
            return CONST_CHARTLEGENDEDIT;
        }

        public static IconType createChartBackgroundEdit() {
            return CONST_CHARTBACKGROUNDEDIT;
        }

        public static IconType createChartXAxisEdit() {
            return CONST_CHARTXAXISEDIT;
        }

        public static IconType createChartYAxisEdit() {
            return CONST_CHARTYAXISEDIT;
        }

        public static IconType createChartXAxisLabelsEdit() {
            return CONST_CHARTXAXISLABELSEDIT;
        }

        public static IconType createChartYAxisLabelsEdit() {
            return CONST_CHARTYAXISLABELSEDIT;
        }

        public static IconType createChartDataAreaEdit() {
            return CONST_CHARTDATAAREAEDIT;
        }

        public static IconType createChartVGridlinesEdit() {
            return CONST_CHARTVGRIDLINESEDIT;
        }

        public static IconType createChartHGridlinesEdit() {
            return CONST_CHARTHGRIDLINESEDIT;
        }

        public static IconType createChartVWallEdit() {
            return CONST_CHARTVWALLEDIT;
        }

        public static IconType createChartHWallEdit() {
            return CONST_CHARTHWALLEDIT;
        }

        /// <summary>
        /// Kind 159, the last Edit kind. 159 + 13 = 172 is chartData, not a Delete kind.
        /// </summary>
        public static IconType createChartSeriesEdit() {
            return CONST_CHARTSERIESEDIT;
        }

        /// <summary>
        /// Kind 160, the first of the twelve Delete kinds at 160 to 171.
        /// </summary>
        public static IconType createChartTitleDelete() {
            return CONST_CHARTTITLEDELETE;
        }

        public static IconType createChartLegendDelete() {
            return CONST_CHARTLEGENDDELETE;
        }

        public static IconType createChartBackgroundDelete() {
            return CONST_CHARTBACKGROUNDDELETE;
        }

        public static IconType createChartXAxisDelete() {
            return CONST_CHARTXAXISDELETE;
        }

        public static IconType createChartYAxisDelete() {
            return CONST_CHARTYAXISDELETE;
        }

        public static IconType createChartXAxisLabelsDelete() {
            return CONST_CHARTXAXISLABELSDELETE;
        }

        public static IconType createChartYAxisLabelsDelete() {
            return CONST_CHARTYAXISLABELSDELETE;
        }

        public static IconType createChartDataAreaDelete() {
            return CONST_CHARTDATAAREADELETE;
        }

        public static IconType createChartVGridlinesDelete() {
            return CONST_CHARTVGRIDLINESDELETE;
        }

        public static IconType createChartHGridlinesDelete() {
            return CONST_CHARTHGRIDLINESDELETE;
        }

        public static IconType createChartVWallDelete() {
            return CONST_CHARTVWALLDELETE;
        }

        /// <summary>
        /// Kind 171, the last Delete kind, 13 above chartHWallEdit (158).
        /// </summary>
        public static IconType createChartHWallDelete() {
            return CONST_CHARTHWALLDELETE;
        }

        /// <summary>
        /// Kind 172. Under exact comparison "chartData" differs from "chartDataAreaEdit" (154) and
        /// "chartDataAreaDelete" (167).
        /// </summary>
        public static IconType createChartData() {
            return CONST_CHARTDATA;
        }

        /// <summary>
        /// Kind 173. "groupIcon" is never confused with "group" (91), because names must match
        /// whole.
        /// </summary>
        public static IconType createGroupIcon() {
            return CONST_GROUPICON;
        }

        public static IconType createUngroupIcon() {
            return CONST_UNGROUPICON;
        }

        public static IconType createToolbarFontColorChooser() {
            return CONST_TOOLBARFONTCOLORCHOOSER;
        }

        public static IconType createToolbarFontBackgroundColorChooser() {
            return CONST_TOOLBARFONTBACKGROUNDCOLORCHOOSER;
        }

        public static IconType createToolbarBorderLineColorChooser() {
            return CONST_TOOLBARBORDERLINECOLORCHOOSER;
        }

        /// <summary>
        /// Kind 178, named "rtf" in lower case; "RTF" fails lookup.
        /// </summary>
        public static IconType createRtf() {
            return CONST_RTF;
        }

        public static IconType createUfsFilterCancelFiltering() {
            return CONST_UFSFILTERCANCELFILTERING;
        }

        public static IconType createUfsFilterSettings() {
            return CONST_UFSFILTERSETTINGS;
        }

        public static IconType createPromptForAll() {
            return CONST_PROMPTFORALL;
        }

        public static IconType createSplitCells() {
            return CONST_SPLITCELLS;
        }

        public static IconType createMergeCells() {
            return CONST_MERGECELLS;
        }

        /// <summary>
        /// Kind 184, the first of unsupportedExpr, internalExpr and reportExpr at 184 to 186.
        /// </summary>
        public static IconType createUnsupportedExpr() {
            return CONST_UNSUPPORTEDEXPR;
        }

        public static IconType createInternalExpr() {
            return CONST_INTERNALEXPR;
        }

        /// <summary>
        /// Kind 186, the highest number below unknownVariant.
        /// </summary>
        public static IconType createReportExpr() {
            return CONST_REPORTEXPR;
        }

        /// <summary>
        /// Kind 187. It is an ordinary member of the set, reached by the name "unknownVariant". A
        /// name outside the set throws in the builder instead of mapping here.
        /// </summary>
        public static IconType createUnknownVariant() {
            return CONST_UNKNOWNVARIANT;
        }

        /// <summary>
        /// Empty dispatch over every kind, with no case for a kind that has none. The final `else`
        /// throws only when `variant` lies outside 0..187.
        /// </summary>
        public virtual void match() {
            // The tests run in number order: kind 0 matches at the first test, kind 94 after 94
            // misses, and kind 187 after 187. Every branch is empty, so for a valid value the call
            // returns without effect.
            if(isNewFile()) {
            
            } else if(isOpenFile()) {
            
            } else if(isSaveFile()) {
            
            } else if(isGeneratePdf()) {
            
            } else if(isPrint()) {
            
            } else if(isPreview()) {
            
            } else if(isCut()) {
            
            } else if(isCopy()) {
            
            } else if(isPaste()) {
            
            } else if(isUndo()) {
            
            } else if(isRedo()) {
            
            } else if(isTable()) {
            
            } else if(isPrevPage()) {
            
            } else if(isNextPage()) {
            
            } else if(isFirst()) {
            
            } else if(isPrevious()) {
            
            } else if(isNext()) {
            
            } else if(isLast()) {
            
            } else if(isTorch()) {
            
            } else if(isShowBodies()) {
            
            } else if(isPilcrowSign()) {
            
            } else if(isShowLines()) {
            
            } else if(isSortAscending()) {
            
            } else if(isSortDescending()) {
            
            } else if(isFolder()) {
            
            } else if(isColumn()) {
            
            } else if(isAddedColumn()) {
            
            } else if(isGrid()) {
            
            } else if(isRelatedGrid()) {
            
            } else if(isAddedRelatedGrid()) {
            
            } else if(isFunctionGrid()) {
            
            } else if(isNewCondSel()) {
            
            } else if(isEdit()) {
            
            } else if(isUp()) {
            
            } else if(isDown()) {
            
            } else if(isDelete()) {
            
            } else if(isExpressionCreator()) {
            
            } else if(isDate()) {
            
            } else if(isNum()) {
            
            } else if(isBool()) {
            
            } else if(isString()) {
            
            } else if(isBold()) {
            
            } else if(isItalic()) {
            
            } else if(isUnderline()) {
            
            } else if(isAlignLeft()) {
            
            } else if(isAlignCenter()) {
            
            } else if(isAlignRight()) {
            
            } else if(isAlignJustify()) {
            
            } else if(isDetailsInfo()) {
            
            } else if(isBorderAll()) {
            
            } else if(isBorderOuter()) {
            
            } else if(isBorderInner()) {
            
            } else if(isBorderNone()) {
            
            } else if(isBorderTop()) {
            
            } else if(isBorderHorizInner()) {
            
            } else if(isBorderBottom()) {
            
            } else if(isBorderLeft()) {
            
            } else if(isBorderVertInner()) {
            
            } else if(isBorderRight()) {
            
            } else if(isGreenTick()) {
            
            } else if(isRefresh()) {
            
            } else if(isToolbarSpace()) {
            
            } else if(isCellAlignTopLeft()) {
            
            } else if(isCellAlignTopCenter()) {
            
            } else if(isCellAlignTopRight()) {
            
            } else if(isCellAlignMiddleLeft()) {
            
            } else if(isCellAlignMiddleCenter()) {
            
            } else if(isCellAlignMiddleRight()) {
            
            } else if(isCellAlignBottomLeft()) {
            
            } else if(isCellAlignBottomCenter()) {
            
            } else if(isCellAlignBottomRight()) {
            
            } else if(isInsert()) {
            
            } else if(isInsertAs()) {
            
            } else if(isLbluePlus()) {
            
            } else if(isSigmaFolio()) {
            
            } else if(isSigma()) {
            
            } else if(isAvg()) {
            
            } else if(isMin()) {
            
            } else if(isMax()) {
            
            } else if(isCount()) {
            
            } else if(isExists()) {
            
            } else if(isParamFromList()) {
            
            } else if(isList()) {
            
            } else if(isValue()) {
            
            } else if(isFunction()) {
            
            } else if(isBulletArrow()) {
            
            } else if(isFind()) {
            
            } else if(isBullet()) {
            
            } else if(isLeftToRightPar()) {
            
            } else if(isRightToLeftPar()) {
            
            } else if(isXls()) {
            
            } else if(isGroup()) {
            
            } else if(isEye()) {
            
            } else if(isAddedGrid()) {
            
            } else if(isChart()) {
            
            } else if(isWorkaround()) {
            
            } else if(isRepositoryNew()) {
            
            } else if(isRepositoryOpen()) {
            
            } else if(isRepositorySave()) {
            
            } else if(isChartProperties()) {
            
            } else if(isAddOddlParam()) {
            
            } else if(isColumnWithUfname()) {
            
            } else if(isGridWithUfname()) {
            
            } else if(isRelatedGridWithUfnameOneMany()) {
            
            } else if(isFunctionGridWithUfname()) {
            
            } else if(isRelatedGridOneMany()) {
            
            } else if(isRelatedGridOneOne()) {
            
            } else if(isAddedRelatedGridOneMany()) {
            
            } else if(isAddedRelatedGridOneOne()) {
            
            } else if(isRelatedGridWithUfnameOneOne()) {
            
            } else if(isRepositoryNewDir()) {
            
            } else if(isRepositoryEditReport()) {
            
            } else if(isRepositoryNewReport()) {
            
            } else if(isRepositoryDelete()) {
            
            } else if(isRepositoryGotoLink()) {
            
            } else if(isAddLink()) {
            
            } else if(isAnchor()) {
            
            } else if(isExpression()) {
            
            } else if(isGeneratePs()) {
            
            } else if(isExistsDel()) {
            
            } else if(isSigmaDel()) {
            
            } else if(isAvgDel()) {
            
            } else if(isMaxDel()) {
            
            } else if(isMinDel()) {
            
            } else if(isCountDel()) {
            
            } else if(isShowAggregation()) {
            
            } else if(isBarcode()) {
            
            } else if(isAddedGridWithUfname()) {
            
            } else if(isHelp()) {
            
            } else if(isInsertImage()) {
            
            } else if(isHtmlImport()) {
            
            } else if(isHtmlExport()) {
            
            } else if(isExcelPreview()) {
            
            } else if(isHeaderFooter()) {
            
            } else if(isChartToListing()) {
            
            } else if(isListingToChart()) {
            
            } else if(isFormatFont()) {
            
            } else if(isFormatParagraph()) {
            
            } else if(isInsertColumnAfter()) {
            
            } else if(isInsertColumnBefore()) {
            
            } else if(isInsertRowAbove()) {
            
            } else if(isInsertRowBelow()) {
            
            } else if(isBarChart()) {
            
            } else if(isStackedBarChart()) {
            
            } else if(isPieChart()) {
            
            } else if(isLineChart()) {
            
            } else if(isChart3DChanger()) {
            
            } else if(isChartTitleEdit()) {
            
            } else if(isChartLegendEdit()) {
            
            } else if(isChartBackgroundEdit()) {
            
            } else if(isChartXAxisEdit()) {
            
            } else if(isChartYAxisEdit()) {
            
            } else if(isChartXAxisLabelsEdit()) {
            
            } else if(isChartYAxisLabelsEdit()) {
            
            } else if(isChartDataAreaEdit()) {
            
            } else if(isChartVGridlinesEdit()) {
            
            } else if(isChartHGridlinesEdit()) {
            
            } else if(isChartVWallEdit()) {
            
            } else if(isChartHWallEdit()) {
            
            } else if(isChartSeriesEdit()) {
            
            } else if(isChartTitleDelete()) {
            
            } else if(isChartLegendDelete()) {
            
            } else if(isChartBackgroundDelete()) {
            
            } else if(isChartXAxisDelete()) {
            
            } else if(isChartYAxisDelete()) {
            
            } else if(isChartXAxisLabelsDelete()) {
            
            } else if(isChartYAxisLabelsDelete()) {
            
            } else if(isChartDataAreaDelete()) {
            
            } else if(isChartVGridlinesDelete()) {
            
            } else if(isChartHGridlinesDelete()) {
            
            } else if(isChartVWallDelete()) {
            
            } else if(isChartHWallDelete()) {
            
            } else if(isChartData()) {
            
            } else if(isGroupIcon()) {
            
            } else if(isUngroupIcon()) {
            
            } else if(isToolbarFontColorChooser()) {
            
            } else if(isToolbarFontBackgroundColorChooser()) {
            
            } else if(isToolbarBorderLineColorChooser()) {
            
            } else if(isRtf()) {
            
            } else if(isUfsFilterCancelFiltering()) {
            
            } else if(isUfsFilterSettings()) {
            
            } else if(isPromptForAll()) {
            
            } else if(isSplitCells()) {
            
            } else if(isMergeCells()) {
            
            } else if(isUnsupportedExpr()) {
            
            } else if(isInternalExpr()) {
            
            } else if(isReportExpr()) {
            
            } else if(isUnknownVariant()) {
            
            } else {
                // Reached only when no `is*` test matched, which means `variant` is not a known
                // number.
                throw Err.errM((Object)this);
            }
        }

        /// <summary>
        /// Each `is*` test compares `variant` with one fixed number. Exactly one test is true for
        /// any instance built by this class.
        /// </summary>
        public virtual bool isNewFile() {
            return variant == 0 ? true : false;
        }

        /// <summary>
        /// True only when variant is 1, so it holds for createOpenFile() and for any clone of it.
        /// </summary>
        public virtual bool isOpenFile() {
            return variant == 1 ? true : false;
        }

        public virtual bool isSaveFile() {
            return variant == 2 ? true : false;
        }

        public virtual bool isGeneratePdf() {
            return variant == 3 ? true : false;
        }

        /// <summary>
        /// Number 4. Renumbering print means changing this literal, CONST_PRINT, the "print"
        /// mapping in untypedVariantConstr and case 4 in done together.
        /// </summary>
        public virtual bool isPrint() {
            return variant == 4 ? true : false;
        }

        public virtual bool isPreview() {
            return variant == 5 ? true : false;
        }

        public virtual bool isCut() {
            return variant == 6 ? true : false;
        }

        public virtual bool isCopy() {
            return variant == 7 ? true : false;
        }

        public virtual bool isPaste() {
            return variant == 8 ? true : false;
        }

        /// <summary>
        /// Tests for 9 only. isCellAlignBottomRight shares undo's hash but not this number, which
        /// is how Equals keeps the two apart.
        /// </summary>
        public virtual bool isUndo() {
            return variant == 9 ? true : false;
        }

        public virtual bool isRedo() {
            return variant == 10 ? true : false;
        }

        public virtual bool isTable() {
            return variant == 11 ? true : false;
        }

        public virtual bool isPrevPage() {
            return variant == 12 ? true : false;
        }

        public virtual bool isNextPage() {
            return variant == 13 ? true : false;
        }

        /// <summary>
        /// Number 14, "first"; isPrevious (15), isNext (16) and isLast (17) follow in order.
        /// </summary>
        public virtual bool isFirst() {
            return variant == 14 ? true : false;
        }

        /// <summary>
        /// True for 15 and not for 12, so prevPage and previous stay different kinds.
        /// </summary>
        public virtual bool isPrevious() {
            return variant == 15 ? true : false;
        }

        /// <summary>
        /// Number 16. nextPage is 13 and gives false here.
        /// </summary>
        public virtual bool isNext() {
            return variant == 16 ? true : false;
        }

        public virtual bool isLast() {
            return variant == 17 ? true : false;
        }

        public virtual bool isTorch() {
            return variant == 18 ? true : false;
        }

        public virtual bool isShowBodies() {
            return variant == 19 ? true : false;
        }

        public virtual bool isPilcrowSign() {
            return variant == 20 ? true : false;
        }

        public virtual bool isShowLines() {
            return variant == 21 ? true : false;
        }

        /// <summary>
        /// Number 22. Each of the three if-chains makes this its 23rd test, after 22 misses.
        /// </summary>
        public virtual bool isSortAscending() {
            return variant == 22 ? true : false;
        }

        public virtual bool isSortDescending() {
            return variant == 23 ? true : false;
        }

        public virtual bool isFolder() {
            return variant == 24 ? true : false;
        }

        public virtual bool isColumn() {
            return variant == 25 ? true : false;
        }

        public virtual bool isAddedColumn() {
            return variant == 26 ? true : false;
        }

        /// <summary>
        /// Only 27. relatedGrid, addedGrid and gridWithUfname all give false.
        /// </summary>
        public virtual bool isGrid() {
            return variant == 27 ? true : false;
        }

        public virtual bool isRelatedGrid() {
            return variant == 28 ? true : false;
        }

        public virtual bool isAddedRelatedGrid() {
            return variant == 29 ? true : false;
        }

        public virtual bool isFunctionGrid() {
            return variant == 30 ? true : false;
        }

        public virtual bool isNewCondSel() {
            return variant == 31 ? true : false;
        }

        public virtual bool isEdit() {
            return variant == 32 ? true : false;
        }

        public virtual bool isUp() {
            return variant == 33 ? true : false;
        }

        public virtual bool isDown() {
            return variant == 34 ? true : false;
        }

        /// <summary>
        /// Number 35. repositoryDelete (113) and the chart Delete kinds (160 to 171) give false
        /// here.
        /// </summary>
        public virtual bool isDelete() {
            return variant == 35 ? true : false;
        }

        public virtual bool isExpressionCreator() {
            return variant == 36 ? true : false;
        }

        public virtual bool isDate() {
            return variant == 37 ? true : false;
        }

        public virtual bool isNum() {
            return variant == 38 ? true : false;
        }

        /// <summary>
        /// Number 39. A value that passes this test hashes the same as one that passes isString.
        /// </summary>
        public virtual bool isBool() {
            return variant == 39 ? true : false;
        }

        /// <summary>
        /// Number 40. With isBool this is the only pair of adjacent numbers that share a hash,
        /// because adjacent v and v+1 collide only when v + (v+1) = 79.
        /// </summary>
        public virtual bool isString() {
            return variant == 40 ? true : false;
        }

        public virtual bool isBold() {
            return variant == 41 ? true : false;
        }

        public virtual bool isItalic() {
            return variant == 42 ? true : false;
        }

        public virtual bool isUnderline() {
            return variant == 43 ? true : false;
        }

        /// <summary>
        /// Number 44, the first of alignLeft, alignCenter, alignRight and alignJustify at 44 to 47,
        /// apart from the cell alignments at 62 to 70.
        /// </summary>
        public virtual bool isAlignLeft() {
            return variant == 44 ? true : false;
        }

        public virtual bool isAlignCenter() {
            return variant == 45 ? true : false;
        }

        public virtual bool isAlignRight() {
            return variant == 46 ? true : false;
        }

        public virtual bool isAlignJustify() {
            return variant == 47 ? true : false;
        }

        public virtual bool isDetailsInfo() {
            return variant == 48 ? true : false;
        }

        /// <summary>
        /// Number 49. The border tests cover 49 to 58 with no gaps.
        /// </summary>
        public virtual bool isBorderAll() {
            return variant == 49 ? true : false;
        }

        public virtual bool isBorderOuter() {
            return variant == 50 ? true : false;
        }

        public virtual bool isBorderInner() {
            return variant == 51 ? true : false;
        }

        public virtual bool isBorderNone() {
            return variant == 52 ? true : false;
        }

        public virtual bool isBorderTop() {
            return variant == 53 ? true : false;
        }

        public virtual bool isBorderHorizInner() {
            return variant == 54 ? true : false;
        }

        public virtual bool isBorderBottom() {
            return variant == 55 ? true : false;
        }

        public virtual bool isBorderLeft() {
            return variant == 56 ? true : false;
        }

        public virtual bool isBorderVertInner() {
            return variant == 57 ? true : false;
        }

        public virtual bool isBorderRight() {
            return variant == 58 ? true : false;
        }

        public virtual bool isGreenTick() {
            return variant == 59 ? true : false;
        }

        public virtual bool isRefresh() {
            return variant == 60 ? true : false;
        }

        /// <summary>
        /// Number 61, between refresh and the cell alignment block.
        /// </summary>
        public virtual bool isToolbarSpace() {
            return variant == 61 ? true : false;
        }

        /// <summary>
        /// Number 62, the base of the 62 + 3*row + column layout that the cell alignment names
        /// follow.
        /// </summary>
        public virtual bool isCellAlignTopLeft() {
            return variant == 62 ? true : false;
        }

        public virtual bool isCellAlignTopCenter() {
            return variant == 63 ? true : false;
        }

        public virtual bool isCellAlignTopRight() {
            return variant == 64 ? true : false;
        }

        public virtual bool isCellAlignMiddleLeft() {
            return variant == 65 ? true : false;
        }

        public virtual bool isCellAlignMiddleCenter() {
            return variant == 66 ? true : false;
        }

        public virtual bool isCellAlignMiddleRight() {
            return variant == 67 ? true : false;
        }

        public virtual bool isCellAlignBottomLeft() {
            return variant == 68 ? true : false;
        }

        public virtual bool isCellAlignBottomCenter() {
            return variant == 69 ? true : false;
        }

        /// <summary>
        /// Number 70 = 62 + 3*2 + 2, the bottom-right corner of that layout.
        /// </summary>
        public virtual bool isCellAlignBottomRight() {
            return variant == 70 ? true : false;
        }

        public virtual bool isInsert() {
            return variant == 71 ? true : false;
        }

        public virtual bool isInsertAs() {
            return variant == 72 ? true : false;
        }

        public virtual bool isLbluePlus() {
            return variant == 73 ? true : false;
        }

        public virtual bool isSigmaFolio() {
            return variant == 74 ? true : false;
        }

        public virtual bool isSigma() {
            return variant == 75 ? true : false;
        }

        public virtual bool isAvg() {
            return variant == 76 ? true : false;
        }

        public virtual bool isMin() {
            return variant == 77 ? true : false;
        }

        public virtual bool isMax() {
            return variant == 78 ? true : false;
        }

        /// <summary>
        /// Number 79. Its hash matches newFile because 79*(79-79) and 0*(0-79) are both 0.
        /// </summary>
        public virtual bool isCount() {
            return variant == 79 ? true : false;
        }

        /// <summary>
        /// Number 80. From here on, each test is for a kind whose hash no other kind shares.
        /// </summary>
        public virtual bool isExists() {
            return variant == 80 ? true : false;
        }

        public virtual bool isParamFromList() {
            return variant == 81 ? true : false;
        }

        public virtual bool isList() {
            return variant == 82 ? true : false;
        }

        public virtual bool isValue() {
            return variant == 83 ? true : false;
        }

        /// <summary>
        /// Number 84. "function" is only a string name, and this test checks the number alone.
        /// </summary>
        public virtual bool isFunction() {
            return variant == 84 ? true : false;
        }

        public virtual bool isBulletArrow() {
            return variant == 85 ? true : false;
        }

        public virtual bool isFind() {
            return variant == 86 ? true : false;
        }

        public virtual bool isBullet() {
            return variant == 87 ? true : false;
        }

        public virtual bool isLeftToRightPar() {
            return variant == 88 ? true : false;
        }

        public virtual bool isRightToLeftPar() {
            return variant == 89 ? true : false;
        }

        public virtual bool isXls() {
            return variant == 90 ? true : false;
        }

        /// <summary>
        /// Number 91 only; isGroupIcon (173) and isUngroupIcon (174) are separate tests.
        /// </summary>
        public virtual bool isGroup() {
            return variant == 91 ? true : false;
        }

        public virtual bool isEye() {
            return variant == 92 ? true : false;
        }

        public virtual bool isAddedGrid() {
            return variant == 93 ? true : false;
        }

        /// <summary>
        /// Number 94. None of the other names starting with "chart" pass this test.
        /// </summary>
        public virtual bool isChart() {
            return variant == 94 ? true : false;
        }

        public virtual bool isWorkaround() {
            return variant == 95 ? true : false;
        }

        public virtual bool isRepositoryNew() {
            return variant == 96 ? true : false;
        }

        public virtual bool isRepositoryOpen() {
            return variant == 97 ? true : false;
        }

        public virtual bool isRepositorySave() {
            return variant == 98 ? true : false;
        }

        public virtual bool isChartProperties() {
            return variant == 99 ? true : false;
        }

        public virtual bool isAddOddlParam() {
            return variant == 100 ? true : false;
        }

        public virtual bool isColumnWithUfname() {
            return variant == 101 ? true : false;
        }

        public virtual bool isGridWithUfname() {
            return variant == 102 ? true : false;
        }

        /// <summary>
        /// Number 103; the OneOne sibling tests for 109.
        /// </summary>
        public virtual bool isRelatedGridWithUfnameOneMany() {
            return variant == 103 ? true : false;
        }

        public virtual bool isFunctionGridWithUfname() {
            return variant == 104 ? true : false;
        }

        public virtual bool isRelatedGridOneMany() {
            return variant == 105 ? true : false;
        }

        public virtual bool isRelatedGridOneOne() {
            return variant == 106 ? true : false;
        }

        public virtual bool isAddedRelatedGridOneMany() {
            return variant == 107 ? true : false;
        }

        public virtual bool isAddedRelatedGridOneOne() {
            return variant == 108 ? true : false;
        }

        public virtual bool isRelatedGridWithUfnameOneOne() {
            return variant == 109 ? true : false;
        }

        public virtual bool isRepositoryNewDir() {
            return variant == 110 ? true : false;
        }

        public virtual bool isRepositoryEditReport() {
            return variant == 111 ? true : false;
        }

        public virtual bool isRepositoryNewReport() {
            return variant == 112 ? true : false;
        }

        public virtual bool isRepositoryDelete() {
            return variant == 113 ? true : false;
        }

        public virtual bool isRepositoryGotoLink() {
            return variant == 114 ? true : false;
        }

        public virtual bool isAddLink() {
            return variant == 115 ? true : false;
        }

        public virtual bool isAnchor() {
            return variant == 116 ? true : false;
        }

        /// <summary>
        /// Number 117; isExpressionCreator tests for 36.
        /// </summary>
        public virtual bool isExpression() {
            return variant == 117 ? true : false;
        }

        public virtual bool isGeneratePs() {
            return variant == 118 ? true : false;
        }

        /// <summary>
        /// Number 119, the Del counterpart of exists by name, 39 above isExists's 80.
        /// </summary>
        public virtual bool isExistsDel() {
            return variant == 119 ? true : false;
        }

        public virtual bool isSigmaDel() {
            return variant == 120 ? true : false;
        }

        public virtual bool isAvgDel() {
            return variant == 121 ? true : false;
        }

        public virtual bool isMaxDel() {
            return variant == 122 ? true : false;
        }

        public virtual bool isMinDel() {
            return variant == 123 ? true : false;
        }

        public virtual bool isCountDel() {
            return variant == 124 ? true : false;
        }

        public virtual bool isShowAggregation() {
            return variant == 125 ? true : false;
        }

        public virtual bool isBarcode() {
            return variant == 126 ? true : false;
        }

        public virtual bool isAddedGridWithUfname() {
            return variant == 127 ? true : false;
        }

        /// <summary>
        /// Number 128. In each chain it is the 129th test.
        /// </summary>
        public virtual bool isHelp() {
            return variant == 128 ? true : false;
        }

        public virtual bool isInsertImage() {
            return variant == 129 ? true : false;
        }

        public virtual bool isHtmlImport() {
            return variant == 130 ? true : false;
        }

        public virtual bool isHtmlExport() {
            return variant == 131 ? true : false;
        }

        public virtual bool isExcelPreview() {
            return variant == 132 ? true : false;
        }

        public virtual bool isHeaderFooter() {
            return variant == 133 ? true : false;
        }

        /// <summary>
        /// Number 134, one below isListingToChart.
        /// </summary>
        public virtual bool isChartToListing() {
            return variant == 134 ? true : false;
        }

        public virtual bool isListingToChart() {
            return variant == 135 ? true : false;
        }

        public virtual bool isFormatFont() {
            return variant == 136 ? true : false;
        }

        public virtual bool isFormatParagraph() {
            return variant == 137 ? true : false;
        }

        public virtual bool isInsertColumnAfter() {
            return variant == 138 ? true : false;
        }

        public virtual bool isInsertColumnBefore() {
            return variant == 139 ? true : false;
        }

        public virtual bool isInsertRowAbove() {
            return variant == 140 ? true : false;
        }

        public virtual bool isInsertRowBelow() {
            return variant == 141 ? true : false;
        }

        /// <summary>
        /// Number 142; isChart (94) is a separate test.
        /// </summary>
        public virtual bool isBarChart() {
            return variant == 142 ? true : false;
        }

        public virtual bool isStackedBarChart() {
            return variant == 143 ? true : false;
        }

        public virtual bool isPieChart() {
            return variant == 144 ? true : false;
        }

        public virtual bool isLineChart() {
            return variant == 145 ? true : false;
        }

        public virtual bool isChart3DChanger() {
            return variant == 146 ? true : false;
        }

        /// <summary>
        /// Number 147 = 160 - 13, paired by name with isChartTitleDelete.
        /// </summary>
        public virtual bool isChartTitleEdit() {
            return variant == 147 ? true : false;
        }

        public virtual bool isChartLegendEdit() {
            return variant == 148 ? true : false;
        }

        public virtual bool isChartBackgroundEdit() {
            return variant == 149 ? true : false;
        }

        public virtual bool isChartXAxisEdit() {
            return variant == 150 ? true : false;
        }

        public virtual bool isChartYAxisEdit() {
            return variant == 151 ? true : false;
        }

        public virtual bool isChartXAxisLabelsEdit() {
            return variant == 152 ? true : false;
        }

        public virtual bool isChartYAxisLabelsEdit() {
            return variant == 153 ? true : false;
        }

        public virtual bool isChartDataAreaEdit() {
            return variant == 154 ? true : false;
        }

        public virtual bool isChartVGridlinesEdit() {
            return variant == 155 ? true : false;
        }

        public virtual bool isChartHGridlinesEdit() {
            return variant == 156 ? true : false;
        }

        public virtual bool isChartVWallEdit() {
            return variant == 157 ? true : false;
        }

        public virtual bool isChartHWallEdit() {
            return variant == 158 ? true : false;
        }

        /// <summary>
        /// Number 159, the one Edit test with no Delete test 13 above it.
        /// </summary>
        public virtual bool isChartSeriesEdit() {
            return variant == 159 ? true : false;
        }

        public virtual bool isChartTitleDelete() {
            return variant == 160 ? true : false;
        }

        public virtual bool isChartLegendDelete() {
            return variant == 161 ? true : false;
        }

        public virtual bool isChartBackgroundDelete() {
            return variant == 162 ? true : false;
        }

        public virtual bool isChartXAxisDelete() {
            return variant == 163 ? true : false;
        }

        public virtual bool isChartYAxisDelete() {
            return variant == 164 ? true : false;
        }

        public virtual bool isChartXAxisLabelsDelete() {
            return variant == 165 ? true : false;
        }

        public virtual bool isChartYAxisLabelsDelete() {
            return variant == 166 ? true : false;
        }

        public virtual bool isChartDataAreaDelete() {
            return variant == 167 ? true : false;
        }

        public virtual bool isChartVGridlinesDelete() {
            return variant == 168 ? true : false;
        }

        public virtual bool isChartHGridlinesDelete() {
            return variant == 169 ? true : false;
        }

        public virtual bool isChartVWallDelete() {
            return variant == 170 ? true : false;
        }

        public virtual bool isChartHWallDelete() {
            return variant == 171 ? true : false;
        }

        /// <summary>
        /// Number 172. Only the exact name "chartData" leads a builder to it.
        /// </summary>
        public virtual bool isChartData() {
            return variant == 172 ? true : false;
        }

        public virtual bool isGroupIcon() {
            return variant == 173 ? true : false;
        }

        public virtual bool isUngroupIcon() {
            return variant == 174 ? true : false;
        }

        public virtual bool isToolbarFontColorChooser() {
            return variant == 175 ? true : false;
        }

        public virtual bool isToolbarFontBackgroundColorChooser() {
            return variant == 176 ? true : false;
        }

        public virtual bool isToolbarBorderLineColorChooser() {
            return variant == 177 ? true : false;
        }

        public virtual bool isRtf() {
            return variant == 178 ? true : false;
        }

        public virtual bool isUfsFilterCancelFiltering() {
            return variant == 179 ? true : false;
        }

        public virtual bool isUfsFilterSettings() {
            return variant == 180 ? true : false;
        }

        public virtual bool isPromptForAll() {
            return variant == 181 ? true : false;
        }

        public virtual bool isSplitCells() {
            return variant == 182 ? true : false;
        }

        public virtual bool isMergeCells() {
            return variant == 183 ? true : false;
        }

        /// <summary>
        /// Number 184, the first of the three tests for 184 to 186.
        /// </summary>
        public virtual bool isUnsupportedExpr() {
            return variant == 184 ? true : false;
        }

        public virtual bool isInternalExpr() {
            return variant == 185 ? true : false;
        }

        public virtual bool isReportExpr() {
            return variant == 186 ? true : false;
        }

        /// <summary>
        /// Number 187, the last test in every chain. A value that fails this one too goes to that
        /// chain's throw.
        /// </summary>
        public virtual bool isUnknownVariant() {
            return variant == 187 ? true : false;
        }

        /// <summary>
        /// Gives the schema name of the kind. These strings must match `VariantTraverserImpl.getVariantName` and the
        /// names read by `untypedVariantConstr`, or a value written by name would not read back to
        /// the same kind.
        /// </summary>
        public override String ToString() {
            if(isNewFile()) {
                // Kind 0 returns here after one test. The same text appears in getVariantName and
                // as the first name untypedVariantConstr compares.
                return "newFile";
            } else if(isOpenFile()) {
                return "openFile";
            } else if(isSaveFile()) {
                return "saveFile";
            } else if(isGeneratePdf()) {
                return "generatePdf";
            } else if(isPrint()) {
                // Same spelling as the "print" entry mapped to 4 when building. Changing the text
                // here alone would break the round trip.
                return "print";
            } else if(isPreview()) {
                return "preview";
            } else if(isCut()) {
                return "cut";
            } else if(isCopy()) {
                return "copy";
            } else if(isPaste()) {
                return "paste";
            } else if(isUndo()) {
                return "undo";
            } else if(isRedo()) {
                return "redo";
            } else if(isTable()) {
                return "table";
            } else if(isPrevPage()) {
                // Kind 12 gives "prevPage" and kind 15 gives "previous", so the two stay distinct
                // when read back.
                return "prevPage";
            } else if(isNextPage()) {
                return "nextPage";
            } else if(isFirst()) {
                return "first";
            } else if(isPrevious()) {
                return "previous";
            } else if(isNext()) {
                return "next";
            } else if(isLast()) {
                return "last";
            } else if(isTorch()) {
                return "torch";
            } else if(isShowBodies()) {
                return "showBodies";
            } else if(isPilcrowSign()) {
                return "pilcrowSign";
            } else if(isShowLines()) {
                return "showLines";
            } else if(isSortAscending()) {
                return "sortAscending";
            } else if(isSortDescending()) {
                return "sortDescending";
            } else if(isFolder()) {
                return "folder";
            } else if(isColumn()) {
                return "column";
            } else if(isAddedColumn()) {
                return "addedColumn";
            } else if(isGrid()) {
                return "grid";
            } else if(isRelatedGrid()) {
                return "relatedGrid";
            } else if(isAddedRelatedGrid()) {
                return "addedRelatedGrid";
            } else if(isFunctionGrid()) {
                return "functionGrid";
            } else if(isNewCondSel()) {
                return "newCondSel";
            } else if(isEdit()) {
                return "edit";
            } else if(isUp()) {
                return "up";
            } else if(isDown()) {
                return "down";
            } else if(isDelete()) {
                return "delete";
            } else if(isExpressionCreator()) {
                return "expressionCreator";
            } else if(isDate()) {
                return "date";
            } else if(isNum()) {
                return "num";
            } else if(isBool()) {
                // Kind 39 prints as "bool". The text is plain data, so its likeness to a type name
                // has no effect on lookup.
                return "bool";
            } else if(isString()) {
                // Kind 40 prints "string", spelled the same in the builder's lookup and in
                // getVariantName.
                return "string";
            } else if(isBold()) {
                return "bold";
            } else if(isItalic()) {
                return "italic";
            } else if(isUnderline()) {
                return "underline";
            } else if(isAlignLeft()) {
                return "alignLeft";
            } else if(isAlignCenter()) {
                return "alignCenter";
            } else if(isAlignRight()) {
                return "alignRight";
            } else if(isAlignJustify()) {
                return "alignJustify";
            } else if(isDetailsInfo()) {
                return "detailsInfo";
            } else if(isBorderAll()) {
                return "borderAll";
            } else if(isBorderOuter()) {
                return "borderOuter";
            } else if(isBorderInner()) {
                return "borderInner";
            } else if(isBorderNone()) {
                return "borderNone";
            } else if(isBorderTop()) {
                return "borderTop";
            } else if(isBorderHorizInner()) {
                return "borderHorizInner";
            } else if(isBorderBottom()) {
                return "borderBottom";
            } else if(isBorderLeft()) {
                return "borderLeft";
            } else if(isBorderVertInner()) {
                return "borderVertInner";
            } else if(isBorderRight()) {
                return "borderRight";
            } else if(isGreenTick()) {
                return "greenTick";
            } else if(isRefresh()) {
                return "refresh";
            } else if(isToolbarSpace()) {
                return "toolbarSpace";
            } else if(isCellAlignTopLeft()) {
                return "cellAlignTopLeft";
            } else if(isCellAlignTopCenter()) {
                return "cellAlignTopCenter";
            } else if(isCellAlignTopRight()) {
                return "cellAlignTopRight";
            } else if(isCellAlignMiddleLeft()) {
                return "cellAlignMiddleLeft";
            } else if(isCellAlignMiddleCenter()) {
                // Kind 66 = 62 + 3*1 + 1, the middle row and middle column of the cell alignment
                // layout.
                return "cellAlignMiddleCenter";
            } else if(isCellAlignMiddleRight()) {
                return "cellAlignMiddleRight";
            } else if(isCellAlignBottomLeft()) {
                return "cellAlignBottomLeft";
            } else if(isCellAlignBottomCenter()) {
                return "cellAlignBottomCenter";
            } else if(isCellAlignBottomRight()) {
                return "cellAlignBottomRight";
            } else if(isInsert()) {
                return "insert";
            } else if(isInsertAs()) {
                return "insertAs";
            } else if(isLbluePlus()) {
                // Kind 73's text keeps its lower-case letters exactly, because lookup is
                // case-sensitive.
                return "lbluePlus";
            } else if(isSigmaFolio()) {
                return "sigmaFolio";
            } else if(isSigma()) {
                return "sigma";
            } else if(isAvg()) {
                return "avg";
            } else if(isMin()) {
                return "min";
            } else if(isMax()) {
                return "max";
            } else if(isCount()) {
                return "count";
            } else if(isExists()) {
                return "exists";
            } else if(isParamFromList()) {
                return "paramFromList";
            } else if(isList()) {
                return "list";
            } else if(isValue()) {
                return "value";
            } else if(isFunction()) {
                // Kind 84 is reached here only after 84 failed tests in this chain.
                return "function";
            } else if(isBulletArrow()) {
                return "bulletArrow";
            } else if(isFind()) {
                return "find";
            } else if(isBullet()) {
                return "bullet";
            } else if(isLeftToRightPar()) {
                return "leftToRightPar";
            } else if(isRightToLeftPar()) {
                return "rightToLeftPar";
            } else if(isXls()) {
                return "xls";
            } else if(isGroup()) {
                // Kind 91 gives "group", a whole name that lookup will not confuse with
                // "groupIcon".
                return "group";
            } else if(isEye()) {
                return "eye";
            } else if(isAddedGrid()) {
                return "addedGrid";
            } else if(isChart()) {
                // Kind 94 gives "chart"; the later chart names are reached only through their own
                // tests.
                return "chart";
            } else if(isWorkaround()) {
                return "workaround";
            } else if(isRepositoryNew()) {
                return "repositoryNew";
            } else if(isRepositoryOpen()) {
                return "repositoryOpen";
            } else if(isRepositorySave()) {
                return "repositorySave";
            } else if(isChartProperties()) {
                return "chartProperties";
            } else if(isAddOddlParam()) {
                return "addOddlParam";
            } else if(isColumnWithUfname()) {
                return "columnWithUfname";
            } else if(isGridWithUfname()) {
                return "gridWithUfname";
            } else if(isRelatedGridWithUfnameOneMany()) {
                // Kind 103. Even the longest names, like this one, need only the exact same text
                // in all three places.
                return "relatedGridWithUfnameOneMany";
            } else if(isFunctionGridWithUfname()) {
                return "functionGridWithUfname";
            } else if(isRelatedGridOneMany()) {
                return "relatedGridOneMany";
            } else if(isRelatedGridOneOne()) {
                return "relatedGridOneOne";
            } else if(isAddedRelatedGridOneMany()) {
                return "addedRelatedGridOneMany";
            } else if(isAddedRelatedGridOneOne()) {
                return "addedRelatedGridOneOne";
            } else if(isRelatedGridWithUfnameOneOne()) {
                return "relatedGridWithUfnameOneOne";
            } else if(isRepositoryNewDir()) {
                return "repositoryNewDir";
            } else if(isRepositoryEditReport()) {
                return "repositoryEditReport";
            } else if(isRepositoryNewReport()) {
                return "repositoryNewReport";
            } else if(isRepositoryDelete()) {
                return "repositoryDelete";
            } else if(isRepositoryGotoLink()) {
                return "repositoryGotoLink";
            } else if(isAddLink()) {
                return "addLink";
            } else if(isAnchor()) {
                return "anchor";
            } else if(isExpression()) {
                // Kind 117 gives "expression", while kind 36 gives "expressionCreator".
                return "expression";
            } else if(isGeneratePs()) {
                return "generatePs";
            } else if(isExistsDel()) {
                return "existsDel";
            } else if(isSigmaDel()) {
                return "sigmaDel";
            } else if(isAvgDel()) {
                return "avgDel";
            } else if(isMaxDel()) {
                return "maxDel";
            } else if(isMinDel()) {
                return "minDel";
            } else if(isCountDel()) {
                return "countDel";
            } else if(isShowAggregation()) {
                return "showAggregation";
            } else if(isBarcode()) {
                return "barcode";
            } else if(isAddedGridWithUfname()) {
                return "addedGridWithUfname";
            } else if(isHelp()) {
                return "help";
            } else if(isInsertImage()) {
                return "insertImage";
            } else if(isHtmlImport()) {
                return "htmlImport";
            } else if(isHtmlExport()) {
                return "htmlExport";
            } else if(isExcelPreview()) {
                return "excelPreview";
            } else if(isHeaderFooter()) {
                return "headerFooter";
            } else if(isChartToListing()) {
                return "chartToListing";
            } else if(isListingToChart()) {
                return "listingToChart";
            } else if(isFormatFont()) {
                return "formatFont";
            } else if(isFormatParagraph()) {
                return "formatParagraph";
            } else if(isInsertColumnAfter()) {
                return "insertColumnAfter";
            } else if(isInsertColumnBefore()) {
                return "insertColumnBefore";
            } else if(isInsertRowAbove()) {
                return "insertRowAbove";
            } else if(isInsertRowBelow()) {
                return "insertRowBelow";
            } else if(isBarChart()) {
                return "barChart";
            } else if(isStackedBarChart()) {
                return "stackedBarChart";
            } else if(isPieChart()) {
                return "pieChart";
            } else if(isLineChart()) {
                return "lineChart";
            } else if(isChart3DChanger()) {
                // Kind 146. The digit and the capital D in "chart3DChanger" must match exactly
                // when read back.
                return "chart3DChanger";
            } else if(isChartTitleEdit()) {
                return "chartTitleEdit";
            } else if(isChartLegendEdit()) {
                return "chartLegendEdit";
            } else if(isChartBackgroundEdit()) {
                return "chartBackgroundEdit";
            } else if(isChartXAxisEdit()) {
                return "chartXAxisEdit";
            } else if(isChartYAxisEdit()) {
                return "chartYAxisEdit";
            } else if(isChartXAxisLabelsEdit()) {
                return "chartXAxisLabelsEdit";
            } else if(isChartYAxisLabelsEdit()) {
                return "chartYAxisLabelsEdit";
            } else if(isChartDataAreaEdit()) {
                return "chartDataAreaEdit";
            } else if(isChartVGridlinesEdit()) {
                return "chartVGridlinesEdit";
            } else if(isChartHGridlinesEdit()) {
                return "chartHGridlinesEdit";
            } else if(isChartVWallEdit()) {
                return "chartVWallEdit";
            } else if(isChartHWallEdit()) {
                return "chartHWallEdit";
            } else if(isChartSeriesEdit()) {
                return "chartSeriesEdit";
            } else if(isChartTitleDelete()) {
                return "chartTitleDelete";
            } else if(isChartLegendDelete()) {
                return "chartLegendDelete";
            } else if(isChartBackgroundDelete()) {
                return "chartBackgroundDelete";
            } else if(isChartXAxisDelete()) {
                return "chartXAxisDelete";
            } else if(isChartYAxisDelete()) {
                return "chartYAxisDelete";
            } else if(isChartXAxisLabelsDelete()) {
                return "chartXAxisLabelsDelete";
            } else if(isChartYAxisLabelsDelete()) {
                return "chartYAxisLabelsDelete";
            } else if(isChartDataAreaDelete()) {
                return "chartDataAreaDelete";
            } else if(isChartVGridlinesDelete()) {
                return "chartVGridlinesDelete";
            } else if(isChartHGridlinesDelete()) {
                return "chartHGridlinesDelete";
            } else if(isChartVWallDelete()) {
                return "chartVWallDelete";
            } else if(isChartHWallDelete()) {
                return "chartHWallDelete";
            } else if(isChartData()) {
                return "chartData";
            } else if(isGroupIcon()) {
                return "groupIcon";
            } else if(isUngroupIcon()) {
                return "ungroupIcon";
            } else if(isToolbarFontColorChooser()) {
                return "toolbarFontColorChooser";
            } else if(isToolbarFontBackgroundColorChooser()) {
                return "toolbarFontBackgroundColorChooser";
            } else if(isToolbarBorderLineColorChooser()) {
                return "toolbarBorderLineColorChooser";
            } else if(isRtf()) {
                return "rtf";
            } else if(isUfsFilterCancelFiltering()) {
                return "ufsFilterCancelFiltering";
            } else if(isUfsFilterSettings()) {
                return "ufsFilterSettings";
            } else if(isPromptForAll()) {
                return "promptForAll";
            } else if(isSplitCells()) {
                return "splitCells";
            } else if(isMergeCells()) {
                return "mergeCells";
            } else if(isUnsupportedExpr()) {
                return "unsupportedExpr";
            } else if(isInternalExpr()) {
                return "internalExpr";
            } else if(isReportExpr()) {
                return "reportExpr";
            } else if(isUnknownVariant()) {
                // Kind 187 is a real kind with a real name, so it returns normally and reads back
                // to 187.
                return "unknownVariant";
            } else {
                // Only reachable when `variant` is outside 0..187.
                throw SchemaException.err();
            }
        }

        /// <summary>
        /// Equality by kind number only. A null argument gives false rather than throwing.
        /// </summary>
        public virtual bool eq(IconType obj) {
            if(obj == null) {
                return false;
            } else if(variant == obj.variant) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Any object that is not an IconType, including null, is unequal. Otherwise this defers to
        /// `eq`, so it matches `GetHashCode`, which also uses only `variant`.
        /// </summary>
        public override bool Equals(Object obj) {
            // The is test rejects null and other types before the cast, so the cast never throws.
            return obj is IconType && eq((IconType)obj);
        }

        /// <summary>
        /// Precedence makes this `((variant * (variant - 79)) + 1601) ^ TYPE_HASH`. For example,
        /// variant 0 gives `1601 ^ TYPE_HASH`, and variant 187 gives `187 * 108 + 1601 = 21797`,
        /// then `^ TYPE_HASH`. The product is symmetric about 39.5, so pairs such as 0 and 79, or 1
        /// and 78 (both -78), share a hash. This is allowed because `Equals` still tells them
        /// apart.
        /// </summary>
        public override int GetHashCode() {
            // Worked through for chart (94): 94*(94-79) = 1410, plus 1601 gives 3011, then the XOR
            // with TYPE_HASH. The XOR maps each input to exactly one output, so it neither adds
            // nor removes collisions.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        /// <summary>
        /// Each call wraps this value in a new traverser. The traverser exposes the kind name and
        /// no payload.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            // The traverser holds a reference to this value only. Since the value never changes,
            // the name it reports is always the same.
            return new SchemaTraverser(new IconType.VariantTraverserImpl(this));
        }

        /// <summary>
        /// Returns a fresh, empty builder. A builder is meant for one value: choose a name, call
        /// `done`, then `dispose`.
        /// </summary>
        public static IconType.Constr constructor() {
            // Each call gives an independent builder. Its chosen and resultOrNull cannot be reset,
            // so one builder yields one value.
            return new IconType.Constr();
        }

        /// <summary>
        /// Runs the runtime's clone hook before the shallow copy. A clone keeps the same `variant`,
        /// so it is equal to the original under `eq` and `Equals`.
        /// </summary>
        public virtual Object MemberwiseClone() {
            // If the clone hook throws, base.MemberwiseClone is not reached and no copy is
            // returned.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builds an IconType from its schema name. `chosen` is -1 until a name is picked, and
        /// `resultOrNull` stays null until `done` runs.
        /// </summary>
        public class Constr {
            /// <summary>
            /// -1 means no name has been given yet. Valid choices are 0..187.
            /// </summary>
            private int chosen = -1;
            /// <summary>
            /// Non-null only after done. Both done's first check and dispose read it, so it marks
            /// the builder as finished.
            /// </summary>
            private IconType resultOrNull = null;

            /// <summary>
            /// Wraps this builder for the untyped construction layer. All steps go through the
            /// `VariantConstrImpl` adapter, which writes back into this builder.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                // Each adapter made here shares this builder's fields, so calling asUntyped twice
                // does not get round the one-name and one-done checks.
                return new UntypedConstr(new IconType.Constr.VariantConstrImpl(this));
            }

            /// <summary>
            /// Must come after `done`. Before that `resultOrNull` is null and the check throws, so
            /// an unfinished builder never yields null.
            /// </summary>
            public virtual IconType dispose() {
                SchemaException.ensure(resultOrNull != null);
                // After done this is one of the shared CONST_ objects, the same one the matching
                // create* method returns. dispose can be called more than once and returns it each
                // time.
                return resultOrNull;
            }

            /// <summary>
            /// Copies chosen and resultOrNull as they are, so a clone taken partway through a build
            /// carries the same progress.
            /// </summary>
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            /// <summary>
            /// Gives the runtime's generic object text, not the chosen name, because this builder
            /// does not format its own state.
            /// </summary>
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }

            /// <summary>
            /// Adapter that drives an `IconType.Constr` from the untyped construction layer. It
            /// keeps no state of its own and writes `chosen` and `resultOrNull` on `owner`.
            /// </summary>
            public class VariantConstrImpl : VariantConstr {
                /// <summary>
                /// Set once in the constructor, so every change this adapter makes lands on that
                /// one builder.
                /// </summary>
                private IconType.Constr owner;

                /// <summary>
                /// A null owner is stored as given and fails at the first field access in
                /// untypedVariantConstr or done.
                /// </summary>
                public VariantConstrImpl(IconType.Constr owner) {
                    this.owner = owner;
                }

                /// <summary>
                /// No kind carries a value, so asking for a typed variant always throws.
                /// </summary>
                public virtual UntypedConstr typedVariantConstr(String variantName) {
                    // No ensure check runs first, so this throws even on a fresh builder and
                    // leaves chosen at -1.
                    throw SchemaException.err();
                }

                /// <summary>
                /// Maps a schema name to its number. A second call on the same builder fails the
                /// first check, so the first name cannot be overwritten. Names are compared
                /// exactly, with case mattering. An unknown name throws and leaves `chosen` at -1.
                /// </summary>
                public virtual void untypedVariantConstr(String variantName) {
                    // Allows only one name per builder.
                    SchemaException.ensure(owner.chosen == -1);
                    // chosen is written only after a name matches. When the final else throws,
                    // chosen is still -1 and the same builder can take another name.
                    if(StringImpl.equals(variantName, "newFile")) {
                        // A match on the first name costs one comparison, and each later name
                        // costs one more per earlier entry, so "unknownVariant" costs 188.
                        owner.chosen = 0;
                    } else if(StringImpl.equals(variantName, "openFile")) {
                        owner.chosen = 1;
                    } else if(StringImpl.equals(variantName, "saveFile")) {
                        owner.chosen = 2;
                    } else if(StringImpl.equals(variantName, "generatePdf")) {
                        owner.chosen = 3;
                    } else if(StringImpl.equals(variantName, "print")) {
                        // Storing 4 here is what later makes case 4 in done pick createPrint.
                        owner.chosen = 4;
                    } else if(StringImpl.equals(variantName, "preview")) {
                        owner.chosen = 5;
                    } else if(StringImpl.equals(variantName, "cut")) {
                        owner.chosen = 6;
                    } else if(StringImpl.equals(variantName, "copy")) {
                        owner.chosen = 7;
                    } else if(StringImpl.equals(variantName, "paste")) {
                        owner.chosen = 8;
                    } else if(StringImpl.equals(variantName, "undo")) {
                        owner.chosen = 9;
                    } else if(StringImpl.equals(variantName, "redo")) {
                        owner.chosen = 10;
                    } else if(StringImpl.equals(variantName, "table")) {
                        owner.chosen = 11;
                    } else if(StringImpl.equals(variantName, "prevPage")) {
                        // "prevPage" maps to 12. It is a different whole string from "previous"
                        // (15), so the two cannot be swapped.
                        owner.chosen = 12;
                    } else if(StringImpl.equals(variantName, "nextPage")) {
                        // Comparison is exact, so "nextPage" stops here at 13 and never reaches
                        // "next" (16). Swapping the order of the two entries would not change
                        // either result.
                        owner.chosen = 13;
                    } else if(StringImpl.equals(variantName, "first")) {
                        owner.chosen = 14;
                    } else if(StringImpl.equals(variantName, "previous")) {
                        // "previous" gets 15. All 188 names differ, so the order of this chain
                        // affects only speed, never which number a name gets.
                        owner.chosen = 15;
                    } else if(StringImpl.equals(variantName, "next")) {
                        // "next" gets 16 only when the whole string is "next".
                        owner.chosen = 16;
                    } else if(StringImpl.equals(variantName, "last")) {
                        owner.chosen = 17;
                    } else if(StringImpl.equals(variantName, "torch")) {
                        owner.chosen = 18;
                    } else if(StringImpl.equals(variantName, "showBodies")) {
                        owner.chosen = 19;
                    } else if(StringImpl.equals(variantName, "pilcrowSign")) {
                        owner.chosen = 20;
                    } else if(StringImpl.equals(variantName, "showLines")) {
                        // "showLines" gets 21, the hash partner of borderRight (58).
                        owner.chosen = 21;
                    } else if(StringImpl.equals(variantName, "sortAscending")) {
                        // "sortAscending" gets 22, the 23rd name compared.
                        owner.chosen = 22;
                    } else if(StringImpl.equals(variantName, "sortDescending")) {
                        owner.chosen = 23;
                    } else if(StringImpl.equals(variantName, "folder")) {
                        owner.chosen = 24;
                    } else if(StringImpl.equals(variantName, "column")) {
                        owner.chosen = 25;
                    } else if(StringImpl.equals(variantName, "addedColumn")) {
                        owner.chosen = 26;
                    } else if(StringImpl.equals(variantName, "grid")) {
                        // "grid" gets 27; "relatedGrid", "addedGrid" and "gridWithUfname" fail
                        // this comparison because they are longer strings.
                        owner.chosen = 27;
                    } else if(StringImpl.equals(variantName, "relatedGrid")) {
                        owner.chosen = 28;
                    } else if(StringImpl.equals(variantName, "addedRelatedGrid")) {
                        owner.chosen = 29;
                    } else if(StringImpl.equals(variantName, "functionGrid")) {
                        owner.chosen = 30;
                    } else if(StringImpl.equals(variantName, "newCondSel")) {
                        owner.chosen = 31;
                    } else if(StringImpl.equals(variantName, "edit")) {
                        owner.chosen = 32;
                    } else if(StringImpl.equals(variantName, "up")) {
                        owner.chosen = 33;
                    } else if(StringImpl.equals(variantName, "down")) {
                        owner.chosen = 34;
                    } else if(StringImpl.equals(variantName, "delete")) {
                        // "delete" gets 35. "repositoryDelete" and "chartTitleDelete" do not match
                        // it, since the whole string must be equal.
                        owner.chosen = 35;
                    } else if(StringImpl.equals(variantName, "expressionCreator")) {
                        owner.chosen = 36;
                    } else if(StringImpl.equals(variantName, "date")) {
                        owner.chosen = 37;
                    } else if(StringImpl.equals(variantName, "num")) {
                        owner.chosen = 38;
                    } else if(StringImpl.equals(variantName, "bool")) {
                        // "bool" gets 39. This number and 40 must keep the same order in done's
                        // switch.
                        owner.chosen = 39;
                    } else if(StringImpl.equals(variantName, "string")) {
                        // "string" gets 40, treated here as plain text.
                        owner.chosen = 40;
                    } else if(StringImpl.equals(variantName, "bold")) {
                        owner.chosen = 41;
                    } else if(StringImpl.equals(variantName, "italic")) {
                        owner.chosen = 42;
                    } else if(StringImpl.equals(variantName, "underline")) {
                        owner.chosen = 43;
                    } else if(StringImpl.equals(variantName, "alignLeft")) {
                        owner.chosen = 44;
                    } else if(StringImpl.equals(variantName, "alignCenter")) {
                        owner.chosen = 45;
                    } else if(StringImpl.equals(variantName, "alignRight")) {
                        owner.chosen = 46;
                    } else if(StringImpl.equals(variantName, "alignJustify")) {
                        owner.chosen = 47;
                    } else if(StringImpl.equals(variantName, "detailsInfo")) {
                        owner.chosen = 48;
                    } else if(StringImpl.equals(variantName, "borderAll")) {
                        // "borderAll" gets 49, the start of the border block at 49 to 58.
                        owner.chosen = 49;
                    } else if(StringImpl.equals(variantName, "borderOuter")) {
                        owner.chosen = 50;
                    } else if(StringImpl.equals(variantName, "borderInner")) {
                        owner.chosen = 51;
                    } else if(StringImpl.equals(variantName, "borderNone")) {
                        owner.chosen = 52;
                    } else if(StringImpl.equals(variantName, "borderTop")) {
                        owner.chosen = 53;
                    } else if(StringImpl.equals(variantName, "borderHorizInner")) {
                        owner.chosen = 54;
                    } else if(StringImpl.equals(variantName, "borderBottom")) {
                        owner.chosen = 55;
                    } else if(StringImpl.equals(variantName, "borderLeft")) {
                        owner.chosen = 56;
                    } else if(StringImpl.equals(variantName, "borderVertInner")) {
                        owner.chosen = 57;
                    } else if(StringImpl.equals(variantName, "borderRight")) {
                        // "borderRight" gets 58, the end of the border block.
                        owner.chosen = 58;
                    } else if(StringImpl.equals(variantName, "greenTick")) {
                        owner.chosen = 59;
                    } else if(StringImpl.equals(variantName, "refresh")) {
                        owner.chosen = 60;
                    } else if(StringImpl.equals(variantName, "toolbarSpace")) {
                        owner.chosen = 61;
                    } else if(StringImpl.equals(variantName, "cellAlignTopLeft")) {
                        // "cellAlignTopLeft" gets 62, the base of the 62 + 3*row + column layout.
                        owner.chosen = 62;
                    } else if(StringImpl.equals(variantName, "cellAlignTopCenter")) {
                        owner.chosen = 63;
                    } else if(StringImpl.equals(variantName, "cellAlignTopRight")) {
                        owner.chosen = 64;
                    } else if(StringImpl.equals(variantName, "cellAlignMiddleLeft")) {
                        owner.chosen = 65;
                    } else if(StringImpl.equals(variantName, "cellAlignMiddleCenter")) {
                        // "cellAlignMiddleCenter" gets 66 = 62 + 3 + 1.
                        owner.chosen = 66;
                    } else if(StringImpl.equals(variantName, "cellAlignMiddleRight")) {
                        owner.chosen = 67;
                    } else if(StringImpl.equals(variantName, "cellAlignBottomLeft")) {
                        owner.chosen = 68;
                    } else if(StringImpl.equals(variantName, "cellAlignBottomCenter")) {
                        owner.chosen = 69;
                    } else if(StringImpl.equals(variantName, "cellAlignBottomRight")) {
                        // "cellAlignBottomRight" gets 70 = 62 + 6 + 2.
                        owner.chosen = 70;
                    } else if(StringImpl.equals(variantName, "insert")) {
                        // "insert" cannot take "insertAs", "insertImage" or the insertRow and
                        // insertColumn names, because each must equal the full string.
                        owner.chosen = 71;
                    } else if(StringImpl.equals(variantName, "insertAs")) {
                        owner.chosen = 72;
                    } else if(StringImpl.equals(variantName, "lbluePlus")) {
                        owner.chosen = 73;
                    } else if(StringImpl.equals(variantName, "sigmaFolio")) {
                        owner.chosen = 74;
                    } else if(StringImpl.equals(variantName, "sigma")) {
                        // "sigma" gets 75, while "sigmaFolio" (74) and "sigmaDel" (120) have their
                        // own entries.
                        owner.chosen = 75;
                    } else if(StringImpl.equals(variantName, "avg")) {
                        owner.chosen = 76;
                    } else if(StringImpl.equals(variantName, "min")) {
                        owner.chosen = 77;
                    } else if(StringImpl.equals(variantName, "max")) {
                        owner.chosen = 78;
                    } else if(StringImpl.equals(variantName, "count")) {
                        // "count" gets 79, and "countDel" is a separate entry at 124.
                        owner.chosen = 79;
                    } else if(StringImpl.equals(variantName, "exists")) {
                        // "exists" gets 80, 39 below "existsDel".
                        owner.chosen = 80;
                    } else if(StringImpl.equals(variantName, "paramFromList")) {
                        owner.chosen = 81;
                    } else if(StringImpl.equals(variantName, "list")) {
                        owner.chosen = 82;
                    } else if(StringImpl.equals(variantName, "value")) {
                        owner.chosen = 83;
                    } else if(StringImpl.equals(variantName, "function")) {
                        // "function" is compared as text and gets 84.
                        owner.chosen = 84;
                    } else if(StringImpl.equals(variantName, "bulletArrow")) {
                        owner.chosen = 85;
                    } else if(StringImpl.equals(variantName, "find")) {
                        owner.chosen = 86;
                    } else if(StringImpl.equals(variantName, "bullet")) {
                        // "bullet" gets 87, apart from "bulletArrow" at 85, which was compared two
                        // entries earlier.
                        owner.chosen = 87;
                    } else if(StringImpl.equals(variantName, "leftToRightPar")) {
                        owner.chosen = 88;
                    } else if(StringImpl.equals(variantName, "rightToLeftPar")) {
                        owner.chosen = 89;
                    } else if(StringImpl.equals(variantName, "xls")) {
                        owner.chosen = 90;
                    } else if(StringImpl.equals(variantName, "group")) {
                        // "group" gets 91. "groupIcon" fails this comparison and matches later at
                        // 173.
                        owner.chosen = 91;
                    } else if(StringImpl.equals(variantName, "eye")) {
                        owner.chosen = 92;
                    } else if(StringImpl.equals(variantName, "addedGrid")) {
                        owner.chosen = 93;
                    } else if(StringImpl.equals(variantName, "chart")) {
                        // "chart" gets 94 after 94 failed comparisons.
                        owner.chosen = 94;
                    } else if(StringImpl.equals(variantName, "workaround")) {
                        owner.chosen = 95;
                    } else if(StringImpl.equals(variantName, "repositoryNew")) {
                        owner.chosen = 96;
                    } else if(StringImpl.equals(variantName, "repositoryOpen")) {
                        owner.chosen = 97;
                    } else if(StringImpl.equals(variantName, "repositorySave")) {
                        owner.chosen = 98;
                    } else if(StringImpl.equals(variantName, "chartProperties")) {
                        owner.chosen = 99;
                    } else if(StringImpl.equals(variantName, "addOddlParam")) {
                        // "addOddlParam" gets 100, with that exact capitalisation.
                        owner.chosen = 100;
                    } else if(StringImpl.equals(variantName, "columnWithUfname")) {
                        owner.chosen = 101;
                    } else if(StringImpl.equals(variantName, "gridWithUfname")) {
                        owner.chosen = 102;
                    } else if(StringImpl.equals(variantName, "relatedGridWithUfnameOneMany")) {
                        // "relatedGridWithUfnameOneMany" gets 103, not the 104 its position among
                        // the related-grid names might suggest.
                        owner.chosen = 103;
                    } else if(StringImpl.equals(variantName, "functionGridWithUfname")) {
                        owner.chosen = 104;
                    } else if(StringImpl.equals(variantName, "relatedGridOneMany")) {
                        owner.chosen = 105;
                    } else if(StringImpl.equals(variantName, "relatedGridOneOne")) {
                        owner.chosen = 106;
                    } else if(StringImpl.equals(variantName, "addedRelatedGridOneMany")) {
                        owner.chosen = 107;
                    } else if(StringImpl.equals(variantName, "addedRelatedGridOneOne")) {
                        owner.chosen = 108;
                    } else if(StringImpl.equals(variantName, "relatedGridWithUfnameOneOne")) {
                        // "relatedGridWithUfnameOneOne" gets 109, six after its OneMany sibling.
                        owner.chosen = 109;
                    } else if(StringImpl.equals(variantName, "repositoryNewDir")) {
                        owner.chosen = 110;
                    } else if(StringImpl.equals(variantName, "repositoryEditReport")) {
                        owner.chosen = 111;
                    } else if(StringImpl.equals(variantName, "repositoryNewReport")) {
                        owner.chosen = 112;
                    } else if(StringImpl.equals(variantName, "repositoryDelete")) {
                        owner.chosen = 113;
                    } else if(StringImpl.equals(variantName, "repositoryGotoLink")) {
                        owner.chosen = 114;
                    } else if(StringImpl.equals(variantName, "addLink")) {
                        owner.chosen = 115;
                    } else if(StringImpl.equals(variantName, "anchor")) {
                        owner.chosen = 116;
                    } else if(StringImpl.equals(variantName, "expression")) {
                        // "expression" gets 117, apart from "expressionCreator" at 36.
                        owner.chosen = 117;
                    } else if(StringImpl.equals(variantName, "generatePs")) {
                        owner.chosen = 118;
                    } else if(StringImpl.equals(variantName, "existsDel")) {
                        // "existsDel" gets 119, the first of the six Del names at 119 to 124.
                        owner.chosen = 119;
                    } else if(StringImpl.equals(variantName, "sigmaDel")) {
                        owner.chosen = 120;
                    } else if(StringImpl.equals(variantName, "avgDel")) {
                        owner.chosen = 121;
                    } else if(StringImpl.equals(variantName, "maxDel")) {
                        owner.chosen = 122;
                    } else if(StringImpl.equals(variantName, "minDel")) {
                        owner.chosen = 123;
                    } else if(StringImpl.equals(variantName, "countDel")) {
                        owner.chosen = 124;
                    } else if(StringImpl.equals(variantName, "showAggregation")) {
                        owner.chosen = 125;
                    } else if(StringImpl.equals(variantName, "barcode")) {
                        owner.chosen = 126;
                    } else if(StringImpl.equals(variantName, "addedGridWithUfname")) {
                        owner.chosen = 127;
                    } else if(StringImpl.equals(variantName, "help")) {
                        // "help" gets 128 after 128 earlier comparisons have failed.
                        owner.chosen = 128;
                    } else if(StringImpl.equals(variantName, "insertImage")) {
                        owner.chosen = 129;
                    } else if(StringImpl.equals(variantName, "htmlImport")) {
                        owner.chosen = 130;
                    } else if(StringImpl.equals(variantName, "htmlExport")) {
                        owner.chosen = 131;
                    } else if(StringImpl.equals(variantName, "excelPreview")) {
                        owner.chosen = 132;
                    } else if(StringImpl.equals(variantName, "headerFooter")) {
                        owner.chosen = 133;
                    } else if(StringImpl.equals(variantName, "chartToListing")) {
                        owner.chosen = 134;
                    } else if(StringImpl.equals(variantName, "listingToChart")) {
                        // "listingToChart" gets 135, one after "chartToListing".
                        owner.chosen = 135;
                    } else if(StringImpl.equals(variantName, "formatFont")) {
                        owner.chosen = 136;
                    } else if(StringImpl.equals(variantName, "formatParagraph")) {
                        owner.chosen = 137;
                    } else if(StringImpl.equals(variantName, "insertColumnAfter")) {
                        owner.chosen = 138;
                    } else if(StringImpl.equals(variantName, "insertColumnBefore")) {
                        owner.chosen = 139;
                    } else if(StringImpl.equals(variantName, "insertRowAbove")) {
                        owner.chosen = 140;
                    } else if(StringImpl.equals(variantName, "insertRowBelow")) {
                        owner.chosen = 141;
                    } else if(StringImpl.equals(variantName, "barChart")) {
                        // "barChart" gets 142; "stackedBarChart" is a different whole string and
                        // gets 143.
                        owner.chosen = 142;
                    } else if(StringImpl.equals(variantName, "stackedBarChart")) {
                        owner.chosen = 143;
                    } else if(StringImpl.equals(variantName, "pieChart")) {
                        owner.chosen = 144;
                    } else if(StringImpl.equals(variantName, "lineChart")) {
                        owner.chosen = 145;
                    } else if(StringImpl.equals(variantName, "chart3DChanger")) {
                        // "chart3DChanger" must keep its digit and capital D to reach 146.
                        owner.chosen = 146;
                    } else if(StringImpl.equals(variantName, "chartTitleEdit")) {
                        // "chartTitleEdit" gets 147; its Delete name maps to 147 + 13 = 160.
                        owner.chosen = 147;
                    } else if(StringImpl.equals(variantName, "chartLegendEdit")) {
                        owner.chosen = 148;
                    } else if(StringImpl.equals(variantName, "chartBackgroundEdit")) {
                        owner.chosen = 149;
                    } else if(StringImpl.equals(variantName, "chartXAxisEdit")) {
                        owner.chosen = 150;
                    } else if(StringImpl.equals(variantName, "chartYAxisEdit")) {
                        owner.chosen = 151;
                    } else if(StringImpl.equals(variantName, "chartXAxisLabelsEdit")) {
                        owner.chosen = 152;
                    } else if(StringImpl.equals(variantName, "chartYAxisLabelsEdit")) {
                        owner.chosen = 153;
                    } else if(StringImpl.equals(variantName, "chartDataAreaEdit")) {
                        owner.chosen = 154;
                    } else if(StringImpl.equals(variantName, "chartVGridlinesEdit")) {
                        owner.chosen = 155;
                    } else if(StringImpl.equals(variantName, "chartHGridlinesEdit")) {
                        owner.chosen = 156;
                    } else if(StringImpl.equals(variantName, "chartVWallEdit")) {
                        owner.chosen = 157;
                    } else if(StringImpl.equals(variantName, "chartHWallEdit")) {
                        owner.chosen = 158;
                    } else if(StringImpl.equals(variantName, "chartSeriesEdit")) {
                        // "chartSeriesEdit" gets 159, the only Edit name without a Delete name 13
                        // later.
                        owner.chosen = 159;
                    } else if(StringImpl.equals(variantName, "chartTitleDelete")) {
                        // "chartTitleDelete" gets 160, the first of the twelve Delete names.
                        owner.chosen = 160;
                    } else if(StringImpl.equals(variantName, "chartLegendDelete")) {
                        owner.chosen = 161;
                    } else if(StringImpl.equals(variantName, "chartBackgroundDelete")) {
                        owner.chosen = 162;
                    } else if(StringImpl.equals(variantName, "chartXAxisDelete")) {
                        owner.chosen = 163;
                    } else if(StringImpl.equals(variantName, "chartYAxisDelete")) {
                        owner.chosen = 164;
                    } else if(StringImpl.equals(variantName, "chartXAxisLabelsDelete")) {
                        owner.chosen = 165;
                    } else if(StringImpl.equals(variantName, "chartYAxisLabelsDelete")) {
                        owner.chosen = 166;
                    } else if(StringImpl.equals(variantName, "chartDataAreaDelete")) {
                        owner.chosen = 167;
                    } else if(StringImpl.equals(variantName, "chartVGridlinesDelete")) {
                        owner.chosen = 168;
                    } else if(StringImpl.equals(variantName, "chartHGridlinesDelete")) {
                        owner.chosen = 169;
                    } else if(StringImpl.equals(variantName, "chartVWallDelete")) {
                        owner.chosen = 170;
                    } else if(StringImpl.equals(variantName, "chartHWallDelete")) {
                        // "chartHWallDelete" gets 171, the last Delete name.
                        owner.chosen = 171;
                    } else if(StringImpl.equals(variantName, "chartData")) {
                        // "chartData" gets 172 only as a whole string.
                        owner.chosen = 172;
                    } else if(StringImpl.equals(variantName, "groupIcon")) {
                        // "groupIcon" gets 173, far from "group" at 91.
                        owner.chosen = 173;
                    } else if(StringImpl.equals(variantName, "ungroupIcon")) {
                        owner.chosen = 174;
                    } else if(StringImpl.equals(variantName, "toolbarFontColorChooser")) {
                        owner.chosen = 175;
                    } else if(StringImpl.equals(variantName, "toolbarFontBackgroundColorChooser")) {
                        owner.chosen = 176;
                    } else if(StringImpl.equals(variantName, "toolbarBorderLineColorChooser")) {
                        owner.chosen = 177;
                    } else if(StringImpl.equals(variantName, "rtf")) {
                        // "rtf" gets 178 only in lower case.
                        owner.chosen = 178;
                    } else if(StringImpl.equals(variantName, "ufsFilterCancelFiltering")) {
                        owner.chosen = 179;
                    } else if(StringImpl.equals(variantName, "ufsFilterSettings")) {
                        owner.chosen = 180;
                    } else if(StringImpl.equals(variantName, "promptForAll")) {
                        owner.chosen = 181;
                    } else if(StringImpl.equals(variantName, "splitCells")) {
                        owner.chosen = 182;
                    } else if(StringImpl.equals(variantName, "mergeCells")) {
                        owner.chosen = 183;
                    } else if(StringImpl.equals(variantName, "unsupportedExpr")) {
                        // "unsupportedExpr" gets 184, the first of the three expression names.
                        owner.chosen = 184;
                    } else if(StringImpl.equals(variantName, "internalExpr")) {
                        owner.chosen = 185;
                    } else if(StringImpl.equals(variantName, "reportExpr")) {
                        // "reportExpr" gets 186, the last name before "unknownVariant".
                        owner.chosen = 186;
                    } else if(StringImpl.equals(variantName, "unknownVariant")) {
                        // "unknownVariant" is an ordinary name that maps to 187. Only names
                        // outside the list fall to the throw below.
                        owner.chosen = 187;
                    } else {
                        // The name matches none of the 188 known kinds.
                        throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Turns `chosen` into the shared instance. Calling it twice fails the first check.
                /// Calling it before any name was chosen leaves `chosen` at -1, which falls to
                /// `default` and throws.
                /// </summary>
                public virtual void done() {
                    // `done` may run only once per builder.
                    SchemaException.ensure(owner.resultOrNull == null);
                    // Each case number must equal the number the matching `create*` constant was
                    // built with.
                    switch(owner.chosen) {
                        // A switch jumps straight to its case, so unlike the if-chains the order
                        // of cases here does not matter. What matters is that case 0 pairs with
                        // the name mapped to 0.
                        case 0:
                            owner.resultOrNull = IconType.createNewFile();
                            // C# does not let a non-empty case fall into the next one, so each
                            // case ends with this break.
                            break;
                        case 1:
                            owner.resultOrNull = IconType.createOpenFile();
                            break;
                        case 2:
                            owner.resultOrNull = IconType.createSaveFile();
                            break;
                        case 3:
                            owner.resultOrNull = IconType.createGeneratePdf();
                            break;
                        // Reached when "print" was chosen; stores the same shared object that
                        // createPrint() returns.
                        case 4:
                            owner.resultOrNull = IconType.createPrint();
                            break;
                        case 5:
                            owner.resultOrNull = IconType.createPreview();
                            break;
                        case 6:
                            owner.resultOrNull = IconType.createCut();
                            break;
                        case 7:
                            owner.resultOrNull = IconType.createCopy();
                            break;
                        case 8:
                            owner.resultOrNull = IconType.createPaste();
                            break;
                        // Case 9 stores undo's object, while its hash partner, case 70, stores a
                        // different one.
                        case 9:
                            owner.resultOrNull = IconType.createUndo();
                            break;
                        case 10:
                            owner.resultOrNull = IconType.createRedo();
                            break;
                        case 11:
                            owner.resultOrNull = IconType.createTable();
                            break;
                        // Case 12 is prevPage. Mixing it up with case 15 (previous) would rebuild
                        // the wrong kind without any error.
                        case 12:
                            owner.resultOrNull = IconType.createPrevPage();
                            break;
                        // Case 13 is nextPage; case 16 is next.
                        case 13:
                            owner.resultOrNull = IconType.createNextPage();
                            break;
                        case 14:
                            owner.resultOrNull = IconType.createFirst();
                            break;
                        case 15:
                            owner.resultOrNull = IconType.createPrevious();
                            break;
                        case 16:
                            owner.resultOrNull = IconType.createNext();
                            break;
                        case 17:
                            owner.resultOrNull = IconType.createLast();
                            break;
                        case 18:
                            owner.resultOrNull = IconType.createTorch();
                            break;
                        case 19:
                            owner.resultOrNull = IconType.createShowBodies();
                            break;
                        case 20:
                            owner.resultOrNull = IconType.createPilcrowSign();
                            break;
                        case 21:
                            owner.resultOrNull = IconType.createShowLines();
                            break;
                        // Case 22 stores sortAscending's object; 23 stores the descending one.
                        case 22:
                            owner.resultOrNull = IconType.createSortAscending();
                            break;
                        case 23:
                            owner.resultOrNull = IconType.createSortDescending();
                            break;
                        case 24:
                            owner.resultOrNull = IconType.createFolder();
                            break;
                        case 25:
                            owner.resultOrNull = IconType.createColumn();
                            break;
                        case 26:
                            owner.resultOrNull = IconType.createAddedColumn();
                            break;
                        // Case 27 is grid, chosen only by the exact name "grid".
                        case 27:
                            owner.resultOrNull = IconType.createGrid();
                            break;
                        case 28:
                            owner.resultOrNull = IconType.createRelatedGrid();
                            break;
                        case 29:
                            owner.resultOrNull = IconType.createAddedRelatedGrid();
                            break;
                        case 30:
                            owner.resultOrNull = IconType.createFunctionGrid();
                            break;
                        case 31:
                            owner.resultOrNull = IconType.createNewCondSel();
                            break;
                        case 32:
                            owner.resultOrNull = IconType.createEdit();
                            break;
                        case 33:
                            owner.resultOrNull = IconType.createUp();
                            break;
                        case 34:
                            owner.resultOrNull = IconType.createDown();
                            break;
                        case 35:
                            owner.resultOrNull = IconType.createDelete();
                            break;
                        case 36:
                            owner.resultOrNull = IconType.createExpressionCreator();
                            break;
                        case 37:
                            owner.resultOrNull = IconType.createDate();
                            break;
                        case 38:
                            owner.resultOrNull = IconType.createNum();
                            break;
                        // Case 39 yields bool, whose hash ties with case 40.
                        case 39:
                            owner.resultOrNull = IconType.createBool();
                            break;
                        // Case 40 yields string.
                        case 40:
                            owner.resultOrNull = IconType.createString();
                            break;
                        case 41:
                            owner.resultOrNull = IconType.createBold();
                            break;
                        case 42:
                            owner.resultOrNull = IconType.createItalic();
                            break;
                        case 43:
                            owner.resultOrNull = IconType.createUnderline();
                            break;
                        case 44:
                            owner.resultOrNull = IconType.createAlignLeft();
                            break;
                        case 45:
                            owner.resultOrNull = IconType.createAlignCenter();
                            break;
                        case 46:
                            owner.resultOrNull = IconType.createAlignRight();
                            break;
                        case 47:
                            owner.resultOrNull = IconType.createAlignJustify();
                            break;
                        case 48:
                            owner.resultOrNull = IconType.createDetailsInfo();
                            break;
                        case 49:
                            owner.resultOrNull = IconType.createBorderAll();
                            break;
                        case 50:
                            owner.resultOrNull = IconType.createBorderOuter();
                            break;
                        case 51:
                            owner.resultOrNull = IconType.createBorderInner();
                            break;
                        case 52:
                            owner.resultOrNull = IconType.createBorderNone();
                            break;
                        case 53:
                            owner.resultOrNull = IconType.createBorderTop();
                            break;
                        case 54:
                            owner.resultOrNull = IconType.createBorderHorizInner();
                            break;
                        case 55:
                            owner.resultOrNull = IconType.createBorderBottom();
                            break;
                        case 56:
                            owner.resultOrNull = IconType.createBorderLeft();
                            break;
                        case 57:
                            owner.resultOrNull = IconType.createBorderVertInner();
                            break;
                        case 58:
                            owner.resultOrNull = IconType.createBorderRight();
                            break;
                        case 59:
                            owner.resultOrNull = IconType.createGreenTick();
                            break;
                        case 60:
                            owner.resultOrNull = IconType.createRefresh();
                            break;
                        case 61:
                            owner.resultOrNull = IconType.createToolbarSpace();
                            break;
                        // Case 62, the top-left corner of the cell alignment layout.
                        case 62:
                            owner.resultOrNull = IconType.createCellAlignTopLeft();
                            break;
                        case 63:
                            owner.resultOrNull = IconType.createCellAlignTopCenter();
                            break;
                        case 64:
                            owner.resultOrNull = IconType.createCellAlignTopRight();
                            break;
                        case 65:
                            owner.resultOrNull = IconType.createCellAlignMiddleLeft();
                            break;
                        // Case 66 = 62 + 3*1 + 1, the middle centre.
                        case 66:
                            owner.resultOrNull = IconType.createCellAlignMiddleCenter();
                            break;
                        case 67:
                            owner.resultOrNull = IconType.createCellAlignMiddleRight();
                            break;
                        case 68:
                            owner.resultOrNull = IconType.createCellAlignBottomLeft();
                            break;
                        case 69:
                            owner.resultOrNull = IconType.createCellAlignBottomCenter();
                            break;
                        // Case 70, the bottom-right corner and the last cell alignment.
                        case 70:
                            owner.resultOrNull = IconType.createCellAlignBottomRight();
                            break;
                        case 71:
                            owner.resultOrNull = IconType.createInsert();
                            break;
                        case 72:
                            owner.resultOrNull = IconType.createInsertAs();
                            break;
                        case 73:
                            owner.resultOrNull = IconType.createLbluePlus();
                            break;
                        case 74:
                            owner.resultOrNull = IconType.createSigmaFolio();
                            break;
                        case 75:
                            owner.resultOrNull = IconType.createSigma();
                            break;
                        case 76:
                            owner.resultOrNull = IconType.createAvg();
                            break;
                        case 77:
                            owner.resultOrNull = IconType.createMin();
                            break;
                        case 78:
                            owner.resultOrNull = IconType.createMax();
                            break;
                        // Case 79 is count, which hashes like case 0.
                        case 79:
                            owner.resultOrNull = IconType.createCount();
                            break;
                        // Case 80 is exists, the first kind with a hash of its own.
                        case 80:
                            owner.resultOrNull = IconType.createExists();
                            break;
                        case 81:
                            owner.resultOrNull = IconType.createParamFromList();
                            break;
                        case 82:
                            owner.resultOrNull = IconType.createList();
                            break;
                        case 83:
                            owner.resultOrNull = IconType.createValue();
                            break;
                        case 84:
                            owner.resultOrNull = IconType.createFunction();
                            break;
                        case 85:
                            owner.resultOrNull = IconType.createBulletArrow();
                            break;
                        case 86:
                            owner.resultOrNull = IconType.createFind();
                            break;
                        case 87:
                            owner.resultOrNull = IconType.createBullet();
                            break;
                        case 88:
                            owner.resultOrNull = IconType.createLeftToRightPar();
                            break;
                        case 89:
                            owner.resultOrNull = IconType.createRightToLeftPar();
                            break;
                        case 90:
                            owner.resultOrNull = IconType.createXls();
                            break;
                        // Case 91 is group, apart from case 173 (groupIcon).
                        case 91:
                            owner.resultOrNull = IconType.createGroup();
                            break;
                        case 92:
                            owner.resultOrNull = IconType.createEye();
                            break;
                        case 93:
                            owner.resultOrNull = IconType.createAddedGrid();
                            break;
                        // Case 94 stores chart's shared object.
                        case 94:
                            owner.resultOrNull = IconType.createChart();
                            break;
                        case 95:
                            owner.resultOrNull = IconType.createWorkaround();
                            break;
                        case 96:
                            owner.resultOrNull = IconType.createRepositoryNew();
                            break;
                        case 97:
                            owner.resultOrNull = IconType.createRepositoryOpen();
                            break;
                        case 98:
                            owner.resultOrNull = IconType.createRepositorySave();
                            break;
                        case 99:
                            owner.resultOrNull = IconType.createChartProperties();
                            break;
                        case 100:
                            owner.resultOrNull = IconType.createAddOddlParam();
                            break;
                        case 101:
                            owner.resultOrNull = IconType.createColumnWithUfname();
                            break;
                        case 102:
                            owner.resultOrNull = IconType.createGridWithUfname();
                            break;
                        // Case 103 pairs with "relatedGridWithUfnameOneMany"; its OneOne sibling
                        // is case 109.
                        case 103:
                            owner.resultOrNull = IconType.createRelatedGridWithUfnameOneMany();
                            break;
                        case 104:
                            owner.resultOrNull = IconType.createFunctionGridWithUfname();
                            break;
                        case 105:
                            owner.resultOrNull = IconType.createRelatedGridOneMany();
                            break;
                        case 106:
                            owner.resultOrNull = IconType.createRelatedGridOneOne();
                            break;
                        case 107:
                            owner.resultOrNull = IconType.createAddedRelatedGridOneMany();
                            break;
                        case 108:
                            owner.resultOrNull = IconType.createAddedRelatedGridOneOne();
                            break;
                        // Case 109 pairs with "relatedGridWithUfnameOneOne".
                        case 109:
                            owner.resultOrNull = IconType.createRelatedGridWithUfnameOneOne();
                            break;
                        case 110:
                            owner.resultOrNull = IconType.createRepositoryNewDir();
                            break;
                        case 111:
                            owner.resultOrNull = IconType.createRepositoryEditReport();
                            break;
                        case 112:
                            owner.resultOrNull = IconType.createRepositoryNewReport();
                            break;
                        case 113:
                            owner.resultOrNull = IconType.createRepositoryDelete();
                            break;
                        case 114:
                            owner.resultOrNull = IconType.createRepositoryGotoLink();
                            break;
                        case 115:
                            owner.resultOrNull = IconType.createAddLink();
                            break;
                        case 116:
                            owner.resultOrNull = IconType.createAnchor();
                            break;
                        case 117:
                            owner.resultOrNull = IconType.createExpression();
                            break;
                        case 118:
                            owner.resultOrNull = IconType.createGeneratePs();
                            break;
                        // Case 119 is existsDel, 39 above case 80.
                        case 119:
                            owner.resultOrNull = IconType.createExistsDel();
                            break;
                        case 120:
                            owner.resultOrNull = IconType.createSigmaDel();
                            break;
                        case 121:
                            owner.resultOrNull = IconType.createAvgDel();
                            break;
                        case 122:
                            owner.resultOrNull = IconType.createMaxDel();
                            break;
                        case 123:
                            owner.resultOrNull = IconType.createMinDel();
                            break;
                        case 124:
                            owner.resultOrNull = IconType.createCountDel();
                            break;
                        case 125:
                            owner.resultOrNull = IconType.createShowAggregation();
                            break;
                        case 126:
                            owner.resultOrNull = IconType.createBarcode();
                            break;
                        case 127:
                            owner.resultOrNull = IconType.createAddedGridWithUfname();
                            break;
                        // Case 128 stores help's object.
                        case 128:
                            owner.resultOrNull = IconType.createHelp();
                            break;
                        case 129:
                            owner.resultOrNull = IconType.createInsertImage();
                            break;
                        case 130:
                            owner.resultOrNull = IconType.createHtmlImport();
                            break;
                        case 131:
                            owner.resultOrNull = IconType.createHtmlExport();
                            break;
                        case 132:
                            owner.resultOrNull = IconType.createExcelPreview();
                            break;
                        case 133:
                            owner.resultOrNull = IconType.createHeaderFooter();
                            break;
                        case 134:
                            owner.resultOrNull = IconType.createChartToListing();
                            break;
                        case 135:
                            owner.resultOrNull = IconType.createListingToChart();
                            break;
                        case 136:
                            owner.resultOrNull = IconType.createFormatFont();
                            break;
                        case 137:
                            owner.resultOrNull = IconType.createFormatParagraph();
                            break;
                        case 138:
                            owner.resultOrNull = IconType.createInsertColumnAfter();
                            break;
                        case 139:
                            owner.resultOrNull = IconType.createInsertColumnBefore();
                            break;
                        case 140:
                            owner.resultOrNull = IconType.createInsertRowAbove();
                            break;
                        case 141:
                            owner.resultOrNull = IconType.createInsertRowBelow();
                            break;
                        // Case 142 is barChart, the first of the four chart styles at 142 to 145.
                        case 142:
                            owner.resultOrNull = IconType.createBarChart();
                            break;
                        case 143:
                            owner.resultOrNull = IconType.createStackedBarChart();
                            break;
                        case 144:
                            owner.resultOrNull = IconType.createPieChart();
                            break;
                        case 145:
                            owner.resultOrNull = IconType.createLineChart();
                            break;
                        case 146:
                            owner.resultOrNull = IconType.createChart3DChanger();
                            break;
                        // Case 147 is chartTitleEdit, 13 below its Delete case at 160.
                        case 147:
                            owner.resultOrNull = IconType.createChartTitleEdit();
                            break;
                        case 148:
                            owner.resultOrNull = IconType.createChartLegendEdit();
                            break;
                        case 149:
                            owner.resultOrNull = IconType.createChartBackgroundEdit();
                            break;
                        case 150:
                            owner.resultOrNull = IconType.createChartXAxisEdit();
                            break;
                        case 151:
                            owner.resultOrNull = IconType.createChartYAxisEdit();
                            break;
                        case 152:
                            owner.resultOrNull = IconType.createChartXAxisLabelsEdit();
                            break;
                        case 153:
                            owner.resultOrNull = IconType.createChartYAxisLabelsEdit();
                            break;
                        case 154:
                            owner.resultOrNull = IconType.createChartDataAreaEdit();
                            break;
                        case 155:
                            owner.resultOrNull = IconType.createChartVGridlinesEdit();
                            break;
                        case 156:
                            owner.resultOrNull = IconType.createChartHGridlinesEdit();
                            break;
                        case 157:
                            owner.resultOrNull = IconType.createChartVWallEdit();
                            break;
                        case 158:
                            owner.resultOrNull = IconType.createChartHWallEdit();
                            break;
                        // Case 159 is chartSeriesEdit, with no Delete case 13 above it.
                        case 159:
                            owner.resultOrNull = IconType.createChartSeriesEdit();
                            break;
                        // Case 160 is chartTitleDelete.
                        case 160:
                            owner.resultOrNull = IconType.createChartTitleDelete();
                            break;
                        case 161:
                            owner.resultOrNull = IconType.createChartLegendDelete();
                            break;
                        case 162:
                            owner.resultOrNull = IconType.createChartBackgroundDelete();
                            break;
                        case 163:
                            owner.resultOrNull = IconType.createChartXAxisDelete();
                            break;
                        case 164:
                            owner.resultOrNull = IconType.createChartYAxisDelete();
                            break;
                        case 165:
                            owner.resultOrNull = IconType.createChartXAxisLabelsDelete();
                            break;
                        case 166:
                            owner.resultOrNull = IconType.createChartYAxisLabelsDelete();
                            break;
                        case 167:
                            owner.resultOrNull = IconType.createChartDataAreaDelete();
                            break;
                        case 168:
                            owner.resultOrNull = IconType.createChartVGridlinesDelete();
                            break;
                        case 169:
                            owner.resultOrNull = IconType.createChartHGridlinesDelete();
                            break;
                        case 170:
                            owner.resultOrNull = IconType.createChartVWallDelete();
                            break;
                        // Case 171 is chartHWallDelete, 13 above case 158.
                        case 171:
                            owner.resultOrNull = IconType.createChartHWallDelete();
                            break;
                        // Case 172 is chartData.
                        case 172:
                            owner.resultOrNull = IconType.createChartData();
                            break;
                        // Case 173 is groupIcon, not group.
                        case 173:
                            owner.resultOrNull = IconType.createGroupIcon();
                            break;
                        case 174:
                            owner.resultOrNull = IconType.createUngroupIcon();
                            break;
                        case 175:
                            owner.resultOrNull = IconType.createToolbarFontColorChooser();
                            break;
                        case 176:
                            owner.resultOrNull = IconType.createToolbarFontBackgroundColorChooser();
                            break;
                        case 177:
                            owner.resultOrNull = IconType.createToolbarBorderLineColorChooser();
                            break;
                        // Case 178 is rtf.
                        case 178:
                            owner.resultOrNull = IconType.createRtf();
                            break;
                        case 179:
                            owner.resultOrNull = IconType.createUfsFilterCancelFiltering();
                            break;
                        case 180:
                            owner.resultOrNull = IconType.createUfsFilterSettings();
                            break;
                        case 181:
                            owner.resultOrNull = IconType.createPromptForAll();
                            break;
                        case 182:
                            owner.resultOrNull = IconType.createSplitCells();
                            break;
                        case 183:
                            owner.resultOrNull = IconType.createMergeCells();
                            break;
                        // Case 184 is unsupportedExpr.
                        case 184:
                            owner.resultOrNull = IconType.createUnsupportedExpr();
                            break;
                        case 185:
                            owner.resultOrNull = IconType.createInternalExpr();
                            break;
                        // Case 186 is reportExpr.
                        case 186:
                            owner.resultOrNull = IconType.createReportExpr();
                            break;
                        // Case 187 is unknownVariant, an ordinary kind that builds normally.
                        case 187:
                            owner.resultOrNull = IconType.createUnknownVariant();
                            break;
                        // Reached when no name was chosen (-1) or `chosen` holds an unknown
                        // number.
                        default:
                            // resultOrNull stays null, so dispose fails too. A later done passes
                            // its first check again, and if chosen is still -1 the builder can
                            // first take a name and then succeed.
                            throw SchemaException.err();
                    }
                }

                /// <summary>
                /// Shallow copy: the clone points at the same owner builder, so calls on it change
                /// that builder's state too.
                /// </summary>
                public virtual Object MemberwiseClone() {
                    ObjectImpl.clone(this);
                    return base.MemberwiseClone();
                }

                /// <summary>
                /// Generic object text only; the chosen number lives on owner.
                /// </summary>
                public override String ToString() {
                    return ObjectImpl.jloToString(this);
                }
            }

            /// <summary>
            /// The field initializers have already set chosen to -1 and resultOrNull to null, so
            /// the body has nothing to add.
            /// </summary>
            public Constr() {
            }
        }

        /// <summary>
        /// Read-only view of one IconType for the traversal layer. It reports the kind name, and
        /// there is never a payload.
        /// </summary>
        public class VariantTraverserImpl : VariantTraverser {
            /// <summary>
            /// Never reassigned, and getVariantName reads it on every call.
            /// </summary>
            private IconType iconType;

            public VariantTraverserImpl(IconType iconType) {
                this.iconType = iconType;
            }

            /// <summary>
            /// No kind carries a value, so there is never a nested traverser to return.
            /// </summary>
            public virtual SchemaTraverser tryGetValue() {
                return null;
            }

            /// <summary>
            /// Must return the same names `untypedVariantConstr` accepts, so that a traversed value
            /// can be rebuilt by name.
            /// </summary>
            public virtual String getVariantName() {
                // Each test calls an is* method on the held value, so this chain mirrors ToString
                // branch for branch. A null value would fail at this first call.
                if(iconType.isNewFile()) {
                    // Kind 0 gives "newFile", the first name untypedVariantConstr compares, so the
                    // value reads back with one comparison.
                    return "newFile";
                } else if(iconType.isOpenFile()) {
                    return "openFile";
                } else if(iconType.isSaveFile()) {
                    return "saveFile";
                } else if(iconType.isGeneratePdf()) {
                    return "generatePdf";
                } else if(iconType.isPrint()) {
                    // Must equal the "print" that untypedVariantConstr maps to 4.
                    return "print";
                } else if(iconType.isPreview()) {
                    return "preview";
                } else if(iconType.isCut()) {
                    return "cut";
                } else if(iconType.isCopy()) {
                    return "copy";
                } else if(iconType.isPaste()) {
                    return "paste";
                } else if(iconType.isUndo()) {
                    return "undo";
                } else if(iconType.isRedo()) {
                    return "redo";
                } else if(iconType.isTable()) {
                    return "table";
                } else if(iconType.isPrevPage()) {
                    // Kind 12 reports "prevPage", which reads back to 12 and not to previous (15).
                    return "prevPage";
                } else if(iconType.isNextPage()) {
                    return "nextPage";
                } else if(iconType.isFirst()) {
                    return "first";
                } else if(iconType.isPrevious()) {
                    // Kind 15 reports "previous".
                    return "previous";
                } else if(iconType.isNext()) {
                    return "next";
                } else if(iconType.isLast()) {
                    return "last";
                } else if(iconType.isTorch()) {
                    return "torch";
                } else if(iconType.isShowBodies()) {
                    return "showBodies";
                } else if(iconType.isPilcrowSign()) {
                    return "pilcrowSign";
                } else if(iconType.isShowLines()) {
                    return "showLines";
                } else if(iconType.isSortAscending()) {
                    return "sortAscending";
                } else if(iconType.isSortDescending()) {
                    return "sortDescending";
                } else if(iconType.isFolder()) {
                    return "folder";
                } else if(iconType.isColumn()) {
                    return "column";
                } else if(iconType.isAddedColumn()) {
                    return "addedColumn";
                } else if(iconType.isGrid()) {
                    return "grid";
                } else if(iconType.isRelatedGrid()) {
                    return "relatedGrid";
                } else if(iconType.isAddedRelatedGrid()) {
                    return "addedRelatedGrid";
                } else if(iconType.isFunctionGrid()) {
                    return "functionGrid";
                } else if(iconType.isNewCondSel()) {
                    return "newCondSel";
                } else if(iconType.isEdit()) {
                    return "edit";
                } else if(iconType.isUp()) {
                    return "up";
                } else if(iconType.isDown()) {
                    return "down";
                } else if(iconType.isDelete()) {
                    return "delete";
                } else if(iconType.isExpressionCreator()) {
                    return "expressionCreator";
                } else if(iconType.isDate()) {
                    return "date";
                } else if(iconType.isNum()) {
                    return "num";
                } else if(iconType.isBool()) {
                    // Kind 39 reports "bool"; reading it back gives 39, not its hash partner 40.
                    return "bool";
                } else if(iconType.isString()) {
                    // Kind 40 reports "string".
                    return "string";
                } else if(iconType.isBold()) {
                    return "bold";
                } else if(iconType.isItalic()) {
                    return "italic";
                } else if(iconType.isUnderline()) {
                    return "underline";
                } else if(iconType.isAlignLeft()) {
                    return "alignLeft";
                } else if(iconType.isAlignCenter()) {
                    return "alignCenter";
                } else if(iconType.isAlignRight()) {
                    return "alignRight";
                } else if(iconType.isAlignJustify()) {
                    return "alignJustify";
                } else if(iconType.isDetailsInfo()) {
                    return "detailsInfo";
                } else if(iconType.isBorderAll()) {
                    return "borderAll";
                } else if(iconType.isBorderOuter()) {
                    return "borderOuter";
                } else if(iconType.isBorderInner()) {
                    return "borderInner";
                } else if(iconType.isBorderNone()) {
                    return "borderNone";
                } else if(iconType.isBorderTop()) {
                    return "borderTop";
                } else if(iconType.isBorderHorizInner()) {
                    return "borderHorizInner";
                } else if(iconType.isBorderBottom()) {
                    return "borderBottom";
                } else if(iconType.isBorderLeft()) {
                    return "borderLeft";
                } else if(iconType.isBorderVertInner()) {
                    return "borderVertInner";
                } else if(iconType.isBorderRight()) {
                    return "borderRight";
                } else if(iconType.isGreenTick()) {
                    return "greenTick";
                } else if(iconType.isRefresh()) {
                    return "refresh";
                } else if(iconType.isToolbarSpace()) {
                    return "toolbarSpace";
                } else if(iconType.isCellAlignTopLeft()) {
                    // Kind 62, the top-left cell alignment, reports "cellAlignTopLeft".
                    return "cellAlignTopLeft";
                } else if(iconType.isCellAlignTopCenter()) {
                    return "cellAlignTopCenter";
                } else if(iconType.isCellAlignTopRight()) {
                    return "cellAlignTopRight";
                } else if(iconType.isCellAlignMiddleLeft()) {
                    return "cellAlignMiddleLeft";
                } else if(iconType.isCellAlignMiddleCenter()) {
                    // Kind 66 = 62 + 3 + 1 reports "cellAlignMiddleCenter".
                    return "cellAlignMiddleCenter";
                } else if(iconType.isCellAlignMiddleRight()) {
                    return "cellAlignMiddleRight";
                } else if(iconType.isCellAlignBottomLeft()) {
                    return "cellAlignBottomLeft";
                } else if(iconType.isCellAlignBottomCenter()) {
                    return "cellAlignBottomCenter";
                } else if(iconType.isCellAlignBottomRight()) {
                    return "cellAlignBottomRight";
                } else if(iconType.isInsert()) {
                    // Kind 71 reports "insert", which reads back only to 71 because lookup needs
                    // the whole string.
                    return "insert";
                } else if(iconType.isInsertAs()) {
                    return "insertAs";
                } else if(iconType.isLbluePlus()) {
                    // Kind 73 reports "lbluePlus" with the same letter case lookup expects.
                    return "lbluePlus";
                } else if(iconType.isSigmaFolio()) {
                    return "sigmaFolio";
                } else if(iconType.isSigma()) {
                    return "sigma";
                } else if(iconType.isAvg()) {
                    return "avg";
                } else if(iconType.isMin()) {
                    return "min";
                } else if(iconType.isMax()) {
                    return "max";
                } else if(iconType.isCount()) {
                    return "count";
                } else if(iconType.isExists()) {
                    return "exists";
                } else if(iconType.isParamFromList()) {
                    return "paramFromList";
                } else if(iconType.isList()) {
                    return "list";
                } else if(iconType.isValue()) {
                    return "value";
                } else if(iconType.isFunction()) {
                    // Kind 84 reports "function".
                    return "function";
                } else if(iconType.isBulletArrow()) {
                    return "bulletArrow";
                } else if(iconType.isFind()) {
                    return "find";
                } else if(iconType.isBullet()) {
                    return "bullet";
                } else if(iconType.isLeftToRightPar()) {
                    return "leftToRightPar";
                } else if(iconType.isRightToLeftPar()) {
                    return "rightToLeftPar";
                } else if(iconType.isXls()) {
                    return "xls";
                } else if(iconType.isGroup()) {
                    // Kind 91 reports "group", distinct from groupIcon's "groupIcon".
                    return "group";
                } else if(iconType.isEye()) {
                    return "eye";
                } else if(iconType.isAddedGrid()) {
                    return "addedGrid";
                } else if(iconType.isChart()) {
                    // Kind 94 reports "chart", found after 94 failed tests.
                    return "chart";
                } else if(iconType.isWorkaround()) {
                    return "workaround";
                } else if(iconType.isRepositoryNew()) {
                    return "repositoryNew";
                } else if(iconType.isRepositoryOpen()) {
                    return "repositoryOpen";
                } else if(iconType.isRepositorySave()) {
                    return "repositorySave";
                } else if(iconType.isChartProperties()) {
                    return "chartProperties";
                } else if(iconType.isAddOddlParam()) {
                    return "addOddlParam";
                } else if(iconType.isColumnWithUfname()) {
                    return "columnWithUfname";
                } else if(iconType.isGridWithUfname()) {
                    return "gridWithUfname";
                } else if(iconType.isRelatedGridWithUfnameOneMany()) {
                    // Kind 103 reports the OneMany name; reading it back gives 103, not 109.
                    return "relatedGridWithUfnameOneMany";
                } else if(iconType.isFunctionGridWithUfname()) {
                    return "functionGridWithUfname";
                } else if(iconType.isRelatedGridOneMany()) {
                    return "relatedGridOneMany";
                } else if(iconType.isRelatedGridOneOne()) {
                    return "relatedGridOneOne";
                } else if(iconType.isAddedRelatedGridOneMany()) {
                    return "addedRelatedGridOneMany";
                } else if(iconType.isAddedRelatedGridOneOne()) {
                    return "addedRelatedGridOneOne";
                } else if(iconType.isRelatedGridWithUfnameOneOne()) {
                    return "relatedGridWithUfnameOneOne";
                } else if(iconType.isRepositoryNewDir()) {
                    return "repositoryNewDir";
                } else if(iconType.isRepositoryEditReport()) {
                    return "repositoryEditReport";
                } else if(iconType.isRepositoryNewReport()) {
                    return "repositoryNewReport";
                } else if(iconType.isRepositoryDelete()) {
                    return "repositoryDelete";
                } else if(iconType.isRepositoryGotoLink()) {
                    return "repositoryGotoLink";
                } else if(iconType.isAddLink()) {
                    return "addLink";
                } else if(iconType.isAnchor()) {
                    return "anchor";
                } else if(iconType.isExpression()) {
                    // Kind 117 reports "expression", not "expressionCreator".
                    return "expression";
                } else if(iconType.isGeneratePs()) {
                    return "generatePs";
                } else if(iconType.isExistsDel()) {
                    // Kind 119 reports "existsDel".
                    return "existsDel";
                } else if(iconType.isSigmaDel()) {
                    return "sigmaDel";
                } else if(iconType.isAvgDel()) {
                    return "avgDel";
                } else if(iconType.isMaxDel()) {
                    return "maxDel";
                } else if(iconType.isMinDel()) {
                    return "minDel";
                } else if(iconType.isCountDel()) {
                    return "countDel";
                } else if(iconType.isShowAggregation()) {
                    return "showAggregation";
                } else if(iconType.isBarcode()) {
                    return "barcode";
                } else if(iconType.isAddedGridWithUfname()) {
                    return "addedGridWithUfname";
                } else if(iconType.isHelp()) {
                    return "help";
                } else if(iconType.isInsertImage()) {
                    return "insertImage";
                } else if(iconType.isHtmlImport()) {
                    return "htmlImport";
                } else if(iconType.isHtmlExport()) {
                    return "htmlExport";
                } else if(iconType.isExcelPreview()) {
                    return "excelPreview";
                } else if(iconType.isHeaderFooter()) {
                    return "headerFooter";
                } else if(iconType.isChartToListing()) {
                    return "chartToListing";
                } else if(iconType.isListingToChart()) {
                    return "listingToChart";
                } else if(iconType.isFormatFont()) {
                    return "formatFont";
                } else if(iconType.isFormatParagraph()) {
                    return "formatParagraph";
                } else if(iconType.isInsertColumnAfter()) {
                    return "insertColumnAfter";
                } else if(iconType.isInsertColumnBefore()) {
                    return "insertColumnBefore";
                } else if(iconType.isInsertRowAbove()) {
                    return "insertRowAbove";
                } else if(iconType.isInsertRowBelow()) {
                    return "insertRowBelow";
                } else if(iconType.isBarChart()) {
                    return "barChart";
                } else if(iconType.isStackedBarChart()) {
                    return "stackedBarChart";
                } else if(iconType.isPieChart()) {
                    return "pieChart";
                } else if(iconType.isLineChart()) {
                    return "lineChart";
                } else if(iconType.isChart3DChanger()) {
                    // Kind 146 reports "chart3DChanger", digit and capital D included.
                    return "chart3DChanger";
                } else if(iconType.isChartTitleEdit()) {
                    return "chartTitleEdit";
                } else if(iconType.isChartLegendEdit()) {
                    return "chartLegendEdit";
                } else if(iconType.isChartBackgroundEdit()) {
                    return "chartBackgroundEdit";
                } else if(iconType.isChartXAxisEdit()) {
                    return "chartXAxisEdit";
                } else if(iconType.isChartYAxisEdit()) {
                    return "chartYAxisEdit";
                } else if(iconType.isChartXAxisLabelsEdit()) {
                    return "chartXAxisLabelsEdit";
                } else if(iconType.isChartYAxisLabelsEdit()) {
                    return "chartYAxisLabelsEdit";
                } else if(iconType.isChartDataAreaEdit()) {
                    return "chartDataAreaEdit";
                } else if(iconType.isChartVGridlinesEdit()) {
                    return "chartVGridlinesEdit";
                } else if(iconType.isChartHGridlinesEdit()) {
                    return "chartHGridlinesEdit";
                } else if(iconType.isChartVWallEdit()) {
                    return "chartVWallEdit";
                } else if(iconType.isChartHWallEdit()) {
                    return "chartHWallEdit";
                } else if(iconType.isChartSeriesEdit()) {
                    // Kind 159 reports "chartSeriesEdit".
                    return "chartSeriesEdit";
                } else if(iconType.isChartTitleDelete()) {
                    return "chartTitleDelete";
                } else if(iconType.isChartLegendDelete()) {
                    return "chartLegendDelete";
                } else if(iconType.isChartBackgroundDelete()) {
                    return "chartBackgroundDelete";
                } else if(iconType.isChartXAxisDelete()) {
                    return "chartXAxisDelete";
                } else if(iconType.isChartYAxisDelete()) {
                    return "chartYAxisDelete";
                } else if(iconType.isChartXAxisLabelsDelete()) {
                    return "chartXAxisLabelsDelete";
                } else if(iconType.isChartYAxisLabelsDelete()) {
                    return "chartYAxisLabelsDelete";
                } else if(iconType.isChartDataAreaDelete()) {
                    return "chartDataAreaDelete";
                } else if(iconType.isChartVGridlinesDelete()) {
                    return "chartVGridlinesDelete";
                } else if(iconType.isChartHGridlinesDelete()) {
                    return "chartHGridlinesDelete";
                } else if(iconType.isChartVWallDelete()) {
                    return "chartVWallDelete";
                } else if(iconType.isChartHWallDelete()) {
                    return "chartHWallDelete";
                } else if(iconType.isChartData()) {
                    // Kind 172 reports "chartData".
                    return "chartData";
                } else if(iconType.isGroupIcon()) {
                    // Kind 173 reports "groupIcon".
                    return "groupIcon";
                } else if(iconType.isUngroupIcon()) {
                    return "ungroupIcon";
                } else if(iconType.isToolbarFontColorChooser()) {
                    return "toolbarFontColorChooser";
                } else if(iconType.isToolbarFontBackgroundColorChooser()) {
                    return "toolbarFontBackgroundColorChooser";
                } else if(iconType.isToolbarBorderLineColorChooser()) {
                    return "toolbarBorderLineColorChooser";
                } else if(iconType.isRtf()) {
                    // Kind 178 reports "rtf" in lower case.
                    return "rtf";
                } else if(iconType.isUfsFilterCancelFiltering()) {
                    return "ufsFilterCancelFiltering";
                } else if(iconType.isUfsFilterSettings()) {
                    return "ufsFilterSettings";
                } else if(iconType.isPromptForAll()) {
                    return "promptForAll";
                } else if(iconType.isSplitCells()) {
                    return "splitCells";
                } else if(iconType.isMergeCells()) {
                    return "mergeCells";
                } else if(iconType.isUnsupportedExpr()) {
                    return "unsupportedExpr";
                } else if(iconType.isInternalExpr()) {
                    return "internalExpr";
                } else if(iconType.isReportExpr()) {
                    // Kind 186 reports "reportExpr".
                    return "reportExpr";
                } else if(iconType.isUnknownVariant()) {
                    // Kind 187 reports "unknownVariant", which reads back to 187 like any other
                    // name.
                    return "unknownVariant";
                } else {
                    // Only reachable when `variant` is outside 0..187.
                    throw SchemaException.err();
                }
            }

            /// <summary>
            /// Shallow copy: the clone refers to the same IconType, so both report the same name.
            /// </summary>
            public virtual Object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            /// <summary>
            /// Gives the runtime's generic object text; getVariantName is what gives the kind name.
            /// </summary>
            public override String ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
