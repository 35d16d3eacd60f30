namespace BestHTTP
{
    using System.Collections.Generic;

    /// <summary>
    /// Callback that receives one header name together with its list of values.
    /// </summary>
    public delegate void OnHeaderEnumerationDelegate(string header, List<string> values);
}
