/// <summary>
/// Game data fetched from the web; GameDataManager only declares a slot for it.
/// </summary>
public class WWWGameData
{
}
