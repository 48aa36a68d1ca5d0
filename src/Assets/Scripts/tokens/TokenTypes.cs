/*
 * Token categories: actions, chanter selectors and directions. A ChanterToken subclass overrides
 * GetChanters to pick chanters, or overrides GetPosition to name a point directly.
 */
using UnityEngine;

namespace Tokens {
	internal class ActionToken : Token {
		public ActionToken() {

		}
	}

	internal abstract class ChanterToken : Token {
		protected ChanterToken() {

		}
		
		public virtual Chanter[] GetChanters(ChantContext context) {
			return new Chanter[0];
		}
		
		public virtual Vector3 GetPosition(ChantContext context, Chanter frameOfReference)
		{
			Chanter[] chanters = GetChanters(context);
			Vector3 position = new Vector3();
			foreach (Chanter chanter in chanters) {
				position += chanter.transform.position;
			}

			// Averages the positions, so chanters at (0,0,0) and (4,0,2) give (2,0,1). The check
			// avoids a divide by zero and leaves the origin when there are no chanters.
			if (chanters.Length > 0) {
				position /= chanters.Length;
			}
			
			return position;
		}
	}

	internal class DirectionToken : Token {
		public DirectionToken() {

		}

		public virtual Vector3 GetRelativeVector(ChantContext context, Chanter frameOfReference) {
			return new Vector3();
		}
	}
}
