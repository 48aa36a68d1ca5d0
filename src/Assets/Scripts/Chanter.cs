/*
 * Holds whether a chanter is a cube or the player.
 */
using UnityEngine;

public class Chanter : MonoBehaviour
{
	public enum Form { Cube, Player }

	public Form form;
}
