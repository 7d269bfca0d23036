/// <summary>
/// Pairs a pick-up check with the reaction an item gives to a pick-up request.
/// </summary>
public interface IPickUp
{
    bool IsPickupable();
    void OnPickUp();
}
