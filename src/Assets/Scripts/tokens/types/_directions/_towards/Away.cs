/*
 * "sio" negates the Towards result, giving the unit vector from the target's position back toward
 * the frame chanter.
 */
using UnityEngine;

namespace Tokens
{
	internal class AwayFromToken : TowardsToken
	{
		public const string signature = "(direction) sio chanters";

		public AwayFromToken() : base()
		{
		}

		public override Vector3 GetRelativeVector(ChantContext context, Chanter frameOfReference) {
			Vector3 direction = base.GetRelativeVector(context, frameOfReference);
			return direction * -1;
		}
		
	}
}
