/*
 * Coroutine that waits until the target is registered as a player, then resolves player id, slot
 * index and name key to the label's text.
 */
using System.Collections;
using Simulation.Hardware.Weapons;
using Svelto.IoC;
using UnityEngine;

internal sealed class LabelTextUpdater : IPromptAnimator
{
	[Inject]
	internal TargetLookup TargetLookup { private get; set; }

	[Inject]
	internal PlayerNameKeys NameLookup { private get; set; }

	[Inject]
	internal MachineLookupService SlotService { private get; set; }

	[Inject]
	internal MenuNavigator TextResolver { private get; set; }

	public IEnumerator AnimatePrompt(GameObject target, UILabel label)
	{
		// yield return null polls once per frame, and the loop never ends if the target is never
		// registered.
		while (!TargetLookup.HasTarget(TargetType.Player, target))
		{
			yield return null;
		}
		int playerId = TargetLookup.GetTargetId(TargetType.Player, target);
		int slotIndex = SlotService.GetPlayerId(TargetType.Player, playerId);
		string nameKey = NameLookup.GetNameKey(slotIndex);
		label.text = TextResolver.GetString(nameKey);
	}
}
