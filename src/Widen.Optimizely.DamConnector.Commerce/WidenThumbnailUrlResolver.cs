/*
 * Resolves thumbnail URLs for catalog items that hold assets. When the selected CommerceMedia
 * links to a Widen image asset, the result is the same /widen-asset-thumbnail/ route that
 * WidenCommerceMediaModelConverter builds. Otherwise the base resolver's URL is returned. The
 * loader and asset URL resolver are kept from the constructor for this lookup.
 */
using EPiServer;
using EPiServer.Commerce.Catalog;
using EPiServer.Commerce.Catalog.ContentTypes;
using EPiServer.Commerce.SpecializedProperties;
using EPiServer.Core;
using EPiServer.Framework;
using EPiServer.Framework.Modules;
using EPiServer.Web;
using EPiServer.Web.Routing;
using Widen.Optimizely.DamConnector.Content;

namespace Widen.Optimizely.DamConnector.Commerce
{
    public class WidenThumbnailUrlResolver : ThumbnailUrlResolver
    {
        private readonly IContentLoader _contentLoader;
        private readonly AssetUrlResolver _assetUrlResolver;

        public WidenThumbnailUrlResolver(IContentLoader contentLoader, IBlobResolver blobResolver,
            AssetUrlResolver assetUrlResolver, IUrlResolver urlResolver, IModuleResourceResolver moduleResourceResolver,
            IVirtualPathResolver virtualPathResolver) : base(contentLoader, blobResolver, assetUrlResolver, urlResolver,
            moduleResourceResolver, virtualPathResolver)
        {
            _contentLoader = contentLoader;
            _assetUrlResolver = assetUrlResolver;
        }

        public override string GetThumbnailUrl(IAssetContainer content, string propertyName)
        {
            Validator.ThrowIfNull(nameof(content), content);

            // GetAssetUrl passes the selected CommerceMedia entry to this callback, which returns
            // either a Widen URL or null.
            var url = _assetUrlResolver.GetAssetUrl<IContentMedia>(content, (CommerceMedia selectedItem) =>
            {
                // TryGet fails when the link does not load as a WidenImageAsset, so non-image
                // Widen media and non-Widen assets produce null here.
                var widenAsset =
                    _contentLoader.TryGet(selectedItem.AssetLink, out WidenImageAsset asset) ? asset : null; // let's assume that only images have thumbnails.
                return widenAsset != null ? $"/widen-asset-thumbnail/{widenAsset.ContentLink}" : null;
            });

            // A null result means no Widen image was found, so the base resolver computes the
            // thumbnail for the same property instead.
            return url ?? base.GetThumbnailUrl(content, propertyName);
        }
    }
}
