/*
 * Moving, rotating and scaling flags plus speed and Vector3 position, each with a getter and
 * setter.
 */
using UnityEngine;

internal interface IMachineMovement
{
	bool IsMoving();
	void SetMoving(bool moving);
	bool IsRotating();
	void SetRotating(bool rotating);
	bool IsScaling();
	void SetScaling(bool scaling);
	float GetSpeed();
	void SetSpeed(float speed);
	Vector3 GetPosition();
	void SetPosition(Vector3 position);
}
