/// <summary>
/// Declares getCom, used to cache an object's components before they are needed.
/// </summary>
public interface IGetCom
{
    void getCom();
}
