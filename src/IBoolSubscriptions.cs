/*
 * Adds and removes spawn and destroy callbacks, and answers yes/no checks on ghost cubes and on
 * casting a cube type.
 */
using System;

internal interface IBoolSubscriptions
{
	void AddOnSpawned(Action action);
	void RemoveOnSpawned(Action action);
	void AddOnDestroyed(Action action);
	void RemoveOnDestroyed(Action action);
	bool CanGhost(Mothership.GhostCube ghostCube);
	bool CanCastCube(CubeTypeID cubeTypeID, ICubeCaster caster);
	bool IsGhostValid(Mothership.GhostCube ghostCube);
}
