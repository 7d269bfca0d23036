/*
 * Gives the bridge a single fixed look-at reply and has no other state or actions.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bridge : Item, ILookAt
{
    public void OnLookAt()
    {
        var narrative = new List<string>();
        narrative.Add("=> What do you think of our bridge?");
        narrative.Add("This bridge is long enough that you could use it as a starting ramp or something.");
        DisplayDialogue(narrative);
    }
}
