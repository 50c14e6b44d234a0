using UnityEngine;

/// <summary>
/// Local position, rotation and scale for placing a model.
/// </summary>
public class PosInfor
{
	public Vector3 pt;
	public Quaternion qt;
	public Vector3 vtScale;

	public PosInfor(Vector3 pt, Quaternion qt, Vector3 vtScale)
	{
		this.pt = pt;
		this.qt = qt;
		this.vtScale = vtScale;
	}
}
