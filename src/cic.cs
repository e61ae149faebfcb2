internal enum cic
{
}
