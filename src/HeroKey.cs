/*
 * Extends Key with checks tied to the linked Platform. Use with a Portal goes to the base only
 * while the player stands on the platform; otherwise a refusal is shown. Any other item goes to
 * the base first, and then Bear and Jumppad add their own refusal lines, which is why
 * IsUseableWith also accepts those two.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeroKey : Key
{
    public Platform Platform;

    public override void OnUseWith(Item item)
    {
        if (item is Portal)
        {
            if (Platform.isPlayerOnPlatform)
            {
                base.OnUseWith(item);
            }
            else
            {
                var narrative = new List<string>();
                narrative.Add("=> Use the key with the portal.");
                narrative.Add("I can't reach it.");
                DisplayDialogue(narrative);
            }
        }
        else
        {
            // The base runs first for every non-portal item, Bear and Jumppad included, and the
            // extra lines below follow it.
            base.OnUseWith(item);

            if (item is Bear)
            {
                if (Platform.isBearDead)
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Throw the key on the dead bear.");
                    narrative.Add("It is already dead, why should I do that.");
                    DisplayDialogue(narrative);
                }
                else
                {
                    var narrative = new List<string>();
                    narrative.Add("=> Throw the key on the bear!");
                    narrative.Add("The bear will only eat the key");
                    narrative.Add("I think I could need the key.");
                    DisplayDialogue(narrative);
                }
            }
            else if (item is Jumppad)
            {
                var narrative = new List<string>();
                narrative.Add("=> Throw the key on the jumppad!");
                narrative.Add("If I do that, I wont find the key anymore.");
                DisplayDialogue(narrative);
            }
        }
    }

    public override bool IsUseableWith(Item item)
    {
        // Widens the base rule so that Bear and Jumppad can be chosen as targets.
        return base.IsUseableWith(item) || item is Bear || item is Jumppad;
    }
}
