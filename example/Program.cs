// Plays the Optimizely host's part on stubs/EPiServer; the arguments are an entry's media kinds.
#:project ../src/Widen.Optimizely.DamConnector.Commerce
using EPiServer;
using EPiServer.Commerce.Catalog;
using EPiServer.Commerce.Catalog.ContentTypes;
using EPiServer.Commerce.SpecializedProperties;
using EPiServer.Core;
using EPiServer.ServiceLocation;
using Widen.Optimizely.DamConnector.Commerce;
using Widen.Optimizely.DamConnector.Content;

var context = new ServiceConfigurationContext();
// Each registration the commerce module adds to context.Services is printed as its service and
// implementation type names.
new WidenCommerceInitialization().ConfigureContainer(context);
foreach (var service in context.Services)
    Console.WriteLine($"{service.ServiceType.Name}: {service.ImplementationType!.Name}");

var repository = new InMemoryContentRepository();
var entry = new EntryContentBase();
for (var i = 0; i < args.Length; i++)
{
    // Any argument other than the two Widen kinds, including "deleted", yields a plain MediaData.
    var media = args[i] switch { "widen-image" => new WidenImageAsset(), "widen" => new WidenMediaAsset(), _ => new MediaData() };
    media.ContentLink = new ContentReference(i + 1);
    // IDs start at 1, so argument i gets ID i + 1; a "deleted" item stays out of the repository
    // yet is still added to the entry: args widen deleted store ID 1 while the entry lists 1 and
    // 2.
    if (args[i] != "deleted") repository[media.ContentLink] = media;
    entry.CommerceMediaCollection.Add(new CommerceMedia { AssetLink = media.ContentLink });
    Console.WriteLine($"Media {i + 1}: {new WidenCommerceMediaModelConverter().GetMediaThumbnailUrl(media)}");
}

// Only the repository and the asset URL resolver are supplied; the other four services are passed
// as null.
var resolver = new WidenThumbnailUrlResolver(repository, null, new AssetUrlResolver(), null, null, null);
Console.WriteLine($"Entry: {resolver.GetThumbnailUrl(entry, "Thumbnail")}");
var allowedTypes = new WidenCommerceMediaCollectionEditorDescriptor(null, null).AllowedTypes;
Console.WriteLine($"Allowed: {string.Join(", ", allowedTypes.Select(type => type.FullName))}");
