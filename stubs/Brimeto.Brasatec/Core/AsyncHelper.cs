// Stands in for the SDK core's AsyncHelper, which runs the Begin/End method pairs of the SDK interfaces.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Runs a method as a task for the Begin/End pattern. The returned <see cref="IAsyncResult"/> is
    /// the task; the callback gets it once the work has completed. End waits for the work and
    /// rethrows its exception as it was thrown.
    /// </summary>
    public static class AsyncHelper
    {
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            return Run(Task.Factory.StartNew(s => method(), state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default), callback);
        }

        public static IAsyncResult BeginMethod<T>(Action<T> method, T argument, AsyncCallback callback, object state)
        {
            return Run(Task.Factory.StartNew(s => method(argument), state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default), callback);
        }

        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            return Run(Task.Factory.StartNew(s => method(), state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default), callback);
        }

        public static IAsyncResult BeginMethod<T, TResult>(Func<T, TResult> method, T argument, AsyncCallback callback, object state)
        {
            return Run(Task.Factory.StartNew(s => method(argument), state, CancellationToken.None, TaskCreationOptions.DenyChildAttach, TaskScheduler.Default), callback);
        }

        public static void EndMethod(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            return ((Task<TResult>)asyncResult).GetAwaiter().GetResult();
        }

        private static Task Run(Task task, AsyncCallback callback)
        {
            if (callback != null)
                task.ContinueWith(t => callback(t), CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            return task;
        }
    }
}
