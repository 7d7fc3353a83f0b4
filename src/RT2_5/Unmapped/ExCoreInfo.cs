namespace RT2_5.Models.Unmapped
{
    // The calling program's context for a logged exception; the library only passes it on.
    public class ExCoreInfo
    {
    }
}
