internal enum BSMode
{
}
