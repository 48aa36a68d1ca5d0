// Stands in for Unity's standard first-person CharacterMotor, which this game extended with a public impulse:
// at each frame the impulse joins the velocity, and the velocity moves the character.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
	public Vector3 impulse;
	public Vector3 velocity;

	void Update()
	{
		velocity += impulse;
		impulse = Vector3.zero;
		// No gravity here, unlike Unity's standard motor.
		transform.position += velocity * Time.deltaTime;
	}
}
