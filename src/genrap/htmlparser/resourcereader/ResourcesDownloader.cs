/*
 * Passes the collected resources, the downloader that fetches each one, and the queue to
 * MultiThreadDownloading.download, returning its result.
 */
namespace genrap.htmlparser.resourcereader;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using genrap.convertschema;
using genrap.htmlparser.urlreader.helpers;
using genrap.htmlparser.urlreader.intf;
using ocean.common;


public class ResourcesDownloader {
    public static DownloadedResources/*!*/ loadResources(Resources/*!*/ @in, Downloader/*!*/ d, ProcQueue/*!*/ downloadQueue) {
        return MultiThreadDownloading.download(d, @in, downloadQueue);
    }
}
