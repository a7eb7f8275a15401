/*
 * Refreshes the app's custom live tile in the background and then clears the application badge,
 * logging when it starts, fails and finishes. The explicit Run hands off to an async handler,
 * which takes a deferral so the task stays alive until both steps finish.
 */
using System;
using Windows.ApplicationModel.Background;
using WinStore.Instrumentation;
using WinStore.LiveTile;
using Windows.UI.Notifications;

namespace WinStoreTasks
{
    /// <summary>
    /// Background task to update custom tile
    /// </summary>
    internal sealed class TileBadgeTask : IBackgroundTask
    {
        void IBackgroundTask.Run(IBackgroundTaskInstance taskInstance)
        {
            OnRun(taskInstance);
        }

        private async void OnRun(IBackgroundTaskInstance taskInstance)
        {
            BackgroundTaskDeferral deferral = taskInstance.GetDeferral();

            Log.LogInformation("LiveTile: TileUpdateTask fired");

            try
            {
                await LiveTileUpdate.UpdateCustomTileAsync();
                // The badge is cleared only after the tile update succeeds, because an exception
                // skips this line.
                UpdateBadge();
            }
            catch (Exception exc)
            {
                Log.LogExceptionCatch(exc, "LiveTile: Failed to run TileUpdateTask. ");
            }

            Log.LogInformation("LiveTile: TileUpdateTask completed");

            // This sits after the catch, so the deferral is still completed when either step
            // throws.
            deferral.Complete();
        }

        private void UpdateBadge()
        {
            BadgeUpdateManager.CreateBadgeUpdaterForApplication().Clear();
        }
    }
}
