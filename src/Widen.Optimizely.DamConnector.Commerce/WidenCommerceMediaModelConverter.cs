/*
 * Gives Widen media assets a thumbnail URL on the /widen-asset-thumbnail/ route, built from their
 * content reference, and passes all other media to the base Commerce converter.
 */
using EPiServer.Commerce.Shell.ObjectEditing.InternalMetadata;
using EPiServer.Core;
using Widen.Optimizely.DamConnector.Content;

namespace Widen.Optimizely.DamConnector.Commerce
{
    public class WidenCommerceMediaModelConverter : CommerceMediaModelConverter
    {
        protected override string GetThumbnailUrl(IContentMedia media)
        {
            var widenAsset = media as WidenMediaAsset;

            if (widenAsset != null)
            {
                return $"/widen-asset-thumbnail/{widenAsset.ContentLink}";
            }

            return base.GetThumbnailUrl(media);
        }
    }
}
