/*
 * "oderim" keeps the Player-form chanters from its argument, or from nearby chanters plus the
 * caster.
 */
using UnityEngine;

namespace Tokens
{
	internal class PlayerFormToken : FormToken
	{
		public const string signature = "(chanters) oderim [chanters]";

		public PlayerFormToken() : base()
		{

		}

		public override Chanter.Form targetForm { get { return Chanter.Form.Player; } }
	}
}
