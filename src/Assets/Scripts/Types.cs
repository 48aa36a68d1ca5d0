/*
 * Base direction type whose ToGlobalVector returns the zero vector unless overridden.
 */
using UnityEngine;

namespace Types {
	class Direction {
		public Direction() {

		}

		public virtual Vector3 ToGlobalVector(Chanter frameOfReference) {
			return new Vector3();
		}
	}


}
