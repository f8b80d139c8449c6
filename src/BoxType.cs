/*
 * Enumerates the box kinds, with None as the default zero value.
 */
using UnityEngine;

public enum BoxType { None, Number, Wall, Spring, Tunnel, Bomb };
