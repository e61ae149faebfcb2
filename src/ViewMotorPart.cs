/// <summary>
/// Exposes a read-only Transform reference.
/// </summary>
internal interface ViewMotorPart
{

    UnityEngine.Transform transform
    {
        get;
    }

}
