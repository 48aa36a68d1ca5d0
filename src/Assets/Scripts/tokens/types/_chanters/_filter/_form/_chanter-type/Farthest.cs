/*
 * "umolitet" returns the one chanter farthest from the caster, taken from its argument or from
 * nearby chanters. The default set leaves out the caster, and nothing to choose from gives an
 * empty array.
 */
using UnityEngine;

namespace Tokens
{
	internal class FarthestToken: ChanterToken
	{
		public const string signature = "(chanters) umolitet [chanters]";
		
		public FarthestToken() 
		{
		}

		public override Chanter[] GetChanters(ChantContext context)
		{
			Chanter[] chantersOfInterest;
			if (arguments.Length > 0) {
				ChanterToken token = arguments[0] as ChanterToken;
				chantersOfInterest = token.GetChanters(context);
			} else {
				chantersOfInterest = new NearbyToken().GetChanters(context);
			}

			Chanter farthest = null;
			// Starting at MinValue means the first candidate always wins at first. For distances
			// 3, 7, 7 the earlier 7 is kept.
			float dist = float.MinValue;
			foreach (Chanter chanter in chantersOfInterest) {
				float chanterDist = (chanter.transform.position - context.chanter.transform.position).magnitude;
				if (chanterDist > dist) {
					dist = chanterDist;
					farthest = chanter;
				}
			}

			if (farthest != null) {
				return new Chanter[] { farthest };
			} else {
				return new Chanter[0];
			}
		}
	}
}
