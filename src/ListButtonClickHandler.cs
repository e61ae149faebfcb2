using Robocraft.GUI;
using UnityEngine;

/// <summary>
/// List component with a single page of at most 210 items that handles clicks on its own rows.
/// </summary>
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
			// Clicks from rows this list does not own pass by unconsumed.
			if (GameObjectRegistry.IsThisGameObjectOneOfMine(clickData.aatb))
			{
				message.Consume();
				int indexOfGameObjectInList = GameObjectRegistry.GetIndexOfGameObjectInList(clickData.aatb);
				// When the check fails, the click is passed up with the row index filled in.
				if (fug(indexOfGameObjectInList, ajln, GetItemLimit()))
				{
					fuj(indexOfGameObjectInList);
				}
				else
				{
					(GetView() as GenericComponentViewBase).BubbleMessageUp(new GenericComponentMessage(MessageType.ButtonWithinListClicked, string.Empty, __n123d5fb41b64155b88ba2fb6(), new ListItemData(clickData.aatb, indexOfGameObjectInList, clickData.aasz, clickData.aatc)));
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
