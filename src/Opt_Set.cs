using UnityEngine;

/// <summary>
/// Holds public i and j coordinates and a fillPos, which the constructor sets.
/// </summary>
class OPT_SET 
{
	public int i;
	public int j;
	
	public int fillPos = -1;
	
	public OPT_SET(int _i, int _j, int _fillPos)
	{
		i = _i;
		j = _j;
		fillPos = _fillPos;
	}
	
	
}
