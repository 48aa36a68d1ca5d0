/*
 * "pof" pushes each chanter along the direction word with force 15, evaluating the direction
 * separately for each chanter as its frame.
 */
using UnityEngine;

namespace Tokens
{
	internal class ThrustToken: ActionToken
	{
		public const string signature = "(action) pof chanters direction";
		
		public ThrustToken() 
		{
		}

		public override void Chant(ChantContext context)
		{
			ChanterToken chanterToken = arguments[0] as ChanterToken;
			Chanter[] targets = chanterToken.GetChanters(context);

			foreach(Chanter target in targets) {
				DirectionToken directionToken = arguments[1] as DirectionToken;
				Vector3 vector = directionToken.GetRelativeVector(context, target);

				Utils.PuntChanter(target, vector, 15f);
			}
		}
	}
}
