/*
 * "kloka" keeps the Cube-form chanters from its argument, or from nearby chanters plus the caster.
 */
using UnityEngine;

namespace Tokens
{
	internal class BoxFormToken : FormToken
	{
		public const string signature = "(chanters) kloka [chanters]";

		public BoxFormToken() : base()
		{

		}

		public override Chanter.Form targetForm { get { return Chanter.Form.Cube; } }
	}
}
