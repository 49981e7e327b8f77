using UnityEngine;

/// <summary>
/// Stores an i, j integer pair, passed to the constructor, in private fields.
/// </summary>
class INDEX 
{
	int i;
	int j;
	
	public INDEX(int _i, int _j)
	{
		i = _i;
		j = _j;
	}
}
