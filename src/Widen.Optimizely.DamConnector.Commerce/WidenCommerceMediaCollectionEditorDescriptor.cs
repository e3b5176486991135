/*
 * Lets editors pick WidenMediaAsset items in catalog media collections, next to the types the base
 * Commerce descriptor already allows.
 */
using EPiServer.Commerce.SpecializedProperties;
using EPiServer.Commerce.Shell.UIDescriptors.EditorDescriptors;
using EPiServer.Framework.Localization;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using EPiServer.Commerce.Catalog;
using EPiServer.Framework;
using EPiServer.Shell;
using Widen.Optimizely.DamConnector.Content;
using System.Linq;

namespace Widen.Optimizely.DamConnector.Commerce
{
    /// <summary>
    /// PlaceLast makes this descriptor apply after the others for
    /// ItemCollection&lt;CommerceMedia&gt; with the commercemediacollection hint, so the
    /// AllowedTypes it sets are the ones kept.
    /// </summary>
    [EditorDescriptorRegistration(TargetType = typeof(ItemCollection<CommerceMedia>), UIHint = "commercemediacollection", EditorDescriptorBehavior = EditorDescriptorBehavior.PlaceLast)]
    public class WidenCommerceMediaCollectionEditorDescriptor : CommerceMediaCollectionEditorDescriptor
    {
        public WidenCommerceMediaCollectionEditorDescriptor(LocalizationService localizationService, AssetUrlConventions assetUrlConventions) : base(localizationService, assetUrlConventions)
        {
            // The base constructor has already set AllowedTypes by this point, so this extends its
            // list rather than replacing it.
            if (AllowedTypes != null)
            {
                var allowedTypesList = AllowedTypes.ToList();
                allowedTypesList.Add(typeof(WidenMediaAsset));

                AllowedTypes = allowedTypesList;
            }
            else
            {
                // With no base list, WidenMediaAsset becomes the only allowed type.
                AllowedTypes = new[] { typeof(WidenMediaAsset) };
            }
        }
    }
}
