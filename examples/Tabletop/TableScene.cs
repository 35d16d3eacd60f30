/*
 * Builds the table's whole scene in code under one canvas object, wires the scripts' public fields
 * to the panels, prefabs and each other, then sends Start to four objects and ends the first
 * frame. Do takes one text action a call and routes it to a server field, a button-event message,
 * an input, a drag-and-drop handler or a named object's message, ending the frame afterwards even
 * when the action throws. Show walks the canvas tree depth first and prints active objects only,
 * so a hidden panel hides its whole subtree. Find reaches only objects active with all their
 * parents.
 */
using System;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Does the engine's part for the table: builds its scene in code, sends Start to the scripts,
/// and hands them the player's actions, ending a frame after each.
/// </summary>
public class TableScene
{
    public GameObject goCanvas;
    /// <summary>
    /// Each "click" action is sent here as a message, so the rest of the action must name a
    /// parameterless method of a component on this object.
    /// </summary>
    GameObject goTabletopButtonEvents;
    InputField txtChatMessage;
    Dropdown drpTrumpColor;

    /// <summary>
    /// Builds the scene, with the stand-in game server's replies loaded from a JSON file, and
    /// starts it, which deals the hand.
    /// </summary>
    public TableScene(string replies_path)
    {
        // Clears the list that GameObject.Find searches, so a scene built again in the same
        // process can't find the old scene's objects.
        GameObject.UnloadScene();
        goCanvas = new GameObject("Canvas");
        Add("Server", goCanvas).AddComponent<Server>();
        // Server's Awake, run by AddComponent, has already set Server.instance and its Manager;
        // the replies must be loaded before Start sends the hand request below.
        Server.instance.Manager.Socket.LoadReplies(replies_path);
        goTabletopButtonEvents = Add("TabletopButtonEvents", goCanvas);
        TabletopButtonEvents button_events = goTabletopButtonEvents.AddComponent<TabletopButtonEvents>();
        GameObject go_tabletop = Add("Tabletop", goCanvas);
        Tabletop tabletop = go_tabletop.AddComponent<Tabletop>();

        GameObject pnlBid = Add("pnlBid", goCanvas);
        AddText("lblCurrentBid", pnlBid, "80");

        GameObject pnlHand = Add("pnlHand", goCanvas);
        // An alpha of 100 is 100/255, so Show prints this panel as RGBA(1.000, 1.000, 1.000,
        // 0.392).
        pnlHand.AddComponent<Image>().color = new Color32(255, 255, 255, 100);
        pnlHand.AddComponent<pnlHandDropZone>();

        GameObject pnlDiscard = Add("pnlDiscard", goCanvas);
        GameObject pnlDiscardCards = Add("pnlDiscardCards", pnlDiscard);
        // Alpha 0, so Show prints no colour for this object.
        pnlDiscardCards.AddComponent<Image>().color = new Color32(255, 255, 255, 0);
        pnlDiscardCards.AddComponent<pnlDiscardDropZone>().pnlHand = pnlHand;
        GameObject pnlDiscardUI = Add("pnlDiscardUI", pnlDiscard);
        GameObject go_trump_color = Add("drpTrumpColor", pnlDiscardUI);
        drpTrumpColor = go_trump_color.AddComponent<Dropdown>();
        drpTrumpColor.captionText = AddText("lblCaption", go_trump_color, string.Empty);
        // Option 0 is the prompt and the colours are 1 to 4, so "trump 2" picks Green.
        foreach (string color in new string[] { "Choose trump", "Red", "Green", "Blue", "Black" })
        {
            drpTrumpColor.options.Add(new Dropdown.OptionData(color));
        }
        drpTrumpColor.value = 0;
        // Starts hidden, so neither Show nor Find reaches it until a script activates it.
        AddText("lblDiscardText", pnlDiscardUI, "Drag a card back to your hand first").gameObject.SetActive(false);
        Add("btnSendDiscard", pnlDiscardUI).AddComponent<Button>().interactable = false;

        GameObject go_cards_drop_zone = Add("pnlCardsDropZone", goCanvas);
        GameObject pnlAlert = Add("pnlAlert", goCanvas);
        pnlAlert.AddComponent<Animation>();
        AddText("lblAlert", pnlAlert, string.Empty);
        pnlCardsDropZone cards_drop_zone = go_cards_drop_zone.AddComponent<pnlCardsDropZone>();
        cards_drop_zone.pnlHand = pnlHand;
        cards_drop_zone.pnlAlert = pnlAlert;
        cards_drop_zone.tabletop = go_tabletop;

        GameObject pnlScores = Add("pnlScores", goCanvas);
        Add("pnlTeamOneScores", pnlScores);
        Add("pnlTeamTwoScores", pnlScores);
        AddText("lblTeamOne", pnlScores, "Team One");
        AddText("lblTeamTwo", pnlScores, "Team Two");
        // Hidden at start, so its team panels and labels aren't printed or found.
        pnlScores.SetActive(false);
        GameObject goPlayingUI = Add("goPlayingUI", goCanvas);
        AddText("lblTeamOneScore", goPlayingUI, "Team One");
        AddText("lblTeamTwoScore", goPlayingUI, "Team Two");

        // The prefabs are assets, outside the canvas.
        GameObject prefPnlScoreItem = new GameObject("prefPnlScoreItem");
        // The prefabs stay in the scene list as root objects, so Find can reach them by name even
        // though Show, which starts at the canvas, never prints them.
        AddText("lblKey", prefPnlScoreItem, string.Empty);
        AddText("lblValue", prefPnlScoreItem, string.Empty);
        GameObject prefCard = new GameObject("prefCard");
        foreach (string label in new string[] { "lblName", "lblSuite", "lblName", "lblSuite", "lblName" })
        {
            AddText(label, prefCard, string.Empty);
        }
        // Instantiate copies these components to each card, so every dealt card answers drag and
        // drop actions on its own.
        prefCard.AddComponent<CardInfo>();
        prefCard.AddComponent<Draggable>();

        GameObject go_card_zone_winner = Add("pnlCardZoneWinner", goCanvas);
        pnlCardZoneWinner card_zone_winner = go_card_zone_winner.AddComponent<pnlCardZoneWinner>();
        card_zone_winner.goPlayingUI = goPlayingUI;
        card_zone_winner.prefPnlScoreItem = prefPnlScoreItem;
        card_zone_winner.tabletop = go_tabletop;
        card_zone_winner.pnlScores = pnlScores;
        card_zone_winner.goPnlBid = pnlBid;
        GameObject go_trick_winner = Add("lblTrickWinner", goCanvas);
        go_trick_winner.AddComponent<lblTrickWinner>();

        button_events.pnlHand = pnlHand;
        button_events.pnlDiscardCards = pnlDiscardCards;
        button_events.pnlScores = pnlScores;
        button_events.imgFrameChat = Add("imgFrameChat", goCanvas);
        button_events.imgFrameChat.SetActive(false);
        button_events.pnlMoreOptions = Add("pnlMoreOptions", goCanvas);
        button_events.pnlMoreOptions.AddComponent<Animation>();
        button_events.btnMoreOptions = Add("btnMoreOptions", goCanvas);
        button_events.btnMoreOptions.AddComponent<btnMoreOptions>();
        txtChatMessage = Add("txtChatMessage", goCanvas).AddComponent<InputField>();
        button_events.txtChatMessage = txtChatMessage;
        button_events.drpTrumpColor = drpTrumpColor;
        button_events.btnLeave = Add("btnLeave", goCanvas).AddComponent<Button>();

        tabletop.pnlHand = pnlHand;
        tabletop.pnlBid = pnlBid;
        tabletop.pnlDiscard = pnlDiscard;
        tabletop.prefCard = prefCard;

        // Only these four objects get Start, in this order; Tabletop's Start requests the hand,
        // and the loaded reply deals the cards into pnlHand. SendMessage throws when no component
        // on an object has a parameterless Start.
        foreach (GameObject go in new GameObject[] { goTabletopButtonEvents, go_tabletop, go_card_zone_winner, go_trick_winner })
        {
            go.SendMessage("Start");
        }
        // Objects destroyed during Start leave the scene here, before the first Show.
        UnityEngine.Object.EndFrame();
    }

