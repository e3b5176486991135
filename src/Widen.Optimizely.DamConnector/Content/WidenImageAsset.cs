/*
 * A Widen asset subtype that adds no members to WidenMediaAsset.
 */
namespace Widen.Optimizely.DamConnector.Content
{
    public class WidenImageAsset : WidenMediaAsset
    {
    }
}
