using Svelto.DataStructures;
using UnityEngine;

internal sealed class cey
{
	public cho abdx;
	public GameObject abds;
	public FasterList<BlockInfo> abdo;
	public int abdz;
	public Transform abdu;
	public MachineBody[] abdq;
	public IMachineGridView abdw;
	public InputWrapper[] inputWrappers;
}
