/*
 * Downloads a set of resources in parallel by posting ten worker procedures to a queue and
 * blocking until each worker signals completion. The workers share the counter free, which hands
 * out the next unclaimed resource under lock, so each resource is claimed by one worker.
 * Successful results go into an OpackResources store under the same lock, and failed downloads are
 * left out.
 */
namespace genrap.htmlparser.resourcereader {
  using ocean.common;
  using schema.runtime.datatypes;
  public class MultiThreadDownloading {
    private readonly ProcQueue queue;
    private readonly int THREAD_COUNT;
    private readonly OpackResources res;
    private readonly ClosableSem[] sem;
    private readonly Monitor lock_Renamed;
    private readonly Downloader d;
    /// <summary>
    /// Index of the next resource to hand out; read and advanced only under lock_Renamed.
    /// </summary>
    private int free;
    public static DownloadedResources download(Downloader d, Resources @in, ProcQueue downloadQueue) {
      MultiThreadDownloading md = new MultiThreadDownloading(d, downloadQueue);
      return md.download(@in);
    }
    /// <summary>
    /// Each worker gets its own semaphore so download can wait on each one separately.
    /// </summary>
    private MultiThreadDownloading(Downloader d, ProcQueue downloadQueue) {
      this.THREAD_COUNT = 10;
      this.res = new OpackResources();
      this.sem = new ClosableSem[THREAD_COUNT];
      this.lock_Renamed = new Monitor();
      this.free = 0;
      this.d = d;
      this.queue = downloadQueue;
      for (int i = 0; i < THREAD_COUNT; i++) {
        sem[i] = new ClosableSem();
      }
    }
    private DownloadedResources download(Resources in_Renamed) {
      Resource[] fc = in_Renamed.getAll();
      for (int i = 0; i < THREAD_COUNT; i++) {
        int z = i;
        ClosableSem s = sem[z];
        Err.errN(s);
        queue.postProc(new DownloadProc(this, fc, s));
      }
      // Returns only after every worker has released, so res is complete and no worker still
      // writes to it.
      for (int i = 0; i < THREAD_COUNT; i++) {
        ClosableSem s = sem[i];
        Err.errN(s);
        s.waitSem();
      }
      return res.getAll();
    }
    public class DownloadProc : Proc {
      public DownloadProc(MultiThreadDownloading owner, Resource[] resources, ClosableSem semaphore) {
        this.owner = owner;
        this.resources = resources;
        this.semaphore = semaphore;
      }
      /// <summary>
      /// The lock covers only claiming an index, so downloads run concurrently outside it. break
      /// leaves the loop once all resources are claimed, and only then is the semaphore released.
      /// </summary>
      public virtual void run() {
        for (; ; ) {
          Resource resource=null;
          lock (owner.lock_Renamed) {
            if (owner.free >= resources.Length) {
              break;
            }
            resource =  resources[owner.free];
            owner.free++;
          }
          Err.errN(resource);
          SchemaBinary data = owner.d.tryDownload(resource.getKey());
          if (data != null) {
            lock (owner.lock_Renamed) {
              owner.res.put(DownloadedResource.create(resource.getKey(), data));
            }
          }
        }
        semaphore.release();
      }
      private readonly MultiThreadDownloading owner;
      public readonly Resource[] resources;
      public readonly ClosableSem semaphore;
    }
  }
}
