/*
 * Contract with one parameterless, void method, PrepararControl, for implementing types to supply.
 */
namespace Zaltelin.Pages
{
	public interface IPreparable
	{
		void PrepararControl();
	}
}
