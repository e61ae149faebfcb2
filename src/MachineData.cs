using Svelto.DataStructures;
using UnityEngine;

internal sealed class MachineData
{
	public MachineBounds bounds;
	public GameObject root;
	public FasterList<BlockInfo> blocks;
	public int id;
	public Transform rootTransform;
	public MachineBody[] bodies;
	public IMachineGridView grid;
	public InputWrapper[] inputWrappers;
}
