// Stand-in for the Optimizely CMS and Commerce host: only what the Widen add-on calls and a run needs.
#pragma warning disable CS9113 // host parameters left unread
using EPiServer.Commerce.Catalog.ContentTypes;
using EPiServer.Commerce.SpecializedProperties;
using EPiServer.Core;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using Microsoft.Extensions.DependencyInjection;

namespace EPiServer
{
  /// <summary>
  /// The host's TryGet limits T to content data types; this stub puts no constraint on T.
  /// </summary>
  public interface IContentLoader { bool TryGet<T>(ContentReference contentLink, out T content); }
  public class InMemoryContentRepository : Dictionary<ContentReference, IContent>, IContentLoader { public bool TryGet<T>(ContentReference contentLink, out T content) => (content = TryGetValue(contentLink, out var item) && item is T found ? found : default) != null; }
}
namespace EPiServer.Core
{
  public record ContentReference(int ID) { public override string ToString() => ID.ToString(); }
  public interface IContent { ContentReference ContentLink { get; } }
  public interface IContentMedia : IContent { }
  public class MediaData : IContentMedia { public ContentReference ContentLink { get; set; } }
  public interface IBlobResolver { }
}
namespace EPiServer.Framework
{
  public class InitializableModuleAttribute : Attribute { }
  /// <summary>
  /// The dependency types are discarded here, whereas the host's attribute keeps them in
  /// Dependencies so its engine can start those modules first.
  /// </summary>
  public class ModuleDependencyAttribute : InitializableModuleAttribute { public ModuleDependencyAttribute(params Type[] dependencies) { } }
  public interface IInitializableModule { void Initialize(Initialization.InitializationEngine context); void Uninitialize(Initialization.InitializationEngine context); }
  public static class Validator { public static void ThrowIfNull(string name, object value) => ArgumentNullException.ThrowIfNull(value, name); }
}
namespace EPiServer.Framework.Initialization { public class InitializationEngine { } }
namespace EPiServer.Framework.Localization { public class LocalizationService { } }
namespace EPiServer.Framework.Modules { public interface IModuleResourceResolver { } }
namespace EPiServer.Web { public interface IVirtualPathResolver { } }
namespace EPiServer.Web.Routing { public interface IUrlResolver { } }
namespace EPiServer.ServiceLocation
{
  public interface IConfigurableModule : Framework.IInitializableModule { void ConfigureContainer(ServiceConfigurationContext context); }
  public class ServiceConfigurationContext { public IServiceCollection Services { get; } = new ServiceCollection(); }
}
namespace EPiServer.Shell.ObjectEditing.EditorDescriptors
{
  public enum EditorDescriptorBehavior { PlaceLast }
  public class EditorDescriptorRegistrationAttribute : Attribute { public Type TargetType { get; set; } public string UIHint { get; set; } public EditorDescriptorBehavior EditorDescriptorBehavior { get; set; } }
  public class EditorDescriptor { public IEnumerable<Type> AllowedTypes { get; set; } }
}
namespace EPiServer.Commerce.SpecializedProperties
{
  public class ItemCollection<T> : List<T> { }
  public class CommerceMedia { public ContentReference AssetLink { get; set; } }
}
namespace EPiServer.Commerce.Catalog.ContentTypes
{
  public interface IAssetContainer { ItemCollection<CommerceMedia> CommerceMediaCollection { get; } }
  public class EntryContentBase : IAssetContainer { public ItemCollection<CommerceMedia> CommerceMediaCollection { get; } = new(); }
}
namespace EPiServer.Commerce.Catalog
{
  public class AssetUrlConventions { }
  public class AssetUrlResolver
  {
    public string GetAssetUrl<T>(IAssetContainer content, Func<CommerceMedia, string> getUrl) => content.CommerceMediaCollection.Select(getUrl).FirstOrDefault();
  }
  public class ThumbnailUrlResolver(IContentLoader contentLoader, IBlobResolver blobResolver, AssetUrlResolver assetUrlResolver, Web.Routing.IUrlResolver urlResolver,
    Framework.Modules.IModuleResourceResolver moduleResourceResolver, Web.IVirtualPathResolver virtualPathResolver)
  {
    public virtual string GetThumbnailUrl(IAssetContainer content, string propertyName) => assetUrlResolver.GetAssetUrl<IContentMedia>(content, media => $"/{media.AssetLink}/{propertyName}");
  }
}
namespace EPiServer.Commerce.Shell.ObjectEditing.InternalMetadata
{
  public class CommerceMediaModelConverter
  {
    public string GetMediaThumbnailUrl(IContentMedia media) => GetThumbnailUrl(media);
    protected virtual string GetThumbnailUrl(IContentMedia media) => $"/{media.ContentLink}/Thumbnail";
  }
}
namespace EPiServer.Commerce.Shell.UIDescriptors.EditorDescriptors
{
  public class CommerceMediaCollectionEditorDescriptor : EditorDescriptor
  {
    public CommerceMediaCollectionEditorDescriptor(Framework.Localization.LocalizationService localizationService, Catalog.AssetUrlConventions assetUrlConventions) => AllowedTypes = new[] { typeof(MediaData) };
  }
}
