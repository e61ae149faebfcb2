// Components that the entity nodes name and no engine reads.

internal interface ConnectionSettings2
{
}

internal interface ViewRendererPart
{
}

internal interface ViewEffectsPart
{
}

internal interface ViewSelectorPart
{
}

internal interface ViewLabelPart
{
}

internal interface ViewTrackerPart
{
}

internal interface IInventoryComponent
{
}

internal interface IVisualsComponent
{
}
