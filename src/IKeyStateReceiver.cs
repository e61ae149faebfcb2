/*
 * Legacy input-listening component that receives a KeyCode-to-bool map of button states.
 */
using System.Collections.Generic;
using Svelto.ES.Legacy;
using UnityEngine;

interface IKeyStateReceiver : IComponent, IInputListener
{
    void SetKeyStates(Dictionary<KeyCode, bool> availableButtonsMappings);
}
