namespace Stuff
{
	/// <summary>
	/// Receives the touches of a DelegateButton that points at its GameObject.
	/// </summary>
	public interface IDelegateForButton
	{
		void OnTouch();
	}
}
