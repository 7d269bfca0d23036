/*
 * A portal gun with a single shot for a surface. Name doubles as state: Start sets "Glowing gun",
 * and looking at the gun or test-firing it at the water creature changes it to "Portal gun", which
 * Machinegun reads to allow the trade. Shooting the portable surface uses the only shot, swaps the
 * surface for Portal in the inventory and blocks any later shot.
 */
using System.Collections.Generic;

public class PortalGun : Item, ILookAt, IUseWith
{
    public Portal Portal;

    /// <summary>
    /// Only changes the creature dialogue on later tries; the surface shot is what empties the gun.
    /// </summary>
    private bool hasShotCreature                = false;
    private bool hasShotSurface                 = false;

    #region Implementation of ILookAt

    public void Start()
    {
        Name = "Glowing gun";
    }

    public void OnLookAt()
    {
        DisplayDialogue(new List<string>{"=> Take a look at the gun.", Name == "Glowing gun" ? "Hm, this looks like a portal gun. Trust me, I'm an expert on portal guns." : "It's a gun that shoots portals."});
        Name = "Portal gun";
    }

    #endregion

    #region Implementation of IUseWith

    public bool IsUseableWith(Item item)
    {
        // Usable only while the gun is in the game state's CurrentInventory.
        return Singleton<GameState>.Instance.CurrentInventory.Contains(this) && ((item is WaterCreature) || (item is PortableSurface));
    }

    public void OnUseWith(Item item)
    {
        if(item is WaterCreature)
        {
            // After the surface shot, every shot at the creature ends here, and hasShotCreature
            // only picks which empty-gun reply appears.
            if(hasShotSurface)
            {
                if(hasShotCreature)
                    DisplayDialogue(new List<string>{"=> Why don't you shoot that guy again?", "There's no ammo left."});
                else
                    DisplayDialogue(new List<string>{"=> Why don't you test the gun on that guy?", "There's no ammo left."});
                return;
            }

            // Example: the first shot while the name is still "Glowing gun" plays the long test
            // scene and renames the gun, so the next shot plays the short one.
            if(Name == "Glowing gun")
            {
                DisplayDialogue(new List<string>{"=> Why don't you test the gun on that guy?", "What, first you convince me he's friendly and now you want me to shoot him? Well, better I kill him before he kills me.", "*pew*", "Well, that didn't work. Now he just looks even more angry. And slightly confused.", "I think this is a portal gun. Trust me, I'm an expert on portal guns."});
                Name = "Portal gun";
            }
            else
                DisplayDialogue(new List<string>{"=> What happens if you shoot a person with a portal gun?", "Let's find out.", "*pew*", "Well, that didn't work. Now he just looks even more angry. And slightly confused."});

            hasShotCreature = true;
        }
        else if(item is PortableSurface)
        {
            if(hasShotSurface)
            {
                DisplayDialogue(new List<string>{"=> Shoot the portable surface again.", "There's no ammo left. Also I already created a portal."});
                return;
            }

            DisplayDialogue(new List<string>{"=> Shoot the portable surface.", "Alright.", "*pew*", "It created a portal. Surprise, surprise.", "I guess that was its last shot though. There doesn't seem to be any ammo left."});

            hasShotSurface = true;
            Singleton<GameState>.Instance.CurrentInventory.Remove(item);
            Singleton<GameState>.Instance.CurrentInventory.Add(Portal);
        }
    }

    #endregion
}
