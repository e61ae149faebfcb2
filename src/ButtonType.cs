/// <summary>
/// Button kinds: a plain confirm, then the weapon reorder delete's confirm and cancel.
/// </summary>
internal enum ButtonType
{
	Confirm,
	WeaponReorderDeleteConfirm,
	WeaponReorderDeleteCancel
}
