/*
 * Declares an empty class that has no members or behavior.
 */
using Robocraft.GUI;

internal sealed class EmptyMarker
{
}
