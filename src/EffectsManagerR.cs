/*
 * Empty component, added to the Games object of each play scene.
 */
using UnityEngine;

public class EffectsManagerR : MonoBehaviour
{
}
