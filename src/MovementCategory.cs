internal enum MovementCategory
{
}
