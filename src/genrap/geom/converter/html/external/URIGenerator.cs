using genrap.renderschema;
using genrap.reportschema.@base;
using genrap.geom.intf;

namespace genrap.geom.converter.html.external;


/// <summary>
/// Front for the image collector. Renderers see only the links, while the export reads the
/// collected image lists.
/// </summary>
public class URIGenerator
{
    private readonly ImageAccumulator imgAcc;

    private URIGenerator(ImageURIGenerator imgURIGen)
    {
        this.imgAcc = ImageAccumulator.create(imgURIGen);
    }

    public static URIGenerator create(ImageURIGenerator imgURIGen)
    {
        URIGenerator gen = new URIGenerator(imgURIGen);
        return gen;
    }

    /// <summary>
    /// Builds the image links through the link generator, passing it the generated file name.
    /// </summary>
    public static URIGenerator create(LinkGeneratorIntf linkGen)
    {
        ImageURIGenerator uriGen = new LinkImageURIGenerator(linkGen);
        URIGenerator gen = new URIGenerator(uriGen);
        return gen;
    }

    public virtual string imageEncountered(RSImage image)
    {
        string link = this.imgAcc.imageEncountered(image);
        return link;
    }

    public virtual string vectorImageEncountered(ImageDesc vImage)
    {
        string link = this.imgAcc.vectorImageEncountered(vImage);
        return link;
    }

    public HTMLImages getImages()
    {
        HTMLImages tmp_images = this.imgAcc.getImages();
        return tmp_images;
    }

    public HTMLVectorImages getVectorImages()
    {
        HTMLVectorImages tmp_vImages = this.imgAcc.getVectorImages();
        return tmp_vImages;
    }

    /// <summary>
    /// Adapts a link generator to the image URI interface, handing it the image name unchanged.
    /// </summary>
    public class LinkImageURIGenerator : ImageURIGenerator
    {
        public readonly LinkGeneratorIntf linkGen;

        public LinkImageURIGenerator(LinkGeneratorIntf param_linkGen)
        {
            this.linkGen = param_linkGen;
        }

        public virtual string createLink(string imageName)
        {
            string link = linkGen.createImageLink(imageName);
            return link;
        }
    }
}
