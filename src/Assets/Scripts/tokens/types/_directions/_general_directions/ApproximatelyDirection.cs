/*
 * "aua" takes another direction, adds a random offset up to 0.5 long and normalizes it, so the
 * result lies roughly within thirty degrees.
 */
using UnityEngine;



namespace Tokens {
	internal class ApproximatelyDirectionToken : DirectionToken
	{
		public const string signature = "(direction) aua direction";
		
		public ApproximatelyDirectionToken()
		{
		}
		
		public override Vector3 GetRelativeVector(ChantContext context, Chanter fOR)
		{
			DirectionToken directionToken = arguments[0] as DirectionToken;
			Vector3 v = directionToken.GetRelativeVector(context, fOR);
			
			return (v + Random.insideUnitSphere * 0.5f).normalized;
		}
		
	}
}
