/*
 * A key that opens portals and reacts to being thrown away. OnUseWith sorts its target by type: a
 * connection portal is checked for ConnectionActive before its Open flag, while a plain portal is
 * checked only by Open. Opening either portal sets Open and removes the key. Throwing at the snow
 * or hero surroundings takes two tries, each tracked by its own flag, before the key moves into
 * the room.
 */
using System.Collections.Generic;

public class Key : Item, ILookAt, IPickUp, IUseWith
{
    /// <summary>
    /// Each flag starts true and is cleared by the first throw attempt at its target, so the second
    /// attempt actually drops the key.
    /// </summary>
    private bool firstTrySnow                           = true;
    private bool firstTryHero                           = true;

    #region Implementation of ILookAt

    public void OnLookAt()
    {
        DisplayDialogue(new List<string>{"=> Take a look at the key.", "There is a portal symbol on the key." });
    }

    #endregion

    #region Implementation of IUseWith

    /// <summary>
    /// Virtual, so subclasses can change the accepted targets; "is Portal" also matches any Portal
    /// subclass.
    /// </summary>
    public virtual bool IsUseableWith(Item item)
    {
        return (item is Portal) || (item is IceSurroundings) || (item is HeroSurroundings) || (item is Mirror);
    }

    public virtual void OnUseWith(Item item)
    {
        // Tested before the general Portal branch, so a connection portal is handled here,
        // including its ConnectionActive check.
        if (item is ConnectionPortal)
        {
            ConnectionPortal portal = item as ConnectionPortal;

            // While the connection is active, the key is kept and Open is left untouched.
            if (portal.ConnectionActive)
            {
                DisplayDialogue(new List<string> { "=> Use the key with the portal.", "I can't reach it yet."});
                return;
            }

            if(!portal.Open)
            {
                DisplayDialogue(new List<string>{"=> Use the key with the portal.", "Done, the portal is now open."});
                portal.Open = true;
                // The key is used up once it has opened a portal; if the portal is already open,
                // the key is kept.
                Remove(this);
            }
            else
                DisplayDialogue(new List<string>{"=> Use the key with the portal.", "Why? It is already open."});
        }
        else if(item is Portal)
        {
            Portal portal = item as Portal;

            if(!portal.Open)
            {
                DisplayDialogue(new List<string>{"=> Use the key with the portal.", "Done, the portal is now open."});
                portal.Open = true;
                Remove(this);
            }
            else
                DisplayDialogue(new List<string>{"=> Use the key with the portal.", "Why? It is already open."});
        }
        else if(item is IceSurroundings)
        {
            if(firstTrySnow)
            {
                DisplayDialogue(new List<string>{"=> Throw the key into the snow.", "Why should I do this?"});
                firstTrySnow = false;
            }
            else
            {
                DisplayDialogue(new List<string>{"=> I said throw the key into the snow.", "Ok..."});
                // Remove followed by AddToRoom moves the key into the room instead of discarding
                // it.
                Remove(this);
                AddToRoom(this);
            }
        }
        else if(item is HeroSurroundings)
        {
            if(firstTryHero)
            {
                DisplayDialogue(new List<string>{"=> Throw the key away.", "Why should I do this?"});
                firstTryHero = false;
            }
            else
            {
                DisplayDialogue(new List<string>{"=> I said throw the key away.", "Stupid idea but ok..."});
                Remove(this);
                AddToRoom(this);
            }
        }
        else if(item is Mirror)
        {
            DisplayDialogue(new List<string>{"=> Use the key at the mirror.", "There is no keyhole on it."});
        }
    }

    #endregion

    #region Implementation of IPickUp

    public bool IsPickupable()
    {
        return true;
    }

    public void OnPickUp()
    {
        DisplayDialogue(new List<string> { "=> Pick up the key", "Ok." });
        Pickup(this);
    }

    #endregion
}
