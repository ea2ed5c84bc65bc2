/*
 * Delegate signatures for handlers of an asynchronous remove-file step's completion and progress
 * events.
 */
using System;

namespace SyvaZa.Runtime.Main
{
    public delegate void RemoveFileCompletedEventHandler(Object sender, RemoveFileCompletedEventArgs e);

    public delegate void RemoveFileProgressChangedEventHandler(Object sender, RemoveFileProgressChangedEventArgs e);
}
