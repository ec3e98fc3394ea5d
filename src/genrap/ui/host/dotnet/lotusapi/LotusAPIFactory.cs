namespace genrap.ui.host.dotnet.lotusapi {
    /// <summary>
    /// Makes the bridge to Lotus Notes. The Notes client and its automation library can't be had
    /// on this host, so there is no bridge: createApi gives null, which callers take as "Lotus is
    /// not available" (LotusDriver.tryCreate(null) gives a driver that accepts no server).
    /// </summary>
    public class LotusAPIFactory {

        public static LotusApiIntf createApi() {
            return null;
        }

    }
}
