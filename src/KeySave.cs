/*
 * Holds the PlayerPrefs key under which level progress is saved.
 */
using UnityEngine;

public class KeySave{
    public static readonly string pass = "pass";
}
