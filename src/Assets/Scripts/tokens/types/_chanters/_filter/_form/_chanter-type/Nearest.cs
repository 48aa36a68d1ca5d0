/*
 * "molitet" returns the one chanter nearest the caster, taken from its argument or from nearby
 * chanters. The default set leaves out the caster, and nothing to choose from gives an empty
 * array.
 */
using UnityEngine;

namespace Tokens
{
	internal class NearestToken: ChanterToken
	{
		public const string signature = "(chanters) molitet [chanters]";
		
		public NearestToken() 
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

			Chanter nearest = null;
			// Starting at MaxValue means the first candidate always wins at first. For distances
			// 5, 2, 2 the earlier 2 is kept.
			float dist = float.MaxValue;
			foreach (Chanter chanter in chantersOfInterest) {
				float chanterDist = (chanter.transform.position - context.chanter.transform.position).magnitude;
				if (chanterDist < dist) {
					dist = chanterDist;
					nearest = chanter;
				}
			}

			if (nearest != null) {
				return new Chanter[] { nearest };
			} else {
				return new Chanter[0];
			}
		}
	}
}
