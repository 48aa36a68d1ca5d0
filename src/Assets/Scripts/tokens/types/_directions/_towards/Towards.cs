/*
 * "ois" gives the unit vector from the frame chanter to its argument's position. When the two
 * coincide, normalized returns zero, and PuntChanter then does nothing.
 */
using UnityEngine;

namespace Tokens
{
	internal class TowardsToken : DirectionToken
	{
		public const string signature = "(direction) ois chanters";

		public TowardsToken(): base()
		{
		}

		public override Vector3 GetRelativeVector(ChantContext context, Chanter frameOfReference) {
			ChanterToken chanter = arguments[0] as ChanterToken;
			Vector3 target = chanter.GetPosition(context, frameOfReference);
			
			Vector3 direction = (target - frameOfReference.transform.position).normalized;

			return direction;
		}
		
	}
}
