/*
 * Contract for a protocol that exposes an IsClosed flag and a HandleEvents method.
 */
namespace BestHTTP
{
    public interface IProtocol
    {
        bool IsClosed { get; }

        void HandleEvents();
    }
}
