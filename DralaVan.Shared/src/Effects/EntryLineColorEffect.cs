/*
 * Routes by this identifier to a platform-specific effect implementation.
 */
namespace DralaVan.Shared.Effects
{
    public class EntryLineColorEffect : RoutingEffect
    {
        public EntryLineColorEffect() : base("DralaVan.Shared.Effects.EntryLineColorEffect")
        {
        }
    }
}
