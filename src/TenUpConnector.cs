/*
 * A connector whose correct-code handler removes the Trash and adds PortableSurface to the room in
 * its place.
 */
using System.Collections.Generic;

public class TenUpConnector : ConnectorItem
{
    public Trash Trash;
    public PortableSurface PortableSurface;

    protected override void OnCodeCorrect()
    {
        DisplayDialogue(new List<string> {"Wow, the trash burned completely in the mean time. The manhole cover was molten and re-hardened in the process, creating a portable surface." });
        Remove(Trash);
        AddToRoom(PortableSurface);
    }
}
