/// <summary>
/// Pairs registering a click listener with the action that listener runs.
/// </summary>
public interface IButton
{
    void getButtonFunction();
    void buttonFunction();
}
