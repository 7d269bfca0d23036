/*
 * A scene that reveals its items. The first look adds the water creature, the matches, the trash
 * and the manhole cover to the room.
 */
using System.Collections.Generic;

public class TenUpSurroundings : Item, ILookAt
{
    public WaterCreature WaterCreature;
    public Match Match;
    public Trash Thrash;
    public ManholeCover ManholeCover;

    private bool lookedAt                           = false;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        if (!lookedAt)
        {
            DisplayDialogue(new List<string>{"=> Tell me what you see.", "A matchbox lying in the middle of the road.", "Some trash laying next to a partially covered manhole.", "And some strange water creature."});
            AddToRoom(WaterCreature);
            AddToRoom(Match);
            AddToRoom(Thrash);
            AddToRoom(ManholeCover);
            // Set after the items are added, so every later look only repeats the refusal and
            // nothing is added twice.
            lookedAt = true;
        }
        else
            DisplayDialogue(new List<string> { "=> Tell me what you see.", "I have told you already!" });
    }

    #endregion
}
