using System;
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the example's table scene for each test, with the shipped replies of the stand-in game
/// server, sends it actions, and reads the screen and what the socket sent.
/// </summary>
public abstract class TableTest
{
    protected readonly TableScene scene;

    protected TableTest()
    {
        scene = new TableScene(Path.Combine(AppContext.BaseDirectory, "server-replies.json"));
        scene.Do("set username bob");
        scene.Do("set tableID t1");
    }

    protected static T Component<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static string LastSent()
    {
        return Server.instance.Manager.Socket.sent[Server.instance.Manager.Socket.sent.Count - 1];
    }

    protected static int CountSent(string event_name)
    {
        return Server.instance.Manager.Socket.sent.FindAll(line => line.StartsWith(event_name + " [")).Count;
    }

    /// <summary>
    /// The arguments of the last emit, which must be of that event.
    /// </summary>
    protected static JsonData LastArgs(string event_name)
    {
        Assert.StartsWith(event_name + " [", LastSent());
        return JsonMapper.ToObject(LastSent().Substring(event_name.Length + 1));
    }

    protected void Move(string card, string zone)
    {
        scene.Do("drag " + card);
        scene.Do("drop " + zone);
    }

    /// <summary>
    /// The names of a panel's children, in order, joined by commas.
    /// </summary>
    protected static string Children(string name)
    {
        Transform panel = GameObject.Find(name).transform;
        string[] names = new string[panel.childCount];
        for (int i = 0; i < panel.childCount; i++)
        {
            names[i] = panel.GetChild(i).name;
        }
        return string.Join(",", names);
    }
}
