using System;
using System.Collections.Generic;
using System.IO;
using LitJson;

namespace BestHTTP.SocketIO
{
    /// <summary>
    /// Stand-in for BestHTTP's Socket.IO socket, and for the game server that can't be had here:
    /// each emit is written to the console and kept in order, and an emit with a callback is
    /// answered with the reply held for its event name, if any.
    /// </summary>
    public class Socket
    {
        /// <summary>
        /// Each emit as the event name, a space and its arguments as a JSON array.
        /// </summary>
        public readonly List<string> sent = new List<string>();
        /// <summary>
        /// The reply to each event name, as the JSON array of its arguments.
        /// </summary>
        public readonly Dictionary<string, string> replies = new Dictionary<string, string>();

        /// <summary>
        /// Loads a JSON object whose members are event names and their replies' argument arrays.
        /// </summary>
        public void LoadReplies(string path)
        {
            JsonData file_replies = JsonMapper.ToObject(File.ReadAllText(path));
            foreach (string event_name in file_replies.Keys)
            {
                replies[event_name] = file_replies[event_name].ToJson();
            }
        }

        public void Emit(string eventName, params object[] args)
        {
            string line = eventName + " " + JsonMapper.ToJson(args);
            Console.WriteLine(line);
            sent.Add(line);
        }

        public void Emit(string eventName, SocketIOAckCallback callback, params object[] args)
        {
            Emit(eventName, args);
            string reply;
            if (replies.TryGetValue(eventName, out reply))
            {
                JsonData reply_args = JsonMapper.ToObject(reply);
                object[] callback_args = new object[reply_args.Count];
                for (int i = 0; i < reply_args.Count; i++)
                {
                    callback_args[i] = reply_args[i];
                }
                callback(this, new Packet(reply), callback_args);
            }
        }
    }
}
