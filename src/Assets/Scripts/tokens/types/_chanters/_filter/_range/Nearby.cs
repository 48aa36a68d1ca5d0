/*
 * "molit" selects every Chanter whose collider overlaps a sphere of radius 10 around the caster,
 * leaving out the caster itself.
 */
using UnityEngine;

using System.Collections.Generic;

namespace Tokens {
	internal class NearbyToken: ChanterToken
	{
		const float BASE_RADIUS = 10;
		public const string signature = "(chanters) molit";
		
		public NearbyToken() : base()
		{
		}

		public override Chanter[] GetChanters(ChantContext context)
		{
			Vector3 position = context.chanter.transform.position;
			Collider[] colliders = Physics.OverlapSphere(position, BASE_RADIUS);

			List<Chanter> chanters = new List<Chanter>();
			// GetComponent checks only the collider's own object. A chanter with several colliders
			// there is added once per collider.
			foreach (Collider collider in colliders) {
				Chanter chanter = collider.GetComponent<Chanter>();
				if (chanter != null && chanter != context.chanter) {
					chanters.Add(chanter);
				}
			}


			return chanters.ToArray();
		}

	}
}
