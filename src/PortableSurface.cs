/*
 * A surface item that only answers looks, with a fixed explanation of portable surfaces.
 */
using System.Collections.Generic;

public class PortableSurface : Item, ILookAt
{
    #region Implementation of ILookAt

    public void OnLookAt()
    {
        DisplayDialogue(new List<string>{"=> What is a portable surface?", "A surface on which portals can be created.", "You know, every child knows that..."});
    }
    #endregion
}
