/*
 * Accumulates downloaded resources by replacing its DownloadedResources with the value each put
 * returns.
 */
namespace genrap.htmlparser.resourcereader {
  public class OpackResources {
    public OpackResources() {
      this.res = DownloadedResources.EMPTY;
    }
    public virtual void put(DownloadedResource r) {
      res = res.put(r);
    }
    public virtual DownloadedResources getAll() {
      return res;
    }
    private DownloadedResources res;
  }
}
