/*
 * Marks a module for the host's initialization engine; both its start-up and shut-down hooks are
 * empty.
 */
using EPiServer.Framework;
using EPiServer.Framework.Initialization;

namespace Widen.Optimizely.DamConnector
{
    [InitializableModule]
    public class WidenAssetsInitialization : IInitializableModule
    {
        public void Initialize(InitializationEngine context)
        { }

        public void Uninitialize(InitializationEngine context)
        { }
    }
}
