/*
 * Runs in the background to await MODiscoveryController.EnsureFreshnessAsync(true), logging the
 * suspended count when it starts and the reason if it is cancelled, and holds a deferral until the
 * await finishes.
 */
using System;
using Windows.ApplicationModel.Background;
using WinStore.Instrumentation;
using WinStore.MODiscovery;

namespace WinStoreTasks
{
    internal sealed class UiccPinLockRunner : IBackgroundTask
    {
        public async void Run(IBackgroundTaskInstance taskInstance)
        {
            BackgroundTaskDeferral deferral = taskInstance.GetDeferral();
            // The cancel handler only logs a warning and does not stop the pending await.
            taskInstance.Canceled += OnCanceled;

            Log.LogInformation("UICCPinLockStateChangeTask fired, Suspend Count={0}", taskInstance.SuspendedCount);

            await MODiscoveryController.EnsureFreshnessAsync(true);

            deferral.Complete();
        }

        private void OnCanceled(IBackgroundTaskInstance sender, BackgroundTaskCancellationReason reason)
        {
            Log.LogWarning("Asked to cancel. Reason={0}", reason);
        }
    }
}
