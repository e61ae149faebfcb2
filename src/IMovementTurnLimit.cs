interface IMovementTurnLimit
{
    /// <summary>
    /// Read-only turn limit while moving; the stopped limit is kept in separate interfaces.
    /// </summary>
    float maxTurnRateMoving { get; }
}
