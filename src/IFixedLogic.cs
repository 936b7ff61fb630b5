/// <summary>
/// What Launcher hands the loaded logic; the logic reaches NGUI and iTween through the interfaces
/// that the same object implements.
/// </summary>
public interface IFixedLogic
{
}
