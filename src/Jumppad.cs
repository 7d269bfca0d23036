/*
 * Drives the jump to the platform. The first attempt is using the jumppad with the Platform. It
 * may end in crashIntoPlatform, which never lands the player but adds RunningStart to the
 * inventory and marks the platform as looked at. While RunningStart is held, jumping works by
 * using the jumppad with it, and that lands the player on the platform only when the bear is dead
 * and the Key is held.
 */
using System.Collections.Generic;
using UnityEngine;

public class Jumppad : Item, ILookAt, IUseWith
{
	public Platform Platform;
    public Spikes Spikes;
    public RunningStart RunningStart;
    public Key Key;
    public Dolphin Dolphin;

    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> Take a look at the jumppad.");
        narrative.Add("Have you never played a platformer before? Jumppads are used for amplifying jump height.");
        DisplayDialogue(narrative);
    }

	public bool IsUseableWith(Item item)
	{
		return item is Platform || item is RunningStart;
	}

    /// <summary>
    /// Read as a sign that the first jump happened, since crashIntoPlatform adds RunningStart to
    /// the inventory.
    /// </summary>
    private bool hasJumpedOnce
    {
        get { return GameState.Instance.CurrentInventory.Contains(RunningStart); }
    }

    public void OnUseWith(Item item)
    {
        if (item is Platform)
        {
            if (Platform.isPlayerOnPlatform)
            {
                var narrative = new List<string>();
                narrative.Add("=> Jump on the jumppad.");
                narrative.Add("I'm not going to jump back down.");
                DisplayDialogue(narrative);
            }
            else
            {
                // After the first jump, using the jumppad with the Platform only gives a refusal;
                // further attempts must use the jumppad with RunningStart instead.
                if (hasJumpedOnce)
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Use the Jumppad to get to the platform.");
                    narrative.Add("I'm not going to reach it.");
                    DisplayDialogue(narrative);
                }

                else if (Platform.getWasLookedAt())
                {
                    // Reached when the platform has been looked at, so the bear is known and the
                    // jump is allowed only once it is dead. If the platform was never looked at,
                    // the else branch below still crashes without knowing about the bear.
                    if (Platform.isBearDead)
                    {
                        crashIntoPlatform();
                    }
                    else
                    {
                        denyJumpBecauseBear();
                    }
                }
                else
                {
                    crashIntoPlatform();
                }
            }
        }
        else if (item is RunningStart)
        {
            if (Platform.isBearDead)
            {

                // Landing needs both a dead bear and the Key, because the player can't get back
                // down. Without the key the player refuses, and a hint is picked from what has
                // happened so far.
                if (GameState.Instance.CurrentInventory.Contains(Key))
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Use the Jumppad to get to the platform.");
                    narrative.Add("Alright.");
                    narrative.Add("*sproing*  Woooh!");
                    narrative.Add("I made it!");
                    DisplayDialogue(narrative);
                    // OnPlayerLands sets isPlayerOnPlatform and returns true only if the portal is
                    // being seen for the first time, so the portal line appears once.
                    if (Platform.OnPlayerLands())
                    {
                        narrative = new List<string>();
                        narrative.Add("Hey, there's a portal up here.");
                        DisplayDialogue(narrative);
                    }
                }
                else
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Use the Jumppad to get to the platform.");
                    narrative.Add("I won't get back down from there.");
                    DisplayDialogue(narrative);
                    // Hints are checked in this order: the dolphin is still carried, else the
                    // portal has already been seen, else the plain hunger line.
                    if (GameState.Instance.CurrentInventory.Contains(Dolphin))
                    {
                        narrative = new List<string>();
                        narrative.Add("I don't have the key for the portal yet.");
                        narrative.Add("Also I'm still hungy.");
                        DisplayDialogue(narrative);
                    }
                    else if (Platform.hasPlayerSeenPortal)
                    {
                        narrative = new List<string>();
                        narrative.Add("I don't have the key for the portal yet.");
                        narrative.Add("Also I'm still hungy and the dolphin is not done yet.");
                        narrative.Add("Go play something else while I wait for my food.");
                        DisplayDialogue(narrative);
                    }
                    else
                    {
                        narrative = new List<string>();
                        narrative.Add("I'm still hungy and the dolphin is not done yet.");
                        narrative.Add("Go play something else while I wait for my food.");
                        DisplayDialogue(narrative);
                    }
                }



            }
            else
            {
                denyJumpBecauseBear();
            }
        }
    }

    /// <summary>
    /// Always ends below the platform. With the bear dead it reveals the portal through
    /// OnPlayerSeesPortal, with a message only on first sight; with the bear alive it mentions the
    /// bear. It then adds RunningStart, which makes hasJumpedOnce true, and calls
    /// setLookedAtPlatform, which adds the Bear to the room if the platform was not looked at
    /// before.
    /// </summary>
    private void crashIntoPlatform()
    {
        var narrative = new List<string>();
        narrative.Add("=> Use the Jumppad to get to the platform.");
        narrative.Add("Alright.");
        narrative.Add("*sproing*  Woooh!");
        narrative.Add("Uff!");
        narrative.Add("*crash*");
        narrative.Add("Well, the direction was correct. I have to jump higher next time though. Hitting that platform hurt.");
        DisplayDialogue(narrative);

        if (Platform.isBearDead)
        {
            if (Platform.OnPlayerSeesPortal())
            {
                narrative = new List<string>();
                narrative.Add("At least I have found the portal.");
                DisplayDialogue(narrative);
            }
        }
        else
        {
            narrative = new List<string>();
            narrative.Add("Although, not landing on the platform was probably a good thing. Turns out there's a bear on there.");
            DisplayDialogue(narrative);
        }

        GameState.Instance.CurrentInventory.Add(RunningStart);
        Platform.setLookedAtPlatform();
    }

    private void denyJumpBecauseBear()
    {
        var narrative = new List<string>();
        narrative.Add("=> Use the Jumppad to get to the platform.");
        narrative.Add("I'm not going to jump right into that bear's mouth.");
        DisplayDialogue(narrative);
    }
}
