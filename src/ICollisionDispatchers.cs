/*
 * Exposes four Svelto dispatchers: collision enter and exit carry a Collision, while trigger enter
 * and exit carry a Collider.
 */
using Svelto.ECS.Legacy;
using UnityEngine;

interface ICollisionDispatchers
{ 
	Dispatcher<ICollisionDispatchers, Collision>	GetCollisionEnterDispatcher(); 
	Dispatcher<ICollisionDispatchers, Collision>	GetCollisionExitDispatcher(); 
	Dispatcher<ICollisionDispatchers, Collider>	GetTriggerEnterDispatcher(); 
	Dispatcher<ICollisionDispatchers, Collider>	GetTriggerExitDispatcher(); 
}
