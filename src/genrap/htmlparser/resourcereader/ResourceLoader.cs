/*
 * Collects image addresses from a parsed HTML node tree and downloads them. loadResources first
 * finds a base URL (a BASE tag's HREF, else a "SourceURL:" line in leading text), then walks every
 * tag for IMG sources and image-valued style URLs, and finally hands the collected set, with a
 * ResolvingDownloader holding that same base and reader, to the download queue. Collected
 * addresses stay as written; backslash conversion and resolution against the base happen only when
 * ResolvingDownloader fetches each one.
 */
namespace genrap.htmlparser.resourcereader;

using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using genrap.convertschema;
using genrap.htmlparser.urlreader.helpers;
using genrap.htmlparser.urlreader.intf;
using ocean.common;
using schema.runtime.datatypes;


public class ResourceLoader {

    /// <summary>
    /// The base must be found before the downloader is built, because every later fetch resolves
    /// against it.
    /// </summary>
    public static DownloadedResources/*!*/ loadResources(NodeArray/*!*/ nodes, URLReader/*!*/ uriReader, ProcQueue/*!*/ downloadQueue) {
        var baseURLOrNull = tryGetBaseURL(nodes);
        var resources = processNodes(nodes, baseURLOrNull, uriReader);
        Downloader downloader = new ResolvingDownloader(baseURLOrNull, uriReader);
        return ResourcesDownloader.loadResources(resources, downloader, downloadQueue);
    }


    /// <summary>
    /// Returns the base URL with backslashes turned into slashes, or null. A BASE tag anywhere in
    /// the tree wins; only when that gives no HREF is the first top-level node checked.
    /// </summary>
    private static string/*%*/ tryGetBaseURL(NodeArray/*!*/ nodes) {

        string/*%*/ baseURLOrNull = null;
        Tag baseTagOrNull = tryGetTag(nodes, "BASE");
        if (baseTagOrNull != null)
            baseURLOrNull = tryGetAttrValue(baseTagOrNull, "HREF");

        if (baseURLOrNull == null && nodes.size() > 0) {
            Node firstNode = nodes.get(0);
            // Only a leading text node is searched; a leading remark or tag leaves the base null,
            // and any other node kind raises the Err.errM error.
            if (firstNode.isRemark()) {
            } else if (firstNode.isText()) {
                String str = firstNode.asText();
                var pos = StringImpl.indexOf(str, "SourceURL:");
                if (pos != -1) {
                    // Takes the rest of that line: the value ends at the first "\r\n", else the
                    // first "\n", else the end of the text, so "SourceURL:X\r\nmore" gives "X".
                    var start = pos + "SourceURL:".Length;
                    var end = StringImpl.indexOf(str, "\r\n", start);
                    if (end == -1)
                        end = StringImpl.indexOf(str, "\n", start);
                    if (end == -1)
                        end = StringImpl.length(str);
                    baseURLOrNull = StringImpl.substring(str, start, end);
                }
            } else if (firstNode.isTag()) {
            } else {
                throw Err.errM(firstNode);
            }
        }

        var result/*%*/ = tryNormalizeURL(baseURLOrNull);
        return result;
    }


    /// <summary>
    /// Depth-first in document order: a tag is tested before its children, and the first
    /// case-insensitive name match is returned, or null if none.
    /// </summary>
    private static Tag/*%*/ tryGetTag(NodeArray/*!*/ nodes, string/*!*/ tagName) {

        for (int i = 0; i < nodes.size(); i++) {
            Node node = nodes.get(i);
            if (node.isRemark()) {
            } else if (node.isText()) {
            } else if (node.isTag()) {
                Tag tag = node.asTag();
                if (tag.getName().ToUpper().Equals(tagName.ToUpper()))
                    return tag;
                var result/*%*/ = tryGetTag(tag.getChildren(), tagName);
                if (result != null)
                    return result;
            } else {
                throw Err.errM(node);
            }
        }
        return null;
    }


    /// <summary>
    /// Returns the value of the first attribute whose name matches case-insensitively, or null.
    /// </summary>
    private static string/*%*/ tryGetAttrValue(Tag/*!*/ tag, string/*!*/ attrName) {

        Attrs attrs = tag.getAttrs();
        for (int i = 0; i < attrs.size(); i++) {
            Attr attr = attrs.get(i);
            if (attr.getName().ToUpper().Equals(attrName.ToUpper())) {
                return attr.getValue();
            }
        }
        return null;
    }


