/// <summary>
/// Pairs a check of which other item this one combines with and the combining action itself.
/// </summary>
public interface IUseWith
{
    bool IsUseableWith(Item item);
    void OnUseWith(Item item);
}
