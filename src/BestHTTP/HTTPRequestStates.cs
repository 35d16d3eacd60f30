/*
 * Request lifecycle, from Initial and Queued to Finished, or to an error, an abort or one of two
 * timeouts.
 */
namespace BestHTTP
{
    public enum HTTPRequestStates
    {
        Initial,
        Queued,
        Processing,
        Finished,
        Error,
        Aborted,
        ConnectionTimedOut,
        TimedOut
    }
}