    private static string/*%*/ tryNormalizeURL(string/*%*/ urlOrNull) {

        var result/*%*/ = urlOrNull == null ? null : urlOrNull/*!*/.Replace('\\', '/');
        return result;
    }


    /// <summary>
    /// Visits every tag at every depth, adding a tag's own resources before those of its children;
    /// remarks and text add nothing.
    /// </summary>
    private static Resources processNodes(NodeArray/*!*/ nodes, string/*%*/ baseURLOrNull, URLReader/*!*/ urlReader) {

        Resources result = Resources.EMPTY;

        for (int i = 0; i < nodes.size(); i++) {
            Node node = nodes.get(i);
            if (node.isRemark()) {
            } else if (node.isText()) {
            } else if (node.isTag()) {
                Tag tag = node.asTag();
                var newResources = processTag(tag, baseURLOrNull, urlReader);
                foreach (var newResource in newResources.getAll()) {
                    if (newResource != null) {
                        result = result.put(newResource);
                    }
                }
                {
                    NodeArray children = tag.getChildren();
                    var newResources2 = processNodes(children, baseURLOrNull, urlReader);
                    foreach (var newResource in newResources2.getAll()) {
                        if (newResource != null) {
                            result = result.put(newResource);
                        }
                    }
                }
            } else {
                throw Err.errM(node);
            }
        }

        return result;
    }


    private static Resources/*!*/ processTag(Tag/*!*/ tag, string/*%*/ baseURLOrNull, URLReader/*!*/ urlReader) {

        Resources result = Resources.EMPTY;

        // An IMG tag contributes only its SRC value, unchanged, and its style is not examined;
        // other tags contribute URLs from their inline style.
        if (tag.getName().ToUpper().Equals("IMG")) {
            string/*%*/ src = tryGetAttrValue(tag, "SRC");
            if (src != null) {
                Resource res = Resource.create(src);
                result = result.put(res);
            }
        } else {
            result = processTagStyle(tag.getStyle(), baseURLOrNull, urlReader, result);
        }

        return result;
    }

    private static Resources/*!*/ processTagStyle(StyleDeclaration/*!*/ style, string/*%*/ baseURLOrNull, URLReader/*!*/ urlReader, Resources resources/*!*/) {

        for (int i = 0; i < style.size(); i++) {
            Property/*!*/ property = style.get(i);
            PropertyValues/*!*/ values = property.getValues();
            for (int j = 0; j < values.size(); j++) {
                PropertyValue/*!*/ value = values.get(j);
                if (value.isStr()) {
                } else if (value.isLen()) {
                } else if (value.isCol()) {
                } else if (value.isUrl()) {
                    // Only url values of list-style-image, background or background-image are
                    // taken, the name compared in lowercase; string, length and colour values are
                    // skipped, and any other value kind raises an error.
                    if (isImageStyle(property.getName().ToLower())) {
                        Resource resource = Resource.create(value.asUrl());
                        resources = resources.put(resource);
                    }
                } else {
                    throw Err.errM(value);
                }
            }
        }

        return resources;
    }

    private static bool isImageStyle(string name) {
        if (name.Equals("list-style-image") || name.Equals("background") || name.Equals("background-image"))
            return true;
        return false;
    }


    /*%*/
    private static string tryNormalize(string/*%*/ url, string/*%*/ baseURLOrNull) {
        // Backslashes become slashes first, then URLHelper resolves against the base; null from
        // either step gives null, so no fetch is made.
        url = tryNormalizeURL(url);
        if (url == null)
            return null;
        url = URLHelper.tryResolveURL(baseURLOrNull, url);
        if (url == null)
            return null;
        return url;
    }


    /// <summary>
    /// Downloader handed to the download queue; each address is normalised and resolved against the
    /// base found by loadResources before the reader fetches it.
    /// </summary>
    public class ResolvingDownloader : Downloader {
        public virtual SchemaBinary tryDownload(string/*!*/ url) {
            var url1 = ResourceLoader.tryNormalize(url, this.baseURLOrNull);
            // A failed resolution, or a reader result that is not an sbyte[] (null included),
            // gives null; otherwise the bytes are wrapped as SchemaBinary.
            return url1 == null ? null : this.uriReader.tryReadResource(url1)/*!*/ is sbyte[]/*!*/ bytes ? SchemaBinary.create(bytes) : null;
        }

        public readonly string baseURLOrNull;
        public readonly URLReader uriReader;

        public ResolvingDownloader(string baseURLOrNull, URLReader uriReader) : base() {
            this.baseURLOrNull = baseURLOrNull;
            this.uriReader = uriReader;
        }
    }
}
