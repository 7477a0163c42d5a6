/*
 * Plain value struct that bundles an int index, a float distance and a name string.
 */
using UnityEngine;


struct casthit
{
	public int index;
	public float distance;
	public string name;


}
