/*
 * "vorb" applies torque to each chanter's Rigidbody to turn its forward axis toward a direction,
 * evaluated with that chanter as frame of reference.
 */
using UnityEngine;

namespace Tokens
{
	internal class RotateTowardsToken: ActionToken
	{
		public const string signature = "(action) vorb chanters direction";
		
		public RotateTowardsToken() 
		{
		}


		public override void Chant(ChantContext context)
		{
			ChanterToken chanterToken = arguments[0] as ChanterToken;
			Chanter[] targets = chanterToken.GetChanters(context);

			foreach(Chanter target in targets) {
				DirectionToken directionToken = arguments[1] as DirectionToken;
				Vector3 rotateTowards = directionToken.GetRelativeVector(context, target).normalized;

				Vector3 currentDirection = target.transform.forward;

				Vector3 rotAxis = Vector3.Cross(currentDirection, rotateTowards);
				// This is 0 when already aligned, 1 when perpendicular and 2 when opposite, so the
				// torque grows with misalignment.
				float rotAmount = 1f - Vector3.Dot(currentDirection, rotateTowards);

				Rigidbody body = target.rigidbody;
				if (body != null) {
					body.AddTorque(rotAxis * rotAmount * 2f, ForceMode.Impulse);
				}
			}
		}
	}
}
