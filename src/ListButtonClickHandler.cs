/*
 * Handles button clicks within the rows of a list capped at 210 items on page index 0. Clicks on
 * its own rows are consumed and re-sent upward with the row's index, while other message types go
 * to the base handler.
 */
using Robocraft.GUI;
using UnityEngine;

internal sealed class ListButtonClickHandler : ListComponentBase<ListItemViewModel>
{
	public override int GetPageIndex()
	{
		return 0;
	}

	public override int GetItemLimit()
	{
		return 210;
	}

	public override void HandleListMessage(GenericComponentMessage message)
	{
		switch (message.Message)
		{
		case MessageType.ButtonWithinListClicked:
		{
			ListItemData.ListItemClickData clickData = message.Data.UnpackData<ListItemData.ListItemClickData>();
			if (GameObjectRegistry.IsThisGameObjectOneOfMine(clickData.row))
			{
				// Consumed before the range check, so even clicks that only trigger a recount stop
				// propagating.
				message.Consume();
				int indexOfGameObjectInList = GameObjectRegistry.GetIndexOfGameObjectInList(clickData.row);
				// A row outside the shown range is recounted instead, and no click message is sent
				// upward.
				if (IsOutsideShownRows(indexOfGameObjectInList, _shownRows, GetItemLimit()))
				{
					RecountRows(indexOfGameObjectInList);
				}
				else
				{
					(GetView() as GenericComponentViewBase).BubbleMessageUp(new GenericComponentMessage(MessageType.ButtonWithinListClicked, string.Empty, GetComponentName(), new ListItemData(clickData.row, indexOfGameObjectInList, clickData.item, clickData.buttonName)));
				}
			}
			break;
		}
		default:
			base.HandleListMessage(message);
			break;
		}
	}
}
