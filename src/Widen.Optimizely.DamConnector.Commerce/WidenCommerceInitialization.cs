/*
 * Registers Widen versions of the Commerce media model converter and thumbnail URL resolver in the
 * service container, and runs after the Widen assets module. Initialize and Uninitialize do
 * nothing.
 */
using EPiServer.Commerce.Catalog;
using EPiServer.Commerce.Shell.ObjectEditing.InternalMetadata;
using EPiServer.Framework;
using EPiServer.Framework.Initialization;
using EPiServer.ServiceLocation;
using Microsoft.Extensions.DependencyInjection;

namespace Widen.Optimizely.DamConnector.Commerce
{
    [ModuleDependency(typeof(WidenAssetsInitialization))]
    public class WidenCommerceInitialization : IConfigurableModule, IInitializableModule
    {
        public void ConfigureContainer(ServiceConfigurationContext context)
        {
            // With Microsoft dependency injection, a single resolve returns the last registration
            // for a service type, so these override earlier registrations of the same base types.
            context.Services.AddTransient<CommerceMediaModelConverter, WidenCommerceMediaModelConverter>();

            context.Services.AddTransient<ThumbnailUrlResolver, WidenThumbnailUrlResolver>();
        }

        public void Initialize(InitializationEngine context)
        { }

        public void Uninitialize(InitializationEngine context)
        { }
    }
}
