/*
 * Declares the parameterless and object-array callback delegates used for deferred calls.
 */
namespace MDele
{
	public delegate void MCallback();
	public delegate void MCallbackParams(object[] _params);
}
