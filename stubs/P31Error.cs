// Stand-in for Prime31's error type (not its code): the parameter of the Facebook dialog
// handlers in staticVars, nothing more.
namespace Prime31
{
	public class P31Error { }
}
