/*
 * Pushes a chanter by direction times force. A Rigidbody takes it as an impulse, and otherwise the
 * amount is added to the CharacterMotor's impulse. A zero direction does nothing.
 */
using UnityEngine;

namespace Tokens {
	public static class Utils
	{
		public static void PuntChanter(Chanter chanter, Vector3 direction, float force)
		{
			if (chanter.name == "First Person Controller") {
				Debug.Log(direction);
			}

			// Special Case for 0,0,0
			if (direction == new Vector3()) 
			{
				return;
			}

			Rigidbody rbody = chanter.GetComponent<Rigidbody>();
			Vector3 impulse = direction * force;

			if (rbody != null) {
				// Each component is a random value from 0 to 1, scaled by a tenth of the scale
				// magnitude, so the push lands off-center and can add spin.
				Vector3 offsetFromCenter = new Vector3(Random.value, Random.value, Random.value) * chanter.transform.lossyScale.magnitude * 0.1f;
				
				rbody.AddForceAtPosition(impulse, chanter.transform.position + offsetFromCenter, ForceMode.Impulse);
				
			} else {
				CharacterMotor motor = chanter.GetComponent<CharacterMotor>();
				if (motor != null) {
					motor.impulse += impulse;
				}
			}
		}
	}
}
