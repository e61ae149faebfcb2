/// <summary>
/// Read-only contract exposing three integer counts and three boolean flags.
/// </summary>
interface CoreData
{
    int GetCountA();
    int GetCountB();
    int GetCountC();
    bool IsFlagA();
    bool IsFlagB();
    bool IsFlagC();
}
