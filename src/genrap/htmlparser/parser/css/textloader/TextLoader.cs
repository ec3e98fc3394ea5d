/*
 * Reads a resource's bytes through the ResourceReader and decodes them by byte-order mark,
 * returning null when the read or the decoding fails.
 */
namespace genrap.htmlparser.parser.css.textloader {
  using genrap.htmlparser.parser.css.textloader.chardecoder;
  using genrap.htmlparser.resourcereader;
  using schema.runtime.datatypes;
  public class TextLoader {
    private readonly ResourceReader resReader;
    public TextLoader(ResourceReader resReader) {
      this.resReader = resReader;
    }
    public virtual string tryDownload(string url) {
      SchemaBinary bytes = resReader.tryReadURL(url);
      if (bytes == null) {
        return null;
      }
      else {
        return BOMCharDecoder.tryCreatingString(bytes.get());
      }
    }
  }
}
