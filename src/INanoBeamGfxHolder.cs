/// <summary>
/// Read-write slot for one NanoBeamGfxController.
/// </summary>
internal interface INanoBeamGfxHolder
{

	Simulation.Hardware.Weapons.Nano.NanoBeamGfxController GetNanoBeamGfx();

	void SetNanoBeamGfx(Simulation.Hardware.Weapons.Nano.NanoBeamGfxController controller);

}
