/// <summary>
/// Declares a single reaction for items that can be used on their own.
/// </summary>
public interface IUse
{
    void OnUse();
}
