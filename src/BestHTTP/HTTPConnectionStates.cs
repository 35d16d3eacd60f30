/*
 * Internal connection lifecycle, from Initial through processing, redirect, upgrade and the two
 * wait states, to Free, abort, timeout and Closed.
 */
namespace BestHTTP
{
    internal enum HTTPConnectionStates
    {
        Initial,
        Processing,
        Redirected,
        Upgraded,
        WaitForProtocolShutdown,
        WaitForRecycle,
        Free,
        AbortRequested,
        TimedOut,
        Closed
    }
}
