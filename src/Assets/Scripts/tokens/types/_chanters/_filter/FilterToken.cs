/*
 * Keeps the chanters that pass ShouldReturnChanter. They come from the chanters argument or,
 * without one, from nearby chanters plus the caster. The base rule rejects everyone, and
 * subclasses override it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Tokens {
	internal class FilterToken : ChanterToken
	{

		public FilterToken() : base()
		{
		}

		public override Chanter[] GetChanters(ChantContext context)
		{
			Chanter[] chantersOfInterest = null;
			// Arguments is empty when the optional argument was skipped or the stack ran out.
			if (arguments.Length > 0) {
				ChanterToken token = arguments[0] as ChanterToken;
				chantersOfInterest = token.GetChanters(context);
			} else {
				List<Chanter> newChantersOfInterest = new List<Chanter>();
				chantersOfInterest = new NearbyToken().GetChanters(context);
				newChantersOfInterest.AddRange(chantersOfInterest);
				// NearbyToken excludes the caster, so it is added back here.
				newChantersOfInterest.Add(context.chanter);
				chantersOfInterest = newChantersOfInterest.ToArray();
			}

			List<Chanter> returnChanters = new List<Chanter>();
			foreach (Chanter chanter in chantersOfInterest) {
				if (ShouldReturnChanter(chanter)) {
					returnChanters.Add(chanter);
				}
			}

			return returnChanters.ToArray();
		}

		public virtual bool ShouldReturnChanter(Chanter chanter)
		{
			return false;
		}

	}
}
