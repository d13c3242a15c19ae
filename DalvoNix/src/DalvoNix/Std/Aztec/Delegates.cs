/*
 * Declares generic delegates for functions of zero to four arguments that return a value, with
 * contravariant parameter types and a covariant result type.
 */
namespace DalvoNix.Std.Aztec
{
    using System;

    #region "structs/delegates"

    public delegate TResult Func<out TResult>();
    public delegate TResult Func<in T1, out TResult>(T1 param1);
    public delegate TResult Func<in T1, in T2, out TResult>(T1 param1, T2 param2);
    public delegate TResult Func<in T1, in T2, in T3, out TResult>(T1 param1, T2 param2, T3 param3);
    public delegate TResult Func<in T1, in T2, in T3, in T4, out TResult>(T1 param1, T2 param2, T3 param3, T4 param4);

    #endregion
}
