interface ITurningState2
{
    /// <summary>
    /// A single settable turning flag.
    /// </summary>
    bool turning { get; set; }
}
