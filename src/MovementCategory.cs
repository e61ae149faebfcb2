/// <summary>
/// A kind of movement part that a robot in a garage slot has.
/// </summary>
internal enum MovementCategory
{
}
