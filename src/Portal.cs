/*
 * A portal whose Open flag controls both its look reply and its use. Using a closed portal only
 * shows dialogue; using an open one calls SwitchRoom. Open is set from outside, for example by
 * Key, and the members are virtual for subclasses.
 */
using System.Collections.Generic;

public class Portal : Item, ILookAt, IUse
{
    public bool Open;

    #region Implementation of ILookAt

    public virtual void OnLookAt()
    {
       if(!Open)
           DisplayDialogue(new List<string>{"=> Take a look at the portal.", "It is closed."});
       else
           DisplayDialogue(new List<string>{"=> Take a look at the portal.", "It is open."});
    }

    #endregion

    #region Implementation of IUse
    public virtual void OnUse()
    {
        if(!Open)
            DisplayDialogue(new List<string>{"=> Go through the portal.", "It is still closed."});
        else
        {
            DisplayDialogue(new List<string>{"=> Go through the portal."});
            SwitchRoom();
        }
    }

    #endregion
}
