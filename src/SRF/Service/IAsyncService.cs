/*
 * Service contract whose only member is a read-only loaded flag.
 */
namespace SRF.Service
{
    public interface IAsyncService
    {
        bool IsLoaded { get; }
    }
}
