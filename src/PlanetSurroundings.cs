/*
 * Acts as a one-time reveal. The first look adds stone, wood, metal, uranium and vegetables to the
 * room and removes this item, while any later look gives only a short line.
 */
using System.Collections.Generic;

public class PlanetSurroundings : Item, ILookAt
{
    public Stone Stone;
    public Wood Wood;
    public Metal Metal;
    public Uranium Uranium;
    public Vegetables Vegetables;

    /// <summary>
    /// Set after the first look so the five resources are not added again on a repeat look.
    /// </summary>
    bool lookedAt = false;

    public PlanetSurroundings()
    {
    }

    public void OnLookAt()
    {
        if (!lookedAt)
        {
            var dialogue = new List<string>();
            dialogue.Add("=> Tell me what you see.");
            dialogue.Add("I'm floating in the vastness of space.");
            dialogue.Add("Useful resources are drifting all around me.");
            dialogue.Add("I see stone, wood, metal, uranium and some kind of vegetables.");

            DisplayDialogue(dialogue);

            AddToRoom(Stone);
            AddToRoom(Wood);
            AddToRoom(Metal);
            AddToRoom(Uranium);
            AddToRoom(Vegetables);
            // The surroundings item leaves the room once its contents are laid out as separate
            // items.
            Remove(this);

            lookedAt = true;

        }
        else
        {
            var dialogue = new List<string>();
            dialogue.Add("=> Tell me what you see.");
            dialogue.Add("I'm floating in the vastness of space.");

            DisplayDialogue(dialogue);
        }
    }
}
