internal sealed class CharacterInputData
{
}
