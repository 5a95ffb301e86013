/*
 * Common contract for bricks and buses: emit a signal, or receive one.
 */
namespace calnoria.framework
{
	interface IBrick
	{
		void send(Signal message);
		void handle(Signal message);
	}
}