    /// <summary>
    /// Sends one of the player's actions to the scene, as the engine would, and ends the frame.
    /// </summary>
    public void Do(string action)
    {
        // "event pnlAlert Play" gives words ["event", "pnlAlert Play"] and rest_words ["pnlAlert",
        // "Play"]; a bare "show" leaves rest empty.
        string[] words = action.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1] : string.Empty;
        string[] rest_words = rest.Split(' ', 2);

        try
        {
            switch (words[0])
            {
                case "set":
                    // "set is_round_over true" sets Server.instance.is_round_over to "true"; only
                    // public string fields are accepted, and a missing value sets the empty
                    // string.
                    FieldInfo field = typeof(Server).GetField(rest_words[0]);
                    if (field == null || field.FieldType != typeof(string))
                    {
                        throw new ArgumentException("Server has no string field " + rest_words[0]);
                    }
                    field.SetValue(Server.instance, rest_words.Length > 1 ? rest_words[1] : string.Empty);
                    break;
                case "click":
                    goTabletopButtonEvents.SendMessage(rest);
                    break;
                case "type":
                    txtChatMessage.text = rest;
                    break;
                case "trump":
                    // A non-number throws FormatException, which Main prints; the frame still
                    // ends.
                    drpTrumpColor.value = int.Parse(rest);
                    break;
                case "drag":
                    // Find throws for an inactive or unknown name; an object without the handler
                    // gives null here, so the call throws NullReferenceException.
                    Find(rest).GetComponent<IBeginDragHandler>().OnBeginDrag(new PointerEventData());
                    break;
                case "enter":
                    Find(rest).GetComponent<IPointerEnterHandler>().OnPointerEnter(new PointerEventData());
                    break;
                case "exit":
                    Find(rest).GetComponent<IPointerExitHandler>().OnPointerExit(new PointerEventData());
                    break;
                case "drop":
                    // Read before OnDrop, because the drop zone may use it and OnEndDrag then
                    // clears it; the end of the drag goes to the card, not to the zone.
                    GameObject go_dragged = Draggable.itemBeingDragged;
                    Find(rest).GetComponent<IDropHandler>().OnDrop(new PointerEventData());
                    go_dragged.GetComponent<IEndDragHandler>().OnEndDrag(new PointerEventData());
                    break;
                case "event":
                    // With no method name the empty string is sent, which no component has, so
                    // SendMessage throws.
                    Find(rest_words[0]).SendMessage(rest_words.Length > 1 ? rest_words[1] : string.Empty);
                    break;
                case "show":
                    Console.Write(Show());
                    break;
                default:
                    throw new ArgumentException("unknown action " + words[0]);
            }
        }
        finally
        {
            // Also runs when the action throws, so objects destroyed before the failure still
            // leave the scene.
            UnityEngine.Object.EndFrame();
        }
    }

    /// <summary>
    /// What the screen shows: each active object under the canvas, indented by depth, with its
    /// text, button state, or image colour where it isn't clear.
    /// </summary>
    public string Show()
    {
        StringBuilder screen = new StringBuilder();
        ShowChildren(goCanvas.transform, 0, screen);
        return screen.ToString();
    }

    static void ShowChildren(Transform parent, int depth, StringBuilder screen)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject go = parent.GetChild(i).gameObject;
            // An inactive object is skipped with all its children, whatever their own state.
            if (!go.activeSelf)
            {
                continue;
            }
            Text label = go.GetComponent<Text>();
            InputField field = go.GetComponent<InputField>();
            Button button = go.GetComponent<Button>();
            Image image = go.GetComponent<Image>();

            screen.Append(new string(' ', depth * 2)).Append(go.name);
            if (label != null)
            {
                // A multi-line text stays on one screen line, with its lines joined by " / ".
                screen.Append(" \"" + label.text.Replace(Environment.NewLine, " / ") + "\"");
            }
            if (field != null)
            {
                screen.Append(" [" + field.text + "]");
            }
            if (button != null)
            {
                screen.Append(button.interactable ? " (enabled)" : " (disabled)");
            }
            if (image != null && image.color.a > 0)
            {
                screen.Append(" " + image.color);
            }
            screen.AppendLine();
            ShowChildren(go.transform, depth + 1, screen);
        }
    }

    static GameObject Find(string name)
    {
        // Searches every object made since the last unload, in creation order, and returns the
        // first active match, prefabs included.
        GameObject go = GameObject.Find(name);
        if (go == null)
        {
            throw new ArgumentException("no active object named " + name);
        }
        return go;
    }

    static GameObject Add(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        // Passing false keeps the new object's local position rather than its world position.
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    static Text AddText(string name, GameObject parent, string text)
    {
        Text label = Add(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }
}
