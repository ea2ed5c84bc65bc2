using System;
using System.Collections.Generic;
using EltaTor.Common;
using NorvoFen.Main.AppHost;
using NorvoFen.Main.Main.MainWindow;
using NorvoFen.Main.MiscHelper;

namespace NorvoFen.Main.WebNotifications.ResultHandlers
{
    /// <summary>
    /// One kind of reaction to a web notification result. The reaction opens UI, so it runs through
    /// the main window's idle queue, one after another in the order the handlers enqueued it.
    /// </summary>
    internal abstract class ResultHandlerBase
    {
        public abstract bool CanHandle(InfoValue[] resultValues);

        public abstract bool DoHandle(InfoValue[] infoValues, InfoValue[] resultValues);

        protected void Enqueue(Action action)
        {
            if (MainHost.Instance.ApplicationContext?.MainForm is IIdleQueueProcessor queue)
            {
                queue.Enqueue(new IdleQueueAction(() => action()));
            }
        }

        /// <summary>
        /// A result with "exitApplication" set closes the main window after the reaction, through
        /// the same queue.
        /// </summary>
        protected static void CheckEnqueueExit(IEnumerable<InfoValue> resultValues)
        {
            if (ConvertHelper.ToBoolean(resultValues.GetValue("exitApplication")) &&
                MainHost.Instance.ApplicationContext?.MainForm is IIdleQueueProcessor queue)
            {
                queue.Enqueue(new IdleQueueAction(() => MainHost.Instance.ApplicationContext.MainForm?.Close()));
            }
        }
    }
}
