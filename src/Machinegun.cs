/*
 * A machine gun that is traded to the water creature for the portal gun. The trade goes through
 * when the creature has been found friendly, or when PortalGun's Name already reads "Portal gun".
 * PortalGun sets that name when it is looked at or test-fired. Otherwise the player refuses. A
 * trade removes the machine gun and picks up PortalGun.
 */
using System.Collections.Generic;

public class Machinegun : Item, ILookAt, IUseWith
{
    public PortalGun PortalGun;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        DisplayDialogue(new List<string> { "=> Take a look at the machine gun.", "It's brand new." });
    }

    #endregion

    #region Implementation of IUseWith

    public bool IsUseableWith(Item item)
    {
        return (item is WaterCreature);
    }

    public void OnUseWith(Item item)
    {
        // Any other target is ignored, matching IsUseableWith.
        if (!(item is WaterCreature)) return;
        // Friendliness is checked first, so a friendly creature trades with the short dialogue
        // even if the gun has already been identified.
        if ((item as WaterCreature).FoundFriendly)
        {
            DisplayDialogue(new List<string>{
                "=> Use the machine gun on the water creature.",
                "I thought you would never ask.",
                "...",
                "He gave me a his glowing gun in exchange."
            });
            Remove(this);
            Pickup(PortalGun);
        }
        else if(PortalGun.Name.CompareTo("Portal gun") == 0)
        {
            DisplayDialogue(new List<string>{
                "=> Maybe you could trade your machine gun for his portal gun.",
                "And give im another weapon? I don't think so.",
                "=> You are way to paranoid about this and we need the portal gun.",
                "I could just shoot him.",
                "=> I can't let you do that.",
                "Fine. If I end up dead, it's your fault. I hope you can live with that.",
                "...",
                "Ok, I have the portal gun.",
                "=> I told you he was friendly.",
                "Shut up."
            });
            Remove(this);
            Pickup(PortalGun);
        }
        else
        {
            DisplayDialogue(new List<string>{
                "=> Don't get any stupid ideas with that gun.",
                "Better I kill him before he kills me.",
                "=> I can't let you do that."
            });
        }
    }

    #endregion
}
