using schema.runtime.datatypes;

namespace genrap.geom.common
{

    /// <summary>
    /// Chybove reportovani pro Geom.
    /// 
    /// Toto je jen jista nadstavba pro pouziti jen v baliku genrap.geom.
    /// Je to na zasade jindexovani vsech funkci.
    /// </summary>
	public class GeomErr
	{
        /// <summary>
        /// Zalogovani nekonzistentni dat, ale pujde se dal.
        /// </summary>
        /// <param name="msg"> Zprava predana k vypisu. </param>
        public static void inconsistentData(System.String msg)
        {
            // Logs a warning and returns, so the caller goes on with the inconsistent data.
            genrap.log.fact.GenrapLogFact.getInstance().log(genrap.log.types.WarningMsgType.createInconsistentData(), msg);
        }


        /// <returns> Exception pro nespravny siri kontext. </returns>
        public static java.lang.Error err()
        {
            // Always throws; the declared return value lets callers write "throw err()" so the
            // compiler sees the branch end.
            throw err("err");
        }

        /// <param name="msg">  msg </param>
        /// <returns> Exception pro nespravny siri kontext. </returns>
        public static java.lang.Error err(System.String msg)
        {          
            throw new java.lang.@Error(msg);
        }

        public static void ensure(System.Boolean b)
        {
            if (!b)
            {
                // Throws when the condition is false, otherwise does nothing.
                GeomErr.err("ensure");
            }
        }

        /// <param name="imm"> Objekt pro error. </param>
        /// <returns> Exception se zadanym objektem. </returns>
        public static java.lang.Error errM(ImmObject imm)
        {
            // The given object is not used, so every such error has the same message.
            throw err("errM");
        }
		
		
        /// <param name="immOrNull"> Objekt nebo null. </param>
        public static void errN(ImmObject immOrNull)
        {
            // Lets callers check an optional value in one line and then use it without a null
            // check.
            if (immOrNull == null)
            {
                throw err("errN");
            }
        }
	}
}
