/// <summary>
/// Declares the reaction an item gives when the player asks to look at it.
/// </summary>
public interface ILookAt
{
    void OnLookAt();
}
