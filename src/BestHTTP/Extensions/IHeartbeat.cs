/*
 * Contract for objects that are called with a TimeSpan difference on each heartbeat update.
 */
namespace BestHTTP.Extensions
{
    using System;

    public interface IHeartbeat
    {
        void OnHeartbeatUpdate(TimeSpan dif);
    }
}
