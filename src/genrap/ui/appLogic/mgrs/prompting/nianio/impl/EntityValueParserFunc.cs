/*
 * Converts between typed text and primary key combinations. parse splits on single commas into
 * keys named pk_1, pk_2 and so on, treating a doubled comma as a literal comma and trimming each
 * piece. The pretyPrint overloads join values with ", " in the order given.
 */
namespace genrap.ui.appLogic.mgrs.prompting.nianio.impl {
    using System;
    using genrap.ui.appLogic.mgrs.prompting.types;
    
    
    public class EntityValueParserFunc {
        
        public const System.Char SEPERATOR = ',';
        
        /// <summary>
        /// Example: "12, a,,b" gives pk_1 = "12" and pk_2 = "a,b". The final piece is always added,
        /// so "" gives one empty key pk_1, and "a," gives pk_2 = "".
        /// </summary>
        public static PrimaryKeyCombination parse(System.String input) {
            PrimaryKeyCombination res = PrimaryKeyCombination.EMPTY;
            java.lang.StringBuffer s = new java.lang.StringBuffer(input);
            System.Int32 i = 1;//primary key names are 1-based
            java.lang.StringBuffer buff = new java.lang.StringBuffer();
            for (System.Int32 cur = 0; cur < s.length(); cur++) {
                System.Char currChar = s.charAt(cur);
                if (currChar == SEPERATOR) {
                    // Looks one character ahead; the second comma is skipped so it does not also
                    // end the piece.
                    if (s.length() > cur + 1 && s.charAt(cur + 1) == SEPERATOR) {
                        cur += 1;
                        buff.append(currChar);
                    }
                    else {
                        res = res.put(PrimaryKey.create("pk_" + i, buff.ToString().Trim()));
                        i += 1;
                        buff = new java.lang.StringBuffer();
                    }
                }
                else {
                    buff.append(currChar);
                }
            }
            res = res.put(PrimaryKey.create("pk_" + i, buff.ToString().Trim()));
            return res;
        }
        
        /// <summary>
        /// Keys (12) and (a) print as "12, a"; an empty combination prints as an empty string.
        /// </summary>
        public static System.String pretyPrint(PrimaryKeyCombination pkComb) {
            java.lang.StringBuffer buff = new java.lang.StringBuffer();
            PrimaryKey[] pkArr = pkComb.getAll();
            {
                for (System.Int32 i = 0; i < pkArr.Length; i++) {
                    PrimaryKey pk = pkArr[i];
                    ocean.common.Err.errN(pk);
                    buff.append(pk.getValue());
                    if (i < pkArr.Length - 1) {
                        buff.append(SEPERATOR).append(' ');
                    }
                }
            }
            return buff.ToString();
        }
        
        public static System.String pretyPrint(genrap.odl.intf.types.datatypes.DataValueArray valArr) {
            java.lang.StringBuffer buff = new java.lang.StringBuffer();
            for (System.Int32 i = 0; i < valArr.size(); i++) {
                System.String value = valArr.@get(i);
                buff.append(value);
                if (i < valArr.size() - 1) {
                    buff.append(SEPERATOR).append(' ');
                }
            }
            return buff.ToString();
        }
    }
}
