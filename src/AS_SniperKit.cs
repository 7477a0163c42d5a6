/*
 * Holds one global static AS_Environment reference that is reachable without any instance.
 */
using UnityEngine;

public static class AS_SniperKit {
	public static AS_Environment Environment;
}
