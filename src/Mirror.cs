/*
 * A mirror whose three look replies are chosen by a count. WasLookedAt is public and set on every
 * look, so other items can tell the mirror has been seen.
 */
using System.Collections.Generic;

public class Mirror : Item, ILookAt
{

    /// <summary>
    /// Read by Snowball, which only throws at the mirror once this is true.
    /// </summary>
    public bool WasLookedAt                             = false;

    private int TimesLookedAt                           = 0;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        if(TimesLookedAt == 0)
            DisplayDialogue(new List<string> { "=> Take a look at the mirror.", "Is there a monster inside?" });
        else if(TimesLookedAt == 1)
            DisplayDialogue(new List<string> { "=> Take a look at the mirror.", "There is a monster inside" });
        else
            DisplayDialogue(new List<string> { "=> Take a look at the mirror.", "No, I dont want to see that monster anymore" });

        WasLookedAt = true;
        TimesLookedAt++;
    }

    #endregion
}
