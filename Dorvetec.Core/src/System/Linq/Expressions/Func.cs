/*
 * Generic delegates in this namespace: functions of one to three arguments, a void single-argument
 * action and a no-argument producer.
 */
namespace System.Linq.Expressions {
	public delegate TResult Func<T, TResult>(T arg);
	public delegate TResult Func<T1, T2, TResult>(T1 arg1, T2 arg2);
	public delegate TResult Func<T1, T2, T3, TResult>(T1 arg1, T2 arg2, T3 arg3);

	public delegate void SingleArgFunc<T>(T arg);
	public delegate T     NoArgFunc<T>();
}
