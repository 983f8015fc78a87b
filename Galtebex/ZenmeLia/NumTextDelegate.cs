/*
 * Declares a callback signature carrying the sender and a decimal value.
 */
namespace Galtebex.ZenmeLia
{
	public delegate void ValueChangedHandler(object sender, decimal value);
}
