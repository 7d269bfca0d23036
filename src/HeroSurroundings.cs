/*
 * Describes the area around the hero. The first look reveals the scene by passing the Platform,
 * Spikes, Jumppad, Dolphin, Hoe and Grill to AddToRoom. Each later look builds the description
 * from what is still in the current room, checking the Dolphin and the Hoe separately, which gives
 * four possible replies.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroSurroundings : Item, ILookAt
{
    public Jumppad Jumppad;
    public Platform Platform;
    public Spikes Spikes;
    public Dolphin Dolphin;
    public Hoe Hoe;
    public Grill Grill;

    /// <summary>
    /// Set only after the first look, so the six AddToRoom calls happen once per instance.
    /// </summary>
    private bool lookedAt = false;
    public void OnLookAt()
    {
        if (!lookedAt)
        {
            var narrative = new List<string>();
            narrative.Add("=> Why? What does it look like?");
            narrative.Add("There's a jumppad and a platform. Also there are spikes with a dead dolphin on top.");
            narrative.Add("And there's a barbecue grill with a hoe lying next to it.");
            narrative.Add("On an unrelated note, I'm getting really hungry.");
            DisplayDialogue(narrative);

            AddToRoom(Platform);
            AddToRoom(Spikes);
            AddToRoom(Jumppad);
            AddToRoom(Dolphin);
            AddToRoom(Hoe);
            AddToRoom(Grill);

            lookedAt = true;
        }
        else
        {
            var narrative = new List<string>();
            narrative.Add("=> Tell me what you see.");
            DisplayDialogue(narrative);

            // Example: with the dolphin gone from the room and the hoe still in it, the reply is
            // "There still are a jumppad and a platform." followed by "The grill and the hoe
            // haven't disappeared either."
            if (GameState.Instance.CurrentRoom.Items.Contains(Dolphin))
            {
                narrative = new List<string>();
                narrative.Add("There still are a jumppad, a platform and spikes with a dead dolphin on top of them.");
                DisplayDialogue(narrative);
            }
            else
            {
                narrative = new List<string>();
                narrative.Add("There still are a jumppad and a platform.");
                DisplayDialogue(narrative);
            }

            if (GameState.Instance.CurrentRoom.Items.Contains(Hoe))
            {
                narrative = new List<string>();
                narrative.Add("The grill and the hoe haven't disappeared either.");
                DisplayDialogue(narrative);
            }
            else
            {
                narrative = new List<string>();
                narrative.Add("The grill hasn't disappeared either.");
                DisplayDialogue(narrative);
            }
        }
    }
}
