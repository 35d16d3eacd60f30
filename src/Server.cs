using System;
using UnityEngine;
using BestHTTP.SocketIO;

/// <summary>
/// The connection to the game server that every script reaches as Server.instance, and the state
/// of the table that the rest of the client takes from the server's messages.
/// </summary>
public class Server : MonoBehaviour
{
    public static Server instance;

    public string server_address = "http://localhost:3000/socket.io/";
    public SocketManager Manager;
    public string username;
    public string tableID;
    public string game_state;
    /// <summary>
    /// "true" once the last trick of the round is taken, else "false".
    /// </summary>
    public string is_round_over = "false";
    /// <summary>
    /// The colour of the trick's first card; empty while no card is led.
    /// </summary>
    public string color_led = string.Empty;
    public string current_trump_color;

    void Awake()
    {
        instance = this;
        Manager = new SocketManager(new Uri(server_address));
    }
}
