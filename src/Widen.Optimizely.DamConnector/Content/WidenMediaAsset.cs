/*
 * A media content type that adds no members to MediaData.
 */
using EPiServer.Core;

namespace Widen.Optimizely.DamConnector.Content
{
    public class WidenMediaAsset : MediaData
    {
    }
}
