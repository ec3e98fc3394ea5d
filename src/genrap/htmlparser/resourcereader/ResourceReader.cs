/*
 * Reads single resources for a parsed HTML page. create finds the page's base URL once, by the
 * same BASE-tag and "SourceURL:" rules as ResourceLoader, and stores it with the reader; each
 * tryReadURL call then converts backslashes, resolves against that base through the reader, and
 * returns the bytes as SchemaBinary, or null.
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


public class ResourceReader {
    private readonly string/*%*/ baseURLOrNull;
    private readonly URLReader/*!*/ urlReader;

    private ResourceReader(string/*%*/ baseURLOrNull, URLReader/*!*/ urlReader) : base() {
        this.baseURLOrNull = baseURLOrNull;
        this.urlReader     = urlReader;
    }

    /// <summary>
    /// The node tree is read only here; later reads use the stored base and never look at the nodes
    /// again.
    /// </summary>
    public static ResourceReader create(NodeArray/*!*/ nodes, URLReader/*!*/ urlReader) {

        var baseURLOrNull/*%*/ = tryGetBaseURL(nodes);
        return new ResourceReader(baseURLOrNull, urlReader);
    }

    public virtual SchemaBinary tryReadURL(string url) {

        var url1 = tryNormalizeURL(url);
        if (url1 == null)
            return null;
        // With no base the normalised address goes straight to the reader; a base the reader
        // cannot combine with the address gives null without any read.
        if (this.baseURLOrNull/*%*/ != null) {
            url1 = this.urlReader.tryResolveURL(this.baseURLOrNull, url1);
            if (url1 == null)
                return null;
        }

        var bytes = this.urlReader.tryReadResource(url1);

        // A null from the reader becomes null here rather than an empty binary.
        return bytes == null ? null : SchemaBinary.create(bytes);
    }

    /// <summary>
    /// Resolves with the reader alone; the stored base is not used, so callers pass the base
    /// explicitly.
    /// </summary>
    public virtual string tryResolveAddress(string @base, string child) {
        return this.urlReader.tryResolveURL(@base, child);
    }

    /// <summary>
    /// A BASE tag's HREF found anywhere in the tree takes precedence; otherwise a "SourceURL:" line
    /// in a leading text node supplies the base up to its line end.
    /// </summary>
    private static string/*%*/ tryGetBaseURL(NodeArray/*!*/ nodes) {
        string/*%*/ baseURLOrNull = null;
        Tag baseTagOrNull = tryGetTag(nodes, "BASE");
        if (baseTagOrNull != null)
            baseURLOrNull = tryGetAttrValue(baseTagOrNull, "HREF");

        if (baseURLOrNull == null && nodes.size() > 0) {
            Node firstNode = nodes.get(0);
            if (firstNode.isRemark()) {
            } else if (firstNode.isText()) {
                String str = firstNode.asText();
                var pos = StringImpl.indexOf(str, "SourceURL:");
                if (pos != -1) {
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
    /// Depth-first search in document order, parent before children; tag names compare
    /// case-insensitively.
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


    /// <summary>
    /// Only backslashes change; null passes through as null.
    /// </summary>
    private static string/*%*/ tryNormalizeURL(string/*%*/ urlOrNull) {

        var result/*%*/ = urlOrNull == null ? null : urlOrNull/*!*/.Replace('\\', '/');
        return result;
    }
}
