/*
 * Marker interface with no members; implementing it adds no behavior.
 */
namespace CalroVex.InstrumentSupport
{
    public interface ISupportTimeApplied
    {
    }
}
