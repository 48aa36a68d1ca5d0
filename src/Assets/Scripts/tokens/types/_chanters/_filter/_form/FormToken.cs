/*
 * Filter keeping chanters whose form equals targetForm, which subclasses override to choose a
 * form.
 */
namespace Tokens {
	internal class FormToken : FilterToken
	{

		public virtual Chanter.Form targetForm { get; private set; }
		
		public FormToken() : base()
		{
		}

		public override bool ShouldReturnChanter(Chanter chanter)
		{
			return chanter.form == targetForm;
		}

	}
}
